/*
 * Copies database rows read through a SqlStmt into plain field objects: FGInfo takes one row with
 * pid and fid, and FGDetailInfo takes a row whose fg_invent_id column is stored as Fid.
 */
using System;

using NorleRio;

namespace InventPak {
    public class FGInfo {
        public int Pid;
        public int Fid;
        public DateTime ProdDate;
        public string FGCode;
        public int Cases;
        public double Weight;
        public string UserName;
        public string Descr;
        public DateTime UseByDate;
        public bool Open;

        public FGInfo(SqlStmt stmt) {
            Pid = stmt.ifetch("pid");
            Fid = stmt.ifetch("fid");
            FGCode = stmt.fetch("fg_code");
            ProdDate = stmt.dtfetch("prod_date");
            Cases = stmt.ifetch("cases");
            Weight = stmt.dfetch("wgt");
            Descr = stmt.fetch("descr");
            UserName = stmt.fetch("user_name");
            UseByDate = stmt.dtfetch("use_by_date");
            // Open has no column of its own; it is true when IsNull reports close_flag as null, so
            // a row with close_flag set reads as closed.
            Open = stmt.IsNull("close_flag");
        }
    }

    public class FGDetailInfo {
        public int Fid;
        public int Id;
        public int Cases;
        public double Weight;
        public int SkidNo;
        public DateTime ProdDate;
        public DateTime UseByDate;
        public bool Open;

        /// <summary>
        /// Leaves every field at its default value, so any data must be assigned by the caller
        /// afterwards.
        /// </summary>
        public FGDetailInfo() {
        }

        /// <summary>
        /// Unlike FGInfo, openness is not read from the row here; it comes from the caller's opn
        /// argument.
        /// </summary>
        public FGDetailInfo(SqlStmt stmt, bool opn) {
            Fid = stmt.ifetch("fg_invent_id");
            Id = stmt.ifetch("id");
            ProdDate = stmt.dtfetch("prod_date");
            Cases = stmt.ifetch("cases");
            Weight = stmt.dfetch("wgt");
            SkidNo = stmt.ifetch("skid_no");
            UseByDate = stmt.dtfetch("use_by_date");
            Open = opn;
        }
    }
}

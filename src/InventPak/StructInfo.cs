/*
 * Maps query result rows into plain record objects for orders, shipments and shipment details.
 * Each constructor takes a SqlStmt and copies named columns from it into public fields, choosing
 * the fetch variant that matches each field's type, so the statement must already be positioned on
 * a row.
 */
using System;

using NorleRio;

namespace InventPak {
	public class OrderInfo {
		public string OrderNo;
		public bool Shipped;
		
		public OrderInfo(SqlStmt stmt) {
			OrderNo = stmt.fetch("order_no");
			Shipped = stmt.tfetch("shipped");

		}
	}
	public class ShipInfo {
		public int Sid;
		public DateTime StartDate;
		public string FGCode;
		public int Cases;
		public string UserName;
		public string Descr;
		public string OrderNo;
		public int Ordered;
		public bool Shipped;

		public ShipInfo(SqlStmt stmt) {
			Sid = stmt.ifetch("sid");
			FGCode = stmt.fetch("fg_code");
			// StartDate is filled from the "prod_date" column; there is no separate start-date
			// column read here.
			StartDate = stmt.dtfetch("prod_date");
			Cases = stmt.ifetch("cases");
			Descr = stmt.fetch("descr");
			UserName = stmt.fetch("user_name");
			// Ordered comes from "order_cases", kept apart from Cases, which reads "cases".
			Ordered = stmt.ifetch("order_cases");
			OrderNo = stmt.fetch("order_no");
			Shipped = stmt.tfetch("shipped");
		}
	}
	public class SInfo {
		public int Id;
		public string FGCode;
		public string OrderNo;

		public SInfo(SqlStmt stmt) {
			Id = stmt.ifetch("id");
			FGCode = stmt.fetch("fg_code");
			OrderNo = stmt.fetch("order_no");
		}
	}



	public class ShipDetailInfo {
		public int Sid;
		public int Id;
		public int Did;
		public int Cases;
		public int SkidNo;
		public DateTime ScanDate;



		/// <summary>
		/// Leaves every field at its default (0, and DateTime.MinValue for ScanDate), so the caller
		/// must set them.
		/// </summary>
		public ShipDetailInfo() {
			
		}

		public ShipDetailInfo(SqlStmt stmt) {
			// Sid reads "ship_id" here, whereas ShipInfo reads its Sid from "sid".
			Sid = stmt.ifetch("ship_id");
			Id = stmt.ifetch("id");
			Did = stmt.ifetch("fg_detail_id");
			ScanDate = stmt.dtfetch("scan_date");
			Cases = stmt.ifetch("cases");
			SkidNo = stmt.ifetch("skid_no");
		}
	}
    
}

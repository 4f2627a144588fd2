/*
 * Runs End of Day for the production lines: the form lists what each line is making, and a Run
 * click closes the day in the database. CompleteEndOfDay flags unexported finished goods, records
 * each raw-material lot used on a line into eod_lots, and calls DeductInventory once per line to
 * draw bill-of-materials quantities from stock and journal them. It then puts line-200 returns
 * back into invent_detail and records unmatched floor stock. Finally it copies fg_line_lots into
 * eod_lots and empties prod_line, prod_floor and fg_line_lots. The operator chosen in cboReceiver
 * is written on journal and eod_lots rows, and progress lines go to txtErrors through AddError.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using NorleRio;

namespace InventPak
{
    public partial class frmEndOfDay : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Built on Load by Global.ChangeDropDownSize and applied to each drop-down item in
        /// cboReceiver_VisualListItemFormatting; it stays null until Load has run.
        /// </summary>
        Font dropDownFont;
        public frmEndOfDay()
        {
            InitializeComponent();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Opens the password form modally; its result is not read here and nothing on this
            // form changes after it closes.
            using (frmPassword frm = new frmPassword())
            {
                frm.ShowDialog();
            }
        }

        private void frmEndOfDay_Load(object sender, EventArgs e)
        {
            dropDownFont = Global.ChangeDropDownSize(cboReceiver);
            // Passes the UserName of the last entry in Global.userList; an empty list gives index
            // -1 and throws, so at least one user must be in the list before this form loads.
            Global.RefreshUsers(cboReceiver, Global.userList[Global.userList.Count - 1].UserName);
            RefreshGrid();
        }

        void RefreshGrid()
        {
            try
            {
                DataTable d = new DataTable();
                // SqlDataAdapter.Fill opens and closes the connection itself, which is why con is
                // never opened explicitly.
                using (SqlConnection con = new SqlConnection(Properties.Settings.Default.MainConn))
                {
                    bool hasRenrafen = Properties.Settings.Default.MainConn.Contains("Renrafen");
                    // The lot shown is the sequence number plus an offset picked by the connection
                    // string. With "Renrafen" in it, seq_no 123 shows as 500123; otherwise it
                    // shows as 700123.
                    int odd = hasRenrafen ? 500000 : 700000;
                    // The LEFT JOINs keep every prod_line row, so a line with no finished-goods
                    // row still shows, with empty Product, Lot and Qty; rows are ordered by line
                    // number, then by prod_line id.
                    string query = string.Format("select pline.line_no as Line, " +
                      "fg.fg_code as Product, bom.descr As Description, fg.seq_no + {0} As Lot, fg.use_by_date As UseByDate, fg.cases As Qty " +
                      "FROM prod_line As pline LEFT JOIN fg_invent As fg ON pline.fg_invent_id = fg.id LEFT JOIN bom ON fg.fg_code = bom.fg_code " +
                      "ORDER BY pline.line_no, pline.id", odd);

                    SqlCommand com = new SqlCommand(query, con);
                    SqlDataAdapter da = new SqlDataAdapter(com);
                    da.Fill(d);
                    grdUsers.DataSource = d;
                    grdUsers.MasterTemplate.Refresh();
                }
                grdUsers.AutoSizeRows = true;
                // BestFit runs after binding so each column width fits the loaded data.
                foreach(GridViewDataColumn c in grdUsers.Columns)
                {
                    c.BestFit();
                }
            }
            catch (Exception ex)
            {
                // Any query or binding error ends here, and the grid keeps whatever it showed
                // before.
                RadMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Draws the raw materials of the bill of materials for the product on prod_line row pid
        /// out of stock. It logs each draw in journal. The row's own lots are taken oldest
        /// start_date first, and within a lot by skid_no.
        /// </summary>
        void DeductInventory(int pid, string fgCode)
        {
            SqlHelper wSql = new SqlHelper(SqlHelper.dbType.SqlServer);
            SqlStmt st = Global.GetStmt();
            SqlStmt invns = Global.GetStmt();
            SqlStmt urst = Global.GetStmt();
            try
            {
                // One row comes back per bom_detail entry of the line's product; when no prod_line
                // row has id pid, more is false and nothing is drawn.
                bool more = st.DoSQLFormat("SELECT bom_detail.rm_code, bom.fg_pack, bom_detail.rm_qty, bom_detail.unit_desc, fg.wgt, fg.cases FROM prod_line As pl " +
                    "LEFT JOIN fg_invent As fg ON pl.fg_invent_id = fg.id LEFT JOIN bom ON fg.fg_code = bom.fg_code " +
                    "LEFT JOIN bom_detail ON bom.fg_code = bom_detail.fg_code WHERE pl.id={0}", pid);

                double figWeight = st.dfetch("wgt");
                double fgPack = st.dfetch("fg_pack");
                int pLineCases = st.ifetch("cases");

                while (more == true)
                {
                    // Each bill-of-materials row is its own material, so its code, quantity and
                    // unit are read for every row.
                    double pLineWt = st.dfetch("rm_qty");
                    // pLineWt is the amount of this material still to draw; it shrinks with each
                    // draw until it reaches zero.
                    string rmCode = st.fetch("rm_code");
                    string mUnit = st.fetch("unit_desc").ToUpper();

                    List<int> lotList = new List<int>();
                    // Lot numbers are copied into a list first because invns is reused below for
                    // the skid queries, which would replace this result set.
                    bool j = invns.DoSQLFormat("SELECT lot_no FROM fg_line_lots WHERE rm_code = '{0}' AND prod_line_id = {1} ORDER BY start_date", SqlHelper.FixUp(rmCode), pid);
                    while (j == true)
                    {
                        lotList.Add(invns.ifetch("lot_no"));
                        j = invns.dbSkip();
                    }
                    // A material with no lots in fg_line_lots for this line is passed over without
                    // any message.
                    if (lotList.Count > 0)
                    {
                        foreach (int lotNo in lotList)
                        {
                            bool foreverLoop = true;
                            while (foreverLoop == true)
                            {
                                // Each pass picks the first skid of the lot not yet marked
                                // to_prod, lowest skid_no first; the loop repeats only while a
                                // whole skid was used up and more is still needed.
                                if (invns.DoSQLFormat("SELECT invd.id As invdid, * FROM invent As invt LEFT JOIN invent_detail As invd ON invd.invent_id = invt.id " +
                                    "WHERE invt.lot_no = {0} and invd.to_prod is null ORDER BY skid_no", lotNo) == true)
                                {
                                    wSql.Clear();
                                    wSql.AddNow("idate");
                                    wSql.Add("fg_code", fgCode);
                                    wSql.Add("rm_code", rmCode);
                                    wSql.Add("lot_no", lotNo);
                                    wSql.Add("unit_desc", mUnit);
                                    wSql.Add("eod_user", cboReceiver.Text);

                                    int invDetId = invns.ifetch("invdid");
                                    double rmQty = invns.dfetch("wgt_left");
                                    string extraField = string.Empty;
                                    double amount2Take = pLineWt;
                                    // Worked case: need 50, skids holding 30 and 40. The first
                                    // pass takes 30, marks that skid to_prod = 1 so the next query
                                    // skips it, and leaves 20; the second takes 20 from the 40,
                                    // leaving 20 on it, and the loop ends. A skid holding exactly
                                    // the need goes to zero without to_prod set.
                                    foreverLoop = rmQty < pLineWt;
                                    if (rmQty < pLineWt)
                                    {
                                        amount2Take = rmQty;
                                        extraField = ", to_prod = 1";
                                    }
                                    pLineWt -= amount2Take;
                                    // The update subtracts from the stored wgt_left, and the
                                    // journal row below records the same amount with the skid it
                                    // came from.
                                    urst.DoSQLFormat("UPDATE invent_detail SET wgt_left = wgt_left - {1}{2} WHERE id = {0}", invDetId, amount2Take, extraField);
                                    wSql.Add("amount", amount2Take);
                                    wSql.Add("skid_no", invns.ifetch("skid_no"));
                                    urst.DoSQL(wSql.BuildInsert("INSERT INTO journal"));
                                }
                                else
                                {
                                    // A lot with no skids left is reported and skipped, and the
                                    // remaining need moves to the next lot in start_date order;
                                    // need left after the last lot gets no message.
                                    AddError(string.Format("No material left for RM code {0} lot #{1} ", rmCode, lotNo));
                                    foreverLoop = false;
                                }
                            }
                            // Once the need is met, no further lot is drawn from.
                            if (pLineWt <= 0)
                            {
                                break;
                            }
                        }
                    }
                    more = st.dbSkip();
                }
            }
            catch(Exception ex)
            {
                // An error stops drawing for this line only; CompleteEndOfDay does not see it and
                // goes on to the next line.
                RadMessageBox.Show(ex.Message);
            }
            finally
            {
                // All three statements are closed here whether drawing finished or not.
                st.Close();
                invns.Close();
                urst.Close();
            }
        }

        private void AddError(string err)
        {
            txtErrors.Text += err + "\r\n";
            // DoEvents repaints the box so each line shows while the run is still working; the
            // final success line also goes through here.
            Application.DoEvents();
        }

        /// <summary>
        /// DoSQLFormat that throws a database error, so the run stops there and reports it failed.
        /// </summary>
        bool DoChecked(SqlStmt stmt, string fmt, params object[] args)
        {
            bool rows = stmt.DoSQLFormat(fmt, args);
            // Any non-empty LastError counts as a failure, even when rows came back.
            if (stmt.LastError != string.Empty)
            {
                throw new Exception(stmt.LastError);
            }
            return rows;
        }

        /// <summary>
        /// Keeps fg_invent.lot_list as a comma-separated list of distinct lot numbers. Example:
        /// "101,102" plus lot "103" becomes "101,102,103", while "102" again adds nothing to the
        /// update. The caller passes wstmt3, whose result is never iterated, so the cursors on
        /// wstmt1 and wstmt2 stay where they are.
        /// </summary>
        void AddLotToFG(SqlStmt wstmt, int fgInventId, string lotNo)
        {
            SqlHelper wSql = new SqlHelper(SqlHelper.dbType.SqlServer);
            wstmt.DoSQLFormat("SELECT export_flag, lot_list FROM fg_invent WHERE id = {0}", fgInventId);
            string lol = wstmt.fetch("lot_list");
            string[] aList = lol.Split(new char[] { ',' });
            // The empty check comes first because Split on an empty string returns one empty
            // entry, which would put a leading comma in the list.
            if(lol == string.Empty)
            {
                wSql.Add("lot_list", lotNo);
            }
            else if(Array.IndexOf(aList, lotNo) == -1)
            {
                Array.Resize(ref aList, aList.Length + 1);
                aList[aList.Length - 1] = lotNo;
                wSql.Add("lot_list", string.Join(",", aList));
            }
            // Plain DoSQLFormat is used here, so a failed update does not stop the run.
            wstmt.DoSQLFormat(wSql.BuildUpdate("UPDATE fg_invent", string.Format("WHERE id = {0}", fgInventId)));
        }

        /// <summary>
        /// When testOnly is set, every write is skipped. The method returns false when an error
        /// stopped the run; lines added to txtErrors do not stop it.
        /// </summary>
        bool CompleteEndOfDay(bool testOnly)
        {
            // Clears messages from an earlier run so txtErrors shows only this one.
            txtErrors.Text = string.Empty;
            SqlHelper wSql = new SqlHelper(SqlHelper.dbType.SqlServer);
            SqlStmt wstmt1 = Global.GetStmt();
            SqlStmt wstmt2 = Global.GetStmt();
            SqlStmt wstmt3 = Global.GetStmt();

            try
            {
                if (!testOnly)
                {
                    // If the export flag is not set then set time per lot number
                    bool more = DoChecked(wstmt1, "SELECT pl.fg_invent_id FROM prod_line pl LEFT JOIN fg_invent fgi ON fgi.id = pl.fg_invent_id WHERE fgi.export_flag IS NULL");
                    while (more == true)
                    {
                        // Each matched fg_invent row gets the server time as end_date and is
                        // flagged, so a later run no longer selects it.
                        DoChecked(wstmt3, "UPDATE fg_invent SET end_date = GETDATE(), export_flag = 1 WHERE id = {0}", wstmt1.ifetch("fg_invent_id"));
                        more = wstmt1.dbSkip();
                    }
                }

                // Read once so every eod_lots row of this run carries the same eod_date.
                DateTime nowTime = DateTime.Now;
                // The line query gives a row per raw material; each prod_line row is deducted once.
                List<int> deducted = new List<int>();
                bool lineRows = DoChecked(wstmt1, "SELECT pl.id, pl.fg_invent_id, pl.line_no, fg.fg_code, bomd.rm_code FROM prod_line As pl LEFT JOIN fg_invent As fg ON pl.fg_invent_id = fg.id " +
                    "LEFT JOIN bom_detail AS bomd ON bomd.fg_code = fg.fg_code WHERE pl.line_no != 200 ORDER BY pl.line_no");
                while (lineRows == true)
                {
                    // A floor row matches when it sits on this line and its scanned item code
                    // equals this row's raw-material code.
                    string query = string.Format("SELECT pf.id As pfid, pf.user_name As pf_user, pf.cases_left, pf.wgt_left, pf.scan_date, invent.lot_no, invent_detail.skid_no " +
                        "FROM prod_floor As pf LEFT JOIN invent ON invent.id = pf.invent_id LEFT JOIN invent_detail ON invent_detail.id = pf.invent_det_id " +
                        "WHERE invent.item_code = '{0}' and pf.line_no = {1}", SqlHelper.FixUp(wstmt1.fetch("rm_code")), wstmt1.ifetch("line_no"));
                    if (!testOnly)
                    {
                        bool floorRows = DoChecked(wstmt2, query);
                        while (floorRows == true)
                        {
                            wSql.Clear();
                            wSql.Add("fg_code", wstmt1.fetch("fg_code"));
                            wSql.Add("raw_mat", 1);
                            wSql.Add("rm_code", wstmt1.fetch("rm_code"));
                            wSql.Add("line_no", wstmt1.ifetch("line_no"));
                            wSql.Add("lot_no", wstmt2.ifetch("lot_no"));
                            wSql.Add("skid_no", wstmt2.ifetch("skid_no"));
                            wSql.Add("user_name", cboReceiver.Text);
                            wSql.Add("fg_user", wstmt2.fetch("pf_user"));
                            wSql.Add("cases", wstmt2.ifetch("cases_left"));
                            wSql.Add("weight", wstmt2.dfetch("wgt_left"));
                            wSql.Add("start_date", wstmt2.dtfetch("scan_date"));
                            wSql.Add("eod_date", nowTime);
                            wSql.Add("fg_invent_id", wstmt1.ifetch("fg_invent_id"));
                            wSql.Add("exported", 0);
                            DoChecked(wstmt3, wSql.BuildInsert("INSERT INTO eod_lots"));
                            // Setting end_date marks the floor row as matched, which keeps it out
                            // of the unmatched-floor query below.
                            DoChecked(wstmt3, "UPDATE prod_floor SET end_date = GETDATE() WHERE id = {0}", wstmt2.ifetch("pfid"));

                            AddLotToFG(wstmt3, wstmt1.ifetch("fg_invent_id"), wstmt2.fetch("lot_no"));
                            floorRows = wstmt2.dbSkip();
                        }
                    }
                    // DeductInventory reads prod_line and fg_line_lots, so it has to run here,
                    // before both tables are emptied at the end.
                    if (!testOnly && !deducted.Contains(wstmt1.ifetch("id")))
                    {
                        deducted.Add(wstmt1.ifetch("id"));
                        DeductInventory(wstmt1.ifetch("id"), wstmt1.fetch("fg_code"));
                    }
                    lineRows = wstmt1.dbSkip();
                }

                if (!testOnly)
                {
                    // Returns
                    lineRows = DoChecked(wstmt1, "SELECT * FROM prod_floor WHERE line_no = 200");
                    while (lineRows == true)
                    {
                        wSql.Clear();
                        // Both values are written as expressions on the stored columns, so 3
                        // returned cases on a detail holding 10 leaves 13; the detail is the floor
                        // row's invent_det_id.
                        wSql.Add("cases_left", string.Format("cases_left + {0}", wstmt1.ifetch("cases_left")), false);
                        wSql.Add("wgt_left", string.Format("wgt_left + {0}", wstmt1.dfetch("wgt_left")), false);
                        DoChecked(wstmt3, wSql.BuildUpdate("UPDATE invent_detail", string.Format("WHERE id = {0}", wstmt1.ifetch("invent_det_id"))));
                        lineRows = wstmt1.dbSkip();
                    }
                }

                // Only floor rows not stamped with end_date above are left; they are recorded with
                // fg_code 0. In a test run no end_date was set, so every non-return row is walked
                // but nothing is written.
                string qus = "SELECT pf.invent_det_id, pf.user_name As pf_user, pf.cases_left, pf.wgt_left, pf.scan_date, invent.lot_no, invent.descr, invent.item_code, pf.line_no, invent_detail.skid_no, pf.returned " +
                  "FROM prod_floor As pf LEFT JOIN invent ON invent.id = pf.invent_id LEFT JOIN invent_detail ON invent_detail.id = pf.invent_det_id " +
                  " WHERE pf.end_date is null and pf.line_no != 200";
                lineRows = DoChecked(wstmt1, qus);
                while (lineRows == true)
                {
                    if (!testOnly)
                    {
                        wSql.Clear();
                        wSql.Add("fg_code", 0);
                        wSql.Add("raw_mat", 1);
                        wSql.Add("rm_code", wstmt1.fetch("item_code"));
                        wSql.Add("line_no", wstmt1.ifetch("line_no"));
                        wSql.Add("lot_no", wstmt1.ifetch("lot_no"));
                        wSql.Add("skid_no", wstmt1.ifetch("skid_no"));
                        wSql.Add("user_name", cboReceiver.Text);
                        wSql.Add("fg_user", wstmt1.fetch("pf_user"));
                        wSql.Add("start_date", wstmt1.dtfetch("scan_date"));
                        wSql.Add("eod_date", nowTime);
                        wSql.Add("cases", wstmt1.ifetch("cases_left"));
                        wSql.Add("weight", wstmt1.dfetch("wgt_left"));
                        wSql.Add("exported", 0);
                        DoChecked(wstmt3, wSql.BuildInsert("INSERT INTO eod_lots"));
                    }
                    lineRows = wstmt1.dbSkip();
                }

                if (!testOnly)
                {
                    // These deletes come after every read of prod_line and prod_floor above, and
                    // after each DeductInventory call.
                    DoChecked(wstmt3, "DELETE FROM prod_line");
                    DoChecked(wstmt3, "DELETE FROM prod_floor");

                    string query = "INSERT INTO eod_lots ( line_no, raw_mat, user_name, fg_user, fg_code, rm_code, lot_no, skid_no, start_date, eod_date, cases, weight, exported) ";
                    // Copies each fg_line_lots row into eod_lots as a finished-goods entry
                    // (raw_mat 0, skid 0) with the line, code, cases and weight of its fg_invent
                    // row, stamped with nowTime, before fg_line_lots is emptied.
                    query += string.Format("SELECT fgi.line_no, 0, '{0}', fgl.user_name, fgi.fg_code, fgl.rm_code, fgl.lot_no, 0, fgl.start_date, {1}, fgi.cases, fgi.wgt, 0 FROM fg_line_lots fgl " +
                        "LEFT JOIN fg_invent fgi ON fgi.id = fgl.fg_invent_id", SqlHelper.FixUp(cboReceiver.Text), SqlHelper.timeStamp(nowTime, SqlHelper.dbType.SqlServer));
                    DoChecked(wstmt3, query);
                    DoChecked(wstmt3, "DELETE FROM fg_line_lots");

                    // Called once per completed run, after all three tables are cleared.
                    Global.NextSequence("ref_all_lines");
                }
            }
            catch(Exception ex)
            {
                // Any DoChecked failure ends here; false tells btnOk_Click not to report
                // completion.
                RadMessageBox.Show(ex.Message);
                return false;
            }
            finally
            {
                wstmt1.Close();
                wstmt2.Close();
                wstmt3.Close();
            }

            return true;
        }

        private void cboReceiver_VisualListItemFormatting(object sender, VisualItemFormattingEventArgs args)
        {
            // Applies the font prepared on Load to each list item as it is drawn.
            args.VisualItem.Font = dropDownFont;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Disabled first, since the run's repaints (Application.DoEvents) would take a second click.
            btnOk.Enabled = false;
            if (CompleteEndOfDay(false))
            {
                AddError("End of Day Complete!");
            }
            // Hidden whether the run succeeded or not, so this form instance cannot start a second
            // run.
            btnOk.Visible = false;
        }

        private void grdUsers_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            // Shows use-by dates as abbreviated month name, two-digit day, comma and four-digit
            // year; text that does not parse as a date is left unchanged.
            if (e.Column.Name == "UseByDate")
            {
                DateTime t;
                if (DateTime.TryParse(e.CellElement.Text, out t))
                {
                    e.CellElement.Text = t.ToString("MMM dd,yyyy");
                }
            }
        }
    }
}

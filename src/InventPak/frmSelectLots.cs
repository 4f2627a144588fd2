/*
 * Builds a dialog that lists, for one finished good on one line, each raw material in its bill of
 * materials that still has stock, and lets an operator pick a lot for each by dropdown or by
 * scanned barcode. Load queries the bill, inventory and floor tables and creates one LotCode with
 * a label and dropdown per qualifying material. Ok then validates the use-by date and selections,
 * opens a new fg_invent and prod_line pair when needed, and records the chosen lots. The scanner
 * feeds BarcodeEvent through ProcessCmdKey, and the KeyHandler made in the constructor is closed
 * when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorleRio;
using NorleRio.Library;

namespace InventPak
{
    public partial class frmSelectLots : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// A value of -1 means the caller has no current production line, which makes Ok create
        /// one. The same -1 convention applies to FGInventId below.
        /// </summary>
        public int ProdLineId = -1;
        public int FGInventId = -1;
        /// <summary>
        /// MinValue marks the date as unset; Load replaces it with today, and Ok compares the
        /// picker against it to decide whether a new line is needed.
        /// </summary>
        public DateTime UseByDate = DateTime.MinValue;
        public string FgCode;
        public int LineNo;
        /// <summary>
        /// Every dropdown's formatting handler reads this field. It holds the font returned by the
        /// last lot dropdown's ChangeDropDownSize call, because the receiver's call result is not
        /// stored.
        /// </summary>
        Font dropDownFont;
        NorleRio.KeyHandler keyHandler;

        /// <summary>
        /// Holds one entry per raw material that got a row, in screen order, with its dropdown
        /// attached.
        /// </summary>
        List<LotCode> lotCodes = new List<LotCode>();

        public frmSelectLots()
        {            
            InitializeComponent();
            // Scanner input is routed to BarcodeEvent; the handler must be closed in FormClosing.
            keyHandler = new KeyHandler(Settings.Default.ScannerPort, BarcodeEvent, this);
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, e.g. O'Brien
        /// becomes O''Brien; null stays null.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void frmSelectLots_Load(object sender, EventArgs e)
        {
            dtpUseByDate.DateTimePickerElement.CalendarSize = new Size(600, 300);
            lblLotInfo.Text = string.Format("Select Lots for Finished Good {0} on Line #{1}", FgCode, LineNo);

            // An unset date defaults to today, so Ok rejects it until the user picks a later day.
            if (UseByDate == DateTime.MinValue)
                UseByDate = DateTime.Now.Date;

            dtpUseByDate.Value = UseByDate.Date;

            // Three statements are needed because s walks the bill rows, s1 walks the inventory
            // rows, and s2 runs lookups inside both loops. All are closed in finally even when a
            // query throws.
            SqlStmt s = Global.GetStmt();
            SqlStmt s1 = Global.GetStmt();
            SqlStmt s2 = Global.GetStmt();
            try
            {
                bool more = s.DoSQLFormat("SELECT * FROM bom LEFT JOIN bom_detail As bomd ON bom.fg_code = bomd.fg_code WHERE bom.fg_code = '{0}'", SqlEscape(FgCode));
                // Vertical position of the next row inside the scroll panel; it starts at 10 and
                // grows by 35, giving rows at 10, 45, 80 and so on.
                int top = 10;

                while (more)
                {
                    // For each RM Code, attempt to find a matching lot on the line. If one is not found;
                    //    find any valid invent lot.
                    string rmCode = s.fetch("rm_code");

                    bool f = s1.DoSQLFormat("SELECT id, lot_no, item_code, descr FROM invent WHERE item_code = '{0}' and to_prod is null", SqlEscape(rmCode));
                    // The description is read once, from the first inventory row for the material.
                    string desc = s1.fetch("descr");
                    List<string> lots = new List<string>();

                    while (f)
                    {
                        // A lot qualifies when either its summed weight or summed case count is
                        // positive, so a lot with 0 weight but 3 cases still appears.
                        s2.DoSQLFormat("SELECT SUM(wgt_left) As wgt, SUM(cases_left) As cases FROM invent_detail WHERE invent_id = {0}", s1.ifetch("id"));

                        if (s2.dfetch("wgt") > 0d || s2.ifetch("cases") > 0)
                            lots.Add(s1.fetch("lot_no"));

                        f = s1.dbSkip();
                    }

                    // The floor query always runs, even when lots is empty. A material gets a row
                    // only when no prod_floor entry exists for it on this line and at least one
                    // lot has stock.
                    if (!s2.DoSQLFormat("SELECT pf.id FROM prod_floor As pf LEFT JOIN invent ON invent.id = pf.invent_id WHERE invent.item_code = '{0}' and pf.line_no = {1}", SqlEscape(rmCode), LineNo) && lots.Count > 0)
                    {
                        LotCode lotCode = new LotCode(rmCode);
                        lotCodes.Add(lotCode);

                        // Find most recently used lot (if any)
                        string recentLotNo = string.Empty;

                        if (ProdLineId != -1)
                        {
                            // This picks the latest start_date for the raw material on this line's
                            // fg_line_lots rows. It runs only when the caller passed an existing
                            // production line.
                            if (s2.DoSQLFormat("SELECT TOP 1 fll.lot_no FROM fg_line_lots As fll LEFT JOIN prod_line As pl ON pl.id = fll.prod_line_id WHERE fll.rm_code = '{0}' and pl.line_no = {1} ORDER BY fll.start_date DESC", SqlEscape(rmCode), LineNo))
                            {
                                recentLotNo = s2.fetch("lot_no");
                            }
                        }

                        // Index 0 is always the "(none)" choice, which Ok skips, so real lots
                        // start at index 1 and indexes match the dropdown items.
                        lotCode.LotNos.Add("(none)");

                        foreach (string lotNo in lots)
                            lotCode.LotNos.Add(lotNo);


                        Telerik.WinControls.UI.RadLabel lblLot = new Telerik.WinControls.UI.RadLabel();
                        lblLot.Text = string.Format("({0}) {1}", rmCode, desc);
                        lblLot.Location = new Point(10, top);
                        lblLot.Font = new Font(lblLot.Font.Name, 16);
                        lblLot.AutoSize = false;
                        lblLot.Size = new Size(550, 25);
                        pnlScroll.Controls.Add(lblLot);

                        Telerik.WinControls.UI.RadDropDownList ddLots = new Telerik.WinControls.UI.RadDropDownList();
                        ddLots.Location = new Point(575, top);
                        ddLots.Items.AddRange(lotCode.LotNos);

                        // If the recent lot is no longer in stock, IndexOf gives -1 and the
                        // dropdown is left with no selection.
                        if (recentLotNo != string.Empty)
                            ddLots.SelectedIndex = lotCode.LotNos.IndexOf(recentLotNo);

                        ddLots.Font = lblLot.Font;
                        ddLots.VisualListItemFormatting += new Telerik.WinControls.UI.VisualListItemFormattingEventHandler(ddList_VisualListItemFormatting);
                        dropDownFont = Global.ChangeDropDownSize(ddLots);

                        lotCode.DDList = ddLots;
                        pnlScroll.Controls.Add(ddLots);

                        top += 35;
                    }

                    more = s.dbSkip();
                }

                // When no material qualified, a message label takes the first row position
                // instead.
                if (lotCodes.Count == 0)
                {
                    Telerik.WinControls.UI.RadLabel lblInfo = new Telerik.WinControls.UI.RadLabel();
                    lblInfo.Text = "No additional items found in inventory";
                    lblInfo.Location = new Point(10, top);
                    lblInfo.Font = new Font(lblInfo.Font.Name, 18);
                    lblInfo.AutoSize = false;
                    lblInfo.Size = new Size(550, 25);
                    pnlScroll.Controls.Add(lblInfo);
                    
                }
            }
            catch (Exception ex)
            {
                Telerik.WinControls.RadMessageBox.Show("frmSelectLot Load: " + ex.Message);
            }
            finally
            {
                s.Close();
                s1.Close();
                s2.Close();
            }

            Global.ChangeDropDownSize(cboReceiver);
            // Fills the operator list, passing the user name of the last entry in Global.userList.
            Global.RefreshUsers(cboReceiver, Global.userList[Global.userList.Count - 1].UserName);
        }

        private void BarcodeEvent(object sender, string Barcode)
        {
            // Lot barcodes are 9 characters starting with "1"; the lot number is the next six, so
            // "112345678" gives lot "123456".
            if (Barcode.StartsWith("1") && Barcode.Length == 9)
            {
                string lotNo = Barcode.Substring(1, 6);
                bool found = false;

                // The first material whose list contains the lot gets it selected, and the search
                // stops there.
                foreach (LotCode lc in lotCodes)
                {
                    int index = lc.LotNos.IndexOf(lotNo);

                    if (index != -1)
                    {
                        lc.DDList.SelectedIndex = index;
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    myMessageBox.Show(string.Format("Lot {0} not found", lotNo));
                }                
            }
            else if (Barcode.Equals("ENTER"))
            {
                btnOk_Click(null, null);
            }
            else if (Barcode.Equals("BACK"))
            {
                // Setting DialogResult closes the modal form with Cancel.
                this.DialogResult = DialogResult.Cancel;
            }
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // The key handler gets first look at each key; a true result means it consumed the key
            // as scanner input.
            if (keyHandler.HandleKey(ref msg, keyData, BarcodeEvent))
                return true;

            return base.ProcessCmdKey(ref msg, keyData);
        }        

        private void ddList_VisualListItemFormatting(object sender, Telerik.WinControls.UI.VisualItemFormattingEventArgs args)
        {
            args.VisualItem.Font = dropDownFont;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            bool missingLot = false;
            DateTime useByDate = dtpUseByDate.Value;

            // The date must be later than today; a date of today is rejected.
            if (useByDate.Date <= DateTime.Now.Date)
            {
                myMessageBox.Show("Use by date is invalid.  Please select a valid date", "Invalid Date", MessageBoxIcon.Error);
                return;
            }

            // Each material with no selection gets its own message, and the method returns only
            // after all have been checked.
            foreach (LotCode lc in lotCodes)
            {
                int val = lc.DDList.SelectedIndex;

                if (val == -1)
                {
                    myMessageBox.Show("Please select a lot for item " + lc.RmCode, "Invalid Selection", MessageBoxIcon.Error);
                    missingLot = true;
                }
            }

            if (missingLot)
                return;

        
            SqlStmt s = Global.GetStmt();

            try
            {
                SqlHelper sqlH = new SqlHelper(SqlHelper.dbType.SqlServer);

                // A new fg_invent and prod_line pair is created when no line was passed in or the
                // picked date differs from the one shown at load.
                if (ProdLineId == -1 || UseByDate != dtpUseByDate.Value.Date)
                {
                    if (s.DoSQLFormat("SELECT TOP 1 pl.id, pl.fg_invent_id, fg.close_flag FROM prod_line pl LEFT JOIN fg_invent fg ON pl.fg_invent_id = fg.id WHERE pl.line_no = {0} ORDER BY pl.id DESC", LineNo))
                    {
                        // An open record on the line's latest prod_line is closed before the new
                        // one is inserted.
                        if (s.IsNull("close_flag"))
                        {
                            int fInventId = s.ifetch("fg_invent_id");
                            s.DoSQLFormat("UPDATE fg_invent SET end_date = GETDATE(), close_flag = 1 WHERE id = {0}", fInventId);
                        }
                    }

                    sqlH.Add("fg_code", FgCode);
                    sqlH.Add("user_name", cboReceiver.Text);
                    sqlH.AddNow("prod_date");
                    sqlH.Add("line_no", LineNo);
                    sqlH.Add("cases", 0);
                    sqlH.Add("wgt", 0);
                    // The false argument presumably stops the sequence expression from being
                    // quoted so the server evaluates it.
                    sqlH.Add("seq_no", "NEXT VALUE FOR fg_sequence", false);
                    sqlH.Add("use_by_date", dtpUseByDate.Value.Date);
                    // SCOPE_IDENTITY() in the insert's batch is this insert's id.
                    s.DoSQL(sqlH.BuildInsert("INSERT INTO fg_invent") + "; SELECT SCOPE_IDENTITY() as fid");
                    FGInventId = s.ifetch("fid");

                    sqlH.Clear();
                    sqlH.Add("line_no", LineNo);
                    sqlH.Add("fg_invent_id", FGInventId);
                    // SCOPE_IDENTITY() in the insert's batch is this insert's id.
                    s.DoSQL(sqlH.BuildInsert("INSERT INTO prod_line") + "; SELECT SCOPE_IDENTITY() as plid");
                    ProdLineId = s.ifetch("plid");
                }
                                
                s.DoSQLFormat("SELECT lot_list FROM fg_invent WHERE id = {0}", FGInventId);
                string prevLotNos = s.fetch("lot_list");

                List<string> allLotNos = new List<string>();
                // Commas split the stored list and empty entries are dropped, so "101,,205" yields
                // 101 and 205.
                allLotNos.AddRange(prevLotNos.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));

                foreach (LotCode lc in lotCodes)
                {
                    int val = lc.DDList.SelectedIndex;

                    // Index 0 is "(none)", so that material records nothing.
                    if (val != 0)
                    {                        
                        sqlH.Clear();
                        sqlH.AddNow("start_date");
                        sqlH.Add("prod_line_id", ProdLineId);
                        sqlH.Add("rm_code", lc.RmCode);
                        sqlH.Add("user_name", cboReceiver.Text);
                        sqlH.Add("fg_invent_id", FGInventId);

                        // The lot string is turned into an integer, which both the existence
                        // checks and the insert use.
                        int lotNo = frmReceiveItem.atoi(lc.LotNos[val]);
                        sqlH.Add("lot_no", lotNo);

                        // Both inserts reuse the same field set, and each table gets a row only
                        // when none exists for this line and lot, so pressing Ok twice adds no
                        // duplicates.
                        if (!s.DoSQLFormat("SELECT fll.id FROM fg_line_lots As fll WHERE fll.prod_line_id = {0} and fll.lot_no = {1}", ProdLineId, lotNo))
                        {
                            s.DoSQL(sqlH.BuildInsert("INSERT INTO fg_line_lots"));
                        }

                        if (!s.DoSQLFormat("SELECT fll.id FROM fg_line_lots_hist As fll WHERE fll.prod_line_id = {0} and fll.lot_no = {1}", ProdLineId, lotNo))
                        {
                            s.DoSQL(sqlH.BuildInsert("INSERT INTO fg_line_lots_hist"));
                        }

                        // The lot list stays free of duplicates; with "101,205" stored and 205 and
                        // 310 chosen, it becomes "101,205,310".
                        if (allLotNos.IndexOf(lc.LotNos[val]) == -1)
                            allLotNos.Add(lc.LotNos[val]);
                    }
                }

                sqlH.Clear();
                sqlH.Add("lot_list", string.Join(",", allLotNos));
                sqlH.Add("use_by_date", dtpUseByDate.Value.Date);
                s.DoSQLFormat(sqlH.BuildUpdate("UPDATE fg_invent", string.Format("WHERE id = {0}", FGInventId)));
                                
                // The form closes with OK only after all writes succeed; after an exception it
                // stays open with the message shown.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Telerik.WinControls.RadMessageBox.Show("btnOK: " + ex.Message);
            }
            finally
            {
                s.Close();
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // The password dialog is shown modally and disposed when it closes.
            using (frmPassword frm = new frmPassword())
            {
                frm.ShowDialog();
            }
        }

        private void frmSelectLots_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Releases the scanner handler made in the constructor.
            keyHandler.Close();
        }

        private void dtpUseByDate_Opening(object sender, CancelEventArgs e)
        {
        }
    }

    /// <summary>
    /// Pairs a raw material code with its lot list and the dropdown built from that list, so a
    /// dropdown index maps straight into LotNos.
    /// </summary>
    public class LotCode
    {
        public List<string> LotNos;
        public string RmCode;

        public Telerik.WinControls.UI.RadDropDownList DDList;

        public LotCode(string rmCode)
        {
            LotNos = new List<string>();
            RmCode = rmCode;
        }
    }
}

/*
 * Runs a shipping screen where skids are matched to open order lines. Barcodes come from the
 * scanner through keyHandler or are typed in a dialog, and both go through ValidateSkid.
 * ValidateSkid checks the skid against fg_invent, fg_detail and ship_detail, then calls AddSkid.
 * AddSkid writes a ship_detail row, takes the cases off fg_detail and may close the item through
 * CloseItem. After each change, RefreshTree rebuilds a three-level tree (order, ship item, pallet)
 * from the database and re-selects a node by level and id. tmrHide auto-hides messages after
 * scans, tmrRefreshCheck polls the ctrl flags, and ApplyOrderChanges reconciles ship rows with the
 * current orders.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Management;
using System.Windows.Forms;
using NorleRio;
using NorleRio.Library;
using System.Linq;

using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;


namespace InventPak
{
    public partial class frmShipping : RadForm
    {
        /// <summary>
        /// Created in the constructor with the scanner port and BarcodeEvent. ProcessCmdKey
        /// consults it for every command key, and FormClosing closes it.
        /// </summary>
        private KeyHandler keyHandler;
        /// <summary>
        /// An 18pt font used as the tree's final font in Load and applied to every node's content
        /// element in trvShip_NodeFormatting.
        /// </summary>
        private Font grdFont = new Font("Segoe UI", 18F, FontStyle.Regular, GraphicsUnit.Point, 0);
        /// <summary>
        /// Stays true until the "orders have been updated" notice is shown once, which stops the
        /// timer repeating it every tick. Apply Changes sets it back to true.
        /// </summary>
        private bool checkRefreshFlag = true;

        /// <summary>
        /// InitializeComponent runs first because the KeyHandler receives this form and the
        /// BarcodeEvent callback, both of which need the controls to exist.
        /// </summary>
        public frmShipping()
        {
            this.InitializeComponent();
            keyHandler = new KeyHandler(Settings.Default.ScannerPort, new KeyHandler.BarcodeEventHandler(BarcodeEvent), this);
        }

        /// <summary>
        /// The form has no border, so it is sized and placed to fill the primary screen's working
        /// area. The tree is then built with -1/-1, which matches no level, so nothing is selected.
        /// </summary>
        private void frmShipping_Load(object sender, EventArgs e)
        {
            this.Height = Screen.PrimaryScreen.WorkingArea.Height;
            this.Width = Screen.PrimaryScreen.WorkingArea.Width;
            this.Location = Screen.PrimaryScreen.WorkingArea.Location;

            Global.RefreshUserList(this.lblUserList);
            this.trvShip.MultiSelect = false;
            this.trvShip.Anchor = AnchorStyles.None;
            this.trvShip.AllowDefaultContextMenu = false;
            // This 15.75pt font is replaced three lines later by grdFont, so the tree ends up at
            // 18pt.
            this.trvShip.Font = new Font("Segoe UI", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.trvShip.Dock = DockStyle.Fill;
            this.trvShip.SpacingBetweenNodes = -1;
            this.trvShip.Font = this.grdFont;

            RefreshTree(this.trvShip, this.lblUserList, -1, -1);
        }

        /// <summary>
        /// Shorthand that passes allOrders = false, so only ship rows that are not yet shipped are
        /// shown.
        /// </summary>
        public static void RefreshTree(RadTreeView trvShip, RadLabelElement lblUserList, int LevelToSelect, int IdToSelect)
        {
            RefreshTree(trvShip, lblUserList, LevelToSelect, IdToSelect, false);
        }

        /// <summary>
        /// Rebuilds the whole tree from scratch. Level 0 nodes carry OrderInfo, level 1 nodes carry
        /// ShipInfo for a ship row, and level 2 nodes carry ShipDetailInfo for a ship_detail row.
        /// LevelToSelect 1 matches ShipInfo.Sid and LevelToSelect 2 matches ShipDetailInfo.Id.
        /// Three statements are nested: stmt walks orders, stmt2 reads the customer and then the
        /// items, and stmt3 reads the pallets of each item.
        /// </summary>
        public static void RefreshTree(RadTreeView trvShip, RadLabelElement lblUserList, int LevelToSelect, int IdToSelect, bool allOrders)
        {                
            SqlStmt stmt = Global.GetStmt();
            SqlStmt stmt2 = Global.GetStmt();
            SqlStmt stmt3 = Global.GetStmt();

            try
            {
                // The old nodes and selection are dropped first, so no previous selection survives
                // the rebuild unless the ids below select it again.
                trvShip.Nodes.Clear();
                trvShip.SelectedNode = null;
                // trvShip_NodeFormatting adds 10 to this, so each node's content is drawn 40
                // pixels tall.
                trvShip.ItemHeight = 30;

                string orderSql = string.Empty;

                if (allOrders)
                {
                    // Lists every order with open_flag = 1, newest order number first. MIN over
                    // the CASE gives shipped = 0 if any row of the order is still unshipped, and 1
                    // only when all rows are shipped.
                    orderSql = string.Format("SELECT order_no, MIN(CASE WHEN shipped IS NULL THEN 0 ELSE 1 END) As shipped FROM ship WHERE ship.open_flag = 1 GROUP BY order_no ORDER BY order_no DESC");  
                }
                else
                {
                    // Only unshipped rows qualify, so grouping by order_no and shipped yields one
                    // row per order that still has open items.
                    orderSql = "SELECT order_no, shipped FROM ship WHERE shipped IS NULL GROUP BY order_no, shipped";
                }

                // First Load all the orders and force the upload then do the bins

                bool alive = stmt.DoSQL(orderSql);

                while (alive)
                {
                    // Captures the order from stmt's current row before the inner queries run;
                    // stmt itself is not reused until dbSkip.
                    OrderInfo oInfo = new OrderInfo(stmt);

                    // Get the customer name
                    stmt2.DoSQLFormat("SELECT TOP 1 cust_name FROM orders WHERE order_no = '{0}'", SqlHelper.FixUp(oInfo.OrderNo));

                    // The customer name is copied into the label here, because the next query
                    // reuses stmt2 and replaces its result.
                    string orderNodeName = string.Format("Order No: {0} Customer: {1} ", oInfo.OrderNo, stmt2.fetch("cust_name"));
                    // Create the order node and add it to the list
                    RadTreeNode orderNode = new RadTreeNode(orderNodeName);
                    orderNode.Tag = oInfo;
                    trvShip.Nodes.Add(orderNode);
                    
                    FGInfo fgInfo = new FGInfo(stmt);

                    string additionalSql = string.Empty;
                    // Get the fg codes for this order
                    if (!allOrders)
                    {
                        // Text spliced in front of "ship.order_no" in the WHERE clause. It ends
                        // with "and" so it joins correctly, and it is left empty for the
                        // all-orders view so shipped items are listed too.
                        additionalSql = "ship.shipped IS NULL and ";
                    }

                    // Uses LEFT JOINs so an item still appears when it has no bom or orders row.
                    // Items come out sorted by fg_code.
                    bool aliveCode = stmt2.DoSQLFormat(
                        @"SELECT ship.id As [sid], ship.start_date, ship.fg_code, ship.cases, ship.user_name, bom.descr, orders.order_no, orders.order_cases, ship.shipped FROM ship " +
                        @"LEFT JOIN bom ON bom.fg_code = ship.fg_code " +
                        @"LEFT JOIN orders ON orders.fg_code = ship.fg_code and orders.order_no = ship.order_no " +
                        @"WHERE {1} ship.order_no = '{0}' ORDER BY ship.fg_code", SqlHelper.FixUp(oInfo.OrderNo), additionalSql);

                    while (aliveCode)
                    {
                        ShipInfo shipInfo = new ShipInfo(stmt2);

                        // Ordered comes from orders.order_cases. Shipped is ship.cases, the
                        // running total that AddSkid and UpdateCaseCount keep in step with
                        // ship_detail.
                        string codeNodeName = string.Format("{0}-{1} Cases Ordered: {2}  Cases Shipped: {3} ", shipInfo.FGCode, shipInfo.Descr, shipInfo.Ordered, shipInfo.Cases);
                        // Create a node for each bin and add
                        RadTreeNode codeNode = new RadTreeNode(codeNodeName);
                        
                        codeNode.Tag = shipInfo;
                        orderNode.Nodes.Add(codeNode);

                        // Load up the pallets for this node
                        bool alivePallet = stmt3.DoSQLFormat(
                            "SELECT sd.ship_id, sd.id, sd.fg_detail_id, sd.scan_date, sd.cases, fgd.skid_no FROM ship_detail As sd "+
                            "LEFT JOIN fg_detail As fgd ON fgd.id = sd.fg_detail_id WHERE sd.ship_id = {0} ORDER BY sd.id", shipInfo.Sid);

                        // Each ship_detail row becomes one pallet node in scan order (by id),
                        // labelled with its fg_detail skid number, scan time and cases.
                        while (alivePallet)
                        {
                            ShipDetailInfo shipDetailInfo = new ShipDetailInfo(stmt3);

                            string palletNodeName = string.Format("{0} Time: {1} Cases: {2} ", shipDetailInfo.SkidNo, shipDetailInfo.ScanDate, shipDetailInfo.Cases);
                            // Create the node and add it
                            RadTreeNode palletNode = new RadTreeNode(palletNodeName);
                            palletNode.Tag = shipDetailInfo;
                            codeNode.Nodes.Add(palletNode);

                            // See if this pallet is the one we need to select
                            if (LevelToSelect == 2 && IdToSelect == shipDetailInfo.Id)
                            {
                                // The pallet matching the id returned by AddSkid is selected and
                                // its item node expanded, so the newly added skid is shown to the
                                // user.
                                palletNode.Selected = true;
                                codeNode.ExpandAll();
                            }

                            alivePallet = stmt3.dbSkip();
                        }

                        // See if the code is the one we need to select
                        if (LevelToSelect == 1 && IdToSelect == shipInfo.Sid)
                        {
                            // Used after a pallet is deleted: the parent item, identified by its
                            // ship id, is selected instead.
                            codeNode.Selected = true;
                            codeNode.ExpandAll();
                        }

                        aliveCode = stmt2.dbSkip();
                    }

                    alive = stmt.dbSkip();
                }
            }
            catch (Exception ex)
            {
                // The error is shown and swallowed, so the tree keeps whatever nodes were added
                // before the failure.
                RadMessageBox.Show(ex.Data.ToString());
                RadMessageBox.Show(ex.Message);
            }
            finally
            {
                // All three statements are closed whether or not the queries succeeded.
                stmt.Close();
                stmt2.Close();
                stmt3.Close();
            }

            // Runs outside the try, so the user label is refreshed even after an error.
            Global.RefreshUserList(lblUserList);
        }

        /// <summary>
        /// Handles scanner input. A skid barcode has 9 characters starting with '4': characters 1–6
        /// are the FG sequence and 7–8 the skid number. For example, "412345603" gives seqNo 123456
        /// and skidNo 3. Other barcodes are ignored.
        /// </summary>
        private void BarcodeEvent(object sender, string Barcode)
        {
            if ((Barcode[0] == '4') && (Barcode.Length == 9)) // 4 = FG Code
            {
                int seqNo = frmReceiveItem.atoi(Barcode.Substring(1, 6));
                int skidNo = frmReceiveItem.atoi(Barcode.Substring(7));

                // Add user if no default
                if (!Global.AddUser(lblUserList))
                {
                    return;
                }

                // scanned = true makes the result message auto-hide through tmrHide. The Partial
                // Skid checkbox decides whether the case count is asked for.
                int sid = ValidateSkid(this.tmrHide, seqNo, skidNo, true, this.chkPartialSkid.ToggleState == ToggleState.On);

                // Refresh the tree if we did not have an error
                if (sid != -1)
                {
                    // On success, sid is the ship_detail id from AddSkid, so a level-2 refresh
                    // highlights the pallet just added.
                    RefreshTree(this.trvShip, this.lblUserList, 2, sid);
                }
            }
        }

        /// <summary>
        /// The timer is stopped first so a countdown from an earlier message cannot hide this one
        /// early. After a scan it is restarted, and tmrHide_Tick hides the message 3 seconds later.
        /// For typed entries the timer stays off. Callers pass sound 0 on success and 1 on errors,
        /// and AddSkid uses 2 for its end-of-item prompt.
        /// </summary>
        public static void ShowMessage(Timer tmrHide, string mess, bool scanned, int sndNdx)
        {
            tmrHide.Enabled = false;

            Global.PlaySound(sndNdx);

            myMessageBox.Show(mess, scanned);

            if (scanned)
            {
                tmrHide.Enabled = true;
            }
        }

        /// <summary>
        /// Passes -1 as the sound index.
        /// </summary>
        public static void ShowMessage(Timer tmrHide, string mess, bool scanned)
        {
            ShowMessage(tmrHide, mess, scanned, -1);
        }

        /// <summary>
        /// Marks the ship row shipped, stamped with the current user's name and end date. It also
        /// marks every orders row for this order and FG code shipped, recording cases as
        /// ship_cases. It reads Global.userList[Global.LastUserId], so a user must be present; the
        /// button and scan paths call Global.AddUser before getting here.
        /// </summary>
        public static void CloseItem(int sid, string orderNo, string fgCode, int cases)
        {
            SqlStmt stmt = Global.GetStmt();
            SqlStmt stmt2 = Global.GetStmt();

            try
            {
                // Close the ship item
                string upd = string.Format(@"UPDATE ship SET user_name = '{1}', end_date = GETDATE(), shipped = 1 WHERE id = {0}", sid, SqlHelper.FixUp(Global.userList[Global.LastUserId].UserName));

                stmt.DoSQLFormat(upd);

                stmt2.DoSQLFormat("UPDATE orders SET shipped = 1, ship_date = GETDATE(), ship_cases = {2} WHERE order_no = '{0}' and fg_code = '{1}'", SqlHelper.FixUp(orderNo), SqlHelper.FixUp(fgCode), cases);
            }
            finally
            {
                stmt.Close();
                stmt2.Close();
            }
        }

        /// <summary>
        /// Shorthand that keeps the over-quantity check on (ignoreCaseCheck = false).
        /// </summary>
        public static int AddSkid(Timer tmrHide, string fgCode, string orderNo, int sid, int seqNo, int skidNo, int casesLeft, int fgdId, int fid, bool scanned)
        {
            return AddSkid(tmrHide, fgCode, orderNo, sid, seqNo, skidNo, casesLeft, fgdId, fid, scanned, false);
        }

        /// <summary>
        /// Records casesLeft cases from one skid against ship row sid. It compares the order
        /// quantity with the cases already on ship_detail. It then inserts or tops up the
        /// ship_detail row and subtracts the cases from the skid's fg_detail row. Finally it
        /// updates ship.cases and, if the skid completes the line, closes the item. It returns -1
        /// when the user declines the end-of-item prompt.
        /// </summary>
        public static int AddSkid(Timer tmrHide, string fgCode, string orderNo, int sid, int seqNo, int skidNo, int casesLeft, int fgdId, int fid, bool scanned, bool ignoreCaseCheck)
        {
            SqlStmt stmt = Global.GetStmt();
            SqlStmt stmt2 = Global.GetStmt();

            // Stays -1 if the user answers No below. ValidateSkid passes this back, so the callers
            // skip the tree refresh.
            int newId = -1;

            try
            {
                stmt.DoSQLFormat("SELECT order_cases FROM orders WHERE order_no = '{0}' and fg_code = '{1}'", SqlHelper.FixUp(orderNo), SqlHelper.FixUp(fgCode));

                int mustBe = stmt.ifetch("order_cases");

                stmt.DoSQLFormat("SELECT sum(cases) As sumcases FROM ship_detail WHERE ship_id = {0}", sid);

                int sumCases = stmt.ifetch("sumcases");

                bool continueProcess = true;
                bool closeItem = false;

                // Example: the order wants 100, 80 are already shipped and the skid has 30. 80 +
                // 30 = 110 >= 100, so reqCases = 20. Answering Yes ships 20 and closes the item.
                // An exact fill (80 + 20) also prompts. With ignoreCaseCheck, the whole skid is
                // added and the item is never closed automatically.
                if ((sumCases + casesLeft >= mustBe) && !ignoreCaseCheck)
                {
                    // Alert that this skid will close the item
                    int reqCases = mustBe - sumCases;

                    Global.PlaySound(2);

                    // The auto-hide timer is stopped before the Yes/No prompt is shown.
                    tmrHide.Enabled = false;

                    if (myMessageBox.Show(string.Format("End of FG Code# {1} : {0} cases are required from this skid. Add {0} and close this item?", reqCases, fgCode), "End of Item", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                    {
                        continueProcess = false;
                    }
                    else
                    {
                        // Only the remaining quantity is taken from the skid. The rest stays in
                        // fg_detail.cases_left for later shipments.
                        casesLeft = reqCases;
                        closeItem = true;
                    }
                }

                if (continueProcess)
                {
                    // Get this code into the ship_detail table
                    SqlHelper sql = new SqlHelper(SqlHelper.dbType.SqlServer);

                    sql.Add("ship_id", sid);
                    sql.AddNow("scan_date");
                    sql.Add("fg_detail_id", fgdId);

                    // If this skid already has a row on this ship item, its cases are increased in
                    // place with the SQL expression "cases + n" instead of adding a second row.
                    if (stmt.DoSQLFormat("SELECT id FROM ship_detail WHERE ship_id = {0} and fg_detail_id = {1}", sid, fgdId))
                    {
                        newId = stmt.ifetch("id");
                        sql.Add("cases", "cases + " + casesLeft.ToString(), false);
                        stmt.DoSQL(sql.BuildUpdate("UPDATE ship_detail with (rowlock)", string.Format("WHERE id = {0}", newId)));
                    }
                    else
                    {
                        sql.Add("cases", casesLeft);
                        // The insert and SCOPE_IDENTITY run in one batch, so the returned id is
                        // the new ship_detail row's id.
                        stmt.DoSQL(sql.BuildInsert("INSERT INTO ship_detail") + "; SELECT SCOPE_IDENTITY() As id");
                        newId = stmt.ifetch("id");
                    }

                    stmt.DoSQLFormat("SELECT cases_left FROM fg_detail WHERE id = {0}", fgdId);

                    // Example: the skid had 30 cases and 20 were taken, so left = 10. The skid
                    // stays unshipped and is sent to Label.FGLabel. Taking all 30 gives left = 0,
                    // and the skid is marked shipped with a ship_date.
                    int left = stmt.ifetch("cases_left") - casesLeft;

                    // The builder still holds the ship_detail columns, so it is cleared before
                    // being reused for the fg_detail update.
                    sql.Clear();

                    if (left <= 0)
                    {
                        sql.Add("shipped", 1);
                        sql.AddNow("ship_date");
                    }

                    sql.Add("cases_left", left);

                    // Update the fg detail
                    stmt.DoSQL(sql.BuildUpdate("UPDATE fg_detail", string.Format("WHERE id = {0}", fgdId)));

                    if (left > 0)
                    {
                        // Only skids with cases still remaining go to Label.FGLabel, with this
                        // fg_detail id and a count of 1.
                        Label.FGLabel("FGDetail", fgdId, 1);
                    }

                    // Update the cases in the ship table
                    stmt.DoSQLFormat("UPDATE ship SET cases = {0} WHERE id = {1}", sumCases + casesLeft, sid);

                    // The success message uses sound 0. It appears before any automatic close of
                    // the item.
                    ShowMessage(tmrHide, string.Format("Added {1} Cases to FG Code '{0}'", fgCode, casesLeft), scanned, 0);

                    // The result is the id of this skid's ship_detail row, whether or not the
                    // item closes. Callers pass it to RefreshTree as a level-2 id.
                    if (closeItem)
                    {
                        // The new ship total is recorded as ship_cases on the orders row. In the
                        // example above that is 80 + 20 = 100.
                        CloseItem(sid, orderNo, fgCode, sumCases + casesLeft);
                    }
                }
            }
            finally
            {
                stmt.Close();
                stmt2.Close();
            }

            return newId;
        }

        /// <summary>
        /// When partialFlag is false, casesLeft is returned unchanged. Otherwise a number dialog,
        /// pre-filled with the full count, repeats until a value from 1 to casesLeft is entered.
        /// Example: with casesLeft 40, entering 0 or 50 shows an error and reopens the dialog, and
        /// 25 returns 25.
        /// </summary>
        public static int GetPartialCaseCount(Timer tmrHide, bool partialFlag, int casesLeft)
        {
            if (partialFlag)
            {
                using (frmFind pCases = new frmFind())
                {
                    tmrHide.Enabled = false;
                    // Hides any message still showing so the dialog is not hidden behind it.
                    myMessageBox.Hide();

                    pCases.lblNum.Text = "Case Count";
                    pCases.Text = "Cases To Ship";
                    pCases.txtNum.Text = casesLeft.ToString();

                    while (true)
                    {
                        if (pCases.ShowDialog() == DialogResult.OK)
                        {
                            int tmp2 = frmReceiveItem.atoi(pCases.txtNum.Text);

                            if (tmp2 <= 0)
                            {
                                RadMessageBox.Show("Case count cannot be zero");
                            }
                            else if (tmp2 > casesLeft)
                            {
                                RadMessageBox.Show("This skid does not contain that many cases.  Please re-enter.");
                            }
                            else
                            {
                                casesLeft = tmp2;
                                break;
                            }
                        }
                        else
                        {
                            // Cancel does not abort the scan: the loop exits and the skid's full
                            // casesLeft is returned.
                            break;
                        }
                    }
                }
            }

            return casesLeft;
        }

        /// <summary>
        /// Shorthand that passes shipId = -1, so the open ship row is chosen by the skid's FG code.
        /// </summary>
        public static int ValidateSkid(Timer tmrHide, int seqNo, int skidNo, bool scanned, bool partialFlag)
        {
            return ValidateSkid(tmrHide, seqNo, skidNo, scanned, partialFlag, -1);
        }

        /// <summary>
        /// Checks run in order: the sequence exists and is not shipped, the skid exists and is not
        /// shipped, and the skid is not already on an open ship row. Each failure shows a message
        /// with error sound 1 and returns -1. Once every check passes, the ship row is chosen and
        /// AddSkid's result is returned.
        /// </summary>
        public static int ValidateSkid(Timer tmrHide, int seqNo, int skidNo, bool scanned, bool partialFlag, int shipId)
        {
            SqlStmt stmt = Global.GetStmt();
            SqlStmt stmt2 = Global.GetStmt();

            int sid = -1;

            try
            {
                if (!stmt.DoSQLFormat("SELECT id, shipped FROM fg_invent WHERE seq_no = {0}", seqNo))
                {
                    ShowMessage(tmrHide, "Cannot find this FG sequence", scanned, 1);
                    return sid;
                }

                // A shipped fg_invent sequence rejects every skid in it, before any skid is looked
                // up.
                if (stmt.tfetch("shipped"))
                {
                    ShowMessage(tmrHide, "This sequence has already been shipped", scanned, 1);
                    return sid;
                }

                int fginv_id = stmt.ifetch("id");

                // Now get the skid
                if (!stmt.DoSQLFormat("SELECT fgd.id, fg.id As fid, fgd.shipped, fgd.cases_left, fg.fg_code FROM fg_detail As fgd " +
                    "LEFT JOIN fg_invent As fg ON fg.id = fgd.fg_invent_id WHERE fgd.fg_invent_id = {0} and fgd.skid_no = {1}", fginv_id, skidNo))
                {                    
                    ShowMessage(tmrHide, "Cannot find this FG skid", scanned, 1);
                    return sid;
                }

                if (stmt.tfetch("shipped"))
                {
                    ShowMessage(tmrHide, "This skid has already been shipped", scanned, 1);
                    return sid;
                }

                int fgd_id = stmt.ifetch("id");
                int fg_id = stmt.ifetch("fid");
                int casesLeft = stmt.ifetch("cases_left");

                // A skid already listed on a ship row whose shipped flag is null is refused, so
                // the same skid cannot be scanned twice onto open items.
                if (stmt2.DoSQLFormat("SELECT sd.id FROM ship_detail As sd LEFT JOIN ship ON ship.id = sd.ship_id WHERE sd.fg_detail_id = {0} and ship.shipped is null", fgd_id))
                {
                    // This skid has already been scanned to an open order
                    ShowMessage(tmrHide, "This skid has already been scanned to an order", scanned, 1);
                    return sid;
                }

                // See if we need to enter the number of cases on this skid
                casesLeft = GetPartialCaseCount(tmrHide, partialFlag, casesLeft);

                // fg_code is read from the skid query still held in stmt. It has to be read before
                // stmt is reused by the ship lookups below.
                string fgCode = stmt.fetch("fg_code");
                string orderNo;

                bool ignoreCaseCheck = false;

                // An explicit ship id targets that row's order directly and turns off AddSkid's
                // end-of-item check.
                if (shipId >= 0)
                {
                    // We have to ship to this id
                    stmt.DoSQLFormat("SELECT order_no FROM ship WHERE id = {0}", shipId);
                    orderNo = stmt.fetch("order_no");

                    ignoreCaseCheck = true;
                }
                else
                {
                    shipId = -1;
                    orderNo = string.Empty;

                    // Counts the open ship rows for this FG code, which decides whether the user
                    // must pick an order.
                    stmt.DoSQLFormat("SELECT count(*) cnt FROM ship WHERE fg_code = '{0}' and shipped is null", SqlHelper.FixUp(fgCode));
                    int cnt = stmt.ifetch("cnt");

                    // The first open row is the default target when the code is open on only one
                    // order.
                    bool alive = stmt.DoSQLFormat("SELECT id, order_no FROM ship WHERE fg_code = '{0}' and shipped is null", SqlHelper.FixUp(fgCode));

                    if (!alive)
                    {
                        ShowMessage(tmrHide, string.Format("No open order with FG '{0}' can be found", fgCode), scanned, 1);
                        return sid;
                    }

                    orderNo = stmt.fetch("order_no");
                    shipId = stmt.ifetch("id");

                    // If count is greater than 1 then we have more than one code to ship, so ask 
                    if (cnt > 1)
                    {
                        using (frmSelectOrder pSel = new frmSelectOrder())
                        {
                            pSel.FGCode = fgCode;

                            if (pSel.ShowDialog() == DialogResult.OK)
                            {
                                shipId = pSel.SelectedId;
                                orderNo = pSel.SelectedOrder;
                            }
                            else
                            {
                                shipId = -1;
                            }
                        }
                    }
                }

                if (shipId != -1)
                {
                    sid = AddSkid(tmrHide, fgCode, orderNo, shipId, seqNo, skidNo, casesLeft, fgd_id, fg_id, scanned, ignoreCaseCheck);
                }
            }
            finally
            {
                stmt.Close();
                stmt2.Close();
            }

            return sid;
        }

        /// <summary>
        /// Keystrokes go to the KeyHandler first. When it consumes them as barcode input, returning
        /// true keeps the form from acting on them.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // If any command circuits barcode event, then return true to short-circuit
            if (this.keyHandler.HandleKey(ref msg, keyData, new KeyHandler.BarcodeEventHandler(BarcodeEvent)))
            {
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        private void btnAddUser_Click(object sender, EventArgs e)
        {
            // Unlike the other handlers, this passes two extra flags to Global.AddUser and ignores
            // its result.
            Global.AddUser(this.lblUserList, true, false);
        }

        /// <summary>
        /// Runs for every node element as it is drawn. It applies grdFont, sets the height to
        /// ItemHeight + 10, and swaps the expander image depending on whether the node is expanded.
        /// </summary>
        private void trvShip_NodeFormatting(object sender, TreeNodeFormattingEventArgs e)
        {
            e.NodeElement.ContentElement.Font = this.grdFont;
            // Each node's content is 10 pixels taller than the tree's item height.
            e.NodeElement.ContentElement.Size = new Size(e.NodeElement.ContentElement.Size.Width, this.trvShip.ItemHeight + 10);

            if (e.Node.Expanded)
            {
                e.NodeElement.ExpanderElement.SignImage = Properties.Resources.Small_227;
            }
            else
            {
                e.NodeElement.ExpanderElement.SignImage = Properties.Resources.plus;
            }
        }

        /// <summary>
        /// A one-shot timer: it disables itself and hides the current message. Any exception from
        /// hiding is ignored, so a tick never raises an error.
        /// </summary>
        private void tmrHide_Tick(object sender, EventArgs e)
        {
            this.tmrHide.Enabled = false;
            try
            {
                myMessageBox.Hide();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Asks for an order number and opens it for shipping. It refuses an order that already has
        /// any ship row, shipped or not, and one with no unshipped orders lines. The tree is
        /// rebuilt only when rows were inserted; each early return still closes stmt through
        /// finally.
        /// </summary>
        private void btnNewOrder_Click(object sender, EventArgs e)
        {
            // Add user if no default
            if (!Global.AddUser(lblUserList))
            {
                return;
            }

            using (frmFind pFind = new frmFind())
            {
                this.tmrHide.Enabled = false;
                myMessageBox.Hide();

                pFind.lblNum.Text = "Order No";
                pFind.Text = "Enter Order No";
                if (pFind.ShowDialog() == DialogResult.OK)
                {
                    SqlStmt stmt = Global.GetStmt();

                    try
                    {
                        string order = SqlHelper.FixUp(pFind.txtNum.Text);

                        // See if we have to reactivate open items or if it exists
                        // Also see if it is not shipped
                        if (stmt.DoSQLFormat("SELECT TOP 1 id FROM ship WHERE order_no = '{0}'", order))
                        {
                            myMessageBox.Show("This order has already been opened", "Order Error");
                            return;
                        }
                        
                        // Find the order to see if it exists
                        if (!stmt.DoSQLFormat("SELECT fg_code FROM orders WHERE order_no = '{0}' and shipped is null", order))
                        {
                            myMessageBox.Show("Order cannot be found", "Order Error");
                            return;
                        }

                        // INSERT…SELECT creates one ship row, with a start date, for each
                        // unshipped orders line of the order.
                        stmt.DoSQLFormat("INSERT INTO ship (order_no, fg_code, start_date) SELECT order_no, fg_code, GETDATE() FROM orders WHERE order_no = '{0}' and shipped is null", order);                        
                    }
                    finally
                    {
                        stmt.Close();
                    }

                    RefreshTree(this.trvShip, this.lblUserList, -1, -1);
                }
            }
        }

        /// <summary>
        /// Recomputes ship.cases as the sum of its ship_detail cases. This keeps the total right
        /// after a pallet row is removed.
        /// </summary>
        public static void UpdateCaseCount(int sid)
        {
            SqlStmt stmt = Global.GetStmt();

            try
            {
                stmt.DoSQLFormat("SELECT sum(cases) As sumcases FROM ship_detail WHERE ship_id = {0}", sid);

                int sumCases = stmt.ifetch("sumcases");

                stmt.DoSQLFormat("UPDATE ship SET cases = {0} WHERE id = {1}", sumCases, sid);
            }
            finally
            {
                stmt.Close();
            }
        }

        /// <summary>
        /// An order is deleted only while none of its ship rows has a pallet. A pallet is removed
        /// on its own, its cases go back to its skid and its item is recounted. Level-1 items
        /// cannot be deleted here.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Add user if no default
            if (!Global.AddUser(lblUserList))
            {
                return;
            }

            if (this.trvShip.SelectedNode != null)
            {
                this.tmrHide.Enabled = false;
                myMessageBox.Hide();

                // If this is the top level node, then it's an order
                if (this.trvShip.SelectedNode.Level == 0)
                {
                    // Level 0 nodes carry OrderInfo, set in RefreshTree.
                    SqlStmt stmt = Global.GetStmt();

                    try
                    {
                        OrderInfo oInfo = (OrderInfo)this.trvShip.SelectedNode.Tag;

                        if (myMessageBox.Show(string.Format("Delete entire order '{0}'?", oInfo.OrderNo), "Delete Order?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // Check to make sure this is ok...ie., has no bins scanned within this order                            
                            if (stmt.DoSQLFormat("SELECT TOP 1 sd.id FROM ship LEFT JOIN ship_detail As sd ON ship.id = sd.ship_id WHERE ship.order_no = '{0}' and sd.id is not null", SqlHelper.FixUp(oInfo.OrderNo)))
                            {
                                myMessageBox.Show("Cannot delete this order\r\nPallets have already been scanned", "Delete Error", MessageBoxIcon.Error);
                            }
                            else
                            {
                                // Only the ship rows are removed. The orders rows are untouched,
                                // so New Order can open this order again.
                                stmt.DoSQLFormat("DELETE FROM ship WHERE ship.order_no = '{0}'", SqlHelper.FixUp(oInfo.OrderNo));
                                
                                RefreshTree(this.trvShip, this.lblUserList, -1, -1);
                            }
                        }                                                
                    }
                    finally
                    {
                        stmt.Close();
                    }
                }
                else if (this.trvShip.SelectedNode.Level == 2)
                {
                    SqlStmt stmt = Global.GetStmt();

                    try
                    {
                        // The selected node's Tag is ShipDetailInfo, and its parent's Tag is the
                        // ShipInfo for the item.
                        ShipInfo sInfo = (ShipInfo)this.trvShip.SelectedNode.Parent.Tag;

                        ShipDetailInfo sdInfo = (ShipDetailInfo)this.trvShip.SelectedNode.Tag;

                        if (myMessageBox.Show(string.Format("Delete Skid #{0} of FG '{1}'?", sdInfo.SkidNo, sInfo.FGCode), "Delete Skid?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // The order matters. The skid's fg_detail row gets its cases back and
                            // loses its shipped mark, then the pallet row is deleted, then the
                            // item total is recounted. Example: a 20-case pallet on a skid with
                            // cases_left 10 brings that skid back to 30.
                            DeleteItem(stmt, sdInfo.Cases, sdInfo.Did);
                            stmt.DoSQLFormat("DELETE FROM ship_detail WHERE id = {0}", sdInfo.Id);

                            UpdateCaseCount(sInfo.Sid);

                            // The pallet no longer exists, so its parent item is re-selected by
                            // ship id instead.
                            RefreshTree(this.trvShip, this.lblUserList, 1, sInfo.Sid);
                        }
                    }
                    finally
                    {
                        stmt.Close();
                    }
                }
                else
                {
                    myMessageBox.Show("Cannot delete individual items");
                }
            }
        }

        /// <summary>
        /// Closes the selected item, whether an item node or one of its pallets is selected. The
        /// counts come from the ShipInfo snapshot taken at the last RefreshTree.
        /// </summary>
        private void btnCloseItem_Click(object sender, EventArgs e)
        {
            // Add user if no default
            if (!Global.AddUser(lblUserList))
            {
                return;
            }

            if (this.trvShip.SelectedNode != null)
            {
                this.tmrHide.Enabled = false;
                myMessageBox.Hide();

                if ((this.trvShip.SelectedNode.Level == 1) || (this.trvShip.SelectedNode.Level == 2)) 
                {
                    ShipInfo sInfo;
                    // Close the the item

                    if (this.trvShip.SelectedNode.Level == 1)
                    {
                        sInfo = (ShipInfo)this.trvShip.SelectedNode.Tag;
                    }
                    else
                    {
                        sInfo = (ShipInfo)this.trvShip.SelectedNode.Parent.Tag;
                    }

                    if (myMessageBox.Show(string.Format("Are you sure you want to close FG '{0}'?", sInfo.FGCode), "Close FG Item", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        bool close = true;
                        // Example: 80 cases shipped against 100 ordered triggers a second warning.
                        // Answering No leaves the item open.
                        if (sInfo.Cases < sInfo.Ordered)
                        {
                            if (myMessageBox.Show(string.Format("FG '{0}' has {1} cases and requires {2} cases\r\nDo you want to close this item anyways?", sInfo.FGCode, sInfo.Cases, sInfo.Ordered), "Warning!", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                            {
                                close = true;
                            }
                            else
                            {
                                close = false;
                            }
                        }

                        if (close)
                        {
                            CloseItem(sInfo.Sid, sInfo.OrderNo, sInfo.FGCode, sInfo.Cases);

                            RefreshTree(this.trvShip, this.lblUserList, -1, -1);
                        }
                    }
                }
                else
                {
                    myMessageBox.Show("Invalid selection\r\nYou can't Close this!");
                }
            }
        }

        /// <summary>
        /// The manual version of a scan. The barcode is typed, and scanned = false means the result
        /// message is not auto-hidden by tmrHide.
        /// </summary>
        private void btnAddSkid_Click(object sender, EventArgs e)
        {
            // Add user if no default
            if (!Global.AddUser(lblUserList))
            {
                return;
            }

            using (frmFind pBarcode = new frmFind())
            {
                this.tmrHide.Enabled = false;
                myMessageBox.Hide();
                pBarcode.lblNum.Text = "Barcode";
                pBarcode.Text = "Enter Skid Barcode";
                if (pBarcode.ShowDialog() == DialogResult.OK)
                {
                    string barcode = pBarcode.txtNum.Text;

                    // The same format rule as BarcodeEvent: 9 characters beginning with '4'.
                    if ((barcode.Length == 9) && (barcode[0] == '4'))
                    {
                        int seqNo = frmReceiveItem.atoi(barcode.Substring(1, 6));
                        int skidNo = frmReceiveItem.atoi(barcode.Substring(7));

                        int sid = ValidateSkid(this.tmrHide, seqNo, skidNo, false, this.chkPartialSkid.ToggleState == ToggleState.On);

                        // Refresh the tree if we did not have an error
                        if (sid != -1)
                        {
                            RefreshTree(this.trvShip, this.lblUserList, 2, sid);
                        }
                    }
                    else
                    {
                        myMessageBox.Show("Invalid barcode\r\nStarts with '4' and is 9 digits");
                    }
                }
            }
        }

        /// <summary>
        /// Empties the user list, resets LastUserId to 0 and redraws the status label.
        /// </summary>
        private void btnLogOut_Click(object sender, EventArgs e)
        {
            Global.userList.Clear();
            Global.LastUserId = 0;
            Global.RefreshUserList(this.lblUserList);
        }

        /// <summary>
        /// Releases the scanner handler and stops polling, so no refresh tick queries the database
        /// once the form is closing.
        /// </summary>
        private void frmShipping_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.keyHandler.Close();
            this.tmrRefreshCheck.Enabled = false;
        }

        /// <summary>
        /// Works like New Order but adds one check. It gathers the order's open FG codes and
        /// refuses if any of them already has an unshipped ship row on any order, naming the first
        /// code found.
        /// </summary>
        private void btnReInstateItem_Click(object sender, EventArgs e)
        {            
            // Add user if no default
            if (!Global.AddUser(lblUserList))
            {
                return;
            }

            using (frmFind pFind = new frmFind())
            {
                this.tmrHide.Enabled = false;
                myMessageBox.Hide();

                pFind.lblNum.Text = "Order No";
                pFind.Text = "Enter Order No";
                if (pFind.ShowDialog() == DialogResult.OK)
                {
                    SqlStmt stmt = Global.GetStmt();

                    try
                    {
                        string order = SqlHelper.FixUp(pFind.txtNum.Text);

                        // See if we have to reactivate open items or if it exists
                        // Also see if it is not shipped
                        if (stmt.DoSQLFormat("SELECT TOP 1 id FROM ship WHERE order_no = '{0}'", order))
                        {
                            myMessageBox.Show("This order has already been opened", "Order Error");
                            return;
                        }

                        // Find the order to see if it exists
                        bool alive = stmt.DoSQLFormat("SELECT fg_code FROM orders WHERE order_no = '{0}' and shipped is null", order);

                        if (!alive)
                        {
                            myMessageBox.Show("Order cannot be found", "Order Error");
                            return;
                        }
      
                        // Make sure we can reinstate
                        List<String> codeList = new List<string>();

                        while (alive)
                        {
                            // Each code is escaped and single-quoted so the list can go into the
                            // IN clause, e.g. 'A1','B2'.
                            codeList.Add(string.Format("'{0}'", SqlHelper.FixUp(stmt.fetch("fg_code"))));
                            alive = stmt.dbSkip();
                        }

                        if (stmt.DoSQLFormat("SELECT fg_code FROM ship WHERE fg_code in ({0}) and shipped is null", string.Join(",", codeList.ToArray())))
                        {
                            myMessageBox.Show(string.Format("FG Code {0} already exists\r\nPlease finish the order with this code first", stmt.fetch("fg_code")), "FG Code Error", MessageBoxIcon.Error);
                            return;
                        }

                        stmt.DoSQLFormat("INSERT INTO ship (order_no, fg_code, start_date) SELECT order_no, fg_code, GETDATE() FROM orders WHERE order_no = '{0}' and shipped is null", order);
                    }
                    finally
                    {
                        stmt.Close();
                    }

                    RefreshTree(this.trvShip, this.lblUserList, -1, -1);
                }
            }
        }

        private void trvShip_SelectedNodeChanged(object sender, RadTreeViewEventArgs e)
        {
        }

        
        /// <summary>
        /// Removes every ship row of an order through UndoItem. The ids are gathered before any
        /// UndoItem call, so stmt's result is fully read before rows are deleted. Errors are shown,
        /// not thrown.
        /// </summary>
        public static void UndoOrder(string orderNo)
        {
            SqlStmt stmt = Global.GetStmt();

            try
            {
                try
                {
                    bool alive = stmt.DoSQLFormat("select id FROM ship WHERE order_no = '{0}'", SqlHelper.FixUp(orderNo));

                    List<int> ids = new List<int>();

                    while (alive)
                    {
                        ids.Add(stmt.ifetch("id"));

                        alive = stmt.dbSkip();
                    }
               
                    foreach (int shipId in ids)
                    {
                        UndoItem(shipId);
                    }
                }
                catch (Exception e)
                {
                    myMessageBox.Show("UndoOrder() excp: " + e.Message);
                }
            }
            finally
            {
                stmt.Close();
            }
        }

        /// <summary>
        /// Reverses AddSkid's effect on one skid. It clears shipped and ship_date and adds the
        /// cases back to cases_left; for example, 0 + 20 gives 20. It uses the caller's statement
        /// and does not close it.
        /// </summary>
        public static void DeleteItem(SqlStmt stmt2, int casesLeft, int fgdId)
        {
            SqlHelper sql = new SqlHelper(SqlHelper.dbType.SqlServer);

            sql.Clear();
            sql.Add("shipped", "null", false);
            sql.Add("ship_date", "null", false);
            sql.Add("cases_left", string.Format("cases_left + {0}", casesLeft), false);

            string upd = sql.BuildUpdate("UPDATE fg_detail with (rowlock)", string.Format("WHERE id = {0}", fgdId));
            stmt2.DoSQL(upd);
        }

        /// <summary>
        /// Restores every skid on one ship row through DeleteItem, then deletes the row's
        /// ship_detail rows and finally the ship row itself. The detail ids are deleted only after
        /// the read loop ends.
        /// </summary>
        public static void UndoItem(int shipId)
        {
            SqlStmt stmt = Global.GetStmt();
            SqlStmt stmt2 = Global.GetStmt();

            try
            {
                try
                {
                    bool alive = stmt.DoSQLFormat("select ship_detail.id, ship_detail.cases, ship_detail.fg_detail_id from ship "+
                        "left join ship_detail on ship.id = ship_detail.ship_id where ship.id = {0}", shipId);

                    List<int> ids = new List<int>();
                    while (alive)
                    {                                                 
                        // stmt2 runs the update while stmt is still being read, so the two
                        // statements must stay separate.
                        DeleteItem(stmt2, stmt.ifetch("cases"), stmt.ifetch("fg_detail_id"));
                                               
                        ids.Add(stmt.ifetch("id"));
                        
                        alive = stmt.dbSkip();
                    }

                    foreach (int id in ids)
                    {
                        stmt2.DoSQLFormat("DELETE FROM ship_detail WHERE id = {0}", id);
                    }

                    stmt2.DoSQLFormat("DELETE FROM ship WHERE id = {0}", shipId);
                }
                catch (Exception e)
                {
                    myMessageBox.Show("UndoItem() excp: " + e.Message);
                }
            }
            finally
            {
                stmt.Close();
                stmt2.Close();
            }
        }
   
        /// <summary>
        /// Asks for confirmation, then removes the ship row si.Id together with its pallets through
        /// UndoItem.
        /// </summary>
        public static void DeleteFG(Timer tmrHide, SInfo si)
        {
            if (myMessageBox.Show(string.Format("Delete Item '{0}' from Order '{1}'?", si.FGCode, si.OrderNo), "Delete Item?", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                UndoItem(si.Id);
            }
        }

        /// <summary>
        /// Walks the open orders lines grouped by order number. For each order, its ship rows are
        /// loaded into delList. Each orders line that still has a matching ship row removes that
        /// row from delList and sets its open_flag to 1. Rows left in delList no longer match a
        /// line and are offered for deletion through DeleteFG. Finally ctrl.refresh_ship is
        /// cleared.
        /// </summary>
        public static void ApplyOrderChanges(Timer tmrHide)
        {
            SqlStmt stmt = Global.GetStmt();
            SqlStmt stmt2 = Global.GetStmt();
            SqlStmt upd = Global.GetStmt();

            try
            {
                // Every ship row's open_flag is reset first, so only the rows matched in this run
                // end with open_flag = 1, which the all-orders tree view filters on.
                stmt2.DoSQL("UPDATE ship SET open_flag = 0");

                // A starting value so the first orders row counts as a new order. delList is still
                // empty then, so nothing is offered for deletion.
                string orderNo = "XXXXX";
                
                SqlHelper sql = new SqlHelper(SqlHelper.dbType.SqlServer);

                List<SInfo> delList = new List<SInfo>();

                List<string> xcuteOrders = new List<string>();

                bool alive = stmt.DoSQL("SELECT DISTINCT order_no FROM ship WHERE open_flag = 1");

                while (alive)
                {
                    xcuteOrders.Add(stmt.fetch("order_no"));
                    alive = stmt.dbSkip();
                }

                alive = stmt.DoSQL("SELECT * FROM orders WHERE open_flag = 1 ORDER BY order_no");

                while (alive)
                {
                    // Example: rows A/fg1, A/fg2, B/fg1. At A, A's ship rows are loaded and fg1
                    // and fg2 are matched off. At B, A's unmatched rows are offered for deletion
                    // before B's rows are loaded.
                    if (orderNo != stmt.fetch("order_no"))
                    {
                        // If this is a different order delete non-matching fgs
                        xcuteOrders.Remove(orderNo);

                        foreach (SInfo si in delList)
                        {
                            DeleteFG(tmrHide, si);
                        }

                        orderNo = stmt.fetch("order_no");

                        bool alive2 = stmt2.DoSQLFormat("SELECT id, fg_code, order_no FROM ship WHERE order_no = '{0}'", SqlHelper.FixUp(orderNo));

                        delList.Clear();

                        while (alive2)
                        {
                            delList.Add(new SInfo(stmt2));
                            alive2 = stmt2.dbSkip();
                        }
                    }

                    string fgCode = stmt.fetch("fg_code");

                    // delList is already a list in memory, so stmt2 can be reused for this
                    // per-line lookup.
                    if (stmt2.DoSQLFormat("SELECT * FROM ship WHERE order_no = '{0}' and fg_code = '{1}'", SqlHelper.FixUp(orderNo), SqlHelper.FixUp(fgCode)))
                    {
                        // Only the first entry with this FG code is matched off. Any further ship
                        // rows with the same code stay in delList.
                        SInfo si = delList.Find(x => x.FGCode == fgCode);

                        if (si != null)
                        {
                            delList.Remove(si);
                        }

                        sql.Clear();
                        sql.Add("open_flag", 1);
                        // The WHERE text keeps a {0} placeholder, which DoSQLFormat fills with the
                        // matched ship row's id from stmt2.
                        upd.DoSQLFormat(sql.BuildUpdate("UPDATE ship", "WHERE id = {0}"), stmt2.ifetch("id"));
                    }

                    alive = stmt.dbSkip();
                }

                xcuteOrders.Remove(orderNo);

                // Delete anything in the xcute list sent to the screen
                foreach (SInfo si in delList)
                {
                    // Handles the last order, which has no following order to trigger the check
                    // inside the loop.
                    DeleteFG(tmrHide, si);
                }                

                // Clearing the flag stops the refresh timer from asking for Apply Changes again.
                stmt2.DoSQL("UPDATE ctrl SET refresh_ship = 0");

                upd.Close();
                stmt2.Close();
            }
            catch (Exception e)
            {
                myMessageBox.Show(string.Format("ApplyChanges() excp: {0}", e.Message));
            }
            finally
            {
                stmt.Close();
            }
        }

        /// <summary>
        /// Runs every 20 seconds. The timer is disabled during the tick, so a message box left open
        /// cannot let ticks pile up, and finally re-enables it. refresh_ship = 1 shows a one-time
        /// notice. refresh_ship_screen = 1 is cleared and the tree is rebuilt.
        /// </summary>
        private void tmrRefreshCheck_Tick(object sender, EventArgs e)
        {
            SqlStmt stmt = Global.GetStmt();
            try
            {
                this.tmrRefreshCheck.Enabled = false;

                if (this.checkRefreshFlag && stmt.DoSQL("SELECT refresh_ship FROM ctrl WHERE refresh_ship = 1"))
                {
                    myMessageBox.Show("Orders have been updated.  Please use the 'Apply Changes' button.");
                    this.checkRefreshFlag = false;
                }

                // Only whether a row exists matters, so the column selected does not affect the
                // check.
                if (stmt.DoSQL("SELECT refresh_ship FROM ctrl WHERE refresh_ship_screen = 1"))
                {
                    // The flag is cleared before the rebuild, so the next tick does not rebuild
                    // the tree again.
                    stmt.DoSQL("UPDATE ctrl SET refresh_ship_screen = 0");
                    RefreshTree(this.trvShip, this.lblUserList, -1, -1);
                }
            }
            catch (Exception excp)
            {
                myMessageBox.Show(string.Format("refresh Timer excp: {0}", excp.Message));
            }
            finally
            {
                stmt.Close();
                this.tmrRefreshCheck.Enabled = true;
            }
        }

        /// <summary>
        /// The button is disabled while the changes run so a second click cannot start another run.
        /// The refresh notice is re-armed, and the tree is rebuilt in its default unshipped-only
        /// view.
        /// </summary>
        private void btnApplyChanges_Click(object sender, EventArgs e)
        {
            this.btnApplyChanges.Enabled = false;
            ApplyOrderChanges(this.tmrHide);
            this.checkRefreshFlag = true;
            RefreshTree(this.trvShip, this.lblUserList, -1, -1);
            this.btnApplyChanges.Enabled = true;
        }
    }
}

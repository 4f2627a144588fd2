/*
 * Runs a shipping admin screen built around a three-level tree: orders (OrderInfo) at level 0,
 * their FG items (ShipInfo, ship rows) at level 1, and skids (ShipDetailInfo, ship_detail rows) at
 * level 2. frmShipping.RefreshTree builds the tree, and buttons or the barcode scanner add,
 * delete, close or re-count entries in the database. Adding a skid, deleting a skid or changing a
 * case count records the item's ship id in ShipIds. Those ids get exported set to null when Update
 * FDS is pressed or the form closes. A 10-second timer polls ctrl.refresh_ship and, once it reads
 * 1, prompts for Apply Changes and stops prompting until that button is pressed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using NorleRio;
using NorleRio.Library;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using System.Linq;
using System.Drawing;

namespace InventPak {
    public partial class frmShipAdmin: RadForm {
        /// <summary>
        /// Built in the constructor on the scanner port with BarcodeEvent as its callback, fed keys
        /// from ProcessCmdKey, and closed in FormClosing.
        /// </summary>
        KeyHandler keyHandler;
        /// <summary>
        /// Regular font for rows that are not shipped; gridFontBold marks shipped orders and items
        /// in trvShip_NodeFormatting.
        /// </summary>
        Font grdFont = new Font("Segoe UI", 18, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        Font gridFontBold = new Font("Segoe UI", 18, FontStyle.Bold);
        /// <summary>
        /// Ship ids changed since the last flush. AddShipId keeps them unique and UpdateShipIds
        /// writes and then clears them.
        /// </summary>
        List<int> ShipIds = new List<int>();
        /// <summary>
        /// While false, tmrRefreshCheck_Tick skips its query, so the "orders updated" prompt
        /// appears once. btnApplyChanges_Click sets it back to true.
        /// </summary>
        bool checkRefreshFlag = true;

        public frmShipAdmin() {
            InitializeComponent();
            // The handler gets this form and the BarcodeEvent delegate, so scanned codes arrive on
            // the same path as typed ones.
            keyHandler = new KeyHandler(Settings.Default.ScannerPort, new KeyHandler.BarcodeEventHandler(BarcodeEvent), this);
        }

        private void frmShipAdmin_Load(object sender, EventArgs e) {
            // The form is borderless, so it sizes and places itself over the primary screen's
            // working area instead of relying on window chrome.
            Height = Screen.PrimaryScreen.WorkingArea.Height;
            Width = Screen.PrimaryScreen.WorkingArea.Width;
            Location = Screen.PrimaryScreen.WorkingArea.Location;

            Global.RefreshUserList(lblUserList);
            trvShip.MultiSelect = false;
            trvShip.Anchor = AnchorStyles.None;
            trvShip.AllowDefaultContextMenu = false;
            trvShip.Font = new Font("Segoe UI", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            trvShip.Dock = DockStyle.Fill;
            trvShip.SpacingBetweenNodes = -1;
            trvShip.Font = grdFont;
            // Builds the whole tree. The -1, -1 arguments are the same ones used after order-wide
            // changes; skid and item changes pass a level and an id instead.
            frmShipping.RefreshTree(trvShip, lblUserList, -1, -1, true);
        }

		/// <summary>
		/// Handles scanner input. Only a 9-character code starting with '4' is treated as a skid
		/// barcode; any other scan is dropped without a message.
		/// </summary>
		private void BarcodeEvent(object sender, string Barcode) {
			if (Barcode[0] != '4' || Barcode.Length != 9) {
				return;
			}
            // Scanning needs an FG item (level 1) selected, while btnAddSkid_Click also accepts a
            // skid and uses its parent.
            if (trvShip.SelectedNode == null || trvShip.SelectedNode.Level != 1) {
                myMessageBox.Show("Please select the order you wish to add the skid too");
                return;
            }
            ShipInfo si = (ShipInfo)trvShip.SelectedNode.Tag;

            // Characters 1–6 are the product code and 7–8 the skid number, so "4" + "123456" +
            // "07" gives prod_code from "123456" and skid_num from "07".
            int prod_code = frmReceiveItem.atoi(Barcode.Substring(1,6));
            int skid_num = frmReceiveItem.atoi(Barcode.Substring(7));

            // The user check runs after parsing but before any database work; a false result stops
            // the scan.
            if (!Global.AddUser(lblUserList)) {
                return;
            }
            // Passes true as the fourth argument, where the Add Skid button passes false, plus the
            // Partial Skid checkbox state and the item's ship id. A return of -1 means the skid
            // was not added.
            int node_id = frmShipping.ValidateSkid(tmrHide, prod_code, skid_num, true, chkPartialSkid.ToggleState == ToggleState.On, si.Sid);
            // On success the ship id is queued for export and the tree is rebuilt with the new
            // skid node (level 2, node_id).
            if (node_id != -1) {
                AddShipId(si.Sid);
                frmShipping.RefreshTree(trvShip, lblUserList, 2, node_id, true);
            }
		}

        /// <summary>
        /// Returns casesLeft unchanged when Partial Skid is off or the dialog is cancelled.
        /// Otherwise it loops until a count from 1 to casesLeft is entered. With casesLeft 40,
        /// entering 50 re-prompts and entering 25 returns 25.
        /// </summary>
        int GetPartialCaseCount(int casesLeft) {
            if (chkPartialSkid.ToggleState == ToggleState.On) {
                using (frmFind frm = new frmFind()) {
                    // Stops the auto-hide timer and clears any shown message before the modal
                    // dialog opens.
                    tmrHide.Enabled = false;
                    myMessageBox.Hide();

                    frm.lblNum.Text = "Case Count";
                    frm.Text = "Cases To Ship";
                    frm.txtNum.Text = casesLeft.ToString();

                    int enteredValue = 0;

                    while (true) {
                        if (frm.ShowDialog() != DialogResult.OK) {
                            return (casesLeft);
                        }
                        enteredValue = frmReceiveItem.atoi(frm.txtNum.Text);

                        // Zero and negative entries are rejected with the same message and the
                        // dialog reopens.
                        if (enteredValue <= 0) {
                            RadMessageBox.Show("Case count cannot be zero");
                        } else if (enteredValue > casesLeft) {
                            RadMessageBox.Show("This skid does not contain that many cases.  Please re-enter.");
                        } else {
                            break;
                        }
                    }
                    casesLeft = enteredValue;
                }
            }
            return (casesLeft);
        }

        /// <summary>
        /// Gives keyHandler the first look at every key. When it reports the key as handled, true
        /// is returned so the form does not process it again.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            if (keyHandler.HandleKey(ref msg, keyData, new KeyHandler.BarcodeEventHandler(this.BarcodeEvent))) {
                return (true);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Sets a font in every branch, so a reused node element cannot keep the bold font of a
        /// node it showed before. Level 0 and level 1 go bold when their Shipped flag is set; skids
        /// always use the regular font.
        /// </summary>
        private void trvShip_NodeFormatting(object sender, TreeNodeFormattingEventArgs e) {
            if (e.Node.Level == 1) {
                ShipInfo si = (ShipInfo)(e.Node.Tag);
                if (si.Shipped) {
                    e.NodeElement.ContentElement.Font = gridFontBold;
                }
                else {
                    e.NodeElement.ContentElement.Font = grdFont;
                }
            }
            else if (e.Node.Level == 0) {
                OrderInfo oi = (OrderInfo)e.Node.Tag;
                if (oi.Shipped) {
                    e.NodeElement.ContentElement.Font = gridFontBold;
                }
                else {
                    e.NodeElement.ContentElement.Font = grdFont;
                }
            }
            else {
                e.NodeElement.ContentElement.Font = grdFont;
            }
            // Each row is drawn 10 pixels taller than the tree's item height.
            e.NodeElement.ContentElement.Size = new Size(e.NodeElement.ContentElement.Size.Width, trvShip.ItemHeight + 10);
            // The expander shows one image when expanded and the plus image when collapsed.
            if (e.Node.Expanded) {
                e.NodeElement.ExpanderElement.SignImage = Properties.Resources.Small_227;
            }
            else {
                e.NodeElement.ExpanderElement.SignImage = Properties.Resources.plus;
            }
        }

        /// <summary>
        /// One-shot: disables itself first, so a message shown elsewhere is hidden once, 3 seconds
        /// after the timer is enabled. Errors from Hide are swallowed.
        /// </summary>
        private void tmrHide_Tick(object sender, EventArgs e) {
            tmrHide.Enabled = false;
            try {
                myMessageBox.Hide();
            }
            catch { }
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal; O'Neil becomes
        /// O''Neil. Null is returned as null.
        /// </summary>
        private static string SqlText(string value) {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Enables Update FDS on every call, even when the id was already queued.
        /// </summary>
        private void AddShipId(int id) {
            if (ShipIds.IndexOf(id) == -1) {
                ShipIds.Add(id);
            }
            btnUpdateFDS.Enabled = true;
        }

        /// <summary>
        /// Issues one UPDATE per queued id. The finally block closes the statement and clears the
        /// list even if an UPDATE throws, so ids not yet written are dropped too.
        /// </summary>
        private void UpdateShipIds() {
            SqlStmt s = Global.GetStmt();
            try {
                foreach (int id in ShipIds) {
                    s.DoSQLFormat("UPDATE ship  SET exported = null WHERE id = {0}", id);
                }
            }
            finally {
                s.Close();
                ShipIds.Clear();
            }
        }

        /// <summary>
        /// Acts by selected level: 0 deletes an order, 2 deletes a skid, and any other level
        /// deletes an FG item. Nothing happens with no selection.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e) {
            if (!Global.AddUser(lblUserList)) {
                return;
            }
            if (trvShip.SelectedNode != null) {
                tmrHide.Enabled = false;
                myMessageBox.Hide();
                if (trvShip.SelectedNode.Level == 0) {
                    SqlStmt s = Global.GetStmt();
                    try {
                        OrderInfo oi = (OrderInfo)(trvShip.SelectedNode.Tag);
                        if (myMessageBox.Show(String.Format("Delete entire order '{0}'?", oi.OrderNo), "Delete Order?",
                                              MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                            // The query returns a row only when the order has at least one
                            // ship_detail row. Orders with skids go through frmShipping.UndoOrder;
                            // orders without skids just have their ship rows deleted.
                            if (s.DoSQLFormat("SELECT TOP 1 sd.id FROM ship LEFT JOIN ship_detail As sd ON ship.id = sd.ship_id WHERE ship.order_no = '{0}' and sd.id is not null", SqlText(oi.OrderNo))) {
                                frmShipping.UndoOrder(oi.OrderNo);
                            }
                            else {
                                s.DoSQLFormat("DELETE FROM ship WHERE ship.order_no = '{0}'", SqlText(oi.OrderNo));
                            }
                            frmShipping.RefreshTree(trvShip, lblUserList, -1, -1, true);
                        }
                    }
                    finally {
                        s.Close();
                    }
                }
                else if (trvShip.SelectedNode.Level == 2) {
                    SqlStmt s = Global.GetStmt();
                    try {
                        ShipInfo parent = (ShipInfo)trvShip.SelectedNode.Parent.Tag;
                        ShipDetailInfo si = (ShipDetailInfo)trvShip.SelectedNode.Tag;
                        if (myMessageBox.Show(String.Format("Delete Skid #{0} of FG '{1}'?", si.SkidNo, parent.FGCode), "Delete Skid?",
                                              MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {

                            // Order of steps: frmShipping.DeleteItem with the skid's cases and
                            // fg_detail id, an FG label for that fg_detail id, deleting the
                            // ship_detail row, then recounting the parent item's cases before the
                            // tree is rebuilt around the parent.
                            frmShipping.DeleteItem(s, si.Cases, si.Did);
                            Label.FGLabel("FGLabel", si.Did, 1);
                            s.DoSQLFormat("DELETE FROM ship_detail WHERE id = {0}", si.Id);
                            frmShipping.UpdateCaseCount(parent.Sid);
                            frmShipping.RefreshTree(trvShip, lblUserList, 1, parent.Sid, true);
                            AddShipId(parent.Sid);
                        }
                    }
                    finally {
                        s.Close();
                    }
                }
                else {
                    // Reached for level 1; the whole FG item is handed to frmShipping.UndoItem and
                    // the tree is rebuilt.
                    ShipInfo si = (ShipInfo)trvShip.SelectedNode.Tag;
                    if (myMessageBox.Show(String.Format("Delete Entire FG '{0}'?", si.FGCode), "Delete FG?",
                                          MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {

                        frmShipping.UndoItem(si.Sid);
                        frmShipping.RefreshTree(trvShip, lblUserList, -1, -1, true);
                    }
                }
            }
        }

        /// <summary>
        /// Works from an FG item or from a skid, which resolves to its parent item. Orders get an
        /// "Invalid selection" message.
        /// </summary>
        private void btnCloseItem_Click(object sender, EventArgs e) {
            if (!Global.AddUser(lblUserList)) {
                return;
            }
            if (trvShip.SelectedNode != null) {
                tmrHide.Enabled = false;
                myMessageBox.Hide();
                if (trvShip.SelectedNode.Level == 1 || trvShip.SelectedNode.Level == 2) {
                    ShipInfo si;
                    if (trvShip.SelectedNode.Level == 1) {
                        si = (ShipInfo)trvShip.SelectedNode.Tag;
                    }
                    else {
                        si = (ShipInfo)trvShip.SelectedNode.Parent.Tag;
                    }
                    if (myMessageBox.Show(String.Format("Are you sure you want to close FG '{0}'?", si.FGCode), "Close FG Item",
                                          MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                        bool doClose = true;
                        // Short items need a second confirmation. For example, 30 cases against 40
                        // ordered asks again, while 40 of 40 closes after the first Yes.
                        if (si.Cases < si.Ordered) {
                            doClose = myMessageBox.Show(String.Format("FG '{0}' has {1} cases and requires {2} cases\r\nDo you want to close this item anyways?", si.FGCode, si.Cases, si.Ordered),
                                                        "Warning!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
                        }
                        if (doClose) {
                            frmShipping.CloseItem(si.Sid, si.OrderNo, si.FGCode, si.Cases);
                        }
                    }
                }
                else {
                    myMessageBox.Show("Invalid selection\r\nYou can't Close this!");
                }
            }
        }

        /// <summary>
        /// Typed equivalent of a scan. It accepts an FG item or a skid (resolved to its parent
        /// item) and applies the same 9-character, leading '4' barcode rule.
        /// </summary>
        private void btnAddSkid_Click(object sender, EventArgs e) {
            if (!Global.AddUser(lblUserList)) {
                return;
            }
            if (trvShip.SelectedNode == null || trvShip.SelectedNode.Level < 1) {
                myMessageBox.Show("Please select the order you wish to add the skid too");
                return;
            }
            using (frmFind frm = new frmFind()) {
                tmrHide.Enabled = false;
                myMessageBox.Hide();
                frm.lblNum.Text = "Barcode";
                frm.Text = "Enter Skid Barcode";

                if (frm.ShowDialog() == DialogResult.OK) {
                    string barcode = frm.txtNum.Text;
                    // Length is tested before the first character, so an empty entry gets the
                    // invalid-barcode message.
                    if (barcode.Length != 9 || barcode[0] != '4') {
                        myMessageBox.Show("Invalid barcode\r\nStarts with '4' and is 9 digits");
                        return;
                    }
                    ShipInfo si;
                    if (trvShip.SelectedNode.Level == 2) {
                        si = (ShipInfo)trvShip.SelectedNode.Parent.Tag;
                    }
                    else {
                        si = (ShipInfo)trvShip.SelectedNode.Tag;
                    }
                    int prod_code = frmReceiveItem.atoi(barcode.Substring(1, 6));
                    int skid_num = frmReceiveItem.atoi(barcode.Substring(7));

                    //Add Skid to Ship
                    int nodeId = frmShipping.ValidateSkid(tmrHide, prod_code, skid_num, false, chkPartialSkid.ToggleState == ToggleState.On, si.Sid);
                    // Same success handling as BarcodeEvent: queue the ship id and rebuild the
                    // tree around the new skid node.
                    if (nodeId != -1) {
                        AddShipId(si.Sid);
                        frmShipping.RefreshTree(trvShip, lblUserList, 2, nodeId, true);
                    }
                }
            }
        }

        /// <summary>
        /// Flushes any queued ship ids, then releases the scanner and stops refresh polling.
        /// </summary>
        private void frmShipAdmin_FormClosing(object sender, FormClosingEventArgs e) {
            //If and shipIds left then save them to the database
            if (ShipIds.Count > 0) {
                UpdateShipIds();
            }
            keyHandler.Close();
            tmrRefreshCheck.Enabled = false;
        }

        /// <summary>
        /// Opens an order for shipping after three checks: the order has no ship rows yet, it has
        /// unshipped order lines, and none of its FG codes is already open (unshipped) in ship.
        /// Passing all three inserts one ship row per unshipped line, stamped with the current
        /// date.
        /// </summary>
        private void btnReInstateItem_Click(object sender, EventArgs e) {
            if (!Global.AddUser(lblUserList)) {
                return;
            }
            using (frmFind frm = new frmFind()) {
                tmrHide.Enabled = false;
                myMessageBox.Hide();
                frm.lblNum.Text = "Order No";
                frm.Text = "Enter Order No";

                if (frm.ShowDialog() == DialogResult.OK) {
                    SqlStmt s = Global.GetStmt();
                    try {
                        string orderNo = frm.txtNum.Text.Replace("'", "''");

                        if(s.DoSQLFormat("SELECT TOP 1 id FROM ship WHERE order_no = '{0}'", orderNo)) {
                            myMessageBox.Show("This order has already been opened", "Order Error");
                            return;
                        }

                        bool b = s.DoSQLFormat("SELECT fg_code FROM orders WHERE order_no = '{0}' and shipped is null", orderNo);
                        if (!b) {
                            myMessageBox.Show("Order cannot be found", "Order Error");
                            return;
                        }

                        List<string> fgCodes = new List<string>();

                        // Collects each FG code as a quoted literal. Codes A and B become 'A','B'
                        // for the IN list below.
                        while (b) {
                            fgCodes.Add(String.Format("'{0}'", SqlText(s.fetch("fg_code"))));
                            b = s.dbSkip();
                        }

                        // When any FG code is still open, the first matching code is named in the
                        // error and nothing is inserted.
                        if (s.DoSQLFormat("SELECT fg_code FROM ship WHERE fg_code in ({0}) and shipped is null", String.Join(",", fgCodes.ToArray()))) {
                            myMessageBox.Show(String.Format("FG Code {0} already exists\r\nPlease finish the order with this code first", s.fetch("fg_code")), "FG Code Error", MessageBoxIcon.Hand);
                            return;
                        }

                        s.DoSQLFormat("INSERT INTO ship (order_no, fg_code, start_date) SELECT order_no, fg_code, GETDATE() FROM orders WHERE order_no = '{0}' and shipped is null", orderNo);
                        frmShipping.RefreshTree(trvShip, lblUserList, -1, -1, true);
                    }
                    finally {
                        s.Close();
                    }
                }
            }
        }

        private void trvShip_SelectedNodeChanged(object sender, RadTreeViewEventArgs e) {

        }

        private void btnShowMore_Click(object sender, EventArgs e) {

        }

        /// <summary>
        /// Changes a skid's case count and moves the difference onto the source fg_detail row's
        /// cases_left.
        /// </summary>
        private void btnChangeCaseCount_Click(object sender, EventArgs e) {
            if (!Global.AddUser(lblUserList)) {
                return;
            }
            if (trvShip.SelectedNode == null || trvShip.SelectedNode.Level != 2) {
                myMessageBox.Show("Select skid you wish to change");
                return;
            }
            using (frmFind frm = new frmFind()) {
                frm.Text = "Change Case Count";
                frm.lblNum.Text = "Cases";
                SqlStmt s = Global.GetStmt();

                ShipDetailInfo si = (ShipDetailInfo)trvShip.SelectedNode.Tag;
                s.DoSQLFormat("SELECT * FROM ship_detail WHERE id = {0}", si.Id);
                // The stored count, not the tree's copy, is the baseline for the change.
                int origCaseCount = s.ifetch("cases");
                frm.txtNum.Text = origCaseCount.ToString();

                if (frm.ShowDialog() == DialogResult.OK) {
                    int newCaseCount = frmReceiveItem.atoi(frm.txtNum.Text);
                    if (newCaseCount == origCaseCount) {
                        myMessageBox.Show("Case count the same.  Change ignored");
                    }
                    else {
                        SqlHelper sh = new SqlHelper(SqlHelper.dbType.SqlServer);
                        sh.Clear();
                        sh.Add("shipped", "null", false);

                        s.DoSQLFormat("SELECT cases_left FROM fg_detail WHERE id = {0}", si.Did);
                        int cases_left = s.ifetch("cases_left");
                        // Cases taken off the skid go back to the pallet. With cases_left 10 and
                        // an old count of 20, a new count of 25 leaves 5. A new count of 35 gives
                        // -5 and is refused with no write.
                        cases_left = cases_left + origCaseCount - newCaseCount;
                        if (cases_left < 0) {
                            myMessageBox.Show("Not enough cases left on this pallet");
                        }
                        if (cases_left >= 0) {

                            sh.Add("cases_left", cases_left);
                            // A pallet brought to zero is marked shipped with the current date;
                            // otherwise both fields are reset to null.
                            if (cases_left == 0) {
                                sh.Add("shipped", 1);
                                sh.AddNow("ship_date");
                            }
                            else {
                                sh.Add("shipped", "null", false);
                                sh.Add("ship_date", "null", false);
                            }
                            string sqlStmt = sh.BuildUpdate(String.Format("UPDATE fg_detail with (rowlock)"),
                                                            String.Format("WHERE id = {0}", si.Did));
                            s.DoSQL(sqlStmt);
                            sh.Clear();
                            sh.Add("cases", newCaseCount);
                            s.DoSQL(sh.BuildUpdate("UPDATE ship_detail with (rowlock)", String.Format("WHERE id = {0}", si.Id)));

                            // A new FGDetail label prints only while cases remain on the pallet.
                            if (cases_left > 0) {
                                Label.FGLabel("FGDetail", si.Did, 1);
                            }

                            AddShipId(si.Sid);
                            frmShipping.UpdateCaseCount(si.Sid);
                            frmShipping.RefreshTree(trvShip, lblUserList, 2, si.Id, true);

                            // After the skid and pallet updates, sets the ctrl.refresh_ship_screen
                            // flag.
                            s.DoSQL("UPDATE ctrl SET refresh_ship_screen = 1");
                        }
                    }
                }
                s.Close();
            }
        }

        /// <summary>
        /// Reprints only for a selected skid whose fg_detail row still has cases left.
        /// </summary>
        private void btnReprint_Click(object sender, EventArgs e) {
            if (trvShip.SelectedNode == null || trvShip.SelectedNode.Level != 2) {
                myMessageBox.Show("Select skid you wish to reprint");
                return;
            }
            SqlStmt s = Global.GetStmt();
            ShipDetailInfo si = (ShipDetailInfo)trvShip.SelectedNode.Tag;
            s.DoSQLFormat("SELECT cases_left FROM fg_detail WHERE id = {0}", si.Did);
            int cases_left = s.ifetch("cases_left");
            if (cases_left <= 0) {
                myMessageBox.Show("No cases left on this skid");
            }
            else {
                Label.FGLabel("FGDetail", si.Did, 1);
            }
            s.Close();
        }

        /// <summary>
        /// Writes the queued ids now. The button stays disabled until AddShipId queues another id.
        /// </summary>
        private void btnUpdateFDS_Click(object sender, EventArgs e) {
            UpdateShipIds();
            btnUpdateFDS.Enabled = false;
        }

        /// <summary>
        /// Disables itself while querying and showing the prompt so another tick cannot start a
        /// second check. The finally block re-enables it. Query errors are shown as a message
        /// instead of escaping the timer.
        /// </summary>
        private void tmrRefreshCheck_Tick(object sender, EventArgs e) {
            if (!checkRefreshFlag) {
                return;
            }
            SqlStmt s = Global.GetStmt();
            try {
                tmrRefreshCheck.Enabled = false;
                if (s.DoSQL("SELECT refresh_ship FROM ctrl WHERE refresh_ship = 1")) {
                    myMessageBox.Show("Orders have been updated.  Please use the 'Apply Changes' button.");
                    checkRefreshFlag = false;
                }
            }
            catch (Exception ex) {
                myMessageBox.Show(String.Format("refresh Timer excp: {0}", ex.Message));
            }
            finally {
                s.Close();
                tmrRefreshCheck.Enabled = true;
            }
        }

        /// <summary>
        /// The button is disabled while frmShipping.ApplyOrderChanges runs. Afterwards polling
        /// resumes and the whole tree is rebuilt.
        /// </summary>
        private void btnApplyChanges_Click(object sender, EventArgs e) {
            btnApplyChanges.Enabled = false;
            frmShipping.ApplyOrderChanges(tmrHide);
            checkRefreshFlag = true;
            frmShipping.RefreshTree(trvShip, lblUserList, -1, -1, true);
            btnApplyChanges.Enabled = true;
        }

        /// <summary>
        /// Climbs from any selected level to the order node. It lists every order line FG code that
        /// has no ship row for this order and offers to add them.
        /// </summary>
        private void btnCheckOrders_Click(object sender, EventArgs e) {
            if (trvShip.SelectedNode == null) {
                myMessageBox.Show("Select order you want to check");
                return;
            }
            OrderInfo oi;
            if (trvShip.SelectedNode.Level == 2) {
                oi = (OrderInfo)trvShip.SelectedNode.Parent.Parent.Tag;
            }
            else if (trvShip.SelectedNode.Level == 1) {
                oi = (OrderInfo)trvShip.SelectedNode.Parent.Tag;
            }
            else {
                oi = (OrderInfo)trvShip.SelectedNode.Tag;
            }
            SqlStmt s = Global.GetStmt();
            // A second statement is needed because s is still stepping through the order lines
            // while each ship lookup runs.
            SqlStmt s2 = Global.GetStmt();
            bool b = s.DoSQLFormat("SELECT fg_code FROM orders WHERE order_no = '{0}'", SqlText(oi.OrderNo));
            List<string> missingFGs = new List<string>();
            while (b) {
                if (!s2.DoSQLFormat("SELECT fg_code FROM ship WHERE order_no = '{0}' and fg_code = '{1}'", SqlText(oi.OrderNo), SqlText(s.fetch("fg_code")))) {
                    missingFGs.Add(s.fetch("fg_code"));
                }
                b = s.dbSkip();
            }

            if (missingFGs.Count > 0) {
                string items = String.Join(",", missingFGs.ToArray());
                if (myMessageBox.Show(String.Format("Do you want to add item(s) '{0}' to order '{1}'", items, oi.OrderNo),
                                      "Found Missing Items", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                    foreach (string fgCode in missingFGs) {
                        // The insert copies only unshipped order lines, so a missing code whose
                        // order line is already shipped is listed but not added.
                        s.DoSQLFormat("INSERT INTO ship (order_no, fg_code, start_date) SELECT order_no, fg_code, GETDATE() FROM orders WHERE order_no = '{0}' and fg_code = '{1}' and shipped is null", SqlText(oi.OrderNo), SqlText(fgCode));
                    }

                    frmShipping.RefreshTree(trvShip, lblUserList, -1, -1, true);
                }
            }
            else {
                myMessageBox.Show("Order is ok. No missing items found!");
            }
            s.Close();
            s2.Close();
        }
    }
}

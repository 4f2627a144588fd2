/*
 * Lists the open trailers in a four-level tree built from the trailer, invent_po, invent and
 * invent_detail tables: trailer, then purchase order, then lot, then received skid. It drives
 * receiving work from that tree. Buttons, context menus and scanned barcodes read the selected
 * node's depth and Tag to find the records to act on, then open a dialog or run SQL updates. After
 * a change, RefreshTrailerList rebuilds the whole tree and reselects the changed row by level and
 * id. Node Tags hold TrailerInfo, POInfo, LotInfo or DetailInfo by depth, and every handler casts
 * on that layout. Many actions first require Global.AddUser to return true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using NorleRio;
using myMessageBox = NorleRio.Library.myMessageBox;

namespace InventPak
{
    public partial class frmTrailerList : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Copy of the tree's font, made in frmTrailerList_Load and applied to nodes and grid cells
        /// by the formatting handlers; it stays null until Load runs.
        /// </summary>
        private System.Drawing.Font gridFont = null;
        /// <summary>
        /// Reads the scanner on the configured port and sees each command key first through
        /// ProcessCmdKey; it is closed in FormClosing.
        /// </summary>
        private KeyHandler keyHandler = null;

        /// <summary>
        /// Designer container, released in Dispose when disposing is true and it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList1;
        private Telerik.WinControls.UI.RadButton btnBack;
        private Telerik.WinControls.UI.RadButton btnNewTrailer;
        private Telerik.WinControls.UI.RadLabel lblTrailerList;
        private Telerik.WinControls.UI.RadStatusStrip radStatusStrip1;
        private Telerik.WinControls.UI.RadLabelElement lblUserList;
        private Telerik.WinControls.UI.RadButton btnAddUser;
        private Telerik.WinControls.UI.RadButton btnLogOut;
        private Telerik.WinControls.UI.RadButton btnEditTrailer;
        private Telerik.WinControls.UI.RadTreeView trvTrailers;
        private Telerik.WinControls.UI.RadButton btnNewPO;
        private Telerik.WinControls.UI.RadButton btnReceiveItem;
        private Telerik.WinControls.UI.RadButton btnReprint;
        private Telerik.WinControls.UI.RadButton btnLotInfo;
        private Telerik.WinControls.UI.RadContextMenu mnuForLots;
        private Telerik.WinControls.UI.RadMenuItem mnuEditLotInfo;
        private Telerik.WinControls.UI.RadMenuItem mnuReceiveItem;
        private Telerik.WinControls.UI.RadContextMenu mnuForItems;
        private Telerik.WinControls.UI.RadMenuItem mnuEditItem;
        private Telerik.WinControls.UI.RadMenuItem mnuReceiveItem2;
        private Telerik.WinControls.UI.RadMenuItem mnuRePrint;
        private Telerik.WinControls.UI.RadContextMenu mnuForTrailers;
        private Telerik.WinControls.UI.RadMenuItem mnuNewTrailer;
        private Telerik.WinControls.UI.RadMenuItem mnuCloseTrailer;
        private Telerik.WinControls.UI.RadMenuItem mnuEditTrailer;
        private Telerik.WinControls.UI.RadButton btnEditItem;
        private Telerik.WinControls.UI.RadContextMenu mnuForPOs;
        private Telerik.WinControls.UI.RadMenuItem mnuOpenPO;
        private Telerik.WinControls.UI.RadMenuItem mnuOpenPO2;
        private Telerik.WinControls.UI.RadButton btnClosePO;
        private Telerik.WinControls.UI.RadMenuItem mnuClosePO;
        private Telerik.WinControls.UI.RadButton btnCloseTrailer;
        private Telerik.WinControls.UI.RadButton btnDeleteItem;
        private Telerik.WinControls.UI.RadMenuItem mnuDeleteItem;
        private Telerik.WinControls.UI.RadButton btnDeleteAll;
        private Telerik.WinControls.UI.RadMenuItem mnuDeleteAll;
        private Telerik.WinControls.UI.RadButton radButton1;

        public frmTrailerList()
        {
            InitializeComponent();
            // The scanner handler exists before the form shows, so barcodes reach BarcodeEvent
            // from the start; the window size saved on closing is restored on the next line.
            keyHandler = new KeyHandler(Settings.Default.ScannerPort, BarcodeEvent, this);
            this.Size = Settings.Default.RecScreenSize;
        }

        private void frmTrailerList_Load(object sender, EventArgs e)
        {
            // radButton1 runs MarkAllPO and is hidden on every load.
            radButton1.Visible = false;
            try
            {
                // Both scrollbars are made 25 pixels thicker than their current size: the vertical
                // one wider, the horizontal one taller.
                this.trvTrailers.TreeViewElement.VScrollBar.MinSize = new System.Drawing.Size(this.trvTrailers.TreeViewElement.VScrollBar.Size.Width + 25, this.trvTrailers.TreeViewElement.VScrollBar.Size.Height);
                this.trvTrailers.TreeViewElement.HScrollBar.MinSize = new System.Drawing.Size(this.trvTrailers.TreeViewElement.HScrollBar.Size.Width, this.trvTrailers.TreeViewElement.HScrollBar.Size.Height + 25);
                gridFont = new Font(this.trvTrailers.Font.Name, this.trvTrailers.Font.Size);
                // A level of -1 selects nothing. EnableButtons(0) then leaves only Edit Trailer,
                // Close Trailer and New PO active until a node is picked.
                RefreshTrailerList(-1, -1);
                EnableButtons(0);
            }
            catch (System.Exception ex)
            {
                Telerik.WinControls.RadMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the whole tree and selects the node at depth LevelToSelect (0 trailer, 1 PO, 2
        /// lot, 3 skid) whose row id equals IdToSelect, expanding it at levels 0 to 2. For example,
        /// (1, 42) selects and expands the PO whose invent_po id is 42, while -1 as the level
        /// matches no case. Callers pass the row they just changed so the user stays on it.
        /// </summary>
        private void RefreshTrailerList(int LevelToSelect, int IdToSelect)
        {
            // Four statements are needed because the loops nest: each level's cursor stays open
            // while the level below it is read. All four are closed in the finally block.
            SqlStmt trLst = Global.GetStmt();
            SqlStmt inPO = Global.GetStmt();
            SqlStmt inRows = Global.GetStmt();
            SqlStmt detRows = Global.GetStmt();

            try
            {
                this.trvTrailers.Nodes.Clear();
                this.trvTrailers.SelectedNode = null;
                this.trvTrailers.ItemHeight = 30;
                // Only trailers with no close_flag are listed, so a trailer closed by
                // btnCloseTrailer_Click drops out on the next rebuild.
                string sql = "SELECT id, door, carrier, trailer_plate FROM trailer WHERE close_flag IS NULL ORDER BY door";
                bool more = trLst.DoSQL(sql);
                while (more)
                {
                    // The label is 'Dock#<door> <carrier>', with ', <plate>' added only for a
                    // non-empty plate; for example, door 4, carrier ACME and plate XY12 give
                    // 'Dock#4 ACME, XY12'.
                    string trailer = string.Format("Dock#{0} {1}", trLst.ifetch("door"), trLst.fetch("carrier"));
                    string plate = trLst.fetch("trailer_plate");
                    if (plate.Length > 0)
                        trailer = string.Format("{0}, {1}", trailer, plate);
                    RadTreeNode rtn4 = new RadTreeNode(trailer);
                    // Each Tag holds the info object for its row. NodeFormatting and the button
                    // handlers cast Tags by depth, so the type stored here must match the level.
                    rtn4.Tag = new TrailerInfo(trLst);
                    this.trvTrailers.Nodes.Add(rtn4);

                    // POs are read for this trailer's id in PO number order; a trailer with none
                    // gets no children.
                    bool poMore = inPO.DoSQLFormat("SELECT * FROM invent_po WHERE trailer_id = {0} ORDER BY po_num",
                        trLst.ifetch("id"));

                    while (poMore)
                    {
                        RadTreeNode rtn3 = new RadTreeNode(string.Format("{0} {1}", inPO.fetch("po_num"), inPO.fetch("supp_name")));
                        POInfo pi = new POInfo(inPO);
                        rtn3.Tag = pi;
                        rtn4.Nodes.Add(rtn3);

                        // Lots are read by the PO's id, so each lot node hangs under the PO that
                        // owns it.
                        bool more1 = inRows.DoSQLFormat("SELECT * FROM invent WHERE invent_po_id = {0} ORDER BY po_num, lot_no",
                            pi.Id);
                        while (more1)
                        {
                            // The lot number is zero-padded to six digits, so lot 123 shows as
                            // 'Lot 000123'.
                            LotInfo li = new LotInfo(inRows);
                            string msg = string.Format("{0} {1} Lot {2:000000} Order {3} Recvd {4} ",
                                    li.ItemCode, li.Descr, li.LotNo, li.Quantity, li.Received);
                            RadTreeNode rtn2 = new RadTreeNode(msg);
                            rtn2.Tag = li;
                            rtn3.Nodes.Add(rtn2);

                            string qry = string.Format("SELECT * FROM invent_detail WHERE invent_id = {0} ORDER BY skid_no", li.InventId);
                            bool more2 = detRows.DoSQLFormat(qry, inPO.ifetch("id"));
                            while (more2)
                            {
                                // A skid line shows the skid number and the receive time in
                                // 12-hour form, then the net weight for weight-type lots or the
                                // count otherwise.
                                string msg1 = string.Format("{0} Time {1} ", detRows.ifetch("skid_no"), detRows.dtfetch("recvd_date").ToString("hh:mm:ss tt"));
                                if (li.WeightType)
                                    msg1 = msg1 + string.Format("Weight {0}", detRows.fetch("net_weight"));
                                else
                                    msg1 = msg1 + string.Format("Quantity {0}", detRows.ifetch("qty"));
                                RadTreeNode rtn1 = new RadTreeNode(msg1);
                                rtn1.Tag = new DetailInfo(detRows);
                                rtn2.Nodes.Add(rtn1);

                                // The match is checked after the node is added to the tree; a
                                // level 3 match is selected but not expanded, since skids have no
                                // children.
                                if (LevelToSelect == 3 && IdToSelect == detRows.ifetch("id"))
                                    rtn1.Selected = true;
                                more2 = detRows.dbSkip();
                            }
                            // The lot is expanded only after all its skids are added, so ExpandAll
                            // covers them.
                            if (LevelToSelect == 2 && IdToSelect == inRows.ifetch("id"))
                            {
                                rtn2.Selected = true;
                                rtn2.ExpandAll();
                            }
                            more1 = inRows.dbSkip();
                        }
                        if (LevelToSelect == 1 && IdToSelect == inPO.ifetch("id"))
                        {
                            rtn3.Selected = true;
                            rtn3.ExpandAll();
                        }
                        poMore = inPO.dbSkip();
                    }
                    if (LevelToSelect == 0 && IdToSelect == trLst.ifetch("id"))
                    {
                        rtn4.Selected = true;
                        rtn4.ExpandAll();
                    }
                    more = trLst.dbSkip();
                }
            }
            catch (System.Exception ex)
            {
                // The exception's Data and its message are shown in turn, and the partly built
                // tree is left as it stands.
                Telerik.WinControls.RadMessageBox.Show(ex.Data.ToString());
                Telerik.WinControls.RadMessageBox.Show(ex.Message);
            }
            finally
            {
                trLst.Close();
                inPO.Close();
                inRows.Close();
                detRows.Close();
            }
            // The user label is redrawn after the statements close, whether or not loading failed.
            Global.RefreshUserList(this.lblUserList);
        }

        private void grdTrailers_ViewCellFormatting(object sender, Telerik.WinControls.UI.CellFormattingEventArgs e)
        {
            // Gives grid cells the same copied font used for the tree nodes.
            e.CellElement.Font = gridFont;
        }

        private void TrailerScreen(int id)
        {
            // Opens the screen to create or edit a trailer. id is -1 for a new one.
            if (Global.AddUser(this.lblUserList) == true)
            {
                // The tree is rebuilt after the dialog closes, whatever its result, and the
                // trailer whose id the dialog leaves in TrailerId is selected.
                using (frmCarrierInfo ci = new frmCarrierInfo())
                {
                    ci.TrailerId = id;
                    ci.ShowDialog();
                    RefreshTrailerList(0, ci.TrailerId);
                }
            }
        }

        private void btnLogOut_Click(object sender, EventArgs e)
        {
            // Clears the logged-in users held in Global, resets LastUserId, and redraws the user
            // label from that state.
            Global.userList.Clear();
            Global.LastUserId = 0;
            Global.RefreshUserList(this.lblUserList);
        }

        private void btnNewTrailer_Click(object sender, EventArgs e)
        {
            TrailerScreen(-1);
        }

        /// <summary>
        /// Node Tags are cast by depth, so each level must hold the matching info type: POInfo at
        /// 1, LotInfo at 2, DetailInfo at 3. Level 0 trailers are never coloured; rows not yet
        /// received keep the tree's colour.
        /// </summary>
        private void trvTrailers_NodeFormatting(object sender, TreeNodeFormattingEventArgs e)
        {
            // The height is set 10 pixels above ItemHeight, which is 40 with the 30 set in
            // RefreshTrailerList.
            e.NodeElement.ContentElement.Font = gridFont;
            e.NodeElement.ContentElement.Size = new System.Drawing.Size(e.NodeElement.ContentElement.Size.Width,
                this.trvTrailers.ItemHeight + 10);
            switch (e.Node.Level)
            {
                case 1:
                    POInfo pi = (POInfo)e.Node.Tag;
                    if (pi.RecvdFlag)
                        e.NodeElement.ContentElement.ForeColor = System.Drawing.Color.Green;
                    else
                        e.NodeElement.ContentElement.ResetValue(LightVisualElement.ForeColorProperty, ValueResetFlags.Local);
                    break;
                case 2:
                    LotInfo li = (LotInfo)e.Node.Tag;
                    if (li.RecvdFlag)
                        e.NodeElement.ContentElement.ForeColor = System.Drawing.Color.Green;
                    else
                        e.NodeElement.ContentElement.ResetValue(LightVisualElement.ForeColorProperty, ValueResetFlags.Local);
                    break;
                case 3:
                    DetailInfo di = (DetailInfo)e.Node.Tag;
                    if (di.RecvdFlag)
                        e.NodeElement.ContentElement.ForeColor = System.Drawing.Color.Green;
                    else
                        e.NodeElement.ContentElement.ResetValue(LightVisualElement.ForeColorProperty, ValueResetFlags.Local);
                    break;
            }
            // On every format pass, the expander sign is swapped for one of two resource images,
            // chosen by whether the node is expanded.
            if (e.Node.Expanded)
                ((Telerik.WinControls.UI.ExpanderItem)e.NodeElement.ExpanderElement).SignImage = global::InventPak.Properties.Resources.Small_227;
            else
                ((Telerik.WinControls.UI.ExpanderItem)e.NodeElement.ExpanderElement).SignImage = global::InventPak.Properties.Resources.plus;
        }

        private void btnEditTrailer_Click(object sender, EventArgs e)
        {
            // EnableButtons turns this on only at level 0; the walk up from levels 1 and 2 reaches
            // the trailer node when the selection sits deeper.
            if (this.trvTrailers.SelectedNode != null)
            {
                RadTreeNode trailerNode = this.trvTrailers.SelectedNode;
                if (this.trvTrailers.SelectedNode.Level == 1)
                    trailerNode = this.trvTrailers.SelectedNode.Parent;
                else if (this.trvTrailers.SelectedNode.Level == 2)
                    trailerNode = this.trvTrailers.SelectedNode.Parent.Parent;
                // trailerNode is a node at Level 0 = the dock/carrier
                TrailerScreen(((TrailerInfo)trailerNode.Tag).Id);
            }
        }

        private void btnNewPO_Click(object sender, EventArgs e)
        {
            // Create the invent_po rows
            if (this.trvTrailers.SelectedNode != null)
            {
                if (Global.AddUser(this.lblUserList) == true)
                {
                    // The button is enabled at levels 0 to 2, the same depths this walk up covers.
                    RadTreeNode trailerNode = this.trvTrailers.SelectedNode;
                    if (this.trvTrailers.SelectedNode.Level == 1)
                        trailerNode = this.trvTrailers.SelectedNode.Parent;
                    else if (this.trvTrailers.SelectedNode.Level == 2)
                        trailerNode = this.trvTrailers.SelectedNode.Parent.Parent;
                    // trailerNode is a node at Level 0 = the dock/carrier

                    using (frmReceivePOList rp = new frmReceivePOList())
                    {
                        rp.TrailerId = ((TrailerInfo)trailerNode.Tag).Id;
                        // On OK the tree is rebuilt, and the lot whose invent id the dialog
                        // reports in InventId is selected.
                        if (rp.ShowDialog() == DialogResult.OK)
                        {
                            RefreshTrailerList(2, rp.InventId);
                        }
                    }
                }
            }
        }

        private void btnAddUser_Click(object sender, EventArgs e)
        {
            // Force a new user to log in
            Global.AddUser(this.lblUserList, true, false);
        }

        /// <summary>
        /// Opens the receive dialog for one skid: an itemid of -1 adds a new skid under lotInfo,
        /// and any other value edits that invent_detail row. On OK the rebuild selects the skid id
        /// the dialog reports in ItemId; on cancel the tree is left as it is.
        /// </summary>
        private void ReceiveItemScreen(int itemid, POInfo poInfo, LotInfo lotInfo)
        {
            if (Global.AddUser(this.lblUserList) == true)
            {
                using (frmReceiveItem ri = new frmReceiveItem())
                {
                    ri.lotInfo = lotInfo;
                    ri.poInfo = poInfo;
                    ri.ItemId = itemid;
                    if (ri.ShowDialog() == DialogResult.OK)
                    {
                        RefreshTrailerList(3, ri.ItemId);
                    }
                }
            }
        }

        private void btnReceiveItem_Click(object sender, EventArgs e)
        {
            // Receive a new item for the selected lot; get the poInfo and lotInfo. itemid is -1
            if (this.trvTrailers.SelectedNode != null && (this.trvTrailers.SelectedNode.Level == 2 || this.trvTrailers.SelectedNode.Level == 3))
            {
                // Get the Lot information (for the selected one or the one containing the detail info)
                LotInfo lotInfo;
                POInfo poInfo;
                // At level 2 the lot is the selection and the PO is its parent; at level 3 both
                // sit one level higher.
                if (this.trvTrailers.SelectedNode.Level == 2)
                {
                    poInfo = (POInfo)this.trvTrailers.SelectedNode.Parent.Tag;
                    lotInfo = (LotInfo)this.trvTrailers.SelectedNode.Tag;
                }
                else
                {
                    lotInfo = (LotInfo)this.trvTrailers.SelectedNode.Parent.Tag;
                    poInfo = (POInfo)this.trvTrailers.SelectedNode.Parent.Parent.Tag;
                }

                bool Continue = true;
                // A production lot with no lot details yet must have them entered first, and
                // cancelling that dialog stops the receive.
                if (lotInfo.HasLotInfo == false && lotInfo.UseInProd)
                {
                    Continue = EditLotInfo(lotInfo);
                }
                if (Continue)
                    ReceiveItemScreen(-1, poInfo, lotInfo);
            }
        }

        private void btnReprint_Click(object sender, EventArgs e)
        {
            // Labels print only for skid nodes whose lot is used in production; otherwise a
            // message says nothing will print.
            if (this.trvTrailers.SelectedNode != null && this.trvTrailers.SelectedNode.Level == 3)
            {
                LotInfo lotInfo = (LotInfo)this.trvTrailers.SelectedNode.Parent.Tag;
                DetailInfo detailInfo = (DetailInfo)this.trvTrailers.SelectedNode.Tag;
                if (lotInfo.UseInProd)
                {
                    // Prints a skid label keyed by this invent_detail id.
                    Label.SkidLabel("Skid Label", detailInfo.Id, 1);
                }
                else
                    myMessageBox.Show("Item is not used in production\r\nLabel will not print");
            }
        }

        private void frmTrailerList_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The scanner handler is closed, then the current size is stored in settings and saved
            // for the constructor to restore.
            keyHandler.Close();
            Settings.Default.RecScreenSize = this.Size;
            Settings.Default.Save();
        }

        /// <summary>
        /// Returns true only when the lot dialog closes with OK. When the user check passes, the
        /// tree is rebuilt with this lot selected, whatever the dialog result.
        /// </summary>
        private bool EditLotInfo(LotInfo lotInfo)
        {
            bool result = false;
            if (Global.AddUser(this.lblUserList) == true)
            {
                using (frmReceiveLotInfo ri = new frmReceiveLotInfo())
                {
                    ri.lotInfo = lotInfo;

                    if (ri.ShowDialog() == DialogResult.OK)
                    {
                        result = true;
                    }
                }
                RefreshTrailerList(2, lotInfo.InventId);
            }
            return result;
        }

        private void btnLotInfo_Click(object sender, EventArgs e)
        {
            // Edit Lot information
            if (this.trvTrailers.SelectedNode != null && this.trvTrailers.SelectedNode.Level == 2)
            {
                LotInfo lotInfo = (LotInfo)this.trvTrailers.SelectedNode.Tag;
                EditLotInfo(lotInfo);
            }
        }

        /// <summary>
        /// Each button is on only at the depths where its handler finds the records it casts from
        /// the selected node. New PO works at levels 0 to 2 and receiving at 2 and 3; every other
        /// button works at a single level.
        /// </summary>
        private void EnableButtons(int level)
        {
            btnEditTrailer.Enabled = (level == 0);
            btnCloseTrailer.Enabled = (level == 0);
            btnNewPO.Enabled = (level == 0 || level == 1 || level == 2);
            btnClosePO.Enabled = (level == 1);
            btnLotInfo.Enabled = (level == 2);
            btnDeleteAll.Enabled = (level == 2);
            btnReprint.Enabled = (level == 3);
            btnReceiveItem.Enabled = (level == 3 || level == 2);
            btnEditItem.Enabled = (level == 3);
            btnDeleteItem.Enabled = (level == 3);
        }

        private void trvTrailers_SelectedNodeChanged(object sender, RadTreeViewEventArgs e)
        {
            // The context menu and the buttons follow the selected node's depth; a null node
            // leaves both unchanged.
            if (e.Node != null)
            {
                switch (e.Node.Level)
                {
                    case 0: trvTrailers.TreeViewElement.ContextMenu = mnuForTrailers;
                        break;
                    case 1: trvTrailers.TreeViewElement.ContextMenu = mnuForPOs;
                        break;
                    case 2: trvTrailers.TreeViewElement.ContextMenu = mnuForLots;
                        break;
                    case 3: trvTrailers.TreeViewElement.ContextMenu = mnuForItems;
                        break;
                }
                EnableButtons(e.Node.Level);
            }
        }

        private void btnEditItem_Click(object sender, EventArgs e)
        {
            // Edit the invent_detail row
            if (this.trvTrailers.SelectedNode != null && this.trvTrailers.SelectedNode.Level == 3)
            {
                if (Global.AddUser(this.lblUserList) == true)
                {
                    // At level 3 the parent is the lot and the grandparent is the PO; passing the
                    // skid's own id makes the dialog edit it rather than add a new one.
                    LotInfo lotInfo = (LotInfo)this.trvTrailers.SelectedNode.Parent.Tag;
                    DetailInfo detailInfo = (DetailInfo)this.trvTrailers.SelectedNode.Tag;
                    POInfo poInfo = (POInfo)this.trvTrailers.SelectedNode.Parent.Parent.Tag;
                    ReceiveItemScreen(detailInfo.Id, poInfo, lotInfo);
                }
            }
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal, so it's becomes
        /// it''s; null is returned as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Marks one lot received. It totals the lot's skids by net weight for weight-type lots or
        /// by count otherwise, then writes that total and a receive date to the invent row and
        /// clears its exported value. Next it flags the lot's skids and the po rows matching the PO
        /// number and item code. The sum is read before the updates reuse stmt.
        /// </summary>
        public static void CloseOnePO(SqlStmt stmt, LotInfo li)
        {
            string sql;
            if (li.WeightType)
                sql = "SELECT SUM(net_weight) As sumqty FROM invent_detail WHERE invent_id = {0}";
            else
                sql = "SELECT SUM(qty) As sumqty FROM invent_detail WHERE invent_id = {0}";

            stmt.DoSQLFormat(sql, li.InventId);

            // If the total has a fraction, the cast to int drops it, so 12.5 + 7.25 = 19.75 is
            // stored as 19.
            int number = (int)stmt.dfetch("sumqty");
            stmt.DoSQLFormat("UPDATE invent SET recvd_date = GETDATE(), recvd_flag = 1, recvd_qty = {0}, exported = null WHERE id = {1}", 
                    number, li.InventId);
            stmt.DoSQLFormat("UPDATE invent_detail SET recvd_flag = 1 WHERE invent_id = {0}", li.InventId);
            stmt.DoSQLFormat("UPDATE po SET recvd_flag = 1 WHERE po_num = '{0}' and item_code = '{1}'", SqlText(li.PoNum), SqlText(li.ItemCode));
        }

        /// <summary>
        /// Sets the po flag again for every invent row already marked received, matching by PO
        /// number and item code. s2 runs the updates so s1's result set can keep iterating; here
        /// only the hidden radButton1 calls this.
        /// </summary>
        public static void MarkAllPO()
        {
            SqlStmt s1 = Global.GetStmt();
            SqlStmt s2 = Global.GetStmt();
            try
            {
                bool more = s1.DoSQLFormat("SELECT * FROM invent WHERE recvd_flag = 1");
                while (more)
                {
                    s2.DoSQLFormat("UPDATE po SET recvd_flag = 1 WHERE po_num = '{0}' and item_code = '{1}'", SqlText(s1.fetch("po_num")), SqlText(s1.fetch("item_code")));
                    more = s1.dbSkip();
                }
            }
            finally
            { 
                s1.Close();
                s2.Close();
            }
        }

        /// <summary>
        /// Closes each lot under a PO node, then flags the invent_po row. Every child Tag is cast
        /// to LotInfo, so nodes must be the lot level. An error is shown and ends the loop, and the
        /// invent_po flag is then not set.
        /// </summary>
        private void ClosePO(POInfo poInfo, RadTreeNodeCollection nodes)
        {
            SqlStmt s1 = Global.GetStmt();
            try
            {
                LotInfo li;
                foreach (RadTreeNode n in nodes)
                {
                    li = (LotInfo)n.Tag;
                    CloseOnePO(s1, li);
                }
                s1.DoSQLFormat("UPDATE invent_po SET recvd_flag = 1 WHERE id = {0}", poInfo.Id);
            }
            catch (System.Exception err)
            {
                Telerik.WinControls.RadMessageBox.Show(err.Message);
            }
            finally
            {
                s1.Close();
            }
        }
        
        private void btnClosePO_Click(object sender, EventArgs e)
        {
            // Mark this PO complete
            if (this.trvTrailers.SelectedNode != null && this.trvTrailers.SelectedNode.Level == 1)
            {
                if (Global.AddUser(this.lblUserList) == true)
                {
                    POInfo poInfo = (POInfo)this.trvTrailers.SelectedNode.Tag;
                    DialogResult dr = myMessageBox.Show(string.Format("Is P.O. {0} complete?", poInfo.PoNum),
                        "Complete P.O.", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes)
                    {
                        // The PO node's children are the lot nodes that ClosePO walks; the rebuild
                        // then reselects the PO.
                        ClosePO(poInfo, this.trvTrailers.SelectedNode.Nodes);
                        RefreshTrailerList(1, poInfo.Id);
                    }
                }
            }
        }

        private void btnCloseTrailer_Click(object sender, EventArgs e)
        {
            // Mark the trailer complete & mark individual PO's complete
            if (this.trvTrailers.SelectedNode != null && this.trvTrailers.SelectedNode.Level == 0)
            {
                // The confirmation shows the trailer's dock and carrier so the user can see which
                // trailer is being closed.
                TrailerInfo trailerInfo = (TrailerInfo)this.trvTrailers.SelectedNode.Tag;
                DialogResult dr = myMessageBox.Show(string.Format("Are you sure you want to close this trailer?\r\nDock #{0} {1}", trailerInfo.Dock, trailerInfo.Carrier), 
                    "Close Trailer", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    SqlStmt s1 = Global.GetStmt();
                    try
                    {
                        POInfo pi;
                        // Only POs not yet received are closed. ClosePO shows and swallows its own
                        // errors, so the trailer is still flagged closed after a PO fails.
                        foreach (RadTreeNode poNode in this.trvTrailers.SelectedNode.Nodes)
                        {
                            pi = (POInfo)poNode.Tag;
                            if (pi.RecvdFlag == false)
                                ClosePO(pi, poNode.Nodes);
                        }
                        s1.DoSQLFormat("UPDATE trailer SET close_flag = 1 WHERE id = {0}", trailerInfo.Id);
                    }
                    catch (System.Exception ex)
                    {
                        Telerik.WinControls.RadMessageBox.Show(ex.Message);
                    }
                    finally 
                    { 
                        s1.Close(); 
                    }
                    // The closed trailer is no longer listed, so nothing is reselected.
                    RefreshTrailerList(-1, -1);
                }
            }
        }

        /// <summary>
        /// Searches the current tree, not the database, for a scanned number and returns true on
        /// the first match in tree order. For a skid code the number is the lot times 100 plus the
        /// skid, so 12345 is lot 123, skid 45; otherwise the number is the lot itself. detailInfo
        /// starts with Id -1, so a lot-only match yields -1, meaning a new skid.
        /// </summary>
        bool FindInfo(bool skidFlag, string toFind, out LotInfo lotInfo, out POInfo poInfo, out DetailInfo detailInfo)
        {
            poInfo = null;
            lotInfo = null;
            detailInfo = new DetailInfo();
            detailInfo.Id = -1;
            bool found = false;
            int x = frmReceiveItem.atoi(toFind);
            foreach (RadTreeNode trailerNode in this.trvTrailers.Nodes)
            {
                foreach (RadTreeNode poNode in trailerNode.Nodes)
                {
                    poInfo = (POInfo)poNode.Tag;
                    foreach (RadTreeNode lotNode in poNode.Nodes)
                    {
                        lotInfo = (LotInfo)lotNode.Tag;
                        if (skidFlag)
                        {
                            if (lotInfo.LotNo == x / 100)
                            {
                                foreach (RadTreeNode detailNode in lotNode.Nodes)
                                {
                                    detailInfo = (DetailInfo)detailNode.Tag;
                                    if (detailInfo.SkidNo == x % 100)
                                    {
                                        found = true;
                                        break;
                                    }

                                }
                            }
                        }
                        else if (lotInfo.LotNo == x)
                            found = true;
                        // The found flag is checked at each level, so a match ends all four loops
                        // with lotInfo, poInfo and detailInfo still holding the matched nodes'
                        // Tags.
                        if (found)
                            break;
                    }
                    if (found)
                        break;
                }
                if (found)
                    break;
            }
            return found;
        }

        private void frmTrailerList_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// The first character picks the lookup: '1' is a skid code and '2' is a lot code, and the
        /// rest is the number; other prefixes are ignored. A match opens the receive dialog for
        /// that skid, or for a new skid in that lot.
        /// </summary>
        private void BarcodeEvent(object sender, string Barcode)
        {
            if (Barcode[0] == '2' || Barcode[0] == '1')
            {
                LotInfo Li;
                POInfo Pi;
                DetailInfo Di;
                if (FindInfo(Barcode[0] == '1', Barcode.Substring(1), out Li, out Pi, out Di))
                {
                    ReceiveItemScreen(Di.Id, Pi, Li);
                }
                else
                    myMessageBox.Show(string.Format("No information found for '{0}'", Barcode.Substring(1)),
                        "Barcode Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The key handler sees each command key first; a key it reports as handled is consumed
            // and not passed to the form.
            if (keyHandler.HandleKey(ref msg, keyData, BarcodeEvent))
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void frmTrailerList_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void btnDeleteItem_Click(object sender, EventArgs e)
        {
            // Delete a record
            if (this.trvTrailers.SelectedNode != null && this.trvTrailers.SelectedNode.Level == 3)
            {
                LotInfo lotInfo = (LotInfo)this.trvTrailers.SelectedNode.Parent.Tag;
                DialogResult dr = myMessageBox.Show("Are you sure you want to remove the selected item?", 
                    "Remove Item", MessageBoxButtons.YesNo, 
                    MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    // The user check comes after the confirmation, so cancelling the prompt never
                    // calls Global.AddUser.
                    if (Global.AddUser(this.lblUserList) == true)
                    {
                        DetailInfo detailInfo = (DetailInfo)this.trvTrailers.SelectedNode.Tag;
                        SqlStmt s1 = Global.GetStmt();
                        try
                        {
                            // Only this one skid row is deleted, and the rebuild selects its lot.
                            s1.DoSQLFormat("DELETE FROM invent_detail WHERE id = {0}", detailInfo.Id);
                        }
                        finally { s1.Close(); }
                        RefreshTrailerList(2, lotInfo.InventId);
                    }
                }
            }
        }

        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            // Remove all skids for a given Lot
            if (this.trvTrailers.SelectedNode != null && this.trvTrailers.SelectedNode.Level == 2)
            {
                LotInfo lotInfo = (LotInfo)this.trvTrailers.SelectedNode.Tag;

                DialogResult dr = myMessageBox.Show("Are you sure you want to remove all items?",
                    "Remove All", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    if (Global.AddUser(this.lblUserList) == true)
                    {
                        SqlStmt s1 = Global.GetStmt();
                        try
                        {
                            // Deletes every skid of the lot, then clears the grower on its invent
                            // row.
                            s1.DoSQLFormat("DELETE FROM invent_detail WHERE invent_id = {0}", lotInfo.InventId);
                            s1.DoSQLFormat("UPDATE invent SET grower = null WHERE id = {0}", lotInfo.InventId);
                        }
                        finally { s1.Close(); }
                        // -1 is passed as the lot id, the same value used elsewhere for none.
                        RefreshTrailerList(2, -1);
                    }
                }
            }
        }

        private void radButton1_Click(object sender, EventArgs e)
        {
            // The button stays disabled for the whole synchronous MarkAllPO call.
            this.radButton1.Enabled = false;
            MarkAllPO();
            this.radButton1.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

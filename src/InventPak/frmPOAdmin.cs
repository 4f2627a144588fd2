/*
 * Lists recent purchase orders as a tree of PO, lot item and skid nodes, and lets the user
 * receive, edit, delete, reprint and re-tare skids, edit lots and add items. RefreshTree rebuilds
 * the tree from the database after each change and can re-select a node by level and id, while
 * EnableButtons matches the buttons to the selected level. Each node's Tag holds its record
 * (POInfo, LotInfo or DetailInfo), and handlers reach the lot or PO through Parent. Lots changed
 * in the session gather in InventIds and are flushed by UpdateInventIds from btnUpdateFDS or when
 * the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using System.Data.OleDb;
using NorleRio.Library;
using System.IO.Ports;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using NorleRio;


namespace InventPak
{
    public partial class frmPOAdmin : Telerik.WinControls.UI.RadForm
    {
        private System.ComponentModel.IContainer components;
        private Telerik.WinControls.UI.RadPanel pnlTop;
        private Telerik.WinControls.UI.RadPanel pnlGrid;
        private Telerik.WinControls.UI.RadButton btnBack;
        private System.Windows.Forms.ImageList imageList1;
        private Telerik.WinControls.UI.RadLabel lblReceivePO;
        private Telerik.WinControls.UI.RadButton btnReceiveItem;
        private Telerik.WinControls.UI.RadTreeView trvPO;
        private Telerik.WinControls.UI.RadStatusStrip radStatusStrip1;
        private Telerik.WinControls.UI.RadLabelElement lblUserList;
        private Telerik.WinControls.UI.RadButton btnEditItem;
        private Telerik.WinControls.UI.RadButton btnChangeTare;
        private Telerik.WinControls.UI.RadButton btnReprint;
        private Telerik.WinControls.UI.RadButton btnDeleteItem;
        private Telerik.WinControls.UI.RadButton btnDeleteAll;
        private Telerik.WinControls.UI.RadButton btnUpdateFDS;
        private Telerik.WinControls.UI.RadButton btnShowMore;
        private Telerik.WinControls.UI.RadButton btnLotInfo;
        private Telerik.WinControls.UI.RadButton btnAddItem;

        /// <summary>
        /// Ids of lots changed in this session. AddInventId keeps them free of duplicates,
        /// UpdateInventIds empties the list, and the same list object is handed to frmChangeTare.
        /// </summary>
        List<int> InventIds = new List<int>();

        public frmPOAdmin()
        {


            InitializeComponent();

        }

        /// <summary>
        /// Regular and bold 16-point fonts in the tree's font family. They are built once on load
        /// and reused by trvPO_NodeFormatting for every node.
        /// </summary>
        Font gridFont, gridFontBold;
        
        private void frmReceiving_Load(object sender, EventArgs e)
        {
            // Both fonts take the tree's family name as it is before the Font assignments below
            // replace it.
            gridFont = new Font(new FontFamily(trvPO.Font.Name),16);
            gridFontBold = new Font(new FontFamily(trvPO.Font.Name),16,FontStyle.Bold);

            trvPO.MultiSelect = true;
            trvPO.Anchor = AnchorStyles.None;
            trvPO.AllowDefaultContextMenu = false;

            // This Segoe UI font is replaced three lines down by gridFont, which is the font the
            // tree keeps.
            trvPO.Font = new Font("Segoe UI", 15.75f);
            trvPO.Dock = DockStyle.Fill;
            trvPO.SpacingBetweenNodes = -1;
            trvPO.Font = gridFont;
            // Rows are 30 pixels high, and trvPO_NodeFormatting also adds 10 to each content
            // element's height.
            trvPO.ItemHeight = 20 + 10;
            
            // The first build selects nothing. EnableButtons(0) then leaves only btnAddItem on,
            // although btnAddItem_Click still needs a selected node.
            RefreshTree(-1, -1);
            EnableButtons(0);
        }

        // level 0 = po; 1 = item; 2 = skid, -1 = not selected
        private void EnableButtons(int level)
        {
            // Skid level turns on reprint, receive, edit, delete and add. Item level turns on
            // receive, delete-all, lot info and add. PO level turns on only add, and -1 or any
            // other value turns all seven off. btnChangeTare, btnUpdateFDS and btnShowMore are not
            // touched here.
            btnReprint.Enabled = level == 2;
            btnReceiveItem.Enabled = level == 1 || level == 2;
            btnEditItem.Enabled = level == 2;
            btnDeleteItem.Enabled = level == 2;
            btnDeleteAll.Enabled = level == 1;
            btnLotInfo.Enabled = level == 1;
            btnAddItem.Enabled = (level == 0 || level == 1 || level == 2);
        }

        /// <summary>
        /// Rebuilds every node from the database, then re-selects one. LevelToSelect 0 selects the
        /// PO whose Id matches IdToSelect. Level 1 selects and fully expands the PO holding the
        /// item with that InventId. Level 2 selects the skid with that Id and expands its item and
        /// PO, and -1 selects nothing. For example, RefreshTree(2, 17) highlights skid 17 with its
        /// branch open.
        /// </summary>
        private void RefreshTree(int LevelToSelect, int IdToSelect)
        {
            // Three separate statements are needed because the PO, item and skid cursors are open
            // at once in nested loops. All three are closed in the finally block.
            SqlStmt StmtMaster = Global.GetStmt(), StmtItems = Global.GetStmt(), StmtSkids = Global.GetStmt();
            try
            {
                // Selection is cleared along with the nodes, so the rebuilt tree starts with no
                // stale selection.
                trvPO.SelectedNodes.Clear();
                trvPO.SelectedNode = null;
                trvPO.Nodes.Clear();

                // TopCount limits how many of the newest POs (highest id first) are loaded.
                // btnShowMore_Click raises it.
                bool MasterAvail = StmtMaster.DoSQLFormat("select top {0} * from invent_po ORDER BY id DESC", TopCount);
                while (MasterAvail)
                {
                    POInfo po = new POInfo(StmtMaster);
                    // The item query runs before the PO caption is built because the caption's
                    // order date is read from the first item row, not from the PO row.
                    bool ItemsAvail = StmtItems.DoSQLFormat("SELECT * FROM invent WHERE invent_po_id = {0} ORDER BY po_num, lot_no", po.Id);

                    string po_text = string.Format("PO No: {0} {1} Order Date: {2}", po.PoNum, StmtMaster.fetch("supp_name"), StmtItems.dtfetch("ord_date").ToString("MMM dd,yyyy"));
                    RadTreeNode MasterNode = new RadTreeNode(po_text);
                    MasterNode.Tag = po;
                    trvPO.Nodes.Add(MasterNode);

                    while (ItemsAvail)
                    {
                        LotInfo Item = new LotInfo(StmtItems);


                        // The lot number is padded to six digits, so 42 shows as 000042.
                        string item_text = string.Format("{0} {1} Lot {2:000000} Order {3} Recvd {4} ", Item.ItemCode, Item.Descr, Item.LotNo, Item.Quantity, Item.Received);

                        RadTreeNode itemNode = new RadTreeNode(item_text);
                        itemNode.Tag = Item;
                        // display the Item
                        MasterNode.Nodes.Add(itemNode);

                        // Skids are listed under their item in skid number order.
                        string skids = string.Format("SELECT * FROM invent_detail WHERE invent_id = {0} ORDER BY skid_no", Item.InventId);


                        bool SkidsAvail = StmtSkids.DoSQLFormat(skids, Item.InventId);
                        bool itemIdExists = false;
                        while (SkidsAvail)
                        {
                            // The caption shows the skid number and the receive time in 12-hour
                            // form. Whether weight or quantity is appended next depends on the
                            // lot's WeightType.
                            string skid_text = string.Format("{0} Time {1} ", StmtSkids.ifetch("skid_no"), StmtSkids.dtfetch("recvd_date").ToString("hh:mm:ss tt"));

                            if (Item.WeightType)
                            {
                                skid_text += string.Format("Weight {0}", StmtSkids.fetch("net_weight"));
                            }
                            else
                            {
                                skid_text += string.Format("Quantity {0}", StmtSkids.ifetch("qty"));
                            }

                            RadTreeNode skidNode = new RadTreeNode(skid_text);
                            DetailInfo Skid = new DetailInfo(StmtSkids);
                            skidNode.Tag = Skid;

                            // display the Skid
                            itemNode.Nodes.Add(skidNode);

                            // itemIdExists records that the target skid sits under this item, so
                            // the item and its PO can be expanded once all skids are added.
                            if (LevelToSelect == 2)
                            {
                                if (IdToSelect == Skid.Id)
                                {
                                    skidNode.Selected = true;
                                    itemIdExists = true;
                                }
                            }

                            SkidsAvail = StmtSkids.dbSkip();
                        }

                        // A level 1 target selects the PO node rather than the item node, and
                        // expands all of it so the item is visible.
                        if (LevelToSelect == 1)
                        {
                            if (IdToSelect == Item.InventId)
                            {
                                MasterNode.Selected = true;
                                MasterNode.ExpandAll();
                            }
                        }

                        if (itemIdExists == true)
                        {
                            itemNode.ExpandAll();
                            MasterNode.Expand();
                        }

                        ItemsAvail = StmtItems.dbSkip();
                    }

                    // This check runs after all items are added, so the PO is selected and
                    // expanded with its children in place.
                    if (LevelToSelect == 0)
                    {
                        if (IdToSelect == po.Id)
                        {
                            MasterNode.Expand();
                            MasterNode.Selected = true;
                        }
                    }

                    MasterAvail = StmtMaster.dbSkip();
                }
            }
            catch (Exception e1 )
            {
                // Any failure while building shows two message boxes and leaves the tree holding
                // whatever nodes were added before it.
                RadMessageBox.Show(e1.Data.ToString());
                RadMessageBox.Show(e1.Message);
            }
            finally
            {
                StmtMaster.Close();
                StmtItems.Close();
                StmtSkids.Close();
            }

            // Runs whether or not the rebuild succeeded.
            Global.RefreshUserList(lblUserList);
        }


        private void radGridView2_ViewCellFormatting(object sender, Telerik.WinControls.UI.CellFormattingEventArgs e)
        {
            // Applies the shared regular font to each formatted cell.
            e.CellElement.Font = gridFont;
        }


        private void btnBack_Click(object sender, EventArgs e)
        {
        }

        private void btnSelectPO_Click(object sender, EventArgs e)
        {

        }

        private void btnFindPO_Click(object sender, EventArgs e)
        {

            // frmFind is disposed on leaving the using block, but its txtNum text is read before
            // that happens.
            using (frmFind frm = new frmFind())
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    // Only top-level PO nodes are searched, so a PO outside the TopCount newest is
                    // not found. The first exact PO number match is selected, and a miss does
                    // nothing.
                    foreach(RadTreeNode node in trvPO.Nodes)
                    {
                        if (((POInfo)node.Tag).PoNum == frm.txtNum.Text)
                        {
                            node.Selected = true;
                            break;
                        }
                    }
                }
            }

        }

        private void grdPO_ViewRowFormatting(object sender, RowFormattingEventArgs e)
        {

        }

        private void grdPO_DataBindingComplete(object sender, GridViewBindingCompleteEventArgs e)
        {

        }

        private void chkFilter_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
        }



        private void trvPO_NodeFormatting(object sender, TreeNodeFormattingEventArgs e)
        {
            // PO nodes are bold when their RecvdFlag is set. Items and skids always use the
            // regular font.
            if(e.Node.Level == 0)
            {
                POInfo po = (POInfo) e.Node.Tag;
                if (po.RecvdFlag)
                    e.NodeElement.ContentElement.Font = gridFontBold;
                else
                    e.NodeElement.ContentElement.Font = gridFont;

            }
            else
                e.NodeElement.ContentElement.Font = gridFont;


            // Adds 10 to the content height on each formatting pass.
            e.NodeElement.ContentElement.Size = new Size(e.NodeElement.ContentElement.Size.Width, e.NodeElement.ContentElement.Size.Height + 10);


            // The expander image follows the node's current expanded state.
            if (e.Node.Expanded)
                e.NodeElement.ExpanderElement.SignImage = InventPak.Properties.Resources.Small_227;
            else
                e.NodeElement.ExpanderElement.SignImage = InventPak.Properties.Resources.plus;
        }

        /// <summary>
        /// Opens the receive dialog for a lot. An itemid of -1 starts a new receipt, while a skid
        /// Id edits that skid. Nothing opens unless Global.AddUser returns true.
        /// </summary>
        private void ReceiveItemScreen(int itemid, LotInfo lotInfo)
        {
            if (Global.AddUser(lblUserList) == true)
            {
                using (frmReceiveItem frm = new frmReceiveItem())
                {
                    frm.lotInfo = lotInfo;
                    frm.poInfo = null;
                    frm.ItemId = itemid;
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // After OK, the lot is queued for UpdateInventIds and the tree is rebuilt
                        // with the skid id the dialog reports in frm.ItemId selected. A cancelled
                        // dialog changes nothing here.
                        AddInventId(lotInfo.InventId);
                        RefreshTree(2, frm.ItemId);
                    }
                }
            }
        }


        private void btnReceiveItem_Click(object sender, EventArgs e)
        {
            if(trvPO.SelectedNode != null && (trvPO.SelectedNode.Level == 1 || trvPO.SelectedNode.Level == 2))
            {
                LotInfo lotInfo;

                // When a skid is selected, the lot comes from its parent item node.
                if (trvPO.SelectedNode.Level == 1)
                    lotInfo = (LotInfo)trvPO.SelectedNode.Tag;
                else
                    lotInfo = (LotInfo)trvPO.SelectedNode.Parent.Tag;


                bool Allow_Receiving = true;


                if (Allow_Receiving == true)
                {
                    // Passing -1 makes ReceiveItemScreen receive a new skid rather than edit one.
                    ReceiveItemScreen(-1, lotInfo);
                }
            }
        }

        private void btnEditItem_Click(object sender, EventArgs e)
        {
            // The user check runs last, so Global.AddUser is only called once a skid node is
            // selected.
            if (trvPO.SelectedNode != null && trvPO.SelectedNode.Level == 2 && Global.AddUser(lblUserList) == true)
            {
                LotInfo lotInfo = (LotInfo)trvPO.SelectedNode.Parent.Tag;
                DetailInfo skid = (DetailInfo)trvPO.SelectedNode.Tag;
                // Passing the skid's Id makes ReceiveItemScreen edit that skid.
                ReceiveItemScreen(skid.Id, lotInfo);
            }
        }

        private void AddInventId(int id)
        {
            // Duplicates are skipped, but btnUpdateFDS is enabled on every call.
            if (InventIds.IndexOf(id) == -1)
            {
                InventIds.Add(id);
            }
            btnUpdateFDS.Enabled = true;
        }

        private void btnDeleteItem_Click(object sender, EventArgs e)
        {
            // The level check uses the primary selected node. The loop below then deletes the
            // invent_detail row of every node in SelectedNodes, each with its own statement.
            // Confirmation comes before Global.AddUser, so answering No skips the user check.
            if (trvPO.SelectedNode != null && trvPO.SelectedNode.Level == 2 && (myMessageBox.Show("Are you sure you want to remove the selected item(s)?", "Remove Item(s)", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) && Global.AddUser(lblUserList) == true)
            {
                try
                {
                    LotInfo lotInfo = null;
                    foreach(RadTreeNode node in trvPO.SelectedNodes)
                    {
                       lotInfo = (LotInfo)node.Parent.Tag;
                        DetailInfo detail = (DetailInfo)node.Tag;

                        SqlStmt stmt = Global.GetStmt();
                        try
                        {
                            stmt.DoSQLFormat("DELETE FROM invent_detail WHERE id = {0}", detail.Id);
                        }
                        finally
                        {
                            stmt.Close();
                        }
                    }

                    // lotInfo holds the parent of the last node processed. Only that lot is
                    // queued, and its PO is the one selected on refresh.
                    AddInventId(lotInfo.InventId);
                    RefreshTree(1, lotInfo.InventId );
                }
                catch (Exception ex)
                {
                    // If a delete throws, the remaining nodes are not processed and the tree is
                    // not refreshed.
                    myMessageBox.Show("btnDeleteItem_Click(): " + ex.Message);
                }
            }
        }

        private void btnReprint_Click(object sender, EventArgs e)
        {
            if (trvPO.SelectedNode != null && trvPO.SelectedNode.Level == 2)
            {
                try
                {
                    LotInfo lotInfo;
                    DetailInfo detail;

                    // Each selected skid is handled on its own. A mixed selection prints some
                    // labels and shows one message per skipped skid.
                    foreach (RadTreeNode node in trvPO.SelectedNodes)
                    {
                        lotInfo = (LotInfo)node.Parent.Tag;
                        detail = (DetailInfo)node.Tag;

                        // Labels print only for lots flagged UseInProd.
                        if (lotInfo.UseInProd == true)
                        {
                            Label.SkidLabel("Skid Label", detail.Id, 1);
                        }
                        else
                        {
                            myMessageBox.Show("Item is not used in production\r\nLabel will not print");
                        }
                    }
                }
                catch(Exception ex)
                {
                    MessageBox.Show("btnReprint_Click() :" + ex.Message);
                }
            }
        }

        /// <summary>
        /// For each queued lot that has at least one skid with recvd_flag = 1, clears exported on
        /// all of that lot's skids. Lots with no received skid are skipped.
        /// </summary>
        private void UpdateInventIds()
        {
            SqlStmt stmt = Global.GetStmt();
            try
            {
                foreach (int id in InventIds)
                {
                    // only send to fds if receiving (or reprint) completed for this lot
                    if (stmt.DoSQLFormat("SELECT TOP 1 recvd_flag FROM invent_detail WHERE invent_id = {0} and recvd_flag = 1", id))
                    {
                        // Every skid row of the lot is reset here, not only the received ones.
                        stmt.DoSQLFormat("UPDATE invent_detail SET exported = null WHERE invent_id = {0}", id);
                    }
                }
            }
            finally
            {
                stmt.Close();
                // The queue is emptied even if a query throws, so those lots drop out of it.
                InventIds.Clear();
            }
        }

        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            if (trvPO.SelectedNode != null && trvPO.SelectedNode.Level == 1 && (myMessageBox.Show("Are you sure you want to remove all items?", "Remove All", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) && Global.AddUser(lblUserList) == true)
            {
                // A level 1 node's Tag is the lot itself.
                LotInfo lotInfo = (LotInfo) trvPO.SelectedNode.Tag;

                SqlStmt stmt = Global.GetStmt();
                try
                {
                    // Removes every skid of the lot and clears the grower column on the lot's
                    // invent row.
                    stmt.DoSQLFormat("DELETE FROM invent_detail WHERE invent_id = {0}", lotInfo.InventId);
                    stmt.DoSQLFormat("UPDATE invent SET grower = null WHERE id = {0}", lotInfo.InventId);
                }
                finally
                {
                    stmt.Close();
                }

                RefreshTree(1, -1);
            }
        }

        private void trvPO_SelectedNodeChanged(object sender, RadTreeViewEventArgs e)
        {
            // A null node leaves the buttons as they were.
            if (e.Node != null)
                EnableButtons(e.Node.Level);
        }

        private void btnChangeTare_Click(object sender, EventArgs e)
        {
            // EnableButtons never changes btnChangeTare, so this handler also runs for a PO node.
            // In that case lotInfo stays null and nothing happens.
            if (trvPO.SelectedNode != null)
            {

                LotInfo lotInfo = null;
                List<int> SkidIds = new List<int>();

                // An item selection takes all of its child skids. A skid selection takes every
                // selected node as a skid.
                if (trvPO.SelectedNode.Level == 1)
                {
                    lotInfo = (LotInfo)trvPO.SelectedNode.Tag;
                    foreach(RadTreeNode node in trvPO.SelectedNode.Nodes)
                    {
                        DetailInfo skid = (DetailInfo)node.Tag;
                        SkidIds.Add( skid.Id);
                    }
                }
                else if (trvPO.SelectedNode.Level == 2)
                {
                    lotInfo = (LotInfo)trvPO.SelectedNode.Parent.Tag;
                    foreach (RadTreeNode node in trvPO.SelectedNodes)
                    {
                        DetailInfo skid = (DetailInfo)node.Tag;
                        SkidIds.Add(skid.Id);
                    }
                }

                if (lotInfo != null)
                {
                    // Tare applies only to weight-type lots, and this check runs before
                    // Global.AddUser is asked.
                    if (lotInfo.WeightType == false)
                    {
                        myMessageBox.Show("Can't change tare for non-weight type lot items");
                        return;
                    }

                    if (Global.AddUser(lblUserList) == true)
                    {
                        using (frmChangeTare frm = new frmChangeTare())
                        {
                            // frmChangeTare gets this same list object, so its count is checked
                            // afterwards to decide whether btnUpdateFDS is enabled.
                            frm.InventIds = InventIds;
                            frm.lotInfo = lotInfo;
                            frm.ItemIds = SkidIds;
                            frm.ShowDialog();
                        }

                        if (InventIds.Count > 0)
                        {
                            btnUpdateFDS.Enabled = true;
                        }

                        // The tree is rebuilt whatever the dialog result was.
                        RefreshTree(1, -1);
                    }

                }

            }
        }


        private void frmPOAdmin_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Pending lots are flushed on closing, so changes queued without pressing btnUpdateFDS
            // are still processed.
            if (InventIds.Count > 0)
            {
                UpdateInventIds();
            }
        }

        private void btnUpdateFDS_Click(object sender, EventArgs e)
        {
            UpdateInventIds();
            btnUpdateFDS.Enabled = false;
        }

        /// <summary>
        /// The number of newest POs RefreshTree loads: 50 at first, then 75, 100 and so on with
        /// each Show More click.
        /// </summary>
        int TopCount = 50;
        private void btnShowMore_Click(object sender, EventArgs e)
        {
            // The button stays off while the tree rebuilds.
            btnShowMore.Enabled = false;
            TopCount += 25;
            RefreshTree(-1, -1);

            btnShowMore.Enabled = true;
        }



        /// <summary>
        /// Opens the lot information dialog and returns true only when it closes with OK. The tree
        /// is rebuilt even after a cancel, but only if Global.AddUser passed. Otherwise it returns
        /// false with no rebuild.
        /// </summary>
        private bool EditLotInfo(LotInfo lotInfo)
        {
            bool Record_Changed = false;



            if(Global.AddUser(lblUserList) == true)
            {
                using (frmReceiveLotInfo frm = new frmReceiveLotInfo())
                {
                    frm.lotInfo = lotInfo;
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        Record_Changed = true;
                    }
                }
                // Level 1 with the lot's InventId selects and expands the lot's PO.
                RefreshTree(1, lotInfo.InventId);
            }

            return Record_Changed;
        }

        private void btnEditLotInfo_Click(object sender, EventArgs e)
        {
            // Only item nodes carry a LotInfo directly in their Tag.
            if (trvPO.SelectedNode != null && trvPO.SelectedNode.Level == 1)
            {
                LotInfo lotInfo = (LotInfo)trvPO.SelectedNode.Tag;
                EditLotInfo(lotInfo);
            }
        }

        private void btnAddItem_Click(object sender, EventArgs e)
        {
            // Works from any level, because the PO is found by walking up zero, one or two parents
            // from the selected node.
            if(trvPO.SelectedNode != null && Global.AddUser(lblUserList) == true)
            {
                int poId = -1;

                using (frmNewItem frm = new frmNewItem())
                {
                    if (trvPO.SelectedNode.Level == 0)
                    {
                        frm.poInfo =  (POInfo) trvPO.SelectedNode.Tag;
                    }
                    else if(trvPO.SelectedNode.Level == 1)
                    {
                        frm.poInfo = (POInfo)trvPO.SelectedNode.Parent.Tag;
                    }
                    else
                    {
                        frm.poInfo = (POInfo)trvPO.SelectedNode.Parent.Parent.Tag;
                    }

                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // poId stays -1 on cancel, which skips the rebuild below.
                        poId = frm.poInfo.Id;
                    }
                }


                if(poId != -1)
                {
                    // Selects and expands the PO the item was added to.
                    RefreshTree(0, poId);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer-created components before the base form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

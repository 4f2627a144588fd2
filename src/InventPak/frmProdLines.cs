/*
 * Shows eight production lines as tabs, each holding a tree whose top-level nodes are
 * finished-good runs on that line and whose child nodes are the skids produced for each run. The
 * constructor builds the pages and trees, and every change made through a button, a double-click
 * or a scanned barcode goes to the database and then calls RefreshTree to rebuild that line's tree
 * from the tables. The current line always comes from the selected tab through GetLineNo, and the
 * run acted on is either the selected node's run or the last open run on that line. Most actions
 * first pass the Global.AddUser gate, and the scanner's KeyHandler is closed while the lot dialog
 * is open and a new one is opened afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using NorleRio;
using NorleRio.Library;

using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace InventPak
{
    public partial class frmProdLines : RadForm
    {
        /// <summary>
        /// Receives keys through ProcessCmdKey and raises BarcodeEvent for scans from the
        /// configured scanner port; replaced by a new instance after each lot dialog and closed
        /// when the form closes.
        /// </summary>
        private KeyHandler keyHandler;
        /// <summary>
        /// An 18-point font shared by every tree and reapplied to each node's content in the
        /// formatting handler.
        /// </summary>
        Font grdFont = new Font("Segoe UI", 18, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
        /// <summary>
        /// Trees in line order, so index line-1 holds line's tree; RefreshTree indexes the list
        /// this way, while FindTree searches it by TabIndex.
        /// </summary>
        private List<RadTreeView> treeLines = new List<RadTreeView>();
        /// <summary>
        /// Pages in the same order as the trees; GetLineNo turns the selected page's index i into
        /// line i+1.
        /// </summary>
        private List<RadPageViewPage> pageViews = new List<RadPageViewPage>();

        public frmProdLines()
        {
            InitializeComponent();
            keyHandler = new KeyHandler(Settings.Default.ScannerPort, new KeyHandler.BarcodeEventHandler(BarcodeEvent), this);

            // Lines are numbered 1 to 8; each tree is added to treeLines inside MakeLine before
            // its first refresh, so treeLines[line-1] already exists when RefreshTree runs.
            for (int i = 1; i <= 8; i++)
            {
                RadTreeView trv = MakeLine(i, new Point(0, 0), new Size(100, 100));
                RadPageViewPage page = new RadPageViewPage();
                page.Controls.Add(trv);
                pagLines.Pages.Add(page);
                pageViews.Add(page);
                page.Item.Font = new Font(page.Item.Font.Name, 18, FontStyle.Bold);
                page.Text = string.Format("Line #{0}  ", i);
                page.Item.MinSize = new Size(80, 30);
            }
        }

		#region Form Events
		private void frmProdLines_Load(object sender, EventArgs e)
		{
            // Size and position are taken from the primary screen's working area, so the
            // borderless form covers it except for the taskbar.
            this.Height = Screen.PrimaryScreen.WorkingArea.Height;
            this.Width = Screen.PrimaryScreen.WorkingArea.Width;
            Location = Screen.PrimaryScreen.WorkingArea.Location;
            Global.RefreshUserList(lblUserList);
		}
        #endregion Form Events

		#region Treeview Functions
        /// <summary>
        /// The location and size arguments are only initial values, since Dock Fill makes the tree
        /// take up the whole page.
        /// </summary>
        private RadTreeView MakeLine( int line, Point location, Size size)
        {
            RadTreeView trv = new RadTreeView();
            trv.MultiSelect = false;
            trv.Anchor = AnchorStyles.None; 

            trv.AllowDefaultContextMenu = false;
            trv.Font = new Font("Segoe UI", 15.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            trv.Dock = System.Windows.Forms.DockStyle.Fill;
            trv.Size = size;
            trv.SpacingBetweenNodes = -1;
            trv.SelectedNodeChanged += new RadTreeView.RadTreeViewEventHandler(this.trv_SelectedNodeChanged);
            trv.NodeMouseClick += new RadTreeView.TreeViewEventHandler(this.trv_SelectedNodeChanged);
            trv.NodeFormatting += new TreeNodeFormattingEventHandler(this.trvTrailers_NodeFormatting);
            trv.DoubleClick += new EventHandler(this.trv_DoubleClick);
            trv.Font = grdFont;
            trv.Location = location;
            trv.Dock = DockStyle.Fill;
            trv.Name = string.Format("treeLine{0}", line);
            // TabIndex holds the line number, and FindTree finds a tree by it, so it must stay
            // unique and equal to line.
            trv.TabIndex = line;

            treeLines.Add(trv);
            // Loads the line's runs and skids straight away with nothing selected.
            RefreshTree(line, -1, -1);

            return trv;
        }

        void trv_DoubleClick(object sender, EventArgs e)
        {
            RadTreeView trv = (RadTreeView)sender;
            // Only a skid node (level 1) opens the skid dialog; a double-click on a run or on
            // empty space does nothing.
            if ((trv.SelectedNode != null) && (trv.SelectedNode.Level == 1))
            {
                if (!Global.AddUser(lblUserList)) return;

                int line = GetLineNo();
                FGInfo pinfo = (FGInfo)trv.SelectedNode.Parent.Tag;
                FGDetailInfo dinfo = (FGDetailInfo)trv.SelectedNode.Tag;
                bool ok = true;

                // Adding to a closed run is allowed only after the user answers Yes; for an open
                // run ok stays true.
                if (!pinfo.Open)
                    ok = myMessageBox.Show("Item is already closed.  Add to this item?", "Item Closed", MessageBoxButtons.YesNo) == DialogResult.Yes;

                if (ok)
                {
                    using (frmAddSkid frm = new frmAddSkid())
                    {
                        frm.fgInfo = pinfo;
                        // Passing the skid's own id opens the dialog on that existing skid, unlike
                        // Add Skid, which passes -1; after OK the tree is reloaded with the skid
                        // whose id the dialog reports selected.
                        frm.ItemId = dinfo.Id;
                        if (frm.ShowDialog() == DialogResult.OK)
                            RefreshTree(line, 1, frm.ItemId);
                    }
                }
            }
        }

        private void trv_SelectedNodeChanged(object sender, RadTreeViewEventArgs e)
        {
        }

        private RadTreeView FindTree(int line)
        {
            // Returns null if no tree has that TabIndex; callers then use the result without a
            // check.
            return treeLines.Find(delegate(RadTreeView x) { return x.TabIndex == line; });
        }

        private void RefreshTree(int line, int LevelToSelect, int IdToSelect)
        {
            // Two statements are needed because the outer cursor over the runs must stay open
            // while the inner one reads each run's skids.
            SqlStmt s1 = Global.GetStmt();
            SqlStmt s2 = Global.GetStmt();
            try
            {
                RadTreeView trv = treeLines[line-1];
                // The tree is emptied first, so each call rebuilds the line completely from the
                // database rather than merging.
                trv.Nodes.Clear();
                trv.SelectedNode = null;
                trv.ItemHeight = 30;

                //              0                                            1          2           3           4          5              6                                   7           8           9
                string qry = string.Format("select pline.id As [pid], fg.id As [fid], fg.prod_date, fg.fg_code, fg.cases, fg.wgt, fg.user_name, fg.use_by_date, bom.descr, fg.close_flag FROM prod_line As pline LEFT JOIN fg_invent As fg ON pline.fg_invent_id = fg.id LEFT JOIN bom ON fg.fg_code = bom.fg_code WHERE pline.line_no = {0} ORDER BY pline.id", line);
                bool ok = s1.DoSQL(qry);
                while (ok)
                {
                    // Builds the run's info from the current outer row; the node keeps it in Tag,
                    // and the formatting handler and the button handlers read it back from there.
                    FGInfo pinfo = new FGInfo(s1);

                    string label = string.Format("FG Code: {0} Description: {1} UBD: {2}", pinfo.FGCode, pinfo.Descr, pinfo.UseByDate.ToString("MMM dd"));
                    RadTreeNode node = new RadTreeNode(label);
                    node.Tag = pinfo;
                    trv.Nodes.Add(node);

                    // Skids come in id order; ok is reused here and reset from s1.dbSkip after the
                    // inner loop ends.
                    ok = s2.DoSQLFormat("SELECT * FROM fg_detail WHERE fg_invent_id = {0} ORDER BY id", pinfo.Fid);
                    while (ok)
                    {
                        // Each skid's info receives the run's open flag along with its row.
                        FGDetailInfo dinfo = new FGDetailInfo(s2, pinfo.Open);

                        string slabel = string.Format("{0} Time: {1} Cases: {2} Weight: {3} ", dinfo.SkidNo, dinfo.ProdDate.ToString("hh:mm:ss tt"), dinfo.Cases, dinfo.Weight);
                        RadTreeNode snode = new RadTreeNode(slabel);
                        snode.Tag = dinfo;
                        node.Nodes.Add(snode);

                        if ((LevelToSelect == 1) && (IdToSelect == dinfo.Id))
                        {
                            snode.Selected = true;
                            snode.ExpandAll();
                        }
                        ok = s2.dbSkip();
                    }

                    if ((LevelToSelect == 0) && (IdToSelect == pinfo.Pid))
                    {
                        node.Selected = true;
                        node.ExpandAll();
                    }

                    ok = s1.dbSkip();
                }

                // The last run, the one with the highest prod_line id, is always expanded,
                // whatever was selected above.
                if (trv.Nodes.Count > 0)
                    trv.Nodes[trv.Nodes.Count - 1].ExpandAll();
            }
            catch (Exception e)
            {
                // A failure part way through leaves the tree holding only the nodes built so far;
                // both statements are still closed in finally.
                RadMessageBox.Show(e.Data.ToString());
                RadMessageBox.Show(e.Message);
            }
            finally
            {
                s1.Close();
                s2.Close();
            }
            // Runs after the finally block, so the user list in the status strip is refreshed even
            // when the load failed.
            Global.RefreshUserList(lblUserList);
        }
		#endregion Treeview Functions

		#region Scanner Stuff
        private static string SqlQuote(string value)
        {
            // Doubles single quotes so a code can sit inside a quoted SQL literal, for example
            // AB'C becomes AB''C; null is returned unchanged.
            return (value == null) ? value : value.Replace("'", "''");
        }

        private bool FGCheck(string fgCode)
        {
            bool dup = false;
            SqlStmt stmt = Global.GetStmt();
            try
            {
                int line = GetLineNo();
                // True means an open run (close_flag IS NULL) with this code already exists on the
                // current tab's line; the caller must then stop, and the same code on a different
                // line is not counted.
                dup = stmt.DoSQLFormat("SELECT pl.id FROM prod_line As pl LEFT JOIN fg_invent As fg ON fg.id = pl.fg_invent_id WHERE fg.close_flag IS NULL and fg.fg_code = '{0}' and pl.line_no = {1}", SqlQuote(fgCode), line);
                if (dup)
                    myMessageBox.Show("FG Code is already running\r\nPlease re-try", "Invalid Code", MessageBoxIcon.Error);
            }
            finally
            {
                stmt.Close();
            }
            return dup;
        }

        private bool FGExists(string fgCode)
        {
            bool ok = false;

            SqlStmt stmt = Global.GetStmt();
            try
            {
                // Checks that the code has a bill of materials; the error message shows the code
                // as entered, not quoted.
                ok = stmt.DoSQLFormat("SELECT id FROM bom WHERE fg_code = '{0}'", SqlQuote(fgCode));
                if (!ok)
                    myMessageBox.Show(string.Format("FG Code '{0}' Cannot Be Found\r\nPlease re-try", fgCode), "Invalid Code", MessageBoxIcon.Error);
            }
            finally
            {
                stmt.Close();
            }
            return ok;
        }

        private void ShowLotScreen(string fgCode)
        {
            // The user gate comes first, so a failed AddUser stops before any lookup or dialog.
            if (!Global.AddUser(lblUserList)) return;

            if (FGExists(fgCode))
            {
                // The scanner handler is closed before the modal lot dialog and a new one is
                // opened afterwards on the same port; with no matching code the handler is left
                // alone.
                keyHandler.Close();

                using (frmSelectLots frm = new frmSelectLots())
                {
                    int line = GetLineNo();
                    frm.FgCode = fgCode;
                    frm.LineNo = line;
                    // Only ShowDialog returning OK reloads the line; a cancelled dialog leaves the
                    // tree as it was.
                    if (frm.ShowDialog() == DialogResult.OK)
                        RefreshTree(line, -1, -1);
                }

                keyHandler = new KeyHandler(Settings.Default.ScannerPort, new KeyHandler.BarcodeEventHandler(BarcodeEvent), this);
            }
        }

        private void BarcodeEvent(object sender, string Barcode)
		{
            // Barcodes of three characters or fewer, or not starting with '3', are ignored.
            if ((Barcode.Length <= 3) || (Barcode[0] != '3'))
                return;

            // The FG code is everything after the first two characters, for example 3XABC12 gives
            // ABC12.
            string fgcode = Barcode.Substring(2);
            if (FGCheck(fgcode))
                return;

            ShowLotScreen(fgcode);
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// The key handler sees each key first; keys it consumes are reported as handled, and
			// all others go to the normal form processing.
			if (keyHandler.HandleKey(ref msg, keyData, new KeyHandler.BarcodeEventHandler(this.BarcodeEvent)))
				return true;
			else
				return base.ProcessCmdKey(ref msg, keyData);
		}
        #endregion Scanner Stuff

        #region User Interface Stuff
        /// <summary>
        /// Closed runs and the skids under them are drawn in red, open ones in the tree's colour. Font
        /// and height (10 pixels over the item height) are set again on each formatting pass.
        /// </summary>
        private void trvTrailers_NodeFormatting(object sender, TreeNodeFormattingEventArgs e)
        {
            if (e.NodeElement.Data.Tag is FGInfo)
            {
                FGInfo pinfo = (FGInfo)e.NodeElement.Data.Tag;
                if (!pinfo.Open)
                    e.NodeElement.ContentElement.ForeColor = System.Drawing.Color.Red;
                else
                    e.NodeElement.ContentElement.ResetValue(LightVisualElement.ForeColorProperty, ValueResetFlags.Local);
            }
            else
            {
                // Any tag that is not an FGInfo is taken to be a skid's FGDetailInfo, which holds
                // as long as only runs and skids are added to the tree.
                FGDetailInfo dinfo = (FGDetailInfo)e.NodeElement.Data.Tag;
                if (!dinfo.Open)
                    e.NodeElement.ContentElement.ForeColor = System.Drawing.Color.Red;
                else
                    e.NodeElement.ContentElement.ResetValue(LightVisualElement.ForeColorProperty, ValueResetFlags.Local);
            }

            e.NodeElement.ContentElement.Font = grdFont;
            // The width is kept and only the height is changed, so each row is drawn 10 pixels
            // taller than the tree's item height.
            e.NodeElement.ContentElement.Size = new Size(e.NodeElement.ContentElement.Size.Width, e.Node.TreeView.ItemHeight + 10);

            // The expander sign is chosen from the node's current expanded state on each
            // formatting pass.
            if (e.Node.Expanded)
                ((ExpanderItem)e.NodeElement.ExpanderElement).SignImage = global::InventPak.Properties.Resources.Small_227;
            else
                ((ExpanderItem)e.NodeElement.ExpanderElement).SignImage = global::InventPak.Properties.Resources.plus;
        }

        private void frmProdLines_Resize(object sender, EventArgs e)
        {
        }
        #endregion User Interface Stuff

        #region Buttons
		private void btnAddUser_Click(object sender, EventArgs e)
		{
            // Unlike the other buttons, the result of AddUser is ignored and nothing follows the
            // call.
            Global.AddUser(lblUserList, true, false);
		}

		private void btnEndOfDay_Click(object sender, EventArgs e)
		{
            if (!Global.AddUser(lblUserList)) return;

            using (frmEndOfDay frm = new frmEndOfDay())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // End of day can touch every line, so all eight trees are reloaded, each with
                    // nothing selected.
                    for (int i = 1; i <= 8; i++)
                        RefreshTree(i, -1, -1);
                }
            }
		}

		private void splitter_SplitterMoved(object sender, SplitterEventArgs e)
		{
            frmProdLines_Resize(null, null);
		}

		private int GetLineNo()
		{
            int line = 0;
            for (int i = 0; i < pagLines.Pages.Count; i++)
            {
                if (pagLines.SelectedPage == pageViews[i])
                {
                    line = i + 1;
                    break;
                }
            }

            // Zero means no page matched; a message is shown and an exception thrown, so callers
            // never get a line outside 1 to 8.
            if (line == 0)
            {
                RadMessageBox.Show("Something went wrong. No tab selected?");
                throw new Exception();
            }

			return line;
		}

        /// <summary>
        /// Looks only at the last top-level node; if that run is closed the result is null even
        /// when an earlier run on the line is still open.
        /// </summary>
        private FGInfo GetFGInfo(int line)
        {
            RadTreeView trv = FindTree(line);

            FGInfo pinfo = null;
            if (trv.Nodes.Count > 0)
            {
                pinfo = (FGInfo)trv.Nodes[trv.Nodes.Count - 1].Tag;
                if (!pinfo.Open)
                    pinfo = null;
            }
            return pinfo;
        }

        private FGInfo GetFGSelected(int line)
        {
            RadTreeView trv = FindTree(line);

            FGInfo pinfo = null;
            if (trv.SelectedNode == null)
                return pinfo;
            // A selected skid gives its parent run, and a selected run gives itself, so callers
            // always get run data; with nothing selected the result is null.
            if (trv.SelectedNode.Level == 1)
                pinfo = (FGInfo)trv.SelectedNode.Parent.Tag;
            else
                pinfo = (FGInfo)trv.SelectedNode.Tag;
            return pinfo;
        }

        private void btnChangeLot_Click(object sender, EventArgs e)
        {
            if (!Global.AddUser(lblUserList)) return;

            int line = GetLineNo();
            FGInfo pinfo = GetFGInfo(line);   // last label then

            if (pinfo != null)
            {
                keyHandler.Close();

                using (frmSelectLots frm = new frmSelectLots())
                {
                    frm.FgCode = pinfo.FGCode;
                    // The dialog gets the existing run's prod_line and fg_invent ids and its
                    // use-by date, whereas a new run from ShowLotScreen passes only the code and
                    // line.
                    frm.ProdLineId = pinfo.Pid;
                    frm.FGInventId = pinfo.Fid;
                    frm.LineNo = line;
                    frm.UseByDate = pinfo.UseByDate;
                    if (frm.ShowDialog() == DialogResult.OK)
                        RefreshTree(line, 0, pinfo.Pid);
                }

                keyHandler = new KeyHandler(Settings.Default.ScannerPort, new KeyHandler.BarcodeEventHandler(BarcodeEvent), this);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (!Global.AddUser(lblUserList)) return;

            int line = GetLineNo();
            FGInfo pinfo = GetFGSelected(line);

            if (pinfo != null)
            {
                RadTreeView trv = FindTree(line);
                if (trv.SelectedNode.Level == 0)
                {
                    // A run with any cases or weight recorded cannot be deleted; with zero cases
                    // and zero weight its rows go from all four tables below.
                    if ((pinfo.Cases != 0) || (pinfo.Weight != 0))
                    {
                        myMessageBox.Show(string.Format("You cannot delete FG {0} Line #{1}\r\nProduct has already been produced", pinfo.FGCode, line), "Delete Error", MessageBoxIcon.Error);
                        return;
                    }

                    if (myMessageBox.Show(string.Format("Delete FG {0} on Line #{1}?", pinfo.FGCode, line), "Delete Finished Good", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        SqlStmt stmt = Global.GetStmt();
                        try
                        {
                            // The four deletes are separate statements with their results
                            // unchecked; the finally block only closes the statement.
                            stmt.DoSQLFormat("DELETE FROM prod_line WHERE id = {0}", pinfo.Pid);
                            stmt.DoSQLFormat("DELETE FROM fg_line_lots WHERE fg_invent_id = {0}", pinfo.Fid);
                            stmt.DoSQLFormat("DELETE FROM fg_line_lots_hist WHERE fg_invent_id = {0}", pinfo.Fid);
                            stmt.DoSQLFormat("DELETE FROM fg_invent WHERE id = {0}", pinfo.Fid);
                        }
                        finally
                        {
                            stmt.Close();
                        }
                        RefreshTree(line, -1, -1);
                    }
                }
                else
                {
                    FGDetailInfo dinfo = (FGDetailInfo)trv.SelectedNode.Tag;
                    if (myMessageBox.Show(string.Format("Delete Skid on line {2}\r\nFG {0} #{1}?", pinfo.FGCode, dinfo.SkidNo, line), "Delete Skid", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        SqlStmt stmt = Global.GetStmt();
                        try
                        {
                            stmt.DoSQLFormat("DELETE FROM fg_detail WHERE id = {0}", dinfo.Id);
                            // After the skid row is gone, the run's totals are recalculated before
                            // the line is reloaded with the run selected.
                            frmAddSkid.CalcSum(dinfo.Id, pinfo);
                        }
                        finally
                        {
                            stmt.Close();
                        }

                        RefreshTree(line, 0, pinfo.Pid);
                    }
                }
            }
        }

        private void btnNewFG_Click(object sender, EventArgs e)
        {
            using (frmFind frm = new frmFind())
            {
                frm.lblNum.Text = "FG Code";
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The duplicate check runs on the typed code before the user gate inside
                    // ShowLotScreen.
                    if (FGCheck(frm.txtNum.Text))
                        return;

                    ShowLotScreen(frm.txtNum.Text);
                }
            }

        }

        private void btnAddSkid_Click(object sender, EventArgs e)
        {
            if (!Global.AddUser(lblUserList)) return;

            int line = GetLineNo();
            FGInfo pinfo;

            RadTreeView trv = FindTree(line);
            // With any node selected its run is used even if that run is closed; with nothing
            // selected only the last open run qualifies.
            if (trv.SelectedNode != null)
                pinfo = GetFGSelected(line);
            else
                pinfo = GetFGInfo(line);   // last label then

            if (pinfo != null)
            {
                using (frmAddSkid frm = new frmAddSkid())
                {
                    frm.DoleProduct = IsItDole(pinfo.FGCode);
                    frm.fgInfo = pinfo;
                    // -1 asks the dialog for a new skid; on OK the dialog's ItemId is read back to
                    // select the new skid.
                    frm.ItemId = -1;
                    if (frm.ShowDialog() == DialogResult.OK)
                        RefreshTree(line, 1, frm.ItemId);
                }
            }
        }

        private void btnReprint_Click(object sender, EventArgs e)
        {
            int line = GetLineNo();
            RadTreeView trv = FindTree(line);
            // Reprinting needs a selected skid; with a run or nothing selected the button does
            // nothing.
            if ((trv.SelectedNode != null) && (trv.SelectedNode.Level == 1))
            {
                FGDetailInfo dinfo = (FGDetailInfo)trv.SelectedNode.Tag;
                Label.FGLabel("FG Label", dinfo.Id, 1);
            }
        }

        private void frmProdLines_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes the scanner handler when the form closes.
            keyHandler.Close();
        }

        private void btnCloseItem_Click(object sender, EventArgs e)
        {
            if (!Global.AddUser(lblUserList)) return;

            int line = GetLineNo();
            FGInfo pinfo = GetFGInfo(line);   // last label then
            if ((pinfo != null) && (myMessageBox.Show(string.Format("Are you sure you want to close FG '{0}'?", pinfo.FGCode), "Close Item", MessageBoxButtons.YesNo) == DialogResult.Yes))
            {
                SqlStmt stmt = Global.GetStmt();
                // Marks the last open run closed and stamps end_date with the server's GETDATE();
                // the statement is closed without a try/finally.
                stmt.DoSQLFormat("UPDATE fg_invent SET end_date = GETDATE(), close_flag = 1 WHERE id = {0}", pinfo.Fid);
                stmt.Close();
                RefreshTree(line, 1, -1);
            }
        }

        private void btnChangeCases_Click(object sender, EventArgs e)
        {
            if (!Global.AddUser(lblUserList)) return;

            int line = GetLineNo();
            RadTreeView trv = FindTree(line);
            // Case counts are changed per skid, so a run or no selection gets a prompt and stops.
            if ((trv.SelectedNode == null) || (trv.SelectedNode.Level != 1))
            {
                myMessageBox.Show("Please select a skid to change");
                return;
            }

            FGInfo pinfo = GetFGSelected(line);
            if (pinfo != null)
            {
                FGDetailInfo dinfo = (FGDetailInfo)trv.SelectedNode.Tag;
                using (frmFind frm = new frmFind())
                {
                    frm.Text = "Change Case Count";
                    frm.lblNum.Text = "Cases";
                    frm.txtNum.Text = dinfo.Cases.ToString();
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        SqlStmt stmt = Global.GetStmt();
                        try
                        {
                            // The typed text is parsed by atoi; a count equal to the old one, or
                            // zero or less, changes nothing and prints nothing.
                            int cases = frmReceiveItem.atoi(frm.txtNum.Text);
                            if ((dinfo.Cases != cases) && (cases > 0))
                            {
                                stmt.DoSQLFormat("SELECT fg_weight FROM bom_detail WHERE fg_code = '{0}'", SqlQuote(pinfo.FGCode));
                                double w = frmReceiveItem.atod(stmt.fetch("fg_weight"));
                                // Weight is the per-case fg_weight read from bom_detail times the
                                // new count, for example 40 cases at 12.5 gives 500.
                                double wgt = cases * w;
                                SqlHelper h = new SqlHelper(SqlHelper.dbType.SqlServer);
                                h.Add("cases", cases);
                                // cases_left is set to the new count as well, the same value as
                                // cases.
                                h.Add("cases_left", cases);
                                h.Add("wgt", wgt);

                                stmt.DoSQL(h.BuildUpdate("UPDATE fg_detail", string.Format("WHERE id = {0}", dinfo.Id)));
                                // The run totals follow the new count, as on skid delete.
                                frmAddSkid.CalcSum(dinfo.Id, pinfo);
                                // A new label is printed for the skid once the row and the run
                                // totals are updated, and the line is reloaded with that skid
                                // selected.
                                Label.FGLabel("FG Label", dinfo.Id, 1);
                                RefreshTree(line, 1, dinfo.Id);
                            }
                        }
                        finally
                        {
                            stmt.Close();
                        }
                    }
                }
            }
        }

        private bool IsItDole(string fgcode)
        {
            bool dole = false;
            SqlStmt stmt = Global.GetStmt();
            try
            {
                // True only when at least one dole_products row has this code as its name with
                // product_type above 1; a failed query shows its message and the result stays
                // false.
                bool ok = stmt.DoSQLFormat("SELECT count(*) as amount FROM dole_products WHERE name = '{0}' and product_type > 1 ", SqlQuote(fgcode));
                if (ok && stmt.ifetch("amount") > 0)
                    dole = true;
            }
            catch(Exception err)
            {
                RadMessageBox.Show(err.Message);
            }
            finally
            {
                stmt.Close();
            }
            return dole;
        }
		#endregion Buttons
	}
}

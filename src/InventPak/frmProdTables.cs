using NorleRio;
using Telerik.WinControls.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace InventPak
{
    public partial class frmProdTables : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Last-seen values of the sequence counters; a tick reloads grids only when the current
        /// value differs from the one stored here.
        /// </summary>
        int refFloorSeq;
        static int LETTUCE_LINE_COUNT = 2;
        int[] refLineSeq = new int[LETTUCE_LINE_COUNT];
        int refAllLines;

        /// <summary>
        /// Shared font for the grids; the cell formatting handler applies it to every cell.
        /// </summary>
        Font grdFont = new Font("Segoe UI", 18, FontStyle.Regular, GraphicsUnit.Point, 0);
        /// <summary>
        /// Grids currently on the form, searched by TabIndex (line number) in RefreshGrid.
        /// </summary>
        List<DragAndDropRadGrid> grdViews = new List<DragAndDropRadGrid>();

        public frmProdTables()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The counters are read before the grids are drawn, and the timer starts last, so the
        /// first tick reloads only on changes made after the form loaded and never runs before the
        /// grids exist.
        /// </summary>
        private void frmProdTables_Load(object sender, EventArgs e)
        {
            this.Height = Screen.PrimaryScreen.WorkingArea.Height;
            this.Width = Screen.PrimaryScreen.WorkingArea.Width;
            this.Location = Screen.PrimaryScreen.WorkingArea.Location;

            refFloorSeq = Global.CurrentSequence("ref_floor_seq");
            for (int i = 1; i <= LETTUCE_LINE_COUNT; i++)
                refLineSeq[i - 1] = Global.CurrentSequence(string.Format("ref_line_seq_{0}", i));
            refAllLines = Global.CurrentSequence("ref_all_lines");
            Global.RefreshUserList(lblUserList);
            DrawTables();
            tmrRefresh.Enabled = true;
        }

        /// <summary>
        /// Builds one panel with a title label docked at the top and a grid docked below it, 25
        /// pixels shorter than the panel, then loads that line's rows.
        /// </summary>
        void MakeLine(int line, Point location, Size size)
        {
            RadPanel p = new RadPanel();
            p.Text = string.Empty;
            p.Anchor = AnchorStyles.None;
            p.Location = location;
            p.Size = size;
            p.Padding = new Padding(1);

            RadLabel lbl = new RadLabel();
            if (line == 200)
                  lbl.Text = string.Format("Receiving Area");
            else  lbl.Text = string.Format("Line #{0}", line);

            lbl.Font = new Font(grdFont.Name, 18, FontStyle.Bold);
            lbl.Dock = DockStyle.Top;
            lbl.TextAlignment = ContentAlignment.MiddleCenter;
            lbl.AutoSize = false;
            lbl.Size = new Size(p.Width, 22);

            p.Controls.Add(lbl);

            DragAndDropRadGrid dgv = new DragAndDropRadGrid();

            dgv.MoveRowsEvent += MoveRows;
            dgv.DisableGesture(Telerik.WinControls.GestureType.All);
            dgv.Anchor = AnchorStyles.None;
            dgv.AutoSizeRows = true;
            dgv.Font = grdFont;
            dgv.Size = new Size(p.Width, p.Height - 25);
            dgv.MasterTemplate.AllowAddNewRow = false;
            dgv.MasterTemplate.AllowColumnChooser = false;
            dgv.MasterTemplate.AllowDeleteRow = false;
            dgv.MasterTemplate.AllowDragToGroup = false;
            dgv.MasterTemplate.AllowEditRow = false;
            dgv.MasterTemplate.AllowRowResize = false;
            dgv.MasterTemplate.ShowFilteringRow = false;
            dgv.MasterTemplate.AllowRowReorder = true;
            dgv.MasterTemplate.MultiSelect = false;
            
            dgv.Name = string.Format("grdLine{0}", line);
            dgv.ShowGroupPanel = false;
            dgv.Dock = DockStyle.Bottom;
            // TabIndex is the line number, the key that RefreshGrid, MoveRows and the double-click
            // handler depend on.
            dgv.TabIndex = line;
            dgv.ViewCellFormatting += new CellFormattingEventHandler(grdLine_ViewCellFormatting);
            dgv.DataBindingComplete += new GridViewBindingCompleteEventHandler(grdLine_DataBindingComplete);
            dgv.CellDoubleClick += new GridViewCellEventHandler(grdLine_CellDoubleClick);
            // The grid must be in grdViews before RefreshGrid runs at the end of this method,
            // because RefreshGrid finds it in that list.
            grdViews.Add(dgv);

            p.Controls.Add(dgv);

            this.Controls.Add(p);

            this.RefreshGrid(line);
        }

        void grdLine_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            // Only a double-click on a selected row opens the editor; on OK, the grid owning the
            // clicked cell is reloaded using its TabIndex as the line number.
            if (e.Row.IsSelected)
                using (frmEditProdFloor f = new frmEditProdFloor())
                {
                    f.FloorId = (int)e.Row.Cells["plineid"].Value;
                    f.LotNumber = (string)e.Row.Cells["Lot"].Value;
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        GridDataCellElement elem = (GridDataCellElement)sender;
                        this.RefreshGrid(elem.GridControl.TabIndex);
                    }
                }
        }

        /// <summary>
        /// Returns false when no user is confirmed or the amount dialog is cancelled; otherwise it
        /// writes every non-summary row to prod_floor and mirrors the change in both bound
        /// DataTables.
        /// </summary>
        private bool MoveRows(RadGridView targetGrid, RadGridView dragGrid, IList<GridViewRowInfo> dragRows, int index)
        {
            if (!Global.AddUser(this.lblUserList))
                return false;

            bool complete = true;
            // Defaults describe a whole move; they are replaced only when the user picks a partial
            // move in the amount dialog.
            int amountSent = 100;
            int maxCases = 0;
            int line_no = targetGrid.TabIndex;

            if (NorleRio.Library.myMessageBox.Show("Do you want to move the entire item?", "Move Item", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                using (frmToCooler f = new frmToCooler())
                {
                    f.ShowWash = false;
                    // Tells the dialog whether the target is a production line rather than the
                    // receiving area.
                    f.LineFlag = (line_no != 200);
                    f.FloorId = (int)dragRows[0].Cells["plineid"].Value;
                    f.Text = "Move Product";
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        complete = false;
                        GridViewDataRowInfo item = (GridViewDataRowInfo)(object)f.cboOpCode.SelectedItem;
                        amountSent = f.AmountSent;
                        maxCases = f.MaxCases;
                    }
                    else
                        return false;
                }

            dragGrid.BeginUpdate();
            targetGrid.BeginUpdate();

            // Summary rows are skipped; each inserted row goes one place after the previous one,
            // starting at the drop index.
            for (int i = dragRows.Count - 1; i >= 0; i--)
            {
                GridViewRowInfo row = dragRows[i];
                if (!(row is GridViewSummaryRowInfo))
                {
                    DataTable sourceTable = (DataTable)dragGrid.DataSource;
                    DataTable targetTable = (DataTable)targetGrid.DataSource;
                    DataRow newRow = targetTable.NewRow();
                    // Copied before plineid is reassigned below, so the target row keeps the
                    // original record id.
                    foreach (GridViewCellInfo cell in row.Cells)
                        newRow[cell.ColumnInfo.Name] = cell.Value;

                    SqlStmt qry = Global.GetStmt();
                    try
                    {
                        int id = (int)row.Cells["plineid"].Value;
                        qry.DoSQLFormat("SELECT cases_left, wgt_left, case_type FROM prod_floor WHERE id = {0}", id);
                        int cases_left = qry.ifetch("cases_left");
                        double wgt_left = qry.dfetch("wgt_left");
                        bool case_type = qry.tfetch("case_type");
                        // Partial move: a new prod_floor record holding the remainder is inserted
                        // on the source line, and the source grid row is repointed at it. Example
                        // with cases: maxCases 10, amountSent 4, cases_left 10, wgt_left 50.0
                        // gives a remainder of 6 cases and 30.0 weight. Without cases, amountSent
                        // is a percentage: 40 leaves 30.0 of 50.0 and 0 cases.
                        if (!complete)
                        {
                            int newCasesLeft;
                            double newWgtLeft;
                            if (case_type)
                            {
                                newCasesLeft = maxCases - amountSent;
                                // Weight per case is taken as wgt_left / cases_left and scaled to
                                // the remaining cases, rounded to one decimal.
                                newWgtLeft = Math.Round((wgt_left / cases_left) * newCasesLeft, 1);
                            }
                            else
                            {
                                newCasesLeft = 0;
                                newWgtLeft = Math.Round(((double)wgt_left * (100 - amountSent)) / 100, 1);
                            }

                            // Add a new line to the queue
                            qry.DoSQLFormat(
                                "INSERT INTO prod_floor (invent_det_id, invent_id, case_type, user_name, scan_date, line_no, wgt_left, cases_left) " +
                                "SELECT invent_det_id, invent_id, case_type, '{3}', GETDATE(), line_no, {1}, {2} FROM prod_floor WHERE id = {0}; SELECT SCOPE_IDENTITY() As newid",
                                id, newWgtLeft, newCasesLeft, SqlHelper.FixUp(Global.userList[Global.LastUserId].UserName));
                            // The remainder row left on the source line is the new record now.
                            ((DataRowView)row.DataBoundItem).Row["plineid"] = qry.ifetch("newid");
                            ((DataRowView)row.DataBoundItem).Row["Cases"] = newCasesLeft;
                            ((DataRowView)row.DataBoundItem).Row["Weight"] = newWgtLeft;
                        }

                        // The original record is always moved to the target line and stamped with
                        // the current user; quantities are rewritten only on a partial move.
                        SqlHelper sql = new SqlHelper(SqlHelper.dbType.SqlServer);
                        sql.Add("line_no", line_no);
                        sql.Add("user_name", Global.userList[Global.LastUserId].UserName);

                        // On a partial move the original record keeps the moved share. Continuing
                        // the example, 4 cases get 20.0 weight; a 40% weight move gets 20.0.
                        if (!complete)
                        {
                            // Update this line with the revised quantities
                            int newCasesLeft;
                            double newWgtLeft;
                            if (case_type)
                            {
                                newCasesLeft = amountSent;
                                newWgtLeft = Math.Round((wgt_left / cases_left) * newCasesLeft, 1);
                            }
                            else
                            {
                                newCasesLeft = 0;
                                newWgtLeft = Math.Round((double)wgt_left * amountSent / 100, 1);
                            }
                            sql.Add("cases_left", newCasesLeft);
                            sql.Add("wgt_left", newWgtLeft);
                            newRow["Cases"] = newCasesLeft;
                            newRow["Weight"] = newWgtLeft;
                        }

                        qry.DoSQLFormat(sql.BuildUpdate("UPDATE prod_floor", string.Format("WHERE id = {0}", id)));
                    }
                    finally
                    {
                        // The statement is closed even if a query or a fetch throws, and the
                        // exception then leaves MoveRows.
                        qry.Close();
                    }

                    // Only a whole move removes the source row; after a split, the remainder stays
                    // visible on the source line.
                    if (complete)
                        sourceTable.Rows.Remove(((DataRowView)row.DataBoundItem).Row);

                    targetTable.Rows.InsertAt(newRow, index);
                    index++;
                }
            }
          
            // Ends the updates begun before the loop, so both grids redraw once after all rows are
            // moved.
            dragGrid.EndUpdate(true);
            targetGrid.EndUpdate(true);
            targetGrid.BestFitColumns();
            dragGrid.BestFitColumns();

            return true;
        }

        /// <summary>
        /// Hides the id and line columns after each bind; RefreshGrid does the same so they stay
        /// hidden.
        /// </summary>
        void grdLine_DataBindingComplete(object sender, GridViewBindingCompleteEventArgs e)
        {
            RadGridView dgv = (RadGridView)sender;
            dgv.Columns["plineid"].IsVisible = false;
            dgv.Columns["line_no"].IsVisible = false;
        }

        /// <summary>
        /// Rebuilds all nine panels from scratch; DoEvents lets the wait cursor and each new panel
        /// paint during the slow per-line queries.
        /// </summary>
        private void DrawTables()
        {
            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();
            grdViews.Clear();

            // Panels are gathered first and removed afterwards, because the Controls collection
            // can't change while it is being enumerated.
            List<Control> controlList = new List<Control>();
            foreach (Control c in this.Controls)
                if (c is RadPanel)
                    controlList.Add(c);

            foreach (Control c in controlList)
                this.Controls.Remove(c);

            // Sizes split the client area in thirds, reserving the status strip and 40 pixels for
            // the bottom buttons. Example: a 1920×1040 area with a 33-pixel strip gives panels 630
            // wide and (1040−33−40)/3−10 = 312 high, at x = 7, 644 and 1281.
            int width = (this.ClientSize.Width / 3) - 10;
            int xSpacer = 7;
            int height = (this.ClientSize.Height - stsStrip.Size.Height - 40) / 3 - 10;
            int ySpacer = 7;

            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    int line = i * 3 + j;
                    // The first slot (0) becomes the receiving area, so the slots cover 200 and 1
                    // to 8.
                    if (line == 0)
                        line = 200;
                    MakeLine(line, new Point(j * width + xSpacer * (j + 1), i * height + ySpacer * (i + 1)), new Size(width, height));
                    Application.DoEvents();
                }
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Returns the rows still on the floor for one line (returned is null), ordered by item
        /// code. Lot is lot number and skid number joined with a dash, e.g. 123 and 4 give "123-4".
        /// On a database error it shows the message and returns an empty table.
        /// </summary>
        private DataTable GetLineTable(int line)
        {
            DataTable dt = new DataTable();

            try
            {
                using (SqlConnection cn = new SqlConnection(Properties.Settings.Default.MainConn))
                {
                    string strWhere = string.Format("WHERE  pline.returned is null and pline.line_no = {0} ", line);
                    string strSQL = string.Format(
                        "select pline.id As [plineid], pline.line_no, invt.item_code As [Item], ltrim(str(invt.lot_no)) + '-' + ltrim(str(invd.skid_no)) As [Lot], pline.cases_left [Cases], pline.wgt_left As [Weight], invt.descr As [Description] " +
                        "FROM prod_floor As pline " +
                        "LEFT JOIN invent_detail As invd ON invd.id = pline.invent_det_id " +
                        "LEFT JOIN invent As invt ON invt.id = pline.invent_id " +
                        "{0} " +
                        "ORDER BY invt.item_code", strWhere);
                    SqlCommand cmd = new SqlCommand(strSQL, cn);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    da.Fill(dt);
                }
            }
            catch (Exception e)
            {
                Telerik.WinControls.RadMessageBox.Show(e.Message);
            }

            return dt;
        }

        /// <summary>
        /// A line with no grid, or any binding error, is caught and shown as a message rather than
        /// thrown.
        /// </summary>
        void RefreshGrid(int line)
        {
            try
            {
                RadGridView dgv = grdViews.Find(x => x.TabIndex == line);
                dgv.DataSource = GetLineTable(line);
                dgv.MasterTemplate.Refresh();
                // A table from a failed query has no columns, so the column lookups are skipped in
                // that case.
                if (dgv.Columns.Count > 0)
                {
                    dgv.Columns["plineid"].IsVisible = false;
                    dgv.Columns["line_no"].IsVisible = false;
                }
                dgv.BestFitColumns();
            }
            catch (Exception e)
            {
                Telerik.WinControls.RadMessageBox.Show(e.Message);
            }
        }

        void grdLine_ViewCellFormatting(object sender, CellFormattingEventArgs e)
        {
            e.CellElement.Font = grdFont;
        }

        /// <summary>
        /// The timer stays off while the tick runs, so slow queries can't overlap the next tick;
        /// finally turns it back on even after an exception.
        /// </summary>
        private void tmrRefresh_Tick(object sender, EventArgs e)
        {
            tmrRefresh.Enabled = false;
            try
            {
                int seq = Global.CurrentSequence("ref_floor_seq");
                if (seq != refFloorSeq)
                {
                    refFloorSeq = seq;
                    // ref_floor_seq covers the receiving area only.
                    RefreshGrid(200);
                }
                for (int i = 1; i <= LETTUCE_LINE_COUNT; i++)
                {
                    seq = Global.CurrentSequence(string.Format("ref_line_seq_{0}", i));
                    if (seq != refLineSeq[i-1])
                    {
                        refLineSeq[i-1] = seq;
                        RefreshGrid(i);
                    }
                }
                // ref_all_lines reloads the receiving area and all eight lines, including those
                // without their own counter.
                seq = Global.CurrentSequence("ref_all_lines");
                if (seq != refAllLines)
                {
                    this.RefreshGrid(200);
                    for (int i = 1; i <= 8; i++)
                        this.RefreshGrid(i);
                    refAllLines = seq;
                }
            }
            finally
            {
                tmrRefresh.Enabled = true;
            }
        }

        private void frmProdTables_Resize(object sender, EventArgs e)
        {
        }

        private void frmProdTables_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void frmProdTables_ResizeEnd(object sender, EventArgs e)
        {
            // Layout is suspended when a resize begins and resumed here when it ends, so the form
            // isn't laid out again at every step of the drag.
            this.ResumeLayout(true);
        }

        private void frmProdTables_ResizeBegin(object sender, EventArgs e)
        {
            this.SuspendLayout();
        }

        private void btnAddUser_Click(object sender, EventArgs e)
        {
            Global.AddUser(this.lblUserList, true, false);
        }
    }
}

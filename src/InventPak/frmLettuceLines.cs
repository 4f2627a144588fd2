/*
 * Tracks skids on two lettuce production lines, with one tabbed grid per line listing its open
 * prod_floor rows. A skid gets onto a line by scanner or by typed barcode through
 * MoveToProduction, which checks release, skid and older-lot conditions before it inserts a
 * prod_floor row and empties the invent_detail row. Skids leave a line by return to cooler or by
 * removal. Each change bumps a per-line "ref_line_seq_N" sequence, and tmrRefresh polls those
 * sequences so that a grid reloads only when its line's value differs from the one last seen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.Data;

using NorleRio;
using NorleRio.Library;

namespace InventPak
{
    public partial class frmLettuceLines : RadForm
    {
        private KeyHandler keyHandler;
        private System.ComponentModel.IContainer components = null;
        private RadStatusStrip stsStrip;
        private RadLabelElement lblUserList;
        private ImageList imageList1;
        private RadPageView pagLines;
        private RadPanel pnlTop;
        private RadButton btnBack;
        private RadPanel pnlBottom;
        private RadButton btnAddUser;
        private RadButton btnToCooler;
        private RadButton btnToLine;
        private RadLabel lblTitle;
        private Timer tmrHide;
        private Timer tmrRefresh;
        private RadButton btnRemove;
        /// <summary>
        /// Sets the number of tabs, grids and sequence slots. Lines are numbered from 1 to this
        /// value.
        /// </summary>
        private static int LETTUCE_LINE_COUNT = 2;
        /// <summary>
        /// One font object is shared by every grid and is applied again to each cell in
        /// grdLine_ViewCellFormatting.
        /// </summary>
        private Font grdFont = new Font("Segoe UI", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

        /// <summary>
        /// Filled in line order by MakeLine, so index n holds line n+1. RefreshGrid looks a grid up
        /// by its TabIndex, which equals its line number.
        /// </summary>
        private List<RadGridView> grdViews = new List<RadGridView>();
        /// <summary>
        /// Kept in the same order as grdViews so that GetLineNo can map the selected tab back to a
        /// line number.
        /// </summary>
        private List<RadPageViewPage> pageViews = new List<RadPageViewPage>();
        /// <summary>
        /// Holds the last seen value of each line's sequence, at slot line-1, so that
        /// tmrRefresh_Tick can detect changes.
        /// </summary>
        private int[] refLineSeq = new int[LETTUCE_LINE_COUNT];


        public frmLettuceLines()
        {
            InitializeComponent();
            keyHandler = new KeyHandler(Settings.Default.ScannerPort, BarcodeEvent, this);
         }

        private void btnAddUser_Click(object sender, EventArgs e)
        {
            Global.AddUser(lblUserList, true, false);
        }

        
        /// <summary>
        /// Returns the 1-based line of the selected tab, found by position in pageViews. If no page
        /// matches, it shows a message and throws, which aborts the calling handler.
        /// </summary>
        private int GetLineNo()
		{
			int line = 0;

			for (int ndx = 0; ndx < pagLines.Pages.Count; ndx++)
				if (pagLines.SelectedPage == pageViews[ndx])
				{
					line = ndx + 1;
					break;
				}

			if (line == 0)
			{
				RadMessageBox.Show("Something went wrong. No tab selected?");
				throw (new Exception());
			}

			return line;
		}

        /// <summary>
        /// Stops the hide timer before showing the message so that an earlier countdown cannot
        /// close the new one. Only scanned messages start the timer again, so they auto-hide in
        /// tmrHide_Tick; typed-entry messages stay until dismissed.
        /// </summary>
        private void ShowMessage(string mess, bool scanned, int sndNdx)
        {
            tmrHide.Enabled = false;
            Global.PlaySound(sndNdx);
            myMessageBox.Show(mess, scanned);
            if (scanned) tmrHide.Enabled = true;
        }

        private static string SqlEscape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

		/// <summary>
		/// A barcode is a type character, a six-character lot and the skid number. For example,
		/// "112345607" gives lot "123456" and skid "07". A code shorter than seven characters
		/// throws in Substring, and the catch below reports it. All three statements are closed in
		/// finally whatever path is taken.
		/// </summary>
		private void MoveToProduction(string barCode, bool scanner)
		{
            tmrHide.Enabled = false;
            myMessageBox.Hide();
            // Nothing happens unless a user is identified first.
            if (!Global.AddUser(lblUserList)) return;

			// The target line is taken from the tab that is showing when the barcode arrives.
			int line = GetLineNo();

			SqlStmt stmt1 = Global.GetStmt();
            SqlStmt stmt2 = Global.GetStmt();
			SqlStmt stmt3 = Global.GetStmt();

			try
			{
				string lot = barCode.Substring(1, 6);
				string skid = barCode.Substring(7);

				if (stmt1.DoSQLFormat("SELECT * FROM invent WHERE lot_no = '{0}'", SqlEscape(lot)))
				{
					int invID = stmt1.ifetch("id");

					// Checks run in order: the lot must be QC-released, the skid must exist under
					// that lot, and the skid must not already be in production.
					if (!stmt1.tfetch("released"))
						ShowMessage("This lot has not been released by QC", scanner, 1);
					else if (!stmt2.DoSQLFormat("SELECT * FROM invent_detail WHERE invent_id = {0} and skid_no = {1}", invID, frmReceiveItem.atoi(skid)))
						ShowMessage("Cannot find this skid in inventory!", scanner, 1);
                    else if (stmt2.tfetch("to_prod"))
                    {
                        // A scanned skid that is already in production is treated as a return
                        // request, but only if it has an open floor row on the current line. A
                        // typed one is refused.
                        if (scanner)
                        {
                            int invDetID = stmt2.ifetch("id");

                            if (stmt3.DoSQLFormat("SELECT id, line_no FROM prod_floor WHERE invent_det_id = {0} and returned is null and line_no = {1}", invDetID, line))
                                ShowToCooler(stmt3.ifetch("id"), stmt3.ifetch("line_no"));
                            else
                                ShowMessage("Error! Cannot find this skid!", true, 1);
                        }
                        else
                            ShowMessage("This skid is already in production\r\nScan a different skid", false, 1);
                    }
					else
					{
						// Looks for other released lots of the same item that are not in
						// production and belong to a different P.O., to warn about using a newer
						// lot before an older one.
						bool moreRows = stmt3.DoSQLFormat("SELECT id, lot_no, po_num FROM invent WHERE released = 1 and item_code = '{0}' and to_prod is null and po_num != '{1}'", SqlEscape(stmt1.fetch("item_code")), SqlEscape(stmt1.fetch("po_num")));
						bool ignoreOld = false;

						if (moreRows)
						{
                            stmt3.ifetch("id");
							int minLot = frmReceiveItem.atoi(lot);
							string poNum = stmt3.fetch("po_num");
							
							// Keeps the lowest lot number below the scanned one. For example, with
							// scanned lot 123456 and candidates 123500 and 123400, minLot ends at
							// 123400 with its P.O., and ignoreOld becomes true.
							while (moreRows)
							{
								if (stmt3.ifetch("lot_no") < minLot)
								{
									minLot = stmt3.ifetch("lot_no");
									poNum = stmt3.fetch("po_num");
									stmt1.ifetch("id");
									ignoreOld = true;
								}
								moreRows = stmt3.dbSkip();
							}
                            if (ignoreOld)
                            {
                                Global.PlaySound(21);
                                // The flag is reused as the final decision. Answering Yes to
                                // "Ignore this older lot?" clears it and the skid goes on;
                                // answering No sets it and nothing is written.
                                ignoreOld = myMessageBox.Show(string.Format("Found an older lot '{0}' P.O. Number '{1}'.\r\nIgnore this older lot?", minLot, poNum), "Older Lot Found", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No;
                            }
						}
						
						if (!ignoreOld)
						{
							SqlHelper sqlh = new SqlHelper(SqlHelper.dbType.SqlServer);
							// The floor row copies the skid's current cases and weight left and
							// the acting user. case_type records whether the skid has any cases.
							int invDetID = stmt2.ifetch("id");
							sqlh.Add("invent_det_id", invDetID);
							sqlh.Add("user_name", Global.userList[Global.LastUserId].UserName);
							sqlh.Add("returned", "null", false);
							sqlh.Add("invent_id", invID);
                            sqlh.Add("cases_left", stmt2.ifetch("cases_left"));
                            sqlh.Add("wgt_left", stmt2.dfetch("wgt_left"));
                            sqlh.Add("line_no", line);
							sqlh.AddNow("scan_date");
							sqlh.Add("case_type", stmt2.ifetch("cases") > 0);

							// The insert comes before the update, so the remaining quantities are
							// copied from stmt2's fetched row before invent_detail is zeroed and
							// flagged to_prod.
							stmt2.DoSQL(sqlh.BuildInsert("INSERT INTO prod_floor"));
							stmt2.DoSQLFormat("UPDATE invent_detail SET cases_left = 0, wgt_left = 0, to_prod = 1 WHERE id = {0}", invDetID);
                            RefreshGrid(line);
                            // Bumping the sequence makes every station's refresh timer reload this
                            // line. The local grid has already been refreshed just above.
                            Global.NextSequence(string.Format("ref_line_seq_{0}", line));
						}
					}
				}
				else
                    ShowMessage("Barcode not found", scanner, 1);
			}
			catch (System.Exception e)
			{
				RadMessageBox.Show("btnToFloor_Click Excp: " + e.Message);
			}
			finally
			{
				stmt1.Close();
				stmt2.Close();
				stmt3.Close();
			}
		}

        /// <summary>
        /// Opens the cooler dialog for one floor row. Only on OK are the row sent to the cooler and
        /// the line's sequence bumped. All local grids are reloaded because the row may have come
        /// from a line that is not showing.
        /// </summary>
        private void ShowToCooler(int pflrId, int line)
        {
            using (frmToCooler frmTC = new frmToCooler())
            {
                frmTC.ShowWash = false;
                frmTC.FloorId = pflrId;
                if (frmTC.ShowDialog() == DialogResult.OK)
                {
                    Global.ToCooler(pflrId, frmTC);
                    Global.NextSequence(string.Format("ref_line_seq_{0}", line));
                    for (int ndx = 1; ndx <= LETTUCE_LINE_COUNT; ndx++)
                        RefreshGrid(ndx);
                }
            }
        }


        private void BarcodeEvent(object sender, string Barcode)
		{
            // Only barcodes starting with '1' are skid codes. Any other code gets an auto-hiding
            // error.
            if (Barcode[0] == '1')
                MoveToProduction(Barcode, true);
            else
                ShowMessage("Invalid Barcode Type.  Try another", true, 1);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Keystrokes that keyHandler reports as handled are consumed here and never reach the
            // form's normal key processing.
            if (keyHandler.HandleKey(ref msg, keyData, BarcodeEvent))
                return true;

            return base.ProcessCmdKey(ref msg, keyData);
        }


		/// <summary>
		/// Sizes the form to the primary screen's working area. It then builds one tab and grid per
		/// line and seeds refLineSeq with each line's current sequence, so the first timer tick
		/// does not reload grids that were just filled. The refresh timer starts only after all
		/// grids exist.
		/// </summary>
		private void frmLettuceLines_Load(object sender, EventArgs e)
        {
            this.Height = Screen.PrimaryScreen.WorkingArea.Height;
            this.Width = Screen.PrimaryScreen.WorkingArea.Width;
            this.Location = Screen.PrimaryScreen.WorkingArea.Location;

            Global.RefreshUserList(lblUserList);

            for (int page = 1; page <= LETTUCE_LINE_COUNT; page++)
            {
                // The grid is docked to fill its page, so the location and size given here are
                // replaced by the page layout.
                RadGridView grd = MakeLine(page, new Point(0, 0), new Size(100, 100));

                RadPageViewPage pgPage = new RadPageViewPage();
                pgPage.Controls.Add(grd);
                pagLines.Pages.Add(pgPage);
                pageViews.Add(pgPage);
                pgPage.Item.Font = new System.Drawing.Font(pgPage.Item.Font.Name, 18F, System.Drawing.FontStyle.Bold);
                pgPage.Text = string.Format("Lettuce Line #{0}  ", page);
                refLineSeq[page - 1] = Global.CurrentSequence(string.Format("ref_line_seq_{0}", page));
            }
            tmrRefresh.Enabled = true;
		}

		private RadGridView MakeLine(int line, Point location, Size size)
		{
			RadGridView grd = new RadGridView();
            grd.DisableGesture(GestureType.All);
            grd.Anchor = AnchorStyles.None;
            grd.AutoSizeRows = true;
            grd.Font = grdFont;
			grd.Location = location;
            if (line != 0)
                grd.Dock = DockStyle.Fill;
            else
                grd.Dock = DockStyle.Bottom;
            grd.MasterTemplate.AllowAddNewRow = false;
			grd.MasterTemplate.AllowColumnChooser = false;
			grd.MasterTemplate.AllowDeleteRow = false;
			grd.MasterTemplate.AllowDragToGroup = false;
			grd.MasterTemplate.AllowEditRow = false;
			grd.MasterTemplate.AllowRowResize = false;
			grd.MasterTemplate.ShowFilteringRow = false;
            // Rows can be reordered, but other editing, deleting, adding and grouping are turned
            // off.
            grd.MasterTemplate.AllowRowReorder = true;
			grd.MasterTemplate.MultiSelect = false;
			grd.Name = string.Format("grdLine{0}", line);
			grd.ShowGroupPanel = false;
			// TabIndex carries the line number that RefreshGrid uses to find this grid.
			grd.TabIndex = line;
			grd.ViewCellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.grdLine_ViewCellFormatting);
            grd.DataBindingComplete += new GridViewBindingCompleteEventHandler(this.grdLine_DataBindingComplete);
            // The grid must be in grdViews before RefreshGrid runs, or the lookup by TabIndex
            // finds nothing.
            grdViews.Add(grd);
			RefreshGrid(line);
			
			return grd;
		}

		/// <summary>
		/// Loads the open floor rows of one line, meaning those with no returned value, sorted by
		/// item code. The Lot column joins lot and skid, for example 123456-7. On a database error
		/// it shows the message and returns an empty table.
		/// </summary>
		private DataTable GetLineTable(int line)
		{
			DataTable dataTable = new DataTable();
			
			try
			{
				using (SqlConnection maincon = new SqlConnection(Properties.Settings.Default.MainConn))
				{
					string extra = string.Format("WHERE pline.returned is null and pline.line_no = {0} ", line);
                    string sql = string.Format(@"select pline.id As [plineid], pline.line_no, invt.item_code As [Item], ltrim(str(invt.lot_no)) + '-' + ltrim(str(invd.skid_no)) As [Lot], pline.cases_left [Cases], pline.wgt_left As [Weight], invt.descr As [Description] FROM prod_floor As pline LEFT JOIN invent_detail As invd ON invd.id = pline.invent_det_id LEFT JOIN invent As invt ON invt.id = pline.invent_id {0} ORDER BY invt.item_code",
                        extra);

					SqlCommand cmd = new SqlCommand(sql, maincon);
					SqlDataAdapter dataAdapter = new SqlDataAdapter(cmd);
					dataAdapter.Fill(dataTable);
				}
			}
			catch (Exception e)
			{
                RadMessageBox.Show(e.Message);
			}

			return dataTable;
		}

		private void RefreshGrid(int line)
		{
			try
			{
                // Binds fresh data and then hides the two id columns. The check on Columns.Count
                // skips that step when an empty table from a failed load has no columns. Any error
                // is shown rather than thrown.
                var grd = grdViews.Find(x => x.TabIndex == line);
				grd.DataSource = GetLineTable(line);
				grd.MasterTemplate.Refresh();
                if (grd.Columns.Count > 0)
                {
                    grd.Columns["plineid"].IsVisible = false;
                    grd.Columns["line_no"].IsVisible = false;
                }
                grd.BestFitColumns();
			}
			catch (Exception e)
			{
                RadMessageBox.Show(e.Message);
			}
		}
        
		private void grdLine_DataBindingComplete(object sender, GridViewBindingCompleteEventArgs e)
        {
            // Hides the id columns again after every rebind, since rebinding recreates the
            // columns.
            RadGridView grd = (RadGridView)sender;
            grd.Columns["plineid"].IsVisible = false;
            grd.Columns["line_no"].IsVisible = false;
		}

		private void grdLine_ViewCellFormatting(object sender, Telerik.WinControls.UI.CellFormattingEventArgs e)
		{
            e.CellElement.Font = grdFont;
		}

		private void frmLettuceLines_Resize(object sender, EventArgs e)
		{
            // Centres the title across the top panel. For example, a panel 1000 wide and a label
            // 200 wide put the label at x = 400.
            lblTitle.Location = new System.Drawing.Point(pnlTop.ClientSize.Width / 2 - lblTitle.Size.Width / 2, lblTitle.Location.Y);
		}

        /// <summary>
        /// Typed entry for when scanning fails. The code must be exactly nine characters and start
        /// with '1'. It goes through MoveToProduction with scanner false, so an in-production skid
        /// is refused instead of being offered for return, and messages do not auto-hide.
        /// </summary>
        private void btnToLine_Click(object sender, EventArgs e)
        {
            if (!Global.AddUser(lblUserList)) return;

            using (frmFind frmF = new frmFind())
            {
                frmF.lblNum.Text = "Barcode";
                if (frmF.ShowDialog() == DialogResult.OK)
                {
                    if (frmF.txtNum.Text.Length != 9 || !frmF.txtNum.Text.StartsWith("1"))
                    {
                        tmrHide.Enabled = false;
                        myMessageBox.Show("Skid barcode number is 9 digits long\r\nand starts with '1'", "Invalid Barcode");
                    }
                    else
                    {
                        MoveToProduction(frmF.txtNum.Text, false);
                    }
                }
            }
        }

		private void btnToCooler_Click(object sender, EventArgs e)
		{
            if (!Global.AddUser(lblUserList)) return;

			int line = GetLineNo();
            
            // The return needs a selected row on the grid of the visible line. Its hidden plineid
            // is the prod_floor id passed to ShowToCooler.
            if (grdViews[line-1].SelectedRows.Count == 0)
            {
                tmrHide.Enabled = false;
                myMessageBox.Show("No product selected to return!", "Invalid Selection", MessageBoxIcon.Hand);
                return;
            }

			int pflrId = (int)(grdViews[line-1].SelectedRows[0].Cells["plineid"].Value);
            ShowToCooler(pflrId, line);
        }
        
        private void tmrHide_Tick(object sender, EventArgs e)
        {
            tmrHide.Enabled = false;
            myMessageBox.Hide();
        }

        private void tmrRefresh_Tick(object sender, EventArgs e)
        {
            // The timer is off while the sequences are checked so ticks cannot overlap. finally
            // restarts it even when a check throws.
            tmrRefresh.Enabled = false;
            try
            {
                for (int line = 1; line <= LETTUCE_LINE_COUNT; line++)
                {
                    int seq = Global.CurrentSequence(string.Format("ref_line_seq_{0}", line));
                    // Reloads a grid only when another action, here or at another station, has
                    // bumped that line's sequence since the last look.
                    if (seq != refLineSeq[line - 1])
                    {
                        refLineSeq[line - 1] = seq;
                        RefreshGrid(line);
                    }
                }
            }
            finally
            {
                tmrRefresh.Enabled = true;
            }
        }

        /// <summary>
        /// Deletes the floor row, gives its cases and weight left back to the skid and clears to_prod
        /// so the skid can be sent to a line again. The ids are read before the confirmation prompt.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            int line = GetLineNo();

            // Does nothing when the visible line has no selected row.
            if (grdViews[line - 1].SelectedRows.Count > 0)
            {
                GridViewRowInfo row = grdViews[line - 1].SelectedRows[0];
                int pflrId = (int)(row.Cells["plineid"].Value);
                string desc = (string)(row.Cells["Description"].Value);
                
                SqlStmt stmt = Global.GetStmt();
                try
                {
                    stmt.DoSQLFormat("SELECT invent_id, invent_det_id, cases_left, wgt_left FROM prod_floor WHERE id = {0}", pflrId);
                    int invDetID = stmt.ifetch("invent_det_id");
                    int invID = stmt.ifetch("invent_id");
                    int casesLeft = stmt.ifetch("cases_left");
                    double wgtLeft = stmt.dfetch("wgt_left");

                    tmrHide.Enabled = false;
                    if (myMessageBox.Show(string.Format("Remove '{0}' from line #{1}?", desc, line), "Remove Item", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        stmt.DoSQLFormat("DELETE FROM prod_floor WHERE id = {0}", pflrId);
                        // Adds the floor row's remaining cases and weight back onto the skid. For
                        // example, a skid at 0 with a floor row holding 12 cases gets back to 12.
                        stmt.DoSQLFormat("UPDATE invent_detail SET to_prod = null, cases_left = cases_left + {1}, wgt_left = wgt_left + {2} WHERE id = {0}", invDetID, casesLeft, wgtLeft);
                        // Bumps the line's sequence so that other stations reload this line, then
                        // refreshes the local grid.
                        Global.NextSequence(string.Format("ref_line_seq_{0}", line));
                        RefreshGrid(line);
                    }
                }
                finally
                {
                    stmt.Close();
                }
            }
        }

		private void frmLettuceLines_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closes keyHandler when the form closes.
			keyHandler.Close();
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
	}
}

/*
 * Adds or edits one row of the trailer table, holding a dock number, a carrier, a trailer plate
 * and eight yes/no checks, each answered with a Yes/No pair of toggle buttons. The caller sets
 * TrailerId before showing the form, with -1 meaning a new trailer. Load fills the dock list with
 * 1 to 8. For an existing trailer it also copies that row into the controls and locks the dock. Ok
 * refuses to save until the carrier is filled and every pair has a side switched on, then writes
 * the row, sets DialogResult to OK and, after an insert, replaces TrailerId with the new id.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.Styles;

using NorleRio;
using NorleRio.Library;

namespace InventPak
{
    public partial class frmCarrierInfo : Telerik.WinControls.UI.RadForm
    {        
        /// <summary>
        /// Set in Load from Global.ChangeDropDownSize and applied to every dock list item by
        /// cboDoor_VisualListItemFormatting; it stays null until Load has run.
        /// </summary>
        Font dropDownFont;
        /// <summary>
        /// Obtained once from Global.PrepareDummyButtonColor and passed to every
        /// Global.ToggleButtons and Global.SetToggle call in this form.
        /// </summary>
        RadToggleButton btnDummy;

        /// <summary>
        /// Decides add versus edit in both Load and Ok; after a successful insert it holds the id
        /// of the new row.
        /// </summary>
        public int TrailerId = -1;

        public frmCarrierInfo()
        {
            InitializeComponent();

            btnDummy = Global.PrepareDummyButtonColor();
            // Only RadToggleButton children are passed to Global.ColorButton, each with its
            // designer BackColor; labels, text boxes and the drop-down are skipped by the type
            // test.
            foreach (Control ctrl in pnlMain.Controls)
            {
                if (ctrl != null && ctrl is RadToggleButton)
                {
                    Global.ColorButton((RadToggleButton)ctrl, ctrl.BackColor);
                }
            }
            foreach (Control ctrl in pnlTruck.Controls)
            {
                if (ctrl != null && ctrl is RadToggleButton)
                {
                    Global.ColorButton((RadToggleButton)ctrl, ctrl.BackColor);
                }
            }
        }
        
        private void btnAppSuppYes_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            Global.ToggleButtons(btnDummy, (RadToggleButton)sender, true);
        }

        /// <summary>
        /// Click handler shared by all sixteen Yes/No toggle buttons in both panels, passing the
        /// clicked button to Global.ToggleButtons.
        /// </summary>
        private void RadToggleButton_ChangeBackground_Click(object sender, EventArgs e)
        {
            Global.ToggleButtons(btnDummy, (RadToggleButton)sender, true);
        }

        private void frmCarrierInfo_Load(object sender, EventArgs e)
        {
            // Must run before items are added, so the formatting handler has a font to apply.
            dropDownFont = Global.ChangeDropDownSize(cboDoor);
            cboDoor.Items.Clear();
            // Dock n is stored as text at index n-1, so dock 3 sits at index 2; Ok adds 1 to the
            // index and an edit subtracts 1 from the stored door.
            for (int i = 1; i < 9; i++)
                cboDoor.Items.Add(i.ToString());

            // New trailers default to dock 1; the edit branch below overrides this.
            cboDoor.SelectedIndex = 0;

            if (TrailerId == -1)
                lblPONum.Text = "Add New Trailer";
            else
                lblPONum.Text = "Edit Trailer";

            Global.DisableMouseOverToggleButtonTheme();

            // The statement is closed in finally, so it is released even if a fetch throws.
            SqlStmt z = Global.GetStmt();

            try
            {
                if (TrailerId != -1)
                {
                    z.DoSQLFormat("SELECT * FROM trailer WHERE id = {0}", TrailerId);
                    // A stored door of 5 selects index 4; the list is locked so an edit cannot
                    // move the trailer, which is why Ok checks dock occupancy only for inserts.
                    cboDoor.SelectedIndex = z.ifetch("door") - 1;
                    cboDoor.Enabled = false;
                    txtCarrier.Text = z.fetch("carrier");
                    txtTrailerPlate.Text = z.fetch("trailer_plate");
                    // Each call names a column, then that question's Yes button, then its No
                    // button.
                    Global.SetToggle(z, "load_ok", btnDummy, btnLoadYes, btnLoadNo);
                    Global.SetToggle(z, "clean", btnDummy, btnCleanYes, btnCleanNo);
                    Global.SetToggle(z, "approved_supp", btnDummy, btnAppSuppYes, btnAppSuppNo);
                    Global.SetToggle(z, "good_repair", btnDummy, btnGoodRepairYes, btnGoodRepairNo);
                    Global.SetToggle(z, "has_pests", btnDummy, btnPestsYes, btnPestsNo);
                    Global.SetToggle(z, "has_odor", btnDummy, btnOdorYes, btnOdorNo);
                    Global.SetToggle(z, "is_suitable", btnDummy, btnSuitableYes, btnSuitableNo);
                    Global.SetToggle(z, "other", btnDummy, btnOtherYes, btnOtherNo);
                }
            }
            finally
            {
                z.Close();
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Checks run in order and the first failure shows its message and returns before the
            // database is touched; a carrier of only spaces counts as empty.
            if (txtCarrier.Text.Trim() == string.Empty)
            {
                myMessageBox.Show("Please provide carrier name", "Carrier Name Missing", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtCarrier.Focus();
                return;
            }

            // A pair with both sides Off means the question was never answered.
            if (btnAppSuppNo.ToggleState == Telerik.WinControls.Enumerations.ToggleState.Off && btnAppSuppYes.ToggleState == Telerik.WinControls.Enumerations.ToggleState.Off)
            {
                myMessageBox.Show("Please approve or disapprove the supplier", "Supplier Approval Missing", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            if (btnLoadNo.ToggleState == Telerik.WinControls.Enumerations.ToggleState.Off && btnLoadYes.ToggleState == Telerik.WinControls.Enumerations.ToggleState.Off)
            {
                myMessageBox.Show("Please provide info about trailer load condition", "Load Condition Info Missing", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            if (btnCleanNo.ToggleState == Telerik.WinControls.Enumerations.ToggleState.Off && btnCleanYes.ToggleState == Telerik.WinControls.Enumerations.ToggleState.Off)
            {
                myMessageBox.Show("Please provide info about cleanliness", "Cleanliness Info Missing", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            if (btnGoodRepairNo.ToggleState == Telerik.WinControls.Enumerations.ToggleState.Off && btnGoodRepairYes.ToggleState == Telerik.WinControls.Enumerations.ToggleState.Off)
            {
                myMessageBox.Show("Please provide info about repairs", "Repair Info Missing", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            if (btnPestsNo.ToggleState == Telerik.WinControls.Enumerations.ToggleState.Off && btnPestsYes.ToggleState == Telerik.WinControls.Enumerations.ToggleState.Off)
            {
                myMessageBox.Show("Please provide info about pests", "Pest Info Missing", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            if (btnOdorNo.ToggleState == Telerik.WinControls.Enumerations.ToggleState.Off && btnOdorYes.ToggleState == Telerik.WinControls.Enumerations.ToggleState.Off)
            {
                myMessageBox.Show("Please provide info about any odor being present", "Odor Info Missing", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            if (btnSuitableNo.ToggleState == Telerik.WinControls.Enumerations.ToggleState.Off && btnSuitableYes.ToggleState == Telerik.WinControls.Enumerations.ToggleState.Off)
            {
                myMessageBox.Show("Please provide info about suitability", "Suitability Info Missing", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            if (btnOtherNo.ToggleState == Telerik.WinControls.Enumerations.ToggleState.Off && btnOtherYes.ToggleState == Telerik.WinControls.Enumerations.ToggleState.Off)
            {
                myMessageBox.Show("Please provide info about other conditions", "Other Conditions Missing", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            SqlStmt z = Global.GetStmt();

            try
            {
                // Validation
                int door = cboDoor.SelectedIndex + 1;

                if (TrailerId == -1)
                {
                    // For a new trailer, any row at the same door with a NULL close_flag counts as
                    // occupied, and the save stops; the return still runs the finally block, so z
                    // is closed.
                    if (z.DoSQLFormat("SELECT id FROM trailer WHERE close_flag IS NULL and door = {0}", door))
                    {
                        myMessageBox.Show(string.Format("You're already unloading a trailer at dock #{0}\r\nPlease select a different dock", door), "Invalid Dock Number", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                }

                // start_date is added on every save, edits included, so an edit also rewrites it
                // with whatever AddNow supplies.
                SqlHelper z1 = new SqlHelper(SqlHelper.dbType.SqlServer);
                z1.AddNow("start_date");
                z1.Add("door", door);
                z1.Add("carrier", txtCarrier.Text);
                z1.Add("trailer_plate", txtTrailerPlate.Text);
                // Each check stores true only when its Yes button is On; because validation
                // guarantees one side is On, false means No was chosen.
                z1.Add("load_ok", btnLoadYes.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On);
                z1.Add("approved_supp", btnAppSuppYes.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On);
                z1.Add("clean", btnCleanYes.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On);
                z1.Add("good_repair", btnGoodRepairYes.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On);
                z1.Add("has_pests", btnPestsYes.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On);
                z1.Add("has_odor", btnOdorYes.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On);
                z1.Add("is_suitable", btnSuitableYes.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On);
                z1.Add("other", btnOtherYes.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On);
                
                // The insert flag is true only when TrailerId is -1. The WHERE clause names the
                // row being edited.
                // An insert reads its new id in the same batch: SCOPE_IDENTITY() is this insert's
                // id, so the caller can read the new id from TrailerId.
                z.DoSQLFormat(z1.BuildCmd("trailer", TrailerId == -1, string.Format("WHERE id = {0}", TrailerId)) + (TrailerId == -1 ? "; SELECT SCOPE_IDENTITY() as trlid" : ""));
                if (TrailerId == -1)
                {
                    TrailerId = z.ifetch("trlid");
                }
                // Setting DialogResult closes the modal form with OK; if any step throws, the
                // message is shown and the form stays open with no result set.
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch (Exception ex)
            {
                RadMessageBox.Show(ex.Message);
            }
            finally
            {
                z.Close();
            }
            
        }

        #region Additional Stuffs

        private void cboDoor_VisualListItemFormatting(object sender, VisualItemFormattingEventArgs args)
        {
            // Gives each list item, as it is formatted for display, the same font that Load chose
            // for the drop-down.
            args.VisualItem.Font = dropDownFont;
        }

        #endregion
    }
}

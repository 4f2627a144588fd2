/*
 * Shows and saves the receiving details of one invent row: quality, protest and review flags,
 * origin, sample and C of A flags, three temperatures, packaging, harvest and ship dates, grower
 * fields and pictures. Load reads the row named by lotInfo.InventId into the controls. btnOk_Click
 * checks the controls and writes them back as one UPDATE, then may print labels. The picture code
 * keeps invent_images and the icon list in step by way of the camera form. lotInfo must be set
 * before the form loads, and dropDownFont, btnDummy and itemCode are filled in the constructor or
 * Load and read by later handlers.
 */
using NorleRio;
using NorleRio.Library;
using InventPak.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;

namespace InventPak
{
    public partial class frmReceiveLotInfo : RadForm
    {
        #region Variables

        /// <summary>
        /// Set by the caller; Load reads PoNum, SuppName, InventId, HasLotInfo and WeightType from
        /// it, so it must be assigned before the form is shown.
        /// </summary>
        public LotInfo lotInfo;

        /// <summary>
        /// Font returned by Global.ChangeDropDownSize in Load and applied by the formatting
        /// handlers to each drop-down item or grid cell; it stays null until Load has run.
        /// </summary>
        Font dropDownFont;
        /// <summary>
        /// Template button from Global.PrepareDummyButtonColor, passed to every Global toggle and
        /// fill helper used on this form.
        /// </summary>
        RadToggleButton btnDummy;
        /// <summary>
        /// Item code of the invent row, read in Load and used by btnOk_Click to decide whether the
        /// lot is released automatically.
        /// </summary>
        string itemCode;

        #endregion

        #region Constructors

        public frmReceiveLotInfo()
        {
            InitializeComponent();

            btnDummy = Global.PrepareDummyButtonColor();

            // Each toggle button is recoloured from its own designer back colour through
            // Global.ColorButton; labels, text boxes and other controls are skipped.
            foreach (Control con in pnlMain.Controls)
            {
                if (con != null)
                {
                    if (con is RadToggleButton)
                    {
                        Global.ColorButton((RadToggleButton)con, con.BackColor);
                    }
                }
            }

            foreach (Control con in pnlGrower.Controls)
            {
                if (con != null)
                {
                    if (con is RadToggleButton)
                    {
                        Global.ColorButton((RadToggleButton)con, con.BackColor);
                    }
                }
            }

            // Only the two date pickers get Global's picker sizing; the time picker keeps its
            // designer size.
            Global.ChangePickerSize(dtpHarvestDate);
            Global.ChangePickerSize(dtpShipDate);
        }

        #endregion

        #region Form events

        private void frmReceiveInfo_Load(object sender, EventArgs e)
        {
            lblCuttin.Text = "UBD";

            // The header shows the P.O. number and then the supplier name, so PoNum 1234 with
            // supplier Acme gives "P.O. 1234 Acme".
            lblLotInfo.Text = string.Format("P.O. {0} {1}", lotInfo.PoNum, lotInfo.SuppName);

            Global.DisableMouseOverToggleButtonTheme();

            // Pictures are loaded with their own statement before the main query, so a picture
            // error does not stop the fields from loading.
            RefreshPics();

            SqlStmt stmt = Global.GetStmt();

            try
            {

                // Only the quality list's returned font is kept; the receiver list shares it
                // through the same formatting handler.
                dropDownFont = Global.ChangeDropDownSize(cboQuality);
                Global.ChangeDropDownSize(cboReceiver);

                // Global.LastUserId is used as a list position, so it only picks the right name
                // while cboReceiver holds Global.userList in the same order.
                RefreshUsers(Global.LastUserId);

                // Reprinting is offered only for weight-type rows that already hold lot info,
                // since only those have had labels printed.
                btnReprintSample.Enabled = lotInfo.HasLotInfo && lotInfo.WeightType;
                btnReprintBarcode.Enabled = lotInfo.HasLotInfo && lotInfo.WeightType;

                // itemCode is read whether or not lot info exists, because btnOk_Click needs it in
                // both cases.
                stmt.DoSQLFormat("SELECT * FROM invent WHERE id = {0}", lotInfo.InventId);

                itemCode = stmt.fetch("item_code");

                if (lotInfo.HasLotInfo)
                {
                    lblCofA.Text = string.Format("{0} {1}", itemCode, stmt.fetch("descr"));

                    // The stored quality text selects its position in the fixed list Poor, Fair,
                    // Good, Excellent; "Good", for example, gives index 2.
                    cboQuality.SelectedIndex = cboQuality.Items.IndexOf(stmt.fetch("quality"));

                    // Global.SetToggle reads the named column and sets the Yes/No pair from it,
                    // using btnDummy for the colours.
                    Global.SetToggle(stmt, "recvd_protest", btnDummy, btnProtestYes, btnProtestNo);
                    Global.SetToggle(stmt, "recvd_review", btnDummy, btnReviewYes, btnReviewNo);

                    txtProductOf.Text = stmt.fetch("product_of");

                    Global.SetToggle(stmt, "cofa", btnDummy, btnCofAYes, btnCofANo);
                    Global.SetToggle(stmt, "sample_taken", btnDummy, btnSampleYes, btnSampleNo);
                    txtTempFront.Text = stmt.fetch("temp_front");
                    txtTempMiddle.Text = stmt.fetch("temp_middle");
                    txtTempBack.Text = stmt.fetch("temp_end");
                    Global.SetToggle(stmt, "package_ok", btnDummy, btnPackageOk, btnPackagePoor);

                    // One harvest_date value feeds both the time picker and the date picker;
                    // btnOk_Click later joins them back into one value.
                    if (stmt.IsNull("harvest_date"))
                    {
                        Global.SetTimePickerNull(tpkHarvest);
                        Global.SetDatePickerNull(dtpHarvestDate);
                    }
                    else
                    {
                        tpkHarvest.Value = stmt.dtfetch("harvest_date");
                        dtpHarvestDate.NullableValue = stmt.dtfetch("harvest_date");
                    }

                    if (stmt.IsNull("ship_date"))
                    {
                        Global.SetDatePickerNull(dtpShipDate);
                    }
                    else
                    {
                        dtpShipDate.NullableValue = stmt.dtfetch("ship_date");
                    }

                    txtGrower.Text = stmt.fetch("grower");
                    txtRanch.Text = stmt.fetch("ranch");
                    txtCuttingCode.Text = stmt.fetch("cutting_code");
                    txtVariety.Text = stmt.fetch("variety");
                    txtSupplierBatch.Text = stmt.fetch("supp_batch");
                    txtSupplierLot.Text = stmt.fetch("supp_lot");
                }
                else
                {
                    // A new lot starts with empty pickers showing placeholder text and no quality,
                    // so a weight-type lot must have a quality chosen before OK passes.
                    tpkHarvest.Value = null;
                    tpkHarvest.NullText = "No Time";

                    dtpShipDate.NullableValue = null;
                    dtpShipDate.NullText = "No Date";

                    dtpHarvestDate.NullableValue = null;
                    dtpHarvestDate.NullText = "No Date";

                    cboQuality.SelectedIndex = -1;
                }

            }
            catch (Exception ex)
            {
                RadMessageBox.Show(ex.Message);
            }
            finally
            {
                // The statement is closed whether the fetches succeed or fail; an error only shows
                // its message and leaves the fields partly filled.
                stmt.Close();
            }
        }

        /// <summary>
        /// Fills a multi-column combo from the given SQL on a new connection, shows its Weight
        /// column, copies the combo font to the grid and widens the arrow button and the vertical
        /// scroll bar by 30 pixels; errors are shown and the combo is left as it was.
        /// </summary>
        private void FillMultiCombo(RadMultiColumnComboBox cbo, string sqlStr)
        {
            DataTable data = new DataTable();

            try
            {
                using (SqlConnection con = new SqlConnection(Properties.Settings.Default.MainConn))
                {
                    SqlCommand cmd = new SqlCommand(sqlStr, con);

                    SqlDataAdapter adpt = new SqlDataAdapter(cmd);

                    adpt.Fill(data);

                    cbo.DataSource = data;

                    cbo.EditorControl.MasterTemplate.Refresh();

                    cbo.DisplayMember = "Weight";

                    cbo.EditorControl.Font = new Font(cbo.Font.Name, cbo.Font.Size);
                    cbo.MultiColumnComboBoxElement.ArrowButtonMinWidth = 35;

                    cbo.EditorControl.GridViewElement.TableElement.VScrollBar.MinSize = new Size(cbo.EditorControl.GridViewElement.TableElement.VScrollBar.Size.Width + 30, cbo.EditorControl.GridViewElement.TableElement.VScrollBar.Size.Height);
                }
            }
            catch (Exception ex)
            {
                RadMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shared by both drop-down lists, so every list item uses the enlarged dropDownFont.
        /// </summary>
        private void cboReceiver_VisualListItemFormatting(object sender, VisualItemFormattingEventArgs args)
        {
            args.VisualItem.Font = dropDownFont;
        }

        /// <summary>
        /// Rebuilds the receiver names from Global.userList in list order, then selects by
        /// position; selectId is an index into that list, not a database id.
        /// </summary>
        private void RefreshUsers(int selectId)
        {
            cboReceiver.Items.Clear();

            foreach (UserInfo user in Global.userList)
            {
                cboReceiver.Items.Add(user.UserName);
            }

            cboReceiver.SelectedIndex = selectId;
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            using (frmPassword frm = new frmPassword())
            {
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // After a confirmed password dialog the last entry of Global.userList is
                    // selected.
                    RefreshUsers(Global.userList.Count - 1);
                }
            }
        }

        private void cboCaseTare_EditorControl_ViewCellFormatting(object sender, CellFormattingEventArgs e)
        {
            // Grid cells of the case tare editor use the same enlarged font as the drop-downs.
            e.CellElement.Font = dropDownFont;
        }

        private void cboCaseTare_EditorControl_RowFormatting(object sender, RowFormattingEventArgs e)
        {
            // A fixed 35-pixel row height keeps the enlarged font readable in each grid row.
            e.RowElement.RowInfo.Height = 35;
        }

        #endregion

        #region Private functions

        /// <summary>
        /// Shared by the protest, review, sample and packaging pairs; the C of A pair has its own
        /// handlers because it also sets the sample pair.
        /// </summary>
        private void btnAppSuppYes_Click(object sender, EventArgs e)
        {
            Global.ToggleButtons(btnDummy, (RadToggleButton)sender, true);
        }

        private void lblLotInfo_Click(object sender, EventArgs e)
        {

        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The three temperatures are parsed once and used both by the check below and by the
            // update.
            double tempFront = frmReceiveItem.atod(txtTempFront.Text);
            double tempMiddle = frmReceiveItem.atod(txtTempMiddle.Text);
            double tempEnd = frmReceiveItem.atod(txtTempBack.Text);
            bool canUpdate = false;

            // Weight-type lots check every field in order and stop at the first missing one with a
            // message; other lots only need Product Of and a ship date.
            if (lotInfo.WeightType)
            {
                if (cboQuality.SelectedIndex == -1)
                {
                    myMessageBox.Show("Please select quality of product",
                        "Invalid Quality",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                }
                else if (btnProtestNo.ToggleState == ToggleState.Off && btnProtestYes.ToggleState == ToggleState.Off)
                {
                    myMessageBox.Show("Please select if this load is under protest",
                        "Protest Missing",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                }
                else if (btnReviewNo.ToggleState == ToggleState.Off && btnReviewYes.ToggleState == ToggleState.Off)
                {
                    myMessageBox.Show("Please select if this load is under review",
                        "Review Missing",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                }
                else if (txtProductOf.Text.Trim() == String.Empty)
                {
                    myMessageBox.Show("Please 'Product Of' information",
                        "'Product Of' Missing",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                }
                else if (btnSampleNo.ToggleState == ToggleState.Off && btnSampleYes.ToggleState == ToggleState.Off)
                {
                    myMessageBox.Show("Please state whether sample was taken",
                        "Sample Info Missing",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                }
                else if (btnCofANo.ToggleState == ToggleState.Off && btnCofAYes.ToggleState == ToggleState.Off)
                {
                    myMessageBox.Show("Please state whether C of A is provided",
                        "C of A Info Missing",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                }
                else if (tempFront == 0 && tempMiddle == 0 && tempEnd == 0)
                {
                    // Rejected only when all three readings are zero; front 0, middle 0 and back
                    // 3.5, for example, passes.
                    myMessageBox.Show("Invalid temperature info\r\nTemperature must be entered",
                        "Temperature Data Missing",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                }
                else if (btnPackageOk.ToggleState == ToggleState.Off && btnPackagePoor.ToggleState == ToggleState.Off)
                {
                    myMessageBox.Show("Please provide packaging info",
                        "Package Info Missing",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                }
                else if (dtpShipDate.NullableValue == null)
                {
                    myMessageBox.Show("Please select a ship date",
                        "Ship Date Missing",
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Hand);
                }
                else
                {
                    // canUpdate stays false on any failed check, so nothing is written and the
                    // form stays open.
                    canUpdate = true;
                }
            }
            else
            {
                if (txtProductOf.Text.Trim() == String.Empty)
                {
                    myMessageBox.Show("Please 'Product Of' information",
                        "'Product Of' Missing",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                }
                else if (dtpShipDate.NullableValue == null)
                {
                    myMessageBox.Show("Please select a ship date",
                        "Ship Date Missing",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                }
                else
                {
                    canUpdate = true;
                }
            }

            if (canUpdate)
            {
                SqlStmt stmt = Global.GetStmt();

                try
                {
                    SqlHelper upd = new SqlHelper(SqlHelper.dbType.SqlServer);

                    // The receiver name is written as user_name, while release_by below takes the
                    // name at Global.LastUserId.
                    upd.Add("user_name", cboReceiver.Text);
                    upd.Add("quality", cboQuality.Text);
                    upd.Add("recvd_protest", btnProtestYes.ToggleState == ToggleState.On);
                    upd.Add("recvd_review", btnReviewYes.ToggleState == ToggleState.On);
                    upd.Add("product_of", txtProductOf.Text);
                    upd.Add("cofa", btnCofAYes.ToggleState == ToggleState.On);
                    upd.Add("sample_taken", btnSampleYes.ToggleState == ToggleState.On);
                    upd.Add("temp_front", tempFront);
                    upd.Add("temp_middle", tempMiddle);
                    upd.Add("temp_end", tempEnd);
                    upd.Add("package_ok", btnPackageOk.ToggleState == ToggleState.On);

                    // With no harvest time the time of day is zero, so the harvest is stored at
                    // midnight of the chosen date.
                    TimeSpan ts = TimeSpan.Zero;

                    if (tpkHarvest.Value != null)
                    {
                        DateTime tmpDT = (DateTime)tpkHarvest.Value;

                        ts = tmpDT.TimeOfDay;
                    }

                    // With no harvest date the column is left out of the update.
                    if (dtpHarvestDate.NullableValue != null)
                    {
                        // The date part of the date picker is joined with the time picker's time
                        // of day; a date picked at 10:38 with a time of 11:15 stores that day at
                        // 11:15.
                        DateTime harDT = ((DateTime)dtpHarvestDate.NullableValue).Date + ts;

                        upd.Add("harvest_date", harDT);
                    }

                    if (dtpShipDate.NullableValue != null)
                    {
                        // The ship date keeps only its date part and drops the time of day.
                        DateTime shipDT = ((DateTime)dtpShipDate.NullableValue).Date;

                        upd.Add("ship_date", shipDT);
                    }

                    upd.Add("grower", txtGrower.Text);
                    upd.Add("ranch", txtRanch.Text);
                    upd.Add("cutting_code", txtCuttingCode.Text);
                    upd.Add("variety", txtVariety.Text);

                    upd.Add("supp_batch", txtSupplierBatch.Text);
                    upd.Add("supp_lot", txtSupplierLot.Text);

                    bool canRelease = false;

                    // Automatic release depends on the upper-cased connection data: when it
                    // contains MEDINA, item codes starting with 60 or 61 release; otherwise codes
                    // starting with 4 do.
                    if (stmt.ConnectionData.ToUpper().Contains("MEDINA"))
                    {
                        canRelease = itemCode.StartsWith("60") || itemCode.StartsWith("61");
                    }
                    else
                    {
                        canRelease = itemCode.StartsWith("4");
                    }

                    // A C of A marked Yes, or an item code that qualifies above, marks the lot
                    // released with the current time and user name.
                    if (btnCofAYes.ToggleState == ToggleState.On || canRelease)
                    {
                        upd.Add("released", true);
                        upd.AddNow("release_date");
                        upd.Add("release_by", Global.userList[Global.LastUserId].UserName);
                    }

                    // All collected columns go out in one UPDATE for the lot's invent row.
                    stmt.DoSQL(upd.BuildUpdate("UPDATE invent", string.Format("WHERE id = {0}", lotInfo.InventId)));

                    // Labels print only on the first save: one bar label, plus three QC labels
                    // when a sample was taken.
                    if (!lotInfo.HasLotInfo)
                    {
                        Label.QCLabel("Bar Label", lotInfo.InventId, true);

                        if (btnSampleYes.ToggleState == ToggleState.On)
                        {
                            Label.QCLabel("QC Label", lotInfo.InventId, false);
                            Label.QCLabel("QC Label", lotInfo.InventId, false);
                            Label.QCLabel("QC Label", lotInfo.InventId, false);
                        }
                    }

                    // Setting DialogResult closes the modal form; on an exception it stays unset
                    // and the form stays open.
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                catch (Exception ex)
                {
                    RadMessageBox.Show(ex.Message);
                }
                finally
                {
                    stmt.Close();
                }
            }
        }

        /// <summary>
        /// Wired to Enter; an empty time picker gets the current time so the user edits from now
        /// instead of from nothing.
        /// </summary>
        private void tpkHarvest_Click(object sender, EventArgs e)
        {
            RadTimePicker tp = (RadTimePicker)sender;

            if (tp.Value == null)
            {
                tp.Value = DateTime.Now;
            }
        }

        /// <summary>
        /// Shared by both date pickers; an empty picker gets the current date and time when
        /// entered, and the ship picker also on click.
        /// </summary>
        private void dtpHarvestDate_Click(object sender, EventArgs e)
        {
            RadDateTimePicker dtp = (RadDateTimePicker)sender;

            if (dtp.NullableValue == null)
            {
                dtp.Value = DateTime.Now;
            }
        }

        /// <summary>
        /// Encodes the image into a byte array through ImageConverter, the form in which pictures
        /// are stored in invent_images.
        /// </summary>
        public byte[] ImageToByte(Image img)
        {
            ImageConverter converter = new ImageConverter();

            return (byte[])converter.ConvertTo(img, typeof(byte[]));
        }

        /// <summary>
        /// Rebuilds the icon list from invent_images for this lot, in ascending id order.
        /// </summary>
        private void RefreshPics()
        {
            SqlStmt stmt = Global.GetStmt();

            // The pictures of the last refresh are decoded anew below, so the old ones are freed.
            List<ListViewDataItem> oldItems = new List<ListViewDataItem>(lstPics.Items);
            lstPics.Items.Clear();
            foreach (ListViewDataItem oldItem in oldItems)
            {
                oldItem.Image.Dispose();
                ((Image)oldItem.Tag).Dispose();
            }
            lstPics.BeginUpdate();

            try
            {
                // DoSQLFormat reports whether a row is current and dbSkip moves to the next one,
                // so the loop ends after the last row, or at once when the lot has no pictures.
                bool more = stmt.DoSQLFormat("SELECT pict_image FROM invent_images WHERE invent_id = {0} ORDER BY id", lotInfo.InventId);

                while (more)
                {
                    ListViewDataItem newItem = new ListViewDataItem(String.Empty);

                    byte[] imgData = stmt.btfetch("pict_image");
                    // The stored bytes are decoded twice: Image is shown as a thumbnail, and Tag
                    // is a separate full copy that is handed to the camera form.
                    MemoryStream ms = new MemoryStream(imgData);

                    newItem.Image = Image.FromStream(ms);

                    newItem.Tag = Image.FromStream(new MemoryStream(imgData)); // original image

                    lstPics.Items.Add(newItem);

                    more = stmt.dbSkip();
                }

                lstPics.EndUpdate();
            }
            catch (Exception ex)
            {
                RadMessageBox.Show(ex.Message);
            }
            finally
            {
                lstPics.EndUpdate();
                stmt.Close();
            }
        }

        /// <summary>
        /// Opens the camera form on the lot's pictures, then replaces the stored pictures with the
        /// form's list and reloads the icons.
        /// </summary>
        private void GetImageForm(int ndx)
        {
            lstPics.Enabled = false;
            btnAddImage.Enabled = false;

            try
            {
                using (frmCameraCapture frm = new frmCameraCapture())
                {
                    // ndx is -1 from Add Image, or the position of the clicked picture.
                    frm.picIndex = ndx;
                    frm.Pictures = new List<Bitmap>();
                    // Tag images are added in list order, so picIndex points at the same picture
                    // in the camera form.
                    foreach (ListViewDataItem lvi in lstPics.Items)
                    {
                        frm.Pictures.Add((Bitmap)lvi.Tag);
                    }

                    // Once the dialog closes, the stored pictures are rebuilt from the Tag bitmaps
                    // in frm.lstPics.
                    frm.ShowDialog();

                    {
                        SqlStmt stmt = Global.GetStmt();

                        {
                            SqlHelper ins = new SqlHelper(SqlHelper.dbType.SqlServer);

                            try
                            {
                                // The delete and the inserts are one transaction, so a failed
                                // insert keeps the stored images.
                                using (SqlConnection con = new SqlConnection(Properties.Settings.Default.MainConn))
                                {
                                    // Close rolls the transaction back when a statement fails.
                                    con.Open();
                                    SqlTransaction tran = con.BeginTransaction();

                                    // delete invent images

                                    new SqlCommand(string.Format("DELETE FROM invent_images WHERE invent_id = {0}", lotInfo.InventId), con, tran).ExecuteNonQuery();

                                    // Pictures are inserted in the camera form's list order, and
                                    // RefreshPics reads them back ordered by id.
                                    foreach (ListViewDataItem lvi in frm.lstPics.Items)
                                    {
                                        Bitmap poImage = (Bitmap)lvi.Tag;

                                        // save invent images


                                        ins.Clear();

                                        ins.Add("invent_id", lotInfo.InventId);
                                        ins.Add("pict_image", ImageToByte(poImage));

                                        new SqlCommand(ins.BuildInsert("INSERT INTO invent_images"), con, tran).ExecuteNonQuery();
                                    }
                                    // The commit comes only after every insert has succeeded.
                                    tran.Commit();
                                }
                            }
                            catch (Exception ex)
                            {
                                RadMessageBox.Show(ex.Message);
                            }
                            finally
                            {
                                stmt.Close();
                            }
                        }
                    }
                }

                // Reloading from the database makes the icon list show what was actually stored.
                RefreshPics();
            }
            finally
            {
                // The list and button are enabled again even when the camera form or the save
                // throws.
                lstPics.Enabled = true;
                btnAddImage.Enabled = true;
            }


        }

        private void lstPics_VisualItemFormatting(object sender, ListViewVisualItemEventArgs e)
        {
            if (e.VisualItem.Data.Image != null)
            {
                // A 96 by 72 thumbnail matches the designer ItemSize of lstPics, so every icon
                // fills its cell.
                e.VisualItem.Image = e.VisualItem.Data.Image.GetThumbnailImage(96, 72, null, IntPtr.Zero);
                e.VisualItem.Layout.RightPart.Margin = new Padding(2, 0, 0, 0);
            }
        }

        private void btnAddImage_Click(object sender, EventArgs e)
        {
            GetImageForm(-1);
        }

        private void lstPics_ItemMouseClick(object sender, ListViewItemEventArgs e)
        {
            // Clicking empty space selects nothing, so the camera form opens only for an actual
            // picture.
            if (lstPics.SelectedItem != null)
            {
                GetImageForm(lstPics.SelectedIndex);
            }
        }

        private void btnReprintSample_Click(object sender, EventArgs e)
        {
            // The button is disabled while printing so that repeated clicks cannot queue extra
            // labels; each click prints one QC label.
            btnReprintSample.Enabled = false;
            try
            {
                Label.QCLabel("QC Label", lotInfo.InventId, false);
            }
            finally
            {
                btnReprintSample.Enabled = true;
            }

        }

        private void btnReprintBarcode_Click(object sender, EventArgs e)
        {
            btnReprintBarcode.Enabled = false;
            try
            {
                // Prints with the name "QC Label" and the third argument true, the same flag the
                // first save passes with "Bar Label".
                Label.QCLabel("QC Label", lotInfo.InventId, true);
            }
            finally
            {
                btnReprintBarcode.Enabled = true;
            }

        }

        private void btnCofANo_Click(object sender, EventArgs e)
        {
            // C of A No forces Sample Yes on and Sample No off, then the clicked button goes
            // through the usual toggle handling.
            btnSampleYes.ToggleState = ToggleState.On;
            Global.DefaultFillColor(btnDummy, btnSampleYes);
            Global.ColorButton(btnSampleNo, btnSampleNo.BackColor);
            btnSampleNo.ToggleState = ToggleState.Off;

            Global.ToggleButtons(btnDummy, (RadToggleButton)sender, true);
        }

        private void btnCofAYes_Click(object sender, EventArgs e)
        {
            // C of A Yes forces Sample No on and Sample Yes off, the mirror of the No handler.
            btnSampleNo.ToggleState = ToggleState.On;
            Global.DefaultFillColor(btnDummy, btnSampleNo);
            Global.ColorButton(btnSampleYes, btnSampleYes.BackColor);
            btnSampleYes.ToggleState = ToggleState.Off;

            Global.ToggleButtons(btnDummy, (RadToggleButton)sender, true);
        }

        #endregion
    }
}

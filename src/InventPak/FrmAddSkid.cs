/*
 * Records one finished-goods skid against an fg_invent record and prints its label. On load it
 * fills the operator list and reads the use-by date and the per-case weight. It then either
 * reloads the fg_detail row named by ItemId or proposes the next skid number and a default case
 * count. Print, whether clicked or sent as a scanned ENTER, checks the operator and case count,
 * saves through AddItem, lets CalcSum roll the skid totals into fg_invent, and closes with OK. The
 * caller sets fgInfo, ItemId and DoleProduct before the form loads.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Ports;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using NorleRio;
using NorleRio.Library;

namespace InventPak
{
    public class frmAddSkid : Telerik.WinControls.UI.RadForm
    {
        private System.Drawing.Font dropDownFont;
        /// <summary>
        /// Opened in the constructor on the configured scanner port and wired to BarcodeEvent; it
        /// is closed when the form closes.
        /// </summary>
        private KeyHandler keyHandler;

        /// <summary>
        /// Comes from the stored row when editing, or from max plus one when new; AddItem computes
        /// it again just before an insert.
        /// </summary>
        private int SkidNo;
        /// <summary>
        /// Weight of one case from bom_detail; AddItem multiplies it by the case count to get the
        /// skid weight.
        /// </summary>
        private double FGWeight;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList1;
        private Telerik.WinControls.UI.RadButton btnBack;
        private Telerik.WinControls.UI.RadLabel lblSkid;
        private Telerik.WinControls.UI.RadLabel lblDescription;
        private Telerik.WinControls.UI.RadButton btnAddItem;
        private Telerik.WinControls.UI.RadPanel pnlMain;
        private Telerik.WinControls.UI.RadButton btnLogin;
        private Telerik.WinControls.UI.RadDropDownList cboReceiver;
        private Telerik.WinControls.UI.RadLabel lblUser;
        private Telerik.WinControls.UI.RadTextBox txtCases;
        private Telerik.WinControls.UI.RadLabel lblCases;
        private Telerik.WinControls.UI.RadLabel lblDoleLicense;
        private Telerik.WinControls.UI.RadButton btnTestBarcode;
        private System.Windows.Forms.TextBox txtDoleLicense1;

        public frmAddSkid()
        {
            InitializeComponent();
            keyHandler = new KeyHandler(Settings.Default.ScannerPort, BarcodeEvent, this);
        }

        /// <summary>
        /// When the license box is showing, every scan other than the BACK and ENTER words is copied
        /// into it and enables Print.
        /// </summary>
        private void BarcodeEvent(object sender, string Barcode)
        {
            if (txtDoleLicense1.Visible && Barcode != "BACK" && Barcode != "ENTER")
            {
                txtDoleLicense1.Text = Barcode;
                btnAddItem.Enabled = true;
            }
            if (Barcode == "BACK")
            {
                // Setting DialogResult closes the modal form, the same as the Back button, whose
                // DialogResult is Cancel.
                DialogResult = DialogResult.Cancel;
                return;
            }
            if (Barcode == "ENTER")
            {
                // A scanned ENTER acts as Print; the null sender and args are never read by the
                // click handler.
                btnAddItem_Click(null, null);
            }
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // Gives KeyHandler first look at each key so scanner input can be taken whole;
            // returning true keeps the key from reaching the focused control.
            if (keyHandler.HandleKey(ref msg, keyData, new KeyHandler.BarcodeEventHandler(BarcodeEvent)))
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// -1 means a new skid; any other value is the fg_detail id being edited.
        /// </summary>
        public int ItemId = -1;
        public FGInfo fgInfo;
        public DateTime UseByDate;
        public bool DoleProduct;

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example
        /// A'B becomes A''B.
        /// </summary>
        private static string SqlEscape(object value)
        {
            string text = Convert.ToString(value);
            return text.Replace("'", "''");
        }

        private void frmAddSkid_Load(object sender, System.EventArgs e)
        {
            // For these products Print stays disabled until a license arrives by scan, by the test
            // dialog, or by Enter in the box.
            txtDoleLicense1.Visible = DoleProduct;
            lblDoleLicense.Visible = DoleProduct;
            btnAddItem.Enabled = !DoleProduct;
            btnTestBarcode.Visible = false;

            dropDownFont = Global.ChangeDropDownSize(cboReceiver);
            Global.RefreshUsers(cboReceiver, fgInfo.UserName);
            // With only one operator it is picked automatically; otherwise the operator must
            // choose, because Print rejects an empty selection.
            if (cboReceiver.Items.Count == 1)
                cboReceiver.SelectedIndex = 0;

            SqlStmt stmt = Global.GetStmt();

            try
            {
                // Get use by date from Fg_invent
                stmt.DoSQLFormat("SELECT use_by_date FROM fg_invent WHERE id = {0}", fgInfo.Fid);
                // The use-by date is copied onto the skid row when it is saved.
                UseByDate = stmt.dtfetch("use_by_date");
                // Get Fg Weight from Bom detail
                stmt.DoSQLFormat("SELECT fg_weight FROM bom_detail WHERE fg_code = '{0}'", SqlEscape(fgInfo.FGCode));
                FGWeight = frmReceiveItem.atod(stmt.fetch("fg_weight"));

                if (ItemId != -1)
                {
                    stmt.DoSQLFormat("SELECT * FROM fg_detail WHERE id = {0}", ItemId);
                    SkidNo = stmt.ifetch("skid_no");
                    // AddItem adds skid_no only on insert, so an edited row keeps the skid number
                    // loaded here.
                    txtCases.Text = stmt.fetch("cases");
                }
                else
                {
                    // New Item
                    txtCases.Text = "";
                    GetItemPrefs();
                    // For a new skid this number is only shown; AddItem computes it again at save
                    // time.
                    SkidNo = GetFGSkidNo(stmt, fgInfo.Fid);
                }
                lblSkid.Text = "Skid No. " + SkidNo.ToString();
            }
            catch (Exception Excp)
            {
                // The error is shown, but the form still opens with whatever loaded before the
                // failure.
                RadMessageBox.Show(Excp.Message);
            }
            finally
            {
                stmt.Close();
            }
        }

        private void cboReceiver_VisualListItemFormatting(object sender, VisualItemFormattingEventArgs args)
        {
            args.VisualItem.Font = dropDownFont;
        }

        /// <summary>
        /// Fills txtCases with the case count saved for this finished-goods code; when there is no
        /// prefs row, the box stays empty.
        /// </summary>
        private void GetItemPrefs()
        {
            SqlStmt stmt = Global.GetStmt();
            try
            {
                if (stmt.DoSQLFormat("SELECT * FROM item_prefs WHERE fg_code = '{0}'", SqlEscape(fgInfo.FGCode)))
                {
                    txtCases.Text = stmt.fetch("case_skid");
                }
            }
            finally
            {
                stmt.Close();
            }
        }

        /// <summary>
        /// Stores the current case count for this code, inserting a row when none is found and
        /// otherwise updating the found row by its id.
        /// </summary>
        private void SetItemPrefs()
        {
            SqlStmt stmt = Global.GetStmt();
            try
            {
                SqlHelper helper = new SqlHelper(SqlHelper.dbType.SqlServer);
                helper.Add("fg_code", fgInfo.FGCode);
                helper.Add("case_skid", frmReceiveItem.atoi(txtCases.Text));
                bool NewRecord = !stmt.DoSQLFormat("SELECT id FROM item_prefs WHERE fg_code = '{0}'", SqlEscape(fgInfo.FGCode));

                // BuildCmd takes NewRecord to pick insert or update; the WHERE clause uses the id
                // read by the select just above.
                stmt.DoSQL(helper.BuildCmd("item_prefs", NewRecord, string.Format("WHERE id = {0}", stmt.ifetch("id"))));
            }
            finally
            {
                stmt.Close();
            }
        }


        /// <summary>
        /// The next skid number is the highest existing skid_no for the record plus one; for
        /// example, skids 1 to 3 give 4. It falls back to 1 when the query reports no row.
        /// </summary>
        private int GetFGSkidNo(SqlStmt stmt, int fid)
        {
            int skidNo;
            if (stmt.DoSQLFormat("select max(skid_no) as maxskid FROM fg_detail WHERE fg_invent_id = {0}", fid))
            {
                skidNo = stmt.ifetch("maxskid") + 1;
            }
            else
            {
                skidNo = 1;
            }
            return skidNo;
        }

        private bool AddItem()
        {
            SqlStmt stmt = Global.GetStmt();

            try
            {
                SqlHelper helper = new SqlHelper(SqlHelper.dbType.SqlServer);
                helper.AddNow("prod_date");
                helper.Add("fg_invent_id", fgInfo.Fid);
                helper.Add("user_name", cboReceiver.Text);

                if (ItemId == -1)
                {
                    // New Item
                    SkidNo = GetFGSkidNo(stmt, fgInfo.Fid);
                    helper.Add("skid_no", SkidNo);
                }


                int cases = frmReceiveItem.atoi(txtCases.Text);
                helper.Add("cases", cases);

                // Example: 40 cases at a case weight of 25.5 give a wgt of 1020.
                double wgt = cases * FGWeight;
                helper.Add("wgt", wgt);

                // A saved skid starts with its full count and weight remaining; an edit resets
                // these remaining values as well.
                helper.Add("cases_left", cases);
                helper.Add("wgt_left", wgt);
                helper.Add("use_by_date", UseByDate);

                //
                // SUPPLIED INGREDIENT - License Barcode Specified
                //
                if (DoleProduct)
                {
                    string DoleLicense;

                    // strip everything up to and including the 'Z' of license numbers that look like this Z123456789

                    DoleLicense = txtDoleLicense1.Text;
                    // Keeps only the text after the first Z, so Z123456789 becomes 123456789; text
                    // with no Z is stored unchanged.
                    int d = DoleLicense.IndexOf('Z');
                    if (d > -1)
                    {
                        DoleLicense = DoleLicense.Substring(d + 1);
                    }

                    helper.Add("dole_license", DoleLicense);
                }

                // use itemId from the FG Detail to modify an exisiting record:

                string SqlCmd;
                
                // Builds an insert when ItemId is -1 and otherwise an update of the row the WHERE
                // clause names.
                SqlCmd = helper.BuildCmd("fg_detail", (ItemId == -1), string.Format("WHERE id = {0}", ItemId));

                // An insert reads its new id in the same batch; SCOPE_IDENTITY() is this insert's id.
                stmt.DoSQL(ItemId == -1 ? SqlCmd + "; SELECT SCOPE_IDENTITY() as invid" : SqlCmd);
                // DoSQL reports a failed save in LastError instead of throwing.
                if (stmt.LastError != string.Empty)
                    throw new Exception(stmt.LastError);

                // The label prints for the edited row's id, or for the new row's id read below.
                int labelId = ItemId;

                // If Inserting, Get the Inventory ID just entered...
                if (labelId == -1)
                {
                    labelId = stmt.ifetch("invid");
                    // The case-count preference is saved only when a new skid is inserted.
                    SetItemPrefs();
                }

                // Printing runs after the save, so if it throws, the row is already stored but the
                // method returns false and the form stays open.
                Label.FGLabel("FG Label", labelId, PrinterFormat.FgProduct);
            }
            catch (Exception Excp)
            {
                // The message names btnAddItem_Click, the button handler that leads here.
                RadMessageBox.Show("btnAddItem_Click() Excp: " + Excp.Message);
                return false;
            }
            finally
            {
                stmt.Close();
            }
            return true;
        }
        /// <summary>
        /// Recomputes the fg_invent case and weight totals from every skid row of the record, so
        /// inserts and edits both end in the same totals; for example, skids of 40 and 35 cases
        /// give 75. Errors are shown, not thrown.
        /// </summary>
        public static void CalcSum(int itemId, FGInfo fg)
        {
            // Update the FG Invent record

            SqlStmt stmt = Global.GetStmt();

            try
            {
                String sumSql = "SELECT SUM(cases) As sumcases, SUM(wgt) As sumwgt FROM fg_detail WHERE fg_invent_id = {0}";
                stmt.DoSQLFormat(sumSql, fg.Fid);
                double wgt = stmt.dfetch("sumwgt");
                int cases = stmt.ifetch("sumcases");

                stmt.DoSQLFormat("UPDATE fg_invent SET cases = {0}, wgt = {1} WHERE id = {2}", cases, wgt, fg.Fid);

                if (itemId == -1)
                {
                    // @@IDENTITY is not reliable when using SQL Triggers.  Instead use IDENT_CURRENT('fg_detail')
                    stmt.DoSQL("SELECT IDENT_CURRENT('fg_detail') as invid");
                    itemId = stmt.ifetch("invid");
                }
            }
            catch (Exception Excp)
            {
                RadMessageBox.Show(Excp.Message);
            }
            finally
            {
                stmt.Close();
            }
        }
        private void btnAddItem_Click(object sender, System.EventArgs e)
        {
            // An operator must be chosen, because their name is written into the skid row.
            if (cboReceiver.SelectedIndex == -1)
            {
                NorleRio.Library.myMessageBox.Show("Please select a operator from the list", "Invalid Operator", MessageBoxIcon.Warning);
                return;
            }

            int cases = frmReceiveItem.atoi(txtCases.Text);

            // Non-numeric text reaches this check through atoi, and any count of zero or less is
            // refused.
            if (cases <= 0)
            {
                NorleRio.Library.myMessageBox.Show("Case count must be valid", "Invalid Case Count", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Remembers the chosen operator's list position in shared state.
            Global.LastUserId = cboReceiver.SelectedIndex;
            // AddItem shows its own errors; a failed save keeps the form open.
            if (!AddItem())
                return;
            // Totals are refreshed only after a save succeeds.
            CalcSum(ItemId, fgInfo);
            DialogResult = DialogResult.OK;
        }

        private void frmAddSkid_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Releases the scanner port opened in the constructor.
            keyHandler.Close();
        }

        private void btnTestBarcode_Click(object sender, EventArgs e)
        {
            // Lets a barcode be typed in place of a scan; the button is hidden on load.
            using (frmFind frm = new frmFind())
            {
                frm.lblNum.Text = "Barcode";

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    string TestBarcode = frm.txtNum.Text;

                    // use the barcode scanned to locate an item
                    txtDoleLicense1.Text = TestBarcode;

                    btnAddItem.Enabled = true;
                }
            }

        }

        private void txtDoleLicense1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter, which marks a typed license as complete and enables Print.
            if (e.KeyChar == 13)
            {
                btnAddItem.Enabled = true;                
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddSkid));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnBack = new Telerik.WinControls.UI.RadButton();
            this.lblSkid = new Telerik.WinControls.UI.RadLabel();
            this.lblDescription = new Telerik.WinControls.UI.RadLabel();
            this.btnAddItem = new Telerik.WinControls.UI.RadButton();
            this.pnlMain = new Telerik.WinControls.UI.RadPanel();
            this.lblDoleLicense = new Telerik.WinControls.UI.RadLabel();
            this.txtCases = new Telerik.WinControls.UI.RadTextBox();
            this.lblCases = new Telerik.WinControls.UI.RadLabel();
            this.btnLogin = new Telerik.WinControls.UI.RadButton();
            this.cboReceiver = new Telerik.WinControls.UI.RadDropDownList();
            this.lblUser = new Telerik.WinControls.UI.RadLabel();
            this.btnTestBarcode = new Telerik.WinControls.UI.RadButton();
            this.txtDoleLicense1 = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.btnBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSkid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).BeginInit();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblDoleLicense)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCases)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCases)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboReceiver)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTestBarcode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "arrows-left-round-icon32.png");
            // 
            // btnBack
            // 
            this.btnBack.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnBack.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.ImageIndex = 0;
            this.btnBack.ImageList = this.imageList1;
            this.btnBack.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.btnBack.Location = new System.Drawing.Point(12, 12);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(133, 40);
            this.btnBack.TabIndex = 23;
            this.btnBack.Text = "Back";
            // 
            // lblSkid
            // 
            this.lblSkid.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSkid.Location = new System.Drawing.Point(180, 12);
            this.lblSkid.Name = "lblSkid";
            this.lblSkid.Size = new System.Drawing.Size(152, 51);
            this.lblSkid.TabIndex = 24;
            this.lblSkid.Text = "Skid No.";
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = false;
            this.lblDescription.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription.Location = new System.Drawing.Point(12, 59);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(571, 41);
            this.lblDescription.TabIndex = 25;
            this.lblDescription.Text = "Receive Item";
            // 
            // btnAddItem
            // 
            this.btnAddItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddItem.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddItem.Location = new System.Drawing.Point(12, 349);
            this.btnAddItem.Name = "btnAddItem";
            this.btnAddItem.Size = new System.Drawing.Size(138, 43);
            this.btnAddItem.TabIndex = 26;
            this.btnAddItem.Text = "Print";
            this.btnAddItem.Click += new System.EventHandler(this.btnAddItem_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.txtDoleLicense1);
            this.pnlMain.Controls.Add(this.btnTestBarcode);
            this.pnlMain.Controls.Add(this.lblDoleLicense);
            this.pnlMain.Controls.Add(this.txtCases);
            this.pnlMain.Controls.Add(this.lblCases);
            this.pnlMain.Controls.Add(this.btnLogin);
            this.pnlMain.Controls.Add(this.cboReceiver);
            this.pnlMain.Controls.Add(this.lblUser);
            this.pnlMain.Location = new System.Drawing.Point(12, 106);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(631, 202);
            this.pnlMain.TabIndex = 27;
            // 
            // lblDoleLicense
            // 
            this.lblDoleLicense.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDoleLicense.Location = new System.Drawing.Point(3, 132);
            this.lblDoleLicense.Name = "lblDoleLicense";
            this.lblDoleLicense.Size = new System.Drawing.Size(143, 51);
            this.lblDoleLicense.TabIndex = 26;
            this.lblDoleLicense.Text = "Dole Lic.";
            // 
            // txtCases
            // 
            this.txtCases.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCases.Location = new System.Drawing.Point(172, 76);
            this.txtCases.Name = "txtCases";
            this.txtCases.Size = new System.Drawing.Size(186, 50);
            this.txtCases.TabIndex = 22;
            this.txtCases.TabStop = false;
            // 
            // lblCases
            // 
            this.lblCases.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCases.Location = new System.Drawing.Point(3, 75);
            this.lblCases.Name = "lblCases";
            this.lblCases.Size = new System.Drawing.Size(101, 51);
            this.lblCases.TabIndex = 21;
            this.lblCases.Text = "Cases";
            // 
            // btnLogin
            // 
            this.btnLogin.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogin.Location = new System.Drawing.Point(516, 16);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(92, 43);
            this.btnLogin.TabIndex = 20;
            this.btnLogin.Text = "Login?";
            // 
            // cboReceiver
            // 
            this.cboReceiver.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cboReceiver.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboReceiver.Location = new System.Drawing.Point(172, 16);
            this.cboReceiver.Name = "cboReceiver";
            this.cboReceiver.Size = new System.Drawing.Size(328, 53);
            this.cboReceiver.TabIndex = 18;
            this.cboReceiver.Text = "radDropDownList1";
            this.cboReceiver.VisualListItemFormatting += new Telerik.WinControls.UI.VisualListItemFormattingEventHandler(this.cboReceiver_VisualListItemFormatting);
            // 
            // lblUser
            // 
            this.lblUser.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUser.Location = new System.Drawing.Point(3, 16);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(153, 51);
            this.lblUser.TabIndex = 19;
            this.lblUser.Text = "Operator";
            // 
            // btnTestBarcode
            // 
            this.btnTestBarcode.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTestBarcode.Location = new System.Drawing.Point(516, 139);
            this.btnTestBarcode.Name = "btnTestBarcode";
            this.btnTestBarcode.Size = new System.Drawing.Size(46, 49);
            this.btnTestBarcode.TabIndex = 27;
            this.btnTestBarcode.Text = "...";
            this.btnTestBarcode.Click += new System.EventHandler(this.btnTestBarcode_Click);
            // 
            // txtDoleLicense1
            // 
            this.txtDoleLicense1.Font = new System.Drawing.Font("Segoe UI", 20.25F);
            this.txtDoleLicense1.Location = new System.Drawing.Point(171, 136);
            this.txtDoleLicense1.Name = "txtDoleLicense1";
            this.txtDoleLicense1.Size = new System.Drawing.Size(324, 52);
            this.txtDoleLicense1.TabIndex = 28;
            this.txtDoleLicense1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDoleLicense1_KeyPress);
            // 
            // frmAddSkid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(655, 425);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.btnAddItem);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblSkid);
            this.Controls.Add(this.btnBack);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddSkid";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add Skid";
            this.ThemeName = "ControlDefault";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAddSkid_FormClosing);
            this.Load += new System.EventHandler(this.frmAddSkid_Load);
            ((System.ComponentModel.ISupportInitialize)(this.btnBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSkid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblDoleLicense)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCases)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCases)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboReceiver)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTestBarcode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

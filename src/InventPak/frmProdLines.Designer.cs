namespace InventPak
{
    partial class frmProdLines
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProdLines));
            this.stsStrip = new Telerik.WinControls.UI.RadStatusStrip();
            this.lblUserList = new Telerik.WinControls.UI.RadLabelElement();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pagLines = new Telerik.WinControls.UI.RadPageView();
            this.pnlTop = new Telerik.WinControls.UI.RadPanel();
            this.lblTitle = new Telerik.WinControls.UI.RadLabel();
            this.pnlBottom = new Telerik.WinControls.UI.RadPanel();
            this.btnChangeCases = new Telerik.WinControls.UI.RadButton();
            this.btnCloseItem = new Telerik.WinControls.UI.RadButton();
            this.btnReprint = new Telerik.WinControls.UI.RadButton();
            this.btnAddSkid = new Telerik.WinControls.UI.RadButton();
            this.btnNewFG = new Telerik.WinControls.UI.RadButton();
            this.btnDelete = new Telerik.WinControls.UI.RadButton();
            this.btnChangeLot = new Telerik.WinControls.UI.RadButton();
            this.btnEndOfDay = new Telerik.WinControls.UI.RadButton();
            this.btnBack = new Telerik.WinControls.UI.RadButton();
            this.btnAddUser = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.stsStrip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pagLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnChangeCases)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCloseItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnReprint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddSkid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNewFG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChangeLot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEndOfDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // stsStrip
            // 
            this.stsStrip.AutoSize = false;
            this.stsStrip.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stsStrip.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.lblUserList});
            this.stsStrip.Location = new System.Drawing.Point(0, 584);
            this.stsStrip.Name = "stsStrip";
            this.stsStrip.Size = new System.Drawing.Size(968, 33);
            this.stsStrip.TabIndex = 1;
            this.stsStrip.Text = "radStatusStrip1";
            // 
            // lblUserList
            // 
            this.lblUserList.AccessibleDescription = "radLabelElement1";
            this.lblUserList.AccessibleName = "radLabelElement1";
            this.lblUserList.Name = "lblUserList";
            this.stsStrip.SetSpring(this.lblUserList, false);
            this.lblUserList.Text = "radLabelElement1";
            this.lblUserList.TextWrap = true;
            this.lblUserList.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "arrows-left-round-icon32.png");
            // 
            // pagLines
            // 
            this.pagLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagLines.Location = new System.Drawing.Point(0, 56);
            this.pagLines.Name = "pagLines";
            this.pagLines.Size = new System.Drawing.Size(968, 402);
            this.pagLines.TabIndex = 31;
            this.pagLines.Text = "radPageView1";
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.pagLines.GetChildAt(0))).StripButtons = ~Telerik.WinControls.UI.StripViewButtons.None;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblTitle);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(968, 56);
            this.pnlTop.TabIndex = 32;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.AutoSize = false;
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(12, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(937, 37);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Finished Good Production Lines";
            this.lblTitle.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnChangeCases);
            this.pnlBottom.Controls.Add(this.btnCloseItem);
            this.pnlBottom.Controls.Add(this.btnReprint);
            this.pnlBottom.Controls.Add(this.btnAddSkid);
            this.pnlBottom.Controls.Add(this.btnNewFG);
            this.pnlBottom.Controls.Add(this.btnDelete);
            this.pnlBottom.Controls.Add(this.btnChangeLot);
            this.pnlBottom.Controls.Add(this.btnEndOfDay);
            this.pnlBottom.Controls.Add(this.btnBack);
            this.pnlBottom.Controls.Add(this.btnAddUser);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 458);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(968, 126);
            this.pnlBottom.TabIndex = 33;
            // 
            // btnChangeCases
            // 
            this.btnChangeCases.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnChangeCases.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChangeCases.Location = new System.Drawing.Point(543, 76);
            this.btnChangeCases.Name = "btnChangeCases";
            this.btnChangeCases.Size = new System.Drawing.Size(115, 35);
            this.btnChangeCases.TabIndex = 34;
            this.btnChangeCases.Text = "Case Count";
            this.btnChangeCases.Click += new System.EventHandler(this.btnChangeCases_Click);
            // 
            // btnCloseItem
            // 
            this.btnCloseItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCloseItem.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCloseItem.Location = new System.Drawing.Point(543, 23);
            this.btnCloseItem.Name = "btnCloseItem";
            this.btnCloseItem.Size = new System.Drawing.Size(115, 35);
            this.btnCloseItem.TabIndex = 34;
            this.btnCloseItem.Text = "Close Item";
            this.btnCloseItem.Click += new System.EventHandler(this.btnCloseItem_Click);
            // 
            // btnReprint
            // 
            this.btnReprint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReprint.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReprint.Location = new System.Drawing.Point(412, 23);
            this.btnReprint.Name = "btnReprint";
            this.btnReprint.Size = new System.Drawing.Size(115, 35);
            this.btnReprint.TabIndex = 37;
            this.btnReprint.Text = "Re-Print";
            this.btnReprint.Click += new System.EventHandler(this.btnReprint_Click);
            // 
            // btnAddSkid
            // 
            this.btnAddSkid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddSkid.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddSkid.Location = new System.Drawing.Point(279, 23);
            this.btnAddSkid.Name = "btnAddSkid";
            this.btnAddSkid.Size = new System.Drawing.Size(115, 35);
            this.btnAddSkid.TabIndex = 36;
            this.btnAddSkid.Text = "Add Skid";
            this.btnAddSkid.Click += new System.EventHandler(this.btnAddSkid_Click);
            // 
            // btnNewFG
            // 
            this.btnNewFG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNewFG.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNewFG.Location = new System.Drawing.Point(149, 23);
            this.btnNewFG.Name = "btnNewFG";
            this.btnNewFG.Size = new System.Drawing.Size(115, 35);
            this.btnNewFG.TabIndex = 35;
            this.btnNewFG.Text = "New FG";
            this.btnNewFG.Click += new System.EventHandler(this.btnNewFG_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Location = new System.Drawing.Point(18, 23);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(115, 35);
            this.btnDelete.TabIndex = 34;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnChangeLot
            // 
            this.btnChangeLot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnChangeLot.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChangeLot.Location = new System.Drawing.Point(412, 76);
            this.btnChangeLot.Name = "btnChangeLot";
            this.btnChangeLot.Size = new System.Drawing.Size(115, 35);
            this.btnChangeLot.TabIndex = 33;
            this.btnChangeLot.Text = "Change Lots";
            this.btnChangeLot.Click += new System.EventHandler(this.btnChangeLot_Click);
            // 
            // btnEndOfDay
            // 
            this.btnEndOfDay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEndOfDay.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEndOfDay.Location = new System.Drawing.Point(282, 76);
            this.btnEndOfDay.Name = "btnEndOfDay";
            this.btnEndOfDay.Size = new System.Drawing.Size(115, 35);
            this.btnEndOfDay.TabIndex = 32;
            this.btnEndOfDay.Text = "End of Day";
            this.btnEndOfDay.Click += new System.EventHandler(this.btnEndOfDay_Click);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBack.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnBack.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.ImageIndex = 0;
            this.btnBack.ImageList = this.imageList1;
            this.btnBack.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.btnBack.Location = new System.Drawing.Point(18, 76);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(115, 35);
            this.btnBack.TabIndex = 34;
            this.btnBack.Text = "Back";
            // 
            // btnAddUser
            // 
            this.btnAddUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddUser.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddUser.Location = new System.Drawing.Point(150, 76);
            this.btnAddUser.Name = "btnAddUser";
            this.btnAddUser.Size = new System.Drawing.Size(115, 35);
            this.btnAddUser.TabIndex = 31;
            this.btnAddUser.Text = "Add User";
            this.btnAddUser.Click += new System.EventHandler(this.btnAddUser_Click);
            // 
            // frmProdLines
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(968, 617);
            this.Controls.Add(this.pagLines);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.stsStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmProdLines";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.Text = "frmProdLines";
            this.ThemeName = "ControlDefault";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProdLines_FormClosing);
            this.Load += new System.EventHandler(this.frmProdLines_Load);
            this.Resize += new System.EventHandler(this.frmProdLines_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.stsStrip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pagLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnChangeCases)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCloseItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnReprint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddSkid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNewFG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChangeLot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEndOfDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.RadStatusStrip stsStrip;
        private Telerik.WinControls.UI.RadLabelElement lblUserList;
        private System.Windows.Forms.ImageList imageList1;
        private Telerik.WinControls.UI.RadPageView pagLines;
        private Telerik.WinControls.UI.RadPanel pnlTop;
        private Telerik.WinControls.UI.RadLabel lblTitle;
        private Telerik.WinControls.UI.RadPanel pnlBottom;
        private Telerik.WinControls.UI.RadButton btnChangeLot;
        private Telerik.WinControls.UI.RadButton btnEndOfDay;
        private Telerik.WinControls.UI.RadButton btnBack;
        private Telerik.WinControls.UI.RadButton btnAddUser;
        private Telerik.WinControls.UI.RadButton btnDelete;
        private Telerik.WinControls.UI.RadButton btnNewFG;
        private Telerik.WinControls.UI.RadButton btnAddSkid;
        private Telerik.WinControls.UI.RadButton btnReprint;
        private Telerik.WinControls.UI.RadButton btnCloseItem;
        private Telerik.WinControls.UI.RadButton btnChangeCases;
    }
}

namespace InventPak {
    partial class frmShipAdmin {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmShipAdmin));
            this.pnlTop = new Telerik.WinControls.UI.RadPanel();
            this.lblTitle = new Telerik.WinControls.UI.RadLabel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.stsStrip = new Telerik.WinControls.UI.RadStatusStrip();
            this.lblUserList = new Telerik.WinControls.UI.RadLabelElement();
            this.pnlBottom = new Telerik.WinControls.UI.RadPanel();
            this.btnApplyChanges = new Telerik.WinControls.UI.RadButton();
            this.btnUpdateFDS = new Telerik.WinControls.UI.RadButton();
            this.btnReprint = new Telerik.WinControls.UI.RadButton();
            this.btnChangeCaseCount = new Telerik.WinControls.UI.RadButton();
            this.chkPartialSkid = new Telerik.WinControls.UI.RadCheckBox();
            this.btnAddSkid = new Telerik.WinControls.UI.RadButton();
            this.btnDelete = new Telerik.WinControls.UI.RadButton();
            this.btnCloseItem = new Telerik.WinControls.UI.RadButton();
            this.btnBack = new Telerik.WinControls.UI.RadButton();
            this.trvShip = new Telerik.WinControls.UI.RadTreeView();
            this.tmrHide = new System.Windows.Forms.Timer(this.components);
            this.tmrRefreshCheck = new System.Windows.Forms.Timer(this.components);
            this.btnCheckOrders = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stsStrip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnApplyChanges)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUpdateFDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnReprint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChangeCaseCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPartialSkid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddSkid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCloseItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trvShip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCheckOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblTitle);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(924, 56);
            this.pnlTop.TabIndex = 33;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.AutoSize = false;
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(12, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(893, 37);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Shipping Admin";
            this.lblTitle.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "arrows-left-round-icon32.png");
            // 
            // stsStrip
            // 
            this.stsStrip.AutoSize = false;
            this.stsStrip.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stsStrip.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.lblUserList});
            this.stsStrip.Location = new System.Drawing.Point(0, 571);
            this.stsStrip.Name = "stsStrip";
            this.stsStrip.Size = new System.Drawing.Size(924, 33);
            this.stsStrip.TabIndex = 34;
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
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnCheckOrders);
            this.pnlBottom.Controls.Add(this.btnApplyChanges);
            this.pnlBottom.Controls.Add(this.btnUpdateFDS);
            this.pnlBottom.Controls.Add(this.btnReprint);
            this.pnlBottom.Controls.Add(this.btnChangeCaseCount);
            this.pnlBottom.Controls.Add(this.chkPartialSkid);
            this.pnlBottom.Controls.Add(this.btnAddSkid);
            this.pnlBottom.Controls.Add(this.btnDelete);
            this.pnlBottom.Controls.Add(this.btnCloseItem);
            this.pnlBottom.Controls.Add(this.btnBack);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 454);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(924, 117);
            this.pnlBottom.TabIndex = 35;
            // 
            // btnApplyChanges
            // 
            this.btnApplyChanges.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnApplyChanges.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApplyChanges.Location = new System.Drawing.Point(426, 67);
            this.btnApplyChanges.Name = "btnApplyChanges";
            this.btnApplyChanges.Size = new System.Drawing.Size(118, 35);
            this.btnApplyChanges.TabIndex = 40;
            this.btnApplyChanges.Text = "Apply Changes";
            this.btnApplyChanges.Click += new System.EventHandler(this.btnApplyChanges_Click);
            // 
            // btnUpdateFDS
            // 
            this.btnUpdateFDS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUpdateFDS.Enabled = false;
            this.btnUpdateFDS.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdateFDS.Location = new System.Drawing.Point(285, 67);
            this.btnUpdateFDS.Name = "btnUpdateFDS";
            this.btnUpdateFDS.Size = new System.Drawing.Size(118, 35);
            this.btnUpdateFDS.TabIndex = 39;
            this.btnUpdateFDS.Text = "Update FDS";
            this.btnUpdateFDS.Click += new System.EventHandler(this.btnUpdateFDS_Click);
            // 
            // btnReprint
            // 
            this.btnReprint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReprint.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReprint.Location = new System.Drawing.Point(565, 17);
            this.btnReprint.Name = "btnReprint";
            this.btnReprint.Size = new System.Drawing.Size(115, 35);
            this.btnReprint.TabIndex = 34;
            this.btnReprint.Text = "Reprint FG";
            this.btnReprint.Click += new System.EventHandler(this.btnReprint_Click);
            // 
            // btnChangeCaseCount
            // 
            this.btnChangeCaseCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnChangeCaseCount.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChangeCaseCount.Location = new System.Drawing.Point(426, 17);
            this.btnChangeCaseCount.Name = "btnChangeCaseCount";
            this.btnChangeCaseCount.Size = new System.Drawing.Size(115, 35);
            this.btnChangeCaseCount.TabIndex = 33;
            this.btnChangeCaseCount.Text = "Case Count";
            this.btnChangeCaseCount.Click += new System.EventHandler(this.btnChangeCaseCount_Click);
            // 
            // chkPartialSkid
            // 
            this.chkPartialSkid.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPartialSkid.Location = new System.Drawing.Point(150, 72);
            this.chkPartialSkid.Name = "chkPartialSkid";
            this.chkPartialSkid.Size = new System.Drawing.Size(127, 30);
            this.chkPartialSkid.TabIndex = 38;
            this.chkPartialSkid.Text = "Partial Skid?";
            // 
            // btnAddSkid
            // 
            this.btnAddSkid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddSkid.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddSkid.Location = new System.Drawing.Point(18, 17);
            this.btnAddSkid.Name = "btnAddSkid";
            this.btnAddSkid.Size = new System.Drawing.Size(115, 35);
            this.btnAddSkid.TabIndex = 36;
            this.btnAddSkid.Text = "Add Skid";
            this.btnAddSkid.Click += new System.EventHandler(this.btnAddSkid_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Location = new System.Drawing.Point(150, 17);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(115, 35);
            this.btnDelete.TabIndex = 34;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCloseItem
            // 
            this.btnCloseItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCloseItem.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCloseItem.Location = new System.Drawing.Point(285, 17);
            this.btnCloseItem.Name = "btnCloseItem";
            this.btnCloseItem.Size = new System.Drawing.Size(115, 35);
            this.btnCloseItem.TabIndex = 32;
            this.btnCloseItem.Text = "Close Item";
            this.btnCloseItem.Click += new System.EventHandler(this.btnCloseItem_Click);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBack.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnBack.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.ImageIndex = 0;
            this.btnBack.ImageList = this.imageList1;
            this.btnBack.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.btnBack.Location = new System.Drawing.Point(18, 67);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(115, 35);
            this.btnBack.TabIndex = 34;
            this.btnBack.Text = "Back";
            // 
            // trvShip
            // 
            this.trvShip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvShip.Location = new System.Drawing.Point(0, 56);
            this.trvShip.Name = "trvShip";
            this.trvShip.Size = new System.Drawing.Size(924, 398);
            this.trvShip.SpacingBetweenNodes = -1;
            this.trvShip.TabIndex = 36;
            this.trvShip.Text = "radTreeView1";
            this.trvShip.SelectedNodeChanged += new Telerik.WinControls.UI.RadTreeView.RadTreeViewEventHandler(this.trvShip_SelectedNodeChanged);
            this.trvShip.NodeFormatting += new Telerik.WinControls.UI.TreeNodeFormattingEventHandler(this.trvShip_NodeFormatting);
            // 
            // tmrHide
            // 
            this.tmrHide.Interval = 3000;
            this.tmrHide.Tick += new System.EventHandler(this.tmrHide_Tick);
            // 
            // tmrRefreshCheck
            // 
            this.tmrRefreshCheck.Enabled = true;
            this.tmrRefreshCheck.Interval = 10000;
            this.tmrRefreshCheck.Tick += new System.EventHandler(this.tmrRefreshCheck_Tick);
            // 
            // btnCheckOrders
            // 
            this.btnCheckOrders.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCheckOrders.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCheckOrders.Location = new System.Drawing.Point(565, 67);
            this.btnCheckOrders.Name = "btnCheckOrders";
            this.btnCheckOrders.Size = new System.Drawing.Size(115, 35);
            this.btnCheckOrders.TabIndex = 35;
            this.btnCheckOrders.Text = "Check Orders";
            this.btnCheckOrders.Click += new System.EventHandler(this.btnCheckOrders_Click);
            // 
            // frmShipAdmin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(924, 604);
            this.Controls.Add(this.trvShip);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.stsStrip);
            this.Controls.Add(this.pnlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmShipAdmin";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.Text = "Shipping";
            this.ThemeName = "ControlDefault";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmShipAdmin_FormClosing);
            this.Load += new System.EventHandler(this.frmShipAdmin_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stsStrip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnApplyChanges)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUpdateFDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnReprint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChangeCaseCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPartialSkid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddSkid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCloseItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trvShip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCheckOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        private Telerik.WinControls.UI.RadPanel pnlTop;
        private Telerik.WinControls.UI.RadLabel lblTitle;
        private System.Windows.Forms.ImageList imageList1;
        private Telerik.WinControls.UI.RadStatusStrip stsStrip;
        private Telerik.WinControls.UI.RadLabelElement lblUserList;
        private Telerik.WinControls.UI.RadPanel pnlBottom;
        private Telerik.WinControls.UI.RadButton btnAddSkid;
        private Telerik.WinControls.UI.RadButton btnDelete;
        private Telerik.WinControls.UI.RadButton btnBack;
        private Telerik.WinControls.UI.RadTreeView trvShip;
        private System.Windows.Forms.Timer tmrHide;
        private Telerik.WinControls.UI.RadCheckBox chkPartialSkid;
        private Telerik.WinControls.UI.RadButton btnCloseItem;
        private Telerik.WinControls.UI.RadButton btnChangeCaseCount;
        private Telerik.WinControls.UI.RadButton btnReprint;
        private Telerik.WinControls.UI.RadButton btnUpdateFDS;
        private System.Windows.Forms.Timer tmrRefreshCheck;
        private Telerik.WinControls.UI.RadButton btnApplyChanges;
        private Telerik.WinControls.UI.RadButton btnCheckOrders;
    }
}

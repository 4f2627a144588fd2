namespace InventPak
{
    partial class frmProdTables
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProdTables));
            this.tmrRefresh = new System.Windows.Forms.Timer(this.components);
            this.stsStrip = new Telerik.WinControls.UI.RadStatusStrip();
            this.lblUserList = new Telerik.WinControls.UI.RadLabelElement();
            this.btnAddUser = new Telerik.WinControls.UI.RadButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnBack = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.stsStrip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // tmrRefresh
            // 
            this.tmrRefresh.Interval = 5000;
            this.tmrRefresh.Tick += new System.EventHandler(this.tmrRefresh_Tick);
            // 
            // stsStrip
            // 
            this.stsStrip.AutoSize = false;
            this.stsStrip.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stsStrip.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.lblUserList});
            this.stsStrip.Location = new System.Drawing.Point(0, 493);
            this.stsStrip.Name = "stsStrip";
            this.stsStrip.Size = new System.Drawing.Size(994, 33);
            this.stsStrip.TabIndex = 0;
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
            // btnAddUser
            // 
            this.btnAddUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddUser.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddUser.Location = new System.Drawing.Point(144, 452);
            this.btnAddUser.Name = "btnAddUser";
            this.btnAddUser.Size = new System.Drawing.Size(115, 35);
            this.btnAddUser.TabIndex = 20;
            this.btnAddUser.Text = "Add User";
            this.btnAddUser.Click += new System.EventHandler(this.btnAddUser_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "arrows-left-round-icon32.png");
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBack.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnBack.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.ImageIndex = 0;
            this.btnBack.ImageList = this.imageList1;
            this.btnBack.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.btnBack.Location = new System.Drawing.Point(12, 452);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(115, 35);
            this.btnBack.TabIndex = 21;
            this.btnBack.Text = "Back";
            // 
            // frmProdTables
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(994, 526);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnAddUser);
            this.Controls.Add(this.stsStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProdTables";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Production";
            this.ThemeName = "ControlDefault";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProdTables_FormClosing);
            this.Load += new System.EventHandler(this.frmProdTables_Load);
            this.ResizeBegin += new System.EventHandler(this.frmProdTables_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.frmProdTables_ResizeEnd);
            this.Resize += new System.EventHandler(this.frmProdTables_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.stsStrip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Timer tmrRefresh;
        private Telerik.WinControls.UI.RadStatusStrip stsStrip;
        private Telerik.WinControls.UI.RadLabelElement lblUserList;
        private Telerik.WinControls.UI.RadButton btnAddUser;
        private System.Windows.Forms.ImageList imageList1;
        private Telerik.WinControls.UI.RadButton btnBack;
    }
}

namespace InventPak
{
    partial class frmReview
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
            System.Drawing.Font btn = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.btnBack = new Telerik.WinControls.UI.RadButton();
            this.lblTitle = new Telerik.WinControls.UI.RadLabel();
            this.trvLots = new Telerik.WinControls.UI.RadTreeView();
            this.btnLotInfo = new Telerik.WinControls.UI.RadButton();
            this.radStatusStrip1 = new Telerik.WinControls.UI.RadStatusStrip();
            this.lblUserList = new Telerik.WinControls.UI.RadLabelElement();
            this.SuspendLayout();
            // 
            // btnBack, lblTitle
            // 
            this.btnBack.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnBack.Font = btn;
            this.btnBack.Location = new System.Drawing.Point(12, 12);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(130, 50);
            this.btnBack.TabIndex = 2;
            this.btnBack.Text = "Back";
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 20.25F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(300, 15);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "Lots Under Review";
            // 
            // trvLots
            // 
            this.trvLots.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trvLots.Font = new System.Drawing.Font("Segoe UI", 15.75F);
            this.trvLots.ItemHeight = 34;
            this.trvLots.Location = new System.Drawing.Point(12, 75);
            this.trvLots.Name = "trvLots";
            this.trvLots.Size = new System.Drawing.Size(876, 395);
            this.trvLots.TabIndex = 0;
            // 
            // btnLotInfo
            // 
            this.btnLotInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLotInfo.Font = btn;
            this.btnLotInfo.Location = new System.Drawing.Point(12, 482);
            this.btnLotInfo.Name = "btnLotInfo";
            this.btnLotInfo.Size = new System.Drawing.Size(150, 60);
            this.btnLotInfo.TabIndex = 1;
            this.btnLotInfo.Text = "Lot Info";
            this.btnLotInfo.Click += new System.EventHandler(this.btnLotInfo_Click);
            // 
            // radStatusStrip1, lblUserList
            // 
            this.radStatusStrip1.AutoSize = false;
            this.radStatusStrip1.Font = new System.Drawing.Font("Segoe UI", 14.25F);
            this.radStatusStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.lblUserList});
            this.radStatusStrip1.Location = new System.Drawing.Point(0, 557);
            this.radStatusStrip1.Name = "radStatusStrip1";
            this.radStatusStrip1.Size = new System.Drawing.Size(900, 33);
            this.radStatusStrip1.TabIndex = 3;
            this.lblUserList.Name = "lblUserList";
            this.radStatusStrip1.SetSpring(this.lblUserList, false);
            this.lblUserList.Text = "Users: (none)";
            // 
            // frmReview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnBack;
            this.ClientSize = new System.Drawing.Size(900, 590);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.trvLots);
            this.Controls.Add(this.btnLotInfo);
            this.Controls.Add(this.radStatusStrip1);
            this.Name = "frmReview";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Under Review";
            this.ThemeName = "ControlDefault";
            this.Load += new System.EventHandler(this.frmReview_Load);
            this.ResumeLayout(false);
        }

        private Telerik.WinControls.UI.RadButton btnBack;
        private Telerik.WinControls.UI.RadLabel lblTitle;
        private Telerik.WinControls.UI.RadTreeView trvLots;
        private Telerik.WinControls.UI.RadButton btnLotInfo;
        private Telerik.WinControls.UI.RadStatusStrip radStatusStrip1;
        private Telerik.WinControls.UI.RadLabelElement lblUserList;
    }
}

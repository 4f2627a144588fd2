namespace InventPak
{
    partial class frmSettings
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
            this.cboScannerPort = new Telerik.WinControls.UI.RadDropDownList();
            this.cboScalePort = new Telerik.WinControls.UI.RadDropDownList();
            this.txtMesgDelay = new Telerik.WinControls.UI.RadTextBox();
            this.txtRecLabels = new Telerik.WinControls.UI.RadTextBox();
            this.txtLeftMargin = new Telerik.WinControls.UI.RadTextBox();
            this.txtTopMargin = new Telerik.WinControls.UI.RadTextBox();
            this.btnResetLayouts = new Telerik.WinControls.UI.RadButton();
            this.btnSave = new Telerik.WinControls.UI.RadButton();
            this.SuspendLayout();
            // 
            // btnBack, lblTitle
            // 
            this.btnBack.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnBack.Font = btn;
            this.btnBack.Location = new System.Drawing.Point(12, 12);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(130, 50);
            this.btnBack.TabIndex = 9;
            this.btnBack.Text = "Back";
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 20.25F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(260, 15);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "Settings";
            // 
            // one row per setting: a caption and its entry
            // 
            this.cboScannerPort.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cboScalePort.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.Row(this.cboScannerPort, "cboScannerPort", "Scanner Port", 0, 330);
            this.Row(this.cboScalePort, "cboScalePort", "Scale Port", 1, 330);
            this.Row(this.txtMesgDelay, "txtMesgDelay", "Message Delay (ms)", 2, 150);
            this.Row(this.txtRecLabels, "txtRecLabels", "Receiving Labels", 3, 150);
            this.Row(this.txtLeftMargin, "txtLeftMargin", "Label Left Margin", 4, 150);
            this.Row(this.txtTopMargin, "txtTopMargin", "Label Top Margin", 5, 150);
            // 
            // btnResetLayouts, btnSave
            // 
            this.btnResetLayouts.Font = btn;
            this.btnResetLayouts.Location = new System.Drawing.Point(12, 420);
            this.btnResetLayouts.Name = "btnResetLayouts";
            this.btnResetLayouts.Size = new System.Drawing.Size(200, 60);
            this.btnResetLayouts.TabIndex = 7;
            this.btnResetLayouts.Text = "Reset Layouts";
            this.btnResetLayouts.Click += new System.EventHandler(this.btnResetLayouts_Click);
            this.btnSave.Font = btn;
            this.btnSave.Location = new System.Drawing.Point(470, 420);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(150, 60);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmSettings
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnBack;
            this.ClientSize = new System.Drawing.Size(640, 495);
            this.ControlBox = false;
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnResetLayouts);
            this.Controls.Add(this.btnSave);
            this.Name = "frmSettings";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Settings";
            this.ThemeName = "ControlDefault";
            this.Load += new System.EventHandler(this.frmSettings_Load);
            this.ResumeLayout(false);
        }

        private void Row(System.Windows.Forms.Control input, string name, string caption, int row, int width)
        {
            System.Drawing.Font big = new System.Drawing.Font("Segoe UI", 18F);
            Telerik.WinControls.UI.RadLabel lbl = new Telerik.WinControls.UI.RadLabel();
            lbl.Font = big;
            lbl.Location = new System.Drawing.Point(12, 80 + 55 * row);
            lbl.Text = caption;
            input.Font = big;
            input.Location = new System.Drawing.Point(290, 78 + 55 * row);
            input.Name = name;
            input.Size = new System.Drawing.Size(width, 41);
            input.TabIndex = row;
            this.Controls.Add(lbl);
            this.Controls.Add(input);
        }

        private Telerik.WinControls.UI.RadButton btnBack;
        private Telerik.WinControls.UI.RadLabel lblTitle;
        private Telerik.WinControls.UI.RadDropDownList cboScannerPort;
        private Telerik.WinControls.UI.RadDropDownList cboScalePort;
        private Telerik.WinControls.UI.RadTextBox txtMesgDelay;
        private Telerik.WinControls.UI.RadTextBox txtRecLabels;
        private Telerik.WinControls.UI.RadTextBox txtLeftMargin;
        private Telerik.WinControls.UI.RadTextBox txtTopMargin;
        private Telerik.WinControls.UI.RadButton btnResetLayouts;
        private Telerik.WinControls.UI.RadButton btnSave;
    }
}

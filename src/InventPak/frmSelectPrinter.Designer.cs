namespace InventPak
{
    partial class frmSelectPrinter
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
            this.cboPrinter = new Telerik.WinControls.UI.RadDropDownList();
            this.btnFGListing = new Telerik.WinControls.UI.RadButton();
            this.btnCmdLabels = new Telerik.WinControls.UI.RadButton();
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
            this.btnBack.TabIndex = 4;
            this.btnBack.Text = "Back";
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 20.25F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(190, 15);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "Label Printer";
            // 
            // cboPrinter
            // 
            this.cboPrinter.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cboPrinter.Font = new System.Drawing.Font("Segoe UI", 20.25F);
            this.cboPrinter.Location = new System.Drawing.Point(12, 85);
            this.cboPrinter.Name = "cboPrinter";
            this.cboPrinter.Size = new System.Drawing.Size(536, 43);
            this.cboPrinter.TabIndex = 0;
            // 
            // btnFGListing, btnCmdLabels, btnSave
            // 
            this.btnFGListing.Font = btn;
            this.btnFGListing.Location = new System.Drawing.Point(12, 155);
            this.btnFGListing.Name = "btnFGListing";
            this.btnFGListing.Size = new System.Drawing.Size(170, 60);
            this.btnFGListing.TabIndex = 1;
            this.btnFGListing.Text = "FG Listing";
            this.btnFGListing.Click += new System.EventHandler(this.btnFGListing_Click);
            this.btnCmdLabels.Font = btn;
            this.btnCmdLabels.Location = new System.Drawing.Point(195, 155);
            this.btnCmdLabels.Name = "btnCmdLabels";
            this.btnCmdLabels.Size = new System.Drawing.Size(190, 60);
            this.btnCmdLabels.TabIndex = 2;
            this.btnCmdLabels.Text = "Command Labels";
            this.btnCmdLabels.Click += new System.EventHandler(this.btnCmdLabels_Click);
            this.btnSave.Font = btn;
            this.btnSave.Location = new System.Drawing.Point(398, 155);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(150, 60);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmSelectPrinter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnBack;
            this.ClientSize = new System.Drawing.Size(560, 230);
            this.ControlBox = false;
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.cboPrinter);
            this.Controls.Add(this.btnFGListing);
            this.Controls.Add(this.btnCmdLabels);
            this.Controls.Add(this.btnSave);
            this.Name = "frmSelectPrinter";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Printer Selector";
            this.ThemeName = "ControlDefault";
            this.Load += new System.EventHandler(this.frmSelectPrinter_Load);
            this.ResumeLayout(false);
        }

        private Telerik.WinControls.UI.RadButton btnBack;
        private Telerik.WinControls.UI.RadLabel lblTitle;
        private Telerik.WinControls.UI.RadDropDownList cboPrinter;
        private Telerik.WinControls.UI.RadButton btnFGListing;
        private Telerik.WinControls.UI.RadButton btnCmdLabels;
        private Telerik.WinControls.UI.RadButton btnSave;
    }
}

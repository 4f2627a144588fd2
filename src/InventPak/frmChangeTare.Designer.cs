namespace InventPak
{
    partial class frmChangeTare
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
            System.Drawing.Font big = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            System.Drawing.Font btn = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.lblLot = new Telerik.WinControls.UI.RadLabel();
            this.lblTare = new Telerik.WinControls.UI.RadLabel();
            this.txtTare = new Telerik.WinControls.UI.RadTextBox();
            this.btnOk = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.SuspendLayout();
            // 
            // lblLot
            // 
            this.lblLot.AutoSize = false;
            this.lblLot.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Bold);
            this.lblLot.Location = new System.Drawing.Point(12, 12);
            this.lblLot.Name = "lblLot";
            this.lblLot.Size = new System.Drawing.Size(536, 60);
            this.lblLot.Text = "Change Tare";
            // 
            // lblTare, txtTare
            // 
            this.lblTare.Font = big;
            this.lblTare.Location = new System.Drawing.Point(12, 85);
            this.lblTare.Name = "lblTare";
            this.lblTare.Size = new System.Drawing.Size(180, 41);
            this.lblTare.Text = "New Tare";
            this.txtTare.Font = big;
            this.txtTare.Location = new System.Drawing.Point(230, 85);
            this.txtTare.Name = "txtTare";
            this.txtTare.Size = new System.Drawing.Size(186, 41);
            this.txtTare.TabIndex = 0;
            // 
            // btnOk, btnCancel
            // 
            this.btnOk.Font = btn;
            this.btnOk.Location = new System.Drawing.Point(130, 145);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(138, 60);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = btn;
            this.btnCancel.Location = new System.Drawing.Point(290, 145);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(138, 60);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // frmChangeTare
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(560, 220);
            this.ControlBox = false;
            this.Controls.Add(this.lblLot);
            this.Controls.Add(this.lblTare);
            this.Controls.Add(this.txtTare);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Name = "frmChangeTare";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Change Tare";
            this.ThemeName = "ControlDefault";
            this.Load += new System.EventHandler(this.frmChangeTare_Load);
            this.ResumeLayout(false);
        }

        private Telerik.WinControls.UI.RadLabel lblLot;
        private Telerik.WinControls.UI.RadLabel lblTare;
        private Telerik.WinControls.UI.RadTextBox txtTare;
        private Telerik.WinControls.UI.RadButton btnOk;
        private Telerik.WinControls.UI.RadButton btnCancel;
    }
}

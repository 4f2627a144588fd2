namespace InventPak
{
    partial class frmNewItem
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
            this.lblPO = new Telerik.WinControls.UI.RadLabel();
            this.lblItemCode = new Telerik.WinControls.UI.RadLabel();
            this.txtItemCode = new Telerik.WinControls.UI.RadTextBox();
            this.lblDescr = new Telerik.WinControls.UI.RadLabel();
            this.txtDescr = new Telerik.WinControls.UI.RadTextBox();
            this.lblQty = new Telerik.WinControls.UI.RadLabel();
            this.txtQty = new Telerik.WinControls.UI.RadTextBox();
            this.chkWeight = new Telerik.WinControls.UI.RadCheckBox();
            this.chkUseInProd = new Telerik.WinControls.UI.RadCheckBox();
            this.btnOk = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.SuspendLayout();
            // 
            // lblPO
            // 
            this.lblPO.AutoSize = false;
            this.lblPO.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Bold);
            this.lblPO.Location = new System.Drawing.Point(12, 12);
            this.lblPO.Name = "lblPO";
            this.lblPO.Size = new System.Drawing.Size(596, 41);
            this.lblPO.Text = "Add Item";
            // 
            // lblItemCode, txtItemCode
            // 
            this.lblItemCode.Font = big;
            this.lblItemCode.Location = new System.Drawing.Point(12, 70);
            this.lblItemCode.Name = "lblItemCode";
            this.lblItemCode.Size = new System.Drawing.Size(180, 41);
            this.lblItemCode.Text = "Item Code";
            this.txtItemCode.Font = big;
            this.txtItemCode.Location = new System.Drawing.Point(200, 70);
            this.txtItemCode.MaxLength = 20;
            this.txtItemCode.Name = "txtItemCode";
            this.txtItemCode.Size = new System.Drawing.Size(250, 41);
            this.txtItemCode.TabIndex = 0;
            // 
            // lblDescr, txtDescr
            // 
            this.lblDescr.Font = big;
            this.lblDescr.Location = new System.Drawing.Point(12, 125);
            this.lblDescr.Name = "lblDescr";
            this.lblDescr.Size = new System.Drawing.Size(180, 41);
            this.lblDescr.Text = "Description";
            this.txtDescr.Font = big;
            this.txtDescr.Location = new System.Drawing.Point(200, 125);
            this.txtDescr.MaxLength = 100;
            this.txtDescr.Name = "txtDescr";
            this.txtDescr.Size = new System.Drawing.Size(408, 41);
            this.txtDescr.TabIndex = 1;
            // 
            // lblQty, txtQty
            // 
            this.lblQty.Font = big;
            this.lblQty.Location = new System.Drawing.Point(12, 180);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(180, 41);
            this.lblQty.Text = "Quantity";
            this.txtQty.Font = big;
            this.txtQty.Location = new System.Drawing.Point(200, 180);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(186, 41);
            this.txtQty.TabIndex = 2;
            // 
            // chkWeight, chkUseInProd
            // 
            this.chkWeight.Font = big;
            this.chkWeight.Location = new System.Drawing.Point(12, 235);
            this.chkWeight.Name = "chkWeight";
            this.chkWeight.Size = new System.Drawing.Size(290, 41);
            this.chkWeight.TabIndex = 3;
            this.chkWeight.Text = "Received by weight";
            this.chkUseInProd.Font = big;
            this.chkUseInProd.Location = new System.Drawing.Point(318, 235);
            this.chkUseInProd.Name = "chkUseInProd";
            this.chkUseInProd.Size = new System.Drawing.Size(290, 41);
            this.chkUseInProd.TabIndex = 4;
            this.chkUseInProd.Text = "Used in production";
            // 
            // btnOk, btnCancel
            // 
            this.btnOk.Font = btn;
            this.btnOk.Location = new System.Drawing.Point(160, 295);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(138, 60);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = btn;
            this.btnCancel.Location = new System.Drawing.Point(320, 295);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(138, 60);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            // 
            // frmNewItem
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(620, 370);
            this.ControlBox = false;
            this.Controls.Add(this.lblPO);
            this.Controls.Add(this.lblItemCode);
            this.Controls.Add(this.txtItemCode);
            this.Controls.Add(this.lblDescr);
            this.Controls.Add(this.txtDescr);
            this.Controls.Add(this.lblQty);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.chkWeight);
            this.Controls.Add(this.chkUseInProd);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Name = "frmNewItem";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add Item";
            this.ThemeName = "ControlDefault";
            this.Load += new System.EventHandler(this.frmNewItem_Load);
            this.ResumeLayout(false);
        }

        private Telerik.WinControls.UI.RadLabel lblPO;
        private Telerik.WinControls.UI.RadLabel lblItemCode;
        private Telerik.WinControls.UI.RadTextBox txtItemCode;
        private Telerik.WinControls.UI.RadLabel lblDescr;
        private Telerik.WinControls.UI.RadTextBox txtDescr;
        private Telerik.WinControls.UI.RadLabel lblQty;
        private Telerik.WinControls.UI.RadTextBox txtQty;
        private Telerik.WinControls.UI.RadCheckBox chkWeight;
        private Telerik.WinControls.UI.RadCheckBox chkUseInProd;
        private Telerik.WinControls.UI.RadButton btnOk;
        private Telerik.WinControls.UI.RadButton btnCancel;
    }
}

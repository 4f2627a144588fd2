namespace InventPak
{
  partial class frmSelectOrder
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
      this.lblFG = new Telerik.WinControls.UI.RadLabel();
      this.cboOrder = new Telerik.WinControls.UI.RadDropDownList();
      this.btnOK = new Telerik.WinControls.UI.RadButton();
      this.btnCancel = new Telerik.WinControls.UI.RadButton();
      ((System.ComponentModel.ISupportInitialize)(this.lblFG)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cboOrder)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
      this.SuspendLayout();
      // 
      // lblFG
      // 
      this.lblFG.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
      this.lblFG.Location = new System.Drawing.Point(12, 12);
      this.lblFG.Name = "lblFG";
      this.lblFG.Size = new System.Drawing.Size(420, 30);
      this.lblFG.Text = "FG";
      // 
      // cboOrder
      // 
      this.cboOrder.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
      this.cboOrder.Font = new System.Drawing.Font("Segoe UI", 20.25F);
      this.cboOrder.Location = new System.Drawing.Point(12, 55);
      this.cboOrder.Name = "cboOrder";
      this.cboOrder.Size = new System.Drawing.Size(420, 41);
      this.cboOrder.TabIndex = 0;
      // 
      // btnOK
      // 
      this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOK.Font = new System.Drawing.Font("Segoe UI", 12F);
      this.btnOK.Location = new System.Drawing.Point(114, 115);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(138, 43);
      this.btnOK.TabIndex = 1;
      this.btnOK.Text = "Ok";
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 12F);
      this.btnCancel.Location = new System.Drawing.Point(275, 115);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(138, 43);
      this.btnCancel.TabIndex = 2;
      this.btnCancel.Text = "Cancel";
      // 
      // frmSelectOrder
      // 
      this.AcceptButton = this.btnOK;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(450, 175);
      this.ControlBox = false;
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.cboOrder);
      this.Controls.Add(this.lblFG);
      this.Name = "frmSelectOrder";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Select Order";
      this.ThemeName = "ControlDefault";
      this.Load += new System.EventHandler(this.frmSelectOrder_Load);
      ((System.ComponentModel.ISupportInitialize)(this.lblFG)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cboOrder)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
      this.ResumeLayout(false);
    }

    private Telerik.WinControls.UI.RadLabel lblFG;
    private Telerik.WinControls.UI.RadDropDownList cboOrder;
    private Telerik.WinControls.UI.RadButton btnOK;
    private Telerik.WinControls.UI.RadButton btnCancel;
  }
}

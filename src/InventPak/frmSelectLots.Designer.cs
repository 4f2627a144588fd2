namespace InventPak
{
    partial class frmSelectLots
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
            this.pnlScroll = new Telerik.WinControls.UI.RadScrollablePanel();
            this.lblLotInfo = new Telerik.WinControls.UI.RadLabel();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.btnOk = new Telerik.WinControls.UI.RadButton();
            this.btnLogin = new Telerik.WinControls.UI.RadButton();
            this.cboReceiver = new Telerik.WinControls.UI.RadDropDownList();
            this.lblUser = new Telerik.WinControls.UI.RadLabel();
            this.dtpUseByDate = new Telerik.WinControls.UI.RadDateTimePicker();
            this.lblUseByDate = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pnlScroll)).BeginInit();
            this.pnlScroll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblLotInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboReceiver)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpUseByDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUseByDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlScroll
            // 
            this.pnlScroll.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlScroll.Location = new System.Drawing.Point(12, 116);
            this.pnlScroll.Name = "pnlScroll";
            this.pnlScroll.PanelContainer.Size = new System.Drawing.Size(720, 249);
            this.pnlScroll.RootElement.Padding = new System.Windows.Forms.Padding(1);
            this.pnlScroll.Size = new System.Drawing.Size(722, 251);
            this.pnlScroll.TabIndex = 0;
            this.pnlScroll.Text = "radScrollablePanel1";
            // 
            // lblLotInfo
            // 
            this.lblLotInfo.AutoSize = false;
            this.lblLotInfo.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLotInfo.Location = new System.Drawing.Point(13, 12);
            this.lblLotInfo.Name = "lblLotInfo";
            this.lblLotInfo.Size = new System.Drawing.Size(641, 41);
            this.lblLotInfo.TabIndex = 16;
            this.lblLotInfo.Text = "Lot Info";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(591, 388);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(138, 43);
            this.btnCancel.TabIndex = 37;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Location = new System.Drawing.Point(424, 388);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(138, 43);
            this.btnOk.TabIndex = 36;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnLogin
            // 
            this.btnLogin.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogin.Location = new System.Drawing.Point(572, 69);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(92, 43);
            this.btnLogin.TabIndex = 40;
            this.btnLogin.Text = "Login?";
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // cboReceiver
            // 
            this.cboReceiver.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cboReceiver.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboReceiver.Location = new System.Drawing.Point(238, 69);
            this.cboReceiver.Name = "cboReceiver";
            this.cboReceiver.Size = new System.Drawing.Size(328, 43);
            this.cboReceiver.TabIndex = 38;
            this.cboReceiver.Text = "radDropDownList1";
            this.cboReceiver.VisualListItemFormatting += new Telerik.WinControls.UI.VisualListItemFormattingEventHandler(this.ddList_VisualListItemFormatting);
            // 
            // lblUser
            // 
            this.lblUser.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUser.Location = new System.Drawing.Point(24, 71);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(123, 41);
            this.lblUser.TabIndex = 39;
            this.lblUser.Text = "Operator";
            // 
            // dtpUseByDate
            // 
            this.dtpUseByDate.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpUseByDate.Location = new System.Drawing.Point(143, 388);
            this.dtpUseByDate.Name = "dtpUseByDate";
            this.dtpUseByDate.Size = new System.Drawing.Size(235, 33);
            this.dtpUseByDate.TabIndex = 41;
            this.dtpUseByDate.TabStop = false;
            this.dtpUseByDate.Text = "May 9, 2017";
            this.dtpUseByDate.Value = new System.DateTime(2017, 5, 9, 10, 43, 9, 170);
            this.dtpUseByDate.Opening += new System.ComponentModel.CancelEventHandler(this.dtpUseByDate_Opening);
            // 
            // lblUseByDate
            // 
            this.lblUseByDate.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUseByDate.Location = new System.Drawing.Point(13, 388);
            this.lblUseByDate.Name = "lblUseByDate";
            this.lblUseByDate.Size = new System.Drawing.Size(124, 33);
            this.lblUseByDate.TabIndex = 40;
            this.lblUseByDate.Text = "Use By Date";
            // 
            // frmSelectLots
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(746, 443);
            this.Controls.Add(this.lblUseByDate);
            this.Controls.Add(this.dtpUseByDate);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.cboReceiver);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblLotInfo);
            this.Controls.Add(this.pnlScroll);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectLots";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Lots";
            this.ThemeName = "ControlDefault";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSelectLots_FormClosing);
            this.Load += new System.EventHandler(this.frmSelectLots_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pnlScroll)).EndInit();
            this.pnlScroll.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblLotInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboReceiver)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpUseByDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUseByDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Telerik.WinControls.UI.RadScrollablePanel pnlScroll;
        private Telerik.WinControls.UI.RadLabel lblLotInfo;
        private Telerik.WinControls.UI.RadButton btnCancel;
        private Telerik.WinControls.UI.RadButton btnOk;
        private Telerik.WinControls.UI.RadButton btnLogin;
        private Telerik.WinControls.UI.RadDropDownList cboReceiver;
        private Telerik.WinControls.UI.RadLabel lblUser;
        private Telerik.WinControls.UI.RadDateTimePicker dtpUseByDate;
        private Telerik.WinControls.UI.RadLabel lblUseByDate;
    }
}

namespace InventPak
{
    partial class frmEndOfDay
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEndOfDay));
            this.btnLogin = new Telerik.WinControls.UI.RadButton();
            this.cboReceiver = new Telerik.WinControls.UI.RadDropDownList();
            this.lblUser = new Telerik.WinControls.UI.RadLabel();
            this.lblEOD = new Telerik.WinControls.UI.RadLabel();
            this.txtErrors = new Telerik.WinControls.UI.RadTextBox();
            this.btnOk = new Telerik.WinControls.UI.RadButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnBack = new Telerik.WinControls.UI.RadButton();
            this.grdUsers = new Telerik.WinControls.UI.RadGridView();
            ((System.ComponentModel.ISupportInitialize)(this.btnLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboReceiver)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEOD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtErrors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdUsers.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // btnLogin
            // 
            this.btnLogin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLogin.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogin.Location = new System.Drawing.Point(666, 73);
            this.btnLogin.Name = "btnLogin";
            // 
            // 
            // 
            this.btnLogin.RootElement.StringAlignment = System.Drawing.StringAlignment.Center;
            this.btnLogin.Size = new System.Drawing.Size(92, 43);
            this.btnLogin.TabIndex = 44;
            this.btnLogin.Text = "Login?";
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // cboReceiver
            // 
            this.cboReceiver.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cboReceiver.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cboReceiver.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboReceiver.Location = new System.Drawing.Point(160, 73);
            this.cboReceiver.Name = "cboReceiver";
            this.cboReceiver.Size = new System.Drawing.Size(500, 43);
            this.cboReceiver.TabIndex = 42;
            this.cboReceiver.Text = "radDropDownList1";
            this.cboReceiver.VisualListItemFormatting += new Telerik.WinControls.UI.VisualListItemFormattingEventHandler(this.cboReceiver_VisualListItemFormatting);
            // 
            // lblUser
            // 
            this.lblUser.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUser.Location = new System.Drawing.Point(22, 75);
            this.lblUser.Name = "lblUser";
            // 
            // 
            // 
            this.lblUser.RootElement.StringAlignment = System.Drawing.StringAlignment.Far;
            this.lblUser.Size = new System.Drawing.Size(123, 41);
            this.lblUser.TabIndex = 43;
            this.lblUser.Text = "Operator";
            // 
            // lblEOD
            // 
            this.lblEOD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEOD.AutoSize = false;
            this.lblEOD.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEOD.Location = new System.Drawing.Point(160, 12);
            this.lblEOD.Name = "lblEOD";
            // 
            // 
            // 
            this.lblEOD.RootElement.StringAlignment = System.Drawing.StringAlignment.Center;
            this.lblEOD.Size = new System.Drawing.Size(646, 41);
            this.lblEOD.TabIndex = 41;
            this.lblEOD.Text = "End of Day";
            this.lblEOD.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtErrors
            // 
            this.txtErrors.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtErrors.AutoSize = false;
            this.txtErrors.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtErrors.Location = new System.Drawing.Point(12, 370);
            this.txtErrors.Multiline = true;
            this.txtErrors.Name = "txtErrors";
            // 
            // 
            // 
            this.txtErrors.RootElement.StringAlignment = System.Drawing.StringAlignment.Near;
            this.txtErrors.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtErrors.Size = new System.Drawing.Size(915, 151);
            this.txtErrors.TabIndex = 45;
            this.txtErrors.TabStop = false;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Location = new System.Drawing.Point(764, 538);
            this.btnOk.Name = "btnOk";
            // 
            // 
            // 
            this.btnOk.RootElement.StringAlignment = System.Drawing.StringAlignment.Center;
            this.btnOk.Size = new System.Drawing.Size(138, 43);
            this.btnOk.TabIndex = 46;
            this.btnOk.Text = "Run";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "arrows-left-round-icon32.png");
            // 
            // btnBack
            // 
            this.btnBack.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnBack.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.ImageIndex = 0;
            this.btnBack.ImageList = this.imageList1;
            this.btnBack.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.btnBack.Location = new System.Drawing.Point(22, 13);
            this.btnBack.Name = "btnBack";
            // 
            // 
            // 
            this.btnBack.RootElement.StringAlignment = System.Drawing.StringAlignment.Center;
            this.btnBack.Size = new System.Drawing.Size(115, 35);
            this.btnBack.TabIndex = 48;
            this.btnBack.Text = "Back";
            // 
            // grdUsers
            // 
            this.grdUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdUsers.AutoSizeRows = true;
            this.grdUsers.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdUsers.Location = new System.Drawing.Point(12, 133);
            // 
            // 
            // 
            this.grdUsers.MasterTemplate.AllowAddNewRow = false;
            this.grdUsers.MasterTemplate.AllowColumnChooser = false;
            this.grdUsers.MasterTemplate.AllowDeleteRow = false;
            this.grdUsers.MasterTemplate.AllowDragToGroup = false;
            this.grdUsers.MasterTemplate.AllowEditRow = false;
            this.grdUsers.MasterTemplate.AllowRowResize = false;
            this.grdUsers.MasterTemplate.ShowFilteringRow = false;
            this.grdUsers.Name = "grdUsers";
            this.grdUsers.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grdUsers.ShowGroupPanel = false;
            this.grdUsers.Size = new System.Drawing.Size(915, 231);
            this.grdUsers.TabIndex = 49;
            this.grdUsers.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.grdUsers_CellFormatting);
            // 
            // frmEndOfDay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(942, 593);
            this.Controls.Add(this.grdUsers);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtErrors);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.cboReceiver);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.lblEOD);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEndOfDay";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "End Of Day";
            this.ThemeName = "ControlDefault";
            this.Load += new System.EventHandler(this.frmEndOfDay_Load);
            ((System.ComponentModel.ISupportInitialize)(this.btnLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboReceiver)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEOD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtErrors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdUsers.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadButton btnLogin;
        private Telerik.WinControls.UI.RadDropDownList cboReceiver;
        private Telerik.WinControls.UI.RadLabel lblUser;
        private Telerik.WinControls.UI.RadLabel lblEOD;
        private Telerik.WinControls.UI.RadTextBox txtErrors;
        private Telerik.WinControls.UI.RadButton btnOk;
        private System.Windows.Forms.ImageList imageList1;
        private Telerik.WinControls.UI.RadButton btnBack;
        private Telerik.WinControls.UI.RadGridView grdUsers;
    }
}

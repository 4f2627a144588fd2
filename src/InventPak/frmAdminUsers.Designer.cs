namespace InventPak
{
    partial class frmAdminUsers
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
            this.btnBack = new Telerik.WinControls.UI.RadButton();
            this.lblTitle = new Telerik.WinControls.UI.RadLabel();
            this.trvUsers = new Telerik.WinControls.UI.RadTreeView();
            this.lblUserName = new Telerik.WinControls.UI.RadLabel();
            this.txtUserName = new Telerik.WinControls.UI.RadTextBox();
            this.lblPassword = new Telerik.WinControls.UI.RadLabel();
            this.txtPassword = new Telerik.WinControls.UI.RadTextBox();
            this.chkSupervisor = new Telerik.WinControls.UI.RadCheckBox();
            this.btnAdd = new Telerik.WinControls.UI.RadButton();
            this.btnChange = new Telerik.WinControls.UI.RadButton();
            this.btnDelete = new Telerik.WinControls.UI.RadButton();
            this.SuspendLayout();
            // 
            // btnBack, lblTitle
            // 
            this.btnBack.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnBack.Font = btn;
            this.btnBack.Location = new System.Drawing.Point(12, 12);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(130, 50);
            this.btnBack.TabIndex = 8;
            this.btnBack.Text = "Back";
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 20.25F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(380, 15);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "Users";
            // 
            // trvUsers
            // 
            this.trvUsers.Font = new System.Drawing.Font("Segoe UI", 15.75F);
            this.trvUsers.ItemHeight = 34;
            this.trvUsers.Location = new System.Drawing.Point(12, 75);
            this.trvUsers.Name = "trvUsers";
            this.trvUsers.Size = new System.Drawing.Size(380, 410);
            this.trvUsers.TabIndex = 0;
            this.trvUsers.SelectedNodeChanged += new Telerik.WinControls.UI.RadTreeView.RadTreeViewEventHandler(this.trvUsers_SelectedNodeChanged);
            // 
            // lblUserName, txtUserName, lblPassword, txtPassword, chkSupervisor
            // 
            this.lblUserName.Font = big;
            this.lblUserName.Location = new System.Drawing.Point(410, 78);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Text = "User name";
            this.txtUserName.Font = big;
            this.txtUserName.Location = new System.Drawing.Point(570, 75);
            this.txtUserName.MaxLength = 35;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(300, 41);
            this.txtUserName.TabIndex = 1;
            this.lblPassword.Font = big;
            this.lblPassword.Location = new System.Drawing.Point(410, 133);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "Password";
            this.txtPassword.Font = big;
            this.txtPassword.Location = new System.Drawing.Point(570, 130);
            this.txtPassword.MaxLength = 50;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(300, 41);
            this.txtPassword.TabIndex = 2;
            this.chkSupervisor.Font = big;
            this.chkSupervisor.Location = new System.Drawing.Point(570, 185);
            this.chkSupervisor.Name = "chkSupervisor";
            this.chkSupervisor.Size = new System.Drawing.Size(300, 41);
            this.chkSupervisor.TabIndex = 3;
            this.chkSupervisor.Text = "Supervisor";
            // 
            // btnAdd, btnChange, btnDelete
            // 
            this.btnAdd.Font = btn;
            this.btnAdd.Location = new System.Drawing.Point(410, 250);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(145, 60);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnChange.Font = btn;
            this.btnChange.Location = new System.Drawing.Point(567, 250);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(145, 60);
            this.btnChange.TabIndex = 5;
            this.btnChange.Text = "Change";
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            this.btnDelete.Font = btn;
            this.btnDelete.Location = new System.Drawing.Point(724, 250);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(145, 60);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // frmAdminUsers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnBack;
            this.ClientSize = new System.Drawing.Size(885, 500);
            this.ControlBox = false;
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.trvUsers);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.chkSupervisor);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnChange);
            this.Controls.Add(this.btnDelete);
            this.Name = "frmAdminUsers";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Users";
            this.ThemeName = "ControlDefault";
            this.Load += new System.EventHandler(this.frmAdminUsers_Load);
            this.ResumeLayout(false);
        }

        private Telerik.WinControls.UI.RadButton btnBack;
        private Telerik.WinControls.UI.RadLabel lblTitle;
        private Telerik.WinControls.UI.RadTreeView trvUsers;
        private Telerik.WinControls.UI.RadLabel lblUserName;
        private Telerik.WinControls.UI.RadTextBox txtUserName;
        private Telerik.WinControls.UI.RadLabel lblPassword;
        private Telerik.WinControls.UI.RadTextBox txtPassword;
        private Telerik.WinControls.UI.RadCheckBox chkSupervisor;
        private Telerik.WinControls.UI.RadButton btnAdd;
        private Telerik.WinControls.UI.RadButton btnChange;
        private Telerik.WinControls.UI.RadButton btnDelete;
    }
}

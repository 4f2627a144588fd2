namespace InventPak
{
    partial class frmCameraCapture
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Drawing.Font btn = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.picView = new System.Windows.Forms.PictureBox();
            this.lstPics = new Telerik.WinControls.UI.RadListView();
            this.btnCapture = new Telerik.WinControls.UI.RadButton();
            this.btnRemove = new Telerik.WinControls.UI.RadButton();
            this.btnOk = new Telerik.WinControls.UI.RadButton();
            this.SuspendLayout();
            // 
            // picView
            // 
            this.picView.BackColor = System.Drawing.Color.Black;
            this.picView.Location = new System.Drawing.Point(12, 12);
            this.picView.Name = "picView";
            this.picView.Size = new System.Drawing.Size(480, 360);
            this.picView.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // lstPics
            // 
            this.lstPics.AllowColumnReorder = false;
            this.lstPics.AllowColumnResize = false;
            this.lstPics.AllowEdit = false;
            this.lstPics.FullRowSelect = false;
            this.lstPics.ItemSize = new System.Drawing.Size(96, 72);
            this.lstPics.Location = new System.Drawing.Point(12, 384);
            this.lstPics.Name = "lstPics";
            this.lstPics.Size = new System.Drawing.Size(680, 120);
            this.lstPics.TabIndex = 3;
            this.lstPics.ViewType = Telerik.WinControls.UI.ListViewType.IconsView;
            this.lstPics.ItemMouseClick += new Telerik.WinControls.UI.ListViewItemEventHandler(this.lstPics_ItemMouseClick);
            // 
            // btnCapture
            // 
            this.btnCapture.Font = btn;
            this.btnCapture.Location = new System.Drawing.Point(510, 12);
            this.btnCapture.Name = "btnCapture";
            this.btnCapture.Size = new System.Drawing.Size(182, 60);
            this.btnCapture.TabIndex = 0;
            this.btnCapture.Text = "Take Picture";
            this.btnCapture.Click += new System.EventHandler(this.btnCapture_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Font = btn;
            this.btnRemove.Location = new System.Drawing.Point(510, 90);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(182, 60);
            this.btnRemove.TabIndex = 1;
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Font = btn;
            this.btnOk.Location = new System.Drawing.Point(510, 312);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(182, 60);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "Done";
            // 
            // frmCameraCapture
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(704, 516);
            this.Controls.Add(this.picView);
            this.Controls.Add(this.lstPics);
            this.Controls.Add(this.btnCapture);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCameraCapture";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lot Pictures";
            this.ThemeName = "ControlDefault";
            this.Load += new System.EventHandler(this.frmCameraCapture_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox picView;
        public Telerik.WinControls.UI.RadListView lstPics;
        private Telerik.WinControls.UI.RadButton btnCapture;
        private Telerik.WinControls.UI.RadButton btnRemove;
        private Telerik.WinControls.UI.RadButton btnOk;
    }
}

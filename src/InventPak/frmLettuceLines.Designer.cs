namespace InventPak
{
    partial class frmLettuceLines
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.stsStrip = new Telerik.WinControls.UI.RadStatusStrip();
            this.lblUserList = new Telerik.WinControls.UI.RadLabelElement();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pagLines = new Telerik.WinControls.UI.RadPageView();
            this.pnlTop = new Telerik.WinControls.UI.RadPanel();
            this.lblTitle = new Telerik.WinControls.UI.RadLabel();
            this.pnlBottom = new Telerik.WinControls.UI.RadPanel();
            this.btnRemove = new Telerik.WinControls.UI.RadButton();
            this.btnToCooler = new Telerik.WinControls.UI.RadButton();
            this.btnToLine = new Telerik.WinControls.UI.RadButton();
            this.btnBack = new Telerik.WinControls.UI.RadButton();
            this.btnAddUser = new Telerik.WinControls.UI.RadButton();
            this.tmrHide = new System.Windows.Forms.Timer(this.components);
            this.tmrRefresh = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.stsStrip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pagLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnRemove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnToCooler)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnToLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // stsStrip
            // 
            this.stsStrip.AutoSize = false;
            this.stsStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.stsStrip.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stsStrip.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.lblUserList});
            this.stsStrip.Location = new System.Drawing.Point(0, 584);
            this.stsStrip.Name = "stsStrip";
            this.stsStrip.Size = new System.Drawing.Size(968, 33);
            this.stsStrip.TabIndex = 1;
            this.stsStrip.Text = "radStatusStrip1";
            // 
            // lblUserList
            // 
            this.lblUserList.AccessibleDescription = "radLabelElement1";
            this.lblUserList.AccessibleName = "radLabelElement1";
            this.lblUserList.Name = "lblUserList";
            this.stsStrip.SetSpring(this.lblUserList, false);
            this.lblUserList.Text = "Users:";
            this.lblUserList.TextWrap = true;
            this.lblUserList.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(32, 32);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // The back-arrow art is missing; a blank image keeps its place.
            this.imageList1.Images.Add("arrows-left-round-icon32.png", new System.Drawing.Bitmap(32, 32));
            // 
            // pagLines (no pages here: Load adds one page per lettuce line)
            // 
            this.pagLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagLines.Location = new System.Drawing.Point(0, 56);
            this.pagLines.Name = "pagLines";
            this.pagLines.Size = new System.Drawing.Size(968, 402);
            this.pagLines.TabIndex = 31;
            this.pagLines.Text = "radPageView1";
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblTitle);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(968, 56);
            this.pnlTop.TabIndex = 32;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = false;
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(334, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(300, 37);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Lettuce Lines";
            this.lblTitle.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnRemove);
            this.pnlBottom.Controls.Add(this.btnToCooler);
            this.pnlBottom.Controls.Add(this.btnToLine);
            this.pnlBottom.Controls.Add(this.btnBack);
            this.pnlBottom.Controls.Add(this.btnAddUser);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 498);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(968, 86);
            this.pnlBottom.TabIndex = 33;
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBack.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnBack.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.ImageIndex = 0;
            this.btnBack.ImageList = this.imageList1;
            this.btnBack.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.btnBack.Location = new System.Drawing.Point(18, 13);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(140, 60);
            this.btnBack.TabIndex = 0;
            this.btnBack.Text = "Back";
            // 
            // btnAddUser
            // 
            this.btnAddUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddUser.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddUser.Location = new System.Drawing.Point(173, 13);
            this.btnAddUser.Name = "btnAddUser";
            this.btnAddUser.Size = new System.Drawing.Size(140, 60);
            this.btnAddUser.TabIndex = 1;
            this.btnAddUser.Text = "Add User";
            this.btnAddUser.Click += new System.EventHandler(this.btnAddUser_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemove.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemove.Location = new System.Drawing.Point(500, 13);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(140, 60);
            this.btnRemove.TabIndex = 2;
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnToCooler
            // 
            this.btnToCooler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnToCooler.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToCooler.Location = new System.Drawing.Point(655, 13);
            this.btnToCooler.Name = "btnToCooler";
            this.btnToCooler.Size = new System.Drawing.Size(140, 60);
            this.btnToCooler.TabIndex = 3;
            this.btnToCooler.Text = "To Cooler";
            this.btnToCooler.Click += new System.EventHandler(this.btnToCooler_Click);
            // 
            // btnToLine
            // 
            this.btnToLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnToLine.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToLine.Location = new System.Drawing.Point(810, 13);
            this.btnToLine.Name = "btnToLine";
            this.btnToLine.Size = new System.Drawing.Size(140, 60);
            this.btnToLine.TabIndex = 4;
            this.btnToLine.Text = "To Line";
            this.btnToLine.Click += new System.EventHandler(this.btnToLine_Click);
            // 
            // tmrHide
            // 
            this.tmrHide.Interval = 3000;
            this.tmrHide.Tick += new System.EventHandler(this.tmrHide_Tick);
            // 
            // tmrRefresh (enabled at the end of Load)
            // 
            this.tmrRefresh.Interval = 5000;
            this.tmrRefresh.Tick += new System.EventHandler(this.tmrRefresh_Tick);
            // 
            // frmLettuceLines
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(968, 617);
            this.Controls.Add(this.pagLines);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.stsStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLettuceLines";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Lettuce Lines";
            this.ThemeName = "ControlDefault";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLettuceLines_FormClosing);
            this.Load += new System.EventHandler(this.frmLettuceLines_Load);
            this.Resize += new System.EventHandler(this.frmLettuceLines_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.stsStrip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pagLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnRemove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnToCooler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnToLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

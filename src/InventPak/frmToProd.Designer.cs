namespace InventPak
{
    partial class frmToProd
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblScanToFromProd = new Telerik.WinControls.UI.RadLabel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnBack = new Telerik.WinControls.UI.RadButton();
            this.grdProd = new Telerik.WinControls.UI.RadGridView();
            this.btnToFloor = new Telerik.WinControls.UI.RadButton();
            this.btnToCooler = new Telerik.WinControls.UI.RadButton();
            this.radStatusStrip1 = new Telerik.WinControls.UI.RadStatusStrip();
            this.lblUserList = new Telerik.WinControls.UI.RadLabelElement();
            this.tmrHide = new System.Windows.Forms.Timer(this.components);
            this.btnAddUser = new Telerik.WinControls.UI.RadButton();
            this.btnRePrint = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.lblScanToFromProd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdProd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdProd.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnToFloor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnToCooler)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRePrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // lblScanToFromProd
            // 
            this.lblScanToFromProd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblScanToFromProd.AutoSize = false;
            this.lblScanToFromProd.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScanToFromProd.Location = new System.Drawing.Point(12, 9);
            this.lblScanToFromProd.Name = "lblScanToFromProd";
            this.lblScanToFromProd.Size = new System.Drawing.Size(800, 37);
            this.lblScanToFromProd.TabIndex = 0;
            this.lblScanToFromProd.Text = "Scan Skids To / From Production";
            this.lblScanToFromProd.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(32, 32);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // The back-arrow art is missing; a blank image keeps its place.
            this.imageList1.Images.Add("arrows-left-round-icon32.png", new System.Drawing.Bitmap(32, 32));
            // 
            // grdProd
            // 
            this.grdProd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdProd.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdProd.Location = new System.Drawing.Point(12, 52);
            this.grdProd.MasterTemplate.AllowAddNewRow = false;
            this.grdProd.MasterTemplate.AllowColumnChooser = false;
            this.grdProd.MasterTemplate.AllowDeleteRow = false;
            this.grdProd.MasterTemplate.AllowDragToGroup = false;
            this.grdProd.MasterTemplate.AllowEditRow = false;
            this.grdProd.MasterTemplate.AllowRowResize = false;
            this.grdProd.MasterTemplate.ShowFilteringRow = false;
            this.grdProd.MasterTemplate.MultiSelect = false;
            this.grdProd.Name = "grdProd";
            this.grdProd.ShowGroupPanel = false;
            this.grdProd.Size = new System.Drawing.Size(800, 305);
            this.grdProd.TabIndex = 1;
            this.grdProd.ViewCellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.grdProd_ViewCellFormatting);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBack.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnBack.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.ImageIndex = 0;
            this.btnBack.ImageList = this.imageList1;
            this.btnBack.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.btnBack.Location = new System.Drawing.Point(12, 368);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(120, 60);
            this.btnBack.TabIndex = 6;
            this.btnBack.Text = "Back";
            // 
            // btnAddUser
            // 
            this.btnAddUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddUser.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddUser.Location = new System.Drawing.Point(142, 368);
            this.btnAddUser.Name = "btnAddUser";
            this.btnAddUser.Size = new System.Drawing.Size(120, 60);
            this.btnAddUser.TabIndex = 5;
            this.btnAddUser.Text = "Add User";
            this.btnAddUser.Click += new System.EventHandler(this.btnAddUser_Click);
            // 
            // btnRePrint
            // 
            this.btnRePrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRePrint.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRePrint.Location = new System.Drawing.Point(432, 368);
            this.btnRePrint.Name = "btnRePrint";
            this.btnRePrint.Size = new System.Drawing.Size(120, 60);
            this.btnRePrint.TabIndex = 4;
            this.btnRePrint.Text = "Re-Print";
            this.btnRePrint.Click += new System.EventHandler(this.btnRePrint_Click);
            // 
            // btnToCooler
            // 
            this.btnToCooler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnToCooler.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToCooler.Location = new System.Drawing.Point(562, 368);
            this.btnToCooler.Name = "btnToCooler";
            this.btnToCooler.Size = new System.Drawing.Size(120, 60);
            this.btnToCooler.TabIndex = 3;
            this.btnToCooler.Text = "To Cooler";
            this.btnToCooler.Click += new System.EventHandler(this.btnToCooler_Click);
            // 
            // btnToFloor
            // 
            this.btnToFloor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnToFloor.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToFloor.Location = new System.Drawing.Point(692, 368);
            this.btnToFloor.Name = "btnToFloor";
            this.btnToFloor.Size = new System.Drawing.Size(120, 60);
            this.btnToFloor.TabIndex = 2;
            this.btnToFloor.Text = "To Production";
            this.btnToFloor.Click += new System.EventHandler(this.btnToFloor_Click);
            // 
            // radStatusStrip1
            // 
            this.radStatusStrip1.AutoSize = false;
            this.radStatusStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radStatusStrip1.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radStatusStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.lblUserList});
            this.radStatusStrip1.Location = new System.Drawing.Point(0, 438);
            this.radStatusStrip1.Name = "radStatusStrip1";
            this.radStatusStrip1.Size = new System.Drawing.Size(824, 33);
            this.radStatusStrip1.TabIndex = 7;
            this.radStatusStrip1.Text = "radStatusStrip1";
            // 
            // lblUserList
            // 
            this.lblUserList.AccessibleDescription = "radLabelElement1";
            this.lblUserList.AccessibleName = "radLabelElement1";
            this.lblUserList.Name = "lblUserList";
            this.radStatusStrip1.SetSpring(this.lblUserList, false);
            this.lblUserList.Text = "Users:";
            this.lblUserList.TextWrap = true;
            this.lblUserList.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // tmrHide
            // 
            this.tmrHide.Interval = 2000;
            this.tmrHide.Tick += new System.EventHandler(this.tmrHide_Tick);
            // 
            // frmToProd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(824, 471);
            this.Controls.Add(this.btnRePrint);
            this.Controls.Add(this.btnAddUser);
            this.Controls.Add(this.btnToCooler);
            this.Controls.Add(this.btnToFloor);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.grdProd);
            this.Controls.Add(this.lblScanToFromProd);
            this.Controls.Add(this.radStatusStrip1);
            this.Name = "frmToProd";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "To / From Production";
            this.ThemeName = "ControlDefault";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmToProd_FormClosing);
            this.Load += new System.EventHandler(this.frmToProd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lblScanToFromProd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdProd.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdProd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnToFloor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnToCooler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRePrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

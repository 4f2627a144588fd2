namespace InventPak
{
    partial class frmPOAdmin
    {
        // Fields, components and Dispose are declared in frmPOAdmin.cs. The six handlers there
        // with no control (radGridView2_ViewCellFormatting, btnSelectPO_Click, btnFindPO_Click,
        // grdPO_ViewRowFormatting, grdPO_DataBindingComplete, chkFilter_ToggleStateChanged) stay
        // unwired.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlTop = new Telerik.WinControls.UI.RadPanel();
            this.btnBack = new Telerik.WinControls.UI.RadButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lblReceivePO = new Telerik.WinControls.UI.RadLabel();
            this.pnlGrid = new Telerik.WinControls.UI.RadPanel();
            this.trvPO = new Telerik.WinControls.UI.RadTreeView();
            this.radStatusStrip1 = new Telerik.WinControls.UI.RadStatusStrip();
            this.lblUserList = new Telerik.WinControls.UI.RadLabelElement();
            this.btnReceiveItem = new Telerik.WinControls.UI.RadButton();
            this.btnEditItem = new Telerik.WinControls.UI.RadButton();
            this.btnDeleteItem = new Telerik.WinControls.UI.RadButton();
            this.btnReprint = new Telerik.WinControls.UI.RadButton();
            this.btnChangeTare = new Telerik.WinControls.UI.RadButton();
            this.btnLotInfo = new Telerik.WinControls.UI.RadButton();
            this.btnAddItem = new Telerik.WinControls.UI.RadButton();
            this.btnDeleteAll = new Telerik.WinControls.UI.RadButton();
            this.btnUpdateFDS = new Telerik.WinControls.UI.RadButton();
            this.btnShowMore = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReceivePO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlGrid)).BeginInit();
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trvPO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnReceiveItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnReprint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChangeTare)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLotInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUpdateFDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShowMore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.btnBack);
            this.pnlTop.Controls.Add(this.lblReceivePO);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1000, 60);
            this.pnlTop.TabIndex = 0;
            // 
            // btnBack
            // 
            this.btnBack.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnBack.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.ImageList = this.imageList1;
            this.btnBack.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.btnBack.Location = new System.Drawing.Point(12, 8);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(130, 45);
            this.btnBack.TabIndex = 0;
            this.btnBack.Text = "Back";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // imageList1
            // 
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lblReceivePO
            // 
            this.lblReceivePO.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReceivePO.AutoSize = false;
            this.lblReceivePO.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReceivePO.Location = new System.Drawing.Point(160, 12);
            this.lblReceivePO.Name = "lblReceivePO";
            this.lblReceivePO.Size = new System.Drawing.Size(680, 37);
            this.lblReceivePO.TabIndex = 1;
            this.lblReceivePO.Text = "P.O. Admin";
            this.lblReceivePO.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pnlGrid
            // 
            this.pnlGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlGrid.Controls.Add(this.trvPO);
            this.pnlGrid.Location = new System.Drawing.Point(0, 60);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(1000, 487);
            this.pnlGrid.TabIndex = 1;
            // 
            // trvPO
            // 
            this.trvPO.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.trvPO.Location = new System.Drawing.Point(0, 0);
            this.trvPO.Name = "trvPO";
            this.trvPO.Size = new System.Drawing.Size(1000, 487);
            this.trvPO.SpacingBetweenNodes = -1;
            this.trvPO.TabIndex = 0;
            this.trvPO.Text = "radTreeView1";
            this.trvPO.SelectedNodeChanged += new Telerik.WinControls.UI.RadTreeView.RadTreeViewEventHandler(this.trvPO_SelectedNodeChanged);
            this.trvPO.NodeFormatting += new Telerik.WinControls.UI.TreeNodeFormattingEventHandler(this.trvPO_NodeFormatting);
            // 
            // radStatusStrip1
            // 
            this.radStatusStrip1.AutoSize = false;
            this.radStatusStrip1.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radStatusStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.lblUserList});
            this.radStatusStrip1.Location = new System.Drawing.Point(0, 667);
            this.radStatusStrip1.Name = "radStatusStrip1";
            this.radStatusStrip1.Size = new System.Drawing.Size(1000, 33);
            this.radStatusStrip1.TabIndex = 2;
            this.radStatusStrip1.Text = "radStatusStrip1";
            // 
            // lblUserList
            // 
            this.lblUserList.AccessibleDescription = "radLabelElement1";
            this.lblUserList.AccessibleName = "radLabelElement1";
            this.lblUserList.Name = "lblUserList";
            this.radStatusStrip1.SetSpring(this.lblUserList, false);
            this.lblUserList.Text = "Users: (none)";
            this.lblUserList.TextWrap = true;
            this.lblUserList.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // Buttons: two rows under the tree, first row for skids and lots, second for POs
            // 
            this.SetButton(this.btnReceiveItem, "btnReceiveItem", "Receive Item", 12, 557, 3);
            this.btnReceiveItem.Click += new System.EventHandler(this.btnReceiveItem_Click);
            this.SetButton(this.btnEditItem, "btnEditItem", "Edit Item", 174, 557, 4);
            this.btnEditItem.Click += new System.EventHandler(this.btnEditItem_Click);
            this.SetButton(this.btnDeleteItem, "btnDeleteItem", "Delete Item", 336, 557, 5);
            this.btnDeleteItem.Click += new System.EventHandler(this.btnDeleteItem_Click);
            this.SetButton(this.btnReprint, "btnReprint", "Reprint", 498, 557, 6);
            this.btnReprint.Click += new System.EventHandler(this.btnReprint_Click);
            this.SetButton(this.btnChangeTare, "btnChangeTare", "Change Tare", 660, 557, 7);
            this.btnChangeTare.Click += new System.EventHandler(this.btnChangeTare_Click);
            this.SetButton(this.btnLotInfo, "btnLotInfo", "Lot Info", 822, 557, 8);
            this.btnLotInfo.Click += new System.EventHandler(this.btnEditLotInfo_Click);
            this.SetButton(this.btnAddItem, "btnAddItem", "Add Item", 12, 612, 9);
            this.btnAddItem.Click += new System.EventHandler(this.btnAddItem_Click);
            this.SetButton(this.btnDeleteAll, "btnDeleteAll", "Delete All", 174, 612, 10);
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            this.SetButton(this.btnUpdateFDS, "btnUpdateFDS", "Update FDS", 336, 612, 11);
            this.btnUpdateFDS.Enabled = false;
            this.btnUpdateFDS.Click += new System.EventHandler(this.btnUpdateFDS_Click);
            this.SetButton(this.btnShowMore, "btnShowMore", "Show More", 822, 612, 12);
            this.btnShowMore.Click += new System.EventHandler(this.btnShowMore_Click);
            // 
            // frmPOAdmin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.btnReceiveItem);
            this.Controls.Add(this.btnEditItem);
            this.Controls.Add(this.btnDeleteItem);
            this.Controls.Add(this.btnReprint);
            this.Controls.Add(this.btnChangeTare);
            this.Controls.Add(this.btnLotInfo);
            this.Controls.Add(this.btnAddItem);
            this.Controls.Add(this.btnDeleteAll);
            this.Controls.Add(this.btnUpdateFDS);
            this.Controls.Add(this.btnShowMore);
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.radStatusStrip1);
            this.Controls.Add(this.pnlTop);
            this.Name = "frmPOAdmin";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "P.O. Admin";
            this.ThemeName = "ControlDefault";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPOAdmin_FormClosing);
            this.Load += new System.EventHandler(this.frmReceiving_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReceivePO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlGrid)).EndInit();
            this.pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trvPO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnReceiveItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnReprint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChangeTare)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLotInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUpdateFDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShowMore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        private void SetButton(Telerik.WinControls.UI.RadButton btn, string name, string text, int x, int y, int tab)
        {
            btn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            btn.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btn.Location = new System.Drawing.Point(x, y);
            btn.Name = name;
            btn.Size = new System.Drawing.Size(150, 45);
            btn.TabIndex = tab;
            btn.Text = text;
        }
    }
}

namespace InventPak
{
    partial class frmTrailerList
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// The controls are declared in frmTrailerList.cs. The tree's context menu is switched by
        /// the depth of the selected node (trvTrailers_SelectedNodeChanged).
        /// </summary>
        private void InitializeComponent()
        {
            System.Drawing.Font btn = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            System.Windows.Forms.AnchorStyles topRight = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.components = new System.ComponentModel.Container();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnBack = new Telerik.WinControls.UI.RadButton();
            this.lblTrailerList = new Telerik.WinControls.UI.RadLabel();
            this.btnAddUser = new Telerik.WinControls.UI.RadButton();
            this.btnLogOut = new Telerik.WinControls.UI.RadButton();
            this.trvTrailers = new Telerik.WinControls.UI.RadTreeView();
            this.btnNewTrailer = new Telerik.WinControls.UI.RadButton();
            this.btnEditTrailer = new Telerik.WinControls.UI.RadButton();
            this.btnCloseTrailer = new Telerik.WinControls.UI.RadButton();
            this.btnNewPO = new Telerik.WinControls.UI.RadButton();
            this.btnClosePO = new Telerik.WinControls.UI.RadButton();
            this.btnLotInfo = new Telerik.WinControls.UI.RadButton();
            this.btnReceiveItem = new Telerik.WinControls.UI.RadButton();
            this.btnEditItem = new Telerik.WinControls.UI.RadButton();
            this.btnReprint = new Telerik.WinControls.UI.RadButton();
            this.btnDeleteItem = new Telerik.WinControls.UI.RadButton();
            this.btnDeleteAll = new Telerik.WinControls.UI.RadButton();
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            this.radStatusStrip1 = new Telerik.WinControls.UI.RadStatusStrip();
            this.lblUserList = new Telerik.WinControls.UI.RadLabelElement();
            this.mnuForTrailers = new Telerik.WinControls.UI.RadContextMenu();
            this.mnuNewTrailer = new Telerik.WinControls.UI.RadMenuItem();
            this.mnuEditTrailer = new Telerik.WinControls.UI.RadMenuItem();
            this.mnuOpenPO = new Telerik.WinControls.UI.RadMenuItem();
            this.mnuCloseTrailer = new Telerik.WinControls.UI.RadMenuItem();
            this.mnuForPOs = new Telerik.WinControls.UI.RadContextMenu();
            this.mnuOpenPO2 = new Telerik.WinControls.UI.RadMenuItem();
            this.mnuClosePO = new Telerik.WinControls.UI.RadMenuItem();
            this.mnuForLots = new Telerik.WinControls.UI.RadContextMenu();
            this.mnuEditLotInfo = new Telerik.WinControls.UI.RadMenuItem();
            this.mnuReceiveItem = new Telerik.WinControls.UI.RadMenuItem();
            this.mnuDeleteAll = new Telerik.WinControls.UI.RadMenuItem();
            this.mnuForItems = new Telerik.WinControls.UI.RadContextMenu();
            this.mnuEditItem = new Telerik.WinControls.UI.RadMenuItem();
            this.mnuReceiveItem2 = new Telerik.WinControls.UI.RadMenuItem();
            this.mnuRePrint = new Telerik.WinControls.UI.RadMenuItem();
            this.mnuDeleteItem = new Telerik.WinControls.UI.RadMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.trvTrailers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1 (the back-arrow art is a blank placeholder)
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(32, 32);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnBack
            // 
            this.btnBack.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnBack.Font = btn;
            this.btnBack.ImageList = this.imageList1;
            this.btnBack.Location = new System.Drawing.Point(12, 12);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(133, 45);
            this.btnBack.TabIndex = 0;
            this.btnBack.Text = "Back";
            // 
            // lblTrailerList
            // 
            this.lblTrailerList.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTrailerList.Location = new System.Drawing.Point(165, 14);
            this.lblTrailerList.Name = "lblTrailerList";
            this.lblTrailerList.Size = new System.Drawing.Size(250, 41);
            this.lblTrailerList.Text = "Receiving";
            // 
            // btnAddUser, btnLogOut
            // 
            this.btnAddUser.Anchor = topRight;
            this.btnAddUser.Font = btn;
            this.btnAddUser.Location = new System.Drawing.Point(496, 12);
            this.btnAddUser.Name = "btnAddUser";
            this.btnAddUser.Size = new System.Drawing.Size(133, 45);
            this.btnAddUser.TabIndex = 1;
            this.btnAddUser.Text = "Add User";
            this.btnAddUser.Click += new System.EventHandler(this.btnAddUser_Click);
            this.btnLogOut.Anchor = topRight;
            this.btnLogOut.Font = btn;
            this.btnLogOut.Location = new System.Drawing.Point(639, 12);
            this.btnLogOut.Name = "btnLogOut";
            this.btnLogOut.Size = new System.Drawing.Size(133, 45);
            this.btnLogOut.TabIndex = 2;
            this.btnLogOut.Text = "Log Out";
            this.btnLogOut.Click += new System.EventHandler(this.btnLogOut_Click);
            // 
            // trvTrailers
            // 
            this.trvTrailers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trvTrailers.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.trvTrailers.Location = new System.Drawing.Point(12, 66);
            this.trvTrailers.Name = "trvTrailers";
            this.trvTrailers.Size = new System.Drawing.Size(570, 606);
            this.trvTrailers.SpacingBetweenNodes = -1;
            this.trvTrailers.TabIndex = 3;
            this.trvTrailers.SelectedNodeChanged += new Telerik.WinControls.UI.RadTreeView.RadTreeViewEventHandler(this.trvTrailers_SelectedNodeChanged);
            this.trvTrailers.NodeFormatting += new Telerik.WinControls.UI.TreeNodeFormattingEventHandler(this.trvTrailers_NodeFormatting);
            // 
            // the button column, top to bottom in tree order: trailer, P.O., lot, skid
            // 
            Telerik.WinControls.UI.RadButton[] buttons = {
                this.btnNewTrailer, this.btnEditTrailer, this.btnCloseTrailer, this.btnNewPO, this.btnClosePO, this.btnLotInfo,
                this.btnDeleteAll, this.btnReceiveItem, this.btnEditItem, this.btnReprint, this.btnDeleteItem, this.radButton1 };
            string[] names = { "btnNewTrailer", "btnEditTrailer", "btnCloseTrailer", "btnNewPO", "btnClosePO", "btnLotInfo",
                "btnDeleteAll", "btnReceiveItem", "btnEditItem", "btnReprint", "btnDeleteItem", "radButton1" };
            string[] texts = { "New Trailer", "Edit Trailer", "Close Trailer", "Add P.O.", "Close P.O.", "Lot Info",
                "Delete All", "Receive Item", "Edit Item", "Reprint", "Delete Item", "Mark All P.O." };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Anchor = topRight;
                buttons[i].Font = btn;
                buttons[i].Location = new System.Drawing.Point(596, 66 + i * 51);
                buttons[i].Name = names[i];
                buttons[i].Size = new System.Drawing.Size(176, 45);
                buttons[i].TabIndex = 4 + i;
                buttons[i].Text = texts[i];
            }
            this.btnNewTrailer.Click += new System.EventHandler(this.btnNewTrailer_Click);
            this.btnEditTrailer.Click += new System.EventHandler(this.btnEditTrailer_Click);
            this.btnCloseTrailer.Click += new System.EventHandler(this.btnCloseTrailer_Click);
            this.btnNewPO.Click += new System.EventHandler(this.btnNewPO_Click);
            this.btnClosePO.Click += new System.EventHandler(this.btnClosePO_Click);
            this.btnLotInfo.Click += new System.EventHandler(this.btnLotInfo_Click);
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            this.btnReceiveItem.Click += new System.EventHandler(this.btnReceiveItem_Click);
            this.btnEditItem.Click += new System.EventHandler(this.btnEditItem_Click);
            this.btnReprint.Click += new System.EventHandler(this.btnReprint_Click);
            this.btnDeleteItem.Click += new System.EventHandler(this.btnDeleteItem_Click);
            this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
            // 
            // radStatusStrip1
            // 
            this.radStatusStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] { this.lblUserList });
            this.radStatusStrip1.Location = new System.Drawing.Point(0, 685);
            this.radStatusStrip1.Name = "radStatusStrip1";
            this.radStatusStrip1.Size = new System.Drawing.Size(784, 26);
            this.radStatusStrip1.TabIndex = 16;
            this.radStatusStrip1.SetSpring(this.lblUserList, false);
            // 
            // lblUserList
            // 
            this.lblUserList.Name = "lblUserList";
            this.lblUserList.Text = "Users: (none)";
            // 
            // context menus (level 0 trailers, 1 P.O.s, 2 lots, 3 skids)
            // 
            this.mnuForTrailers.Items.AddRange(new Telerik.WinControls.RadItem[] { this.mnuNewTrailer, this.mnuEditTrailer, this.mnuOpenPO, this.mnuCloseTrailer });
            this.mnuForPOs.Items.AddRange(new Telerik.WinControls.RadItem[] { this.mnuOpenPO2, this.mnuClosePO });
            this.mnuForLots.Items.AddRange(new Telerik.WinControls.RadItem[] { this.mnuEditLotInfo, this.mnuReceiveItem, this.mnuDeleteAll });
            this.mnuForItems.Items.AddRange(new Telerik.WinControls.RadItem[] { this.mnuEditItem, this.mnuReceiveItem2, this.mnuRePrint, this.mnuDeleteItem });
            this.mnuNewTrailer.Name = "mnuNewTrailer";
            this.mnuNewTrailer.Text = "New Trailer";
            this.mnuNewTrailer.Click += new System.EventHandler(this.btnNewTrailer_Click);
            this.mnuEditTrailer.Name = "mnuEditTrailer";
            this.mnuEditTrailer.Text = "Edit Trailer";
            this.mnuEditTrailer.Click += new System.EventHandler(this.btnEditTrailer_Click);
            this.mnuOpenPO.Name = "mnuOpenPO";
            this.mnuOpenPO.Text = "Add P.O.";
            this.mnuOpenPO.Click += new System.EventHandler(this.btnNewPO_Click);
            this.mnuCloseTrailer.Name = "mnuCloseTrailer";
            this.mnuCloseTrailer.Text = "Close Trailer";
            this.mnuCloseTrailer.Click += new System.EventHandler(this.btnCloseTrailer_Click);
            this.mnuOpenPO2.Name = "mnuOpenPO2";
            this.mnuOpenPO2.Text = "Add P.O.";
            this.mnuOpenPO2.Click += new System.EventHandler(this.btnNewPO_Click);
            this.mnuClosePO.Name = "mnuClosePO";
            this.mnuClosePO.Text = "Close P.O.";
            this.mnuClosePO.Click += new System.EventHandler(this.btnClosePO_Click);
            this.mnuEditLotInfo.Name = "mnuEditLotInfo";
            this.mnuEditLotInfo.Text = "Lot Info";
            this.mnuEditLotInfo.Click += new System.EventHandler(this.btnLotInfo_Click);
            this.mnuReceiveItem.Name = "mnuReceiveItem";
            this.mnuReceiveItem.Text = "Receive Item";
            this.mnuReceiveItem.Click += new System.EventHandler(this.btnReceiveItem_Click);
            this.mnuDeleteAll.Name = "mnuDeleteAll";
            this.mnuDeleteAll.Text = "Delete All";
            this.mnuDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            this.mnuEditItem.Name = "mnuEditItem";
            this.mnuEditItem.Text = "Edit Item";
            this.mnuEditItem.Click += new System.EventHandler(this.btnEditItem_Click);
            this.mnuReceiveItem2.Name = "mnuReceiveItem2";
            this.mnuReceiveItem2.Text = "Receive Item";
            this.mnuReceiveItem2.Click += new System.EventHandler(this.btnReceiveItem_Click);
            this.mnuRePrint.Name = "mnuRePrint";
            this.mnuRePrint.Text = "Reprint";
            this.mnuRePrint.Click += new System.EventHandler(this.btnReprint_Click);
            this.mnuDeleteItem.Name = "mnuDeleteItem";
            this.mnuDeleteItem.Text = "Delete Item";
            this.mnuDeleteItem.Click += new System.EventHandler(this.btnDeleteItem_Click);
            // 
            // frmTrailerList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnBack;
            this.ClientSize = new System.Drawing.Size(784, 711);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.lblTrailerList);
            this.Controls.Add(this.btnAddUser);
            this.Controls.Add(this.btnLogOut);
            this.Controls.Add(this.trvTrailers);
            this.Controls.AddRange(buttons);
            this.Controls.Add(this.radStatusStrip1);
            this.KeyPreview = true;
            this.Name = "frmTrailerList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Receiving";
            this.ThemeName = "ControlDefault";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTrailerList_FormClosing);
            this.Load += new System.EventHandler(this.frmTrailerList_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTrailerList_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmTrailerList_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.trvTrailers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

namespace InventPak
{
    partial class frmCarrierInfo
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
            this.pnlMain = new Telerik.WinControls.UI.RadPanel();
            this.cboDoor = new Telerik.WinControls.UI.RadDropDownList();
            this.lblDoor = new Telerik.WinControls.UI.RadLabel();
            this.txtTrailerPlate = new Telerik.WinControls.UI.RadTextBox();
            this.lblTrailerPlate = new Telerik.WinControls.UI.RadLabel();
            this.btnLoadNo = new Telerik.WinControls.UI.RadToggleButton();
            this.lblLoad = new Telerik.WinControls.UI.RadLabel();
            this.btnLoadYes = new Telerik.WinControls.UI.RadToggleButton();
            this.lblPONum = new Telerik.WinControls.UI.RadLabel();
            this.lblApprovedSupplier = new Telerik.WinControls.UI.RadLabel();
            this.btnAppSuppNo = new Telerik.WinControls.UI.RadToggleButton();
            this.btnAppSuppYes = new Telerik.WinControls.UI.RadToggleButton();
            this.txtCarrier = new Telerik.WinControls.UI.RadTextBox();
            this.lblCarrier = new Telerik.WinControls.UI.RadLabel();
            this.pnlTruck = new Telerik.WinControls.UI.RadPanel();
            this.btnOtherNo = new Telerik.WinControls.UI.RadToggleButton();
            this.btnSuitableNo = new Telerik.WinControls.UI.RadToggleButton();
            this.lblOther = new Telerik.WinControls.UI.RadLabel();
            this.btnOtherYes = new Telerik.WinControls.UI.RadToggleButton();
            this.lblSuitable = new Telerik.WinControls.UI.RadLabel();
            this.btnSuitableYes = new Telerik.WinControls.UI.RadToggleButton();
            this.btnOdorNo = new Telerik.WinControls.UI.RadToggleButton();
            this.lblOdor = new Telerik.WinControls.UI.RadLabel();
            this.btnOdorYes = new Telerik.WinControls.UI.RadToggleButton();
            this.btnPestsNo = new Telerik.WinControls.UI.RadToggleButton();
            this.btnGoodRepairNo = new Telerik.WinControls.UI.RadToggleButton();
            this.lblPests = new Telerik.WinControls.UI.RadLabel();
            this.btnPestsYes = new Telerik.WinControls.UI.RadToggleButton();
            this.lblConditionOfTruck = new Telerik.WinControls.UI.RadLabel();
            this.lblGoodRepair = new Telerik.WinControls.UI.RadLabel();
            this.btnCleanNo = new Telerik.WinControls.UI.RadToggleButton();
            this.btnGoodRepairYes = new Telerik.WinControls.UI.RadToggleButton();
            this.lblClean = new Telerik.WinControls.UI.RadLabel();
            this.btnCleanYes = new Telerik.WinControls.UI.RadToggleButton();
            this.btnOk = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).BeginInit();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboDoor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDoor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrailerPlate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTrailerPlate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLoadNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLoad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLoadYes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPONum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblApprovedSupplier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAppSuppNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAppSuppYes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCarrier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCarrier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTruck)).BeginInit();
            this.pnlTruck.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnOtherNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSuitableNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOther)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOtherYes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSuitable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSuitableYes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOdorNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOdor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOdorYes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPestsNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnGoodRepairNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPests)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPestsYes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblConditionOfTruck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGoodRepair)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCleanNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnGoodRepairYes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClean)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCleanYes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.cboDoor);
            this.pnlMain.Controls.Add(this.lblDoor);
            this.pnlMain.Controls.Add(this.txtTrailerPlate);
            this.pnlMain.Controls.Add(this.lblTrailerPlate);
            this.pnlMain.Controls.Add(this.btnLoadNo);
            this.pnlMain.Controls.Add(this.lblLoad);
            this.pnlMain.Controls.Add(this.btnLoadYes);
            this.pnlMain.Controls.Add(this.lblPONum);
            this.pnlMain.Controls.Add(this.lblApprovedSupplier);
            this.pnlMain.Controls.Add(this.btnAppSuppNo);
            this.pnlMain.Controls.Add(this.btnAppSuppYes);
            this.pnlMain.Controls.Add(this.txtCarrier);
            this.pnlMain.Controls.Add(this.lblCarrier);
            this.pnlMain.Location = new System.Drawing.Point(12, 12);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(485, 373);
            this.pnlMain.TabIndex = 0;
            // 
            // cboDoor
            // 
            this.cboDoor.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cboDoor.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDoor.Location = new System.Drawing.Point(127, 73);
            this.cboDoor.Name = "cboDoor";
            this.cboDoor.Size = new System.Drawing.Size(201, 43);
            this.cboDoor.TabIndex = 90;
            this.cboDoor.Text = "radDropDownList1";
            this.cboDoor.VisualListItemFormatting += new Telerik.WinControls.UI.VisualListItemFormattingEventHandler(this.cboDoor_VisualListItemFormatting);
            // 
            // lblDoor
            // 
            this.lblDoor.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDoor.Location = new System.Drawing.Point(18, 75);
            this.lblDoor.Name = "lblDoor";
            this.lblDoor.Size = new System.Drawing.Size(90, 41);
            this.lblDoor.TabIndex = 8;
            this.lblDoor.Text = "Dock#";
            // 
            // txtTrailerPlate
            // 
            this.txtTrailerPlate.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTrailerPlate.Location = new System.Drawing.Point(210, 169);
            this.txtTrailerPlate.MaxLength = 20;
            this.txtTrailerPlate.Name = "txtTrailerPlate";
            this.txtTrailerPlate.Size = new System.Drawing.Size(257, 41);
            this.txtTrailerPlate.TabIndex = 10;
            this.txtTrailerPlate.TabStop = false;
            // 
            // lblTrailerPlate
            // 
            this.lblTrailerPlate.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTrailerPlate.Location = new System.Drawing.Point(18, 169);
            this.lblTrailerPlate.Name = "lblTrailerPlate";
            this.lblTrailerPlate.Size = new System.Drawing.Size(156, 41);
            this.lblTrailerPlate.TabIndex = 8;
            this.lblTrailerPlate.Text = "Trailer Plate";
            // 
            // btnLoadNo
            // 
            this.btnLoadNo.BackColor = System.Drawing.Color.LightBlue;
            this.btnLoadNo.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.btnLoadNo.Location = new System.Drawing.Point(397, 262);
            this.btnLoadNo.Margin = new System.Windows.Forms.Padding(2);
            this.btnLoadNo.Name = "btnLoadNo";
            this.btnLoadNo.RootElement.ControlBounds = new System.Drawing.Rectangle(397, 333, 110, 24);
            this.btnLoadNo.Size = new System.Drawing.Size(70, 40);
            this.btnLoadNo.TabIndex = 89;
            this.btnLoadNo.Tag = "loaded";
            this.btnLoadNo.Text = "No";
            this.btnLoadNo.Click += new System.EventHandler(this.RadToggleButton_ChangeBackground_Click);
            // 
            // lblLoad
            // 
            this.lblLoad.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoad.Location = new System.Drawing.Point(18, 262);
            this.lblLoad.Name = "lblLoad";
            this.lblLoad.Size = new System.Drawing.Size(212, 41);
            this.lblLoad.TabIndex = 9;
            this.lblLoad.Text = "Loaded Properly";
            // 
            // btnLoadYes
            // 
            this.btnLoadYes.BackColor = System.Drawing.Color.LightBlue;
            this.btnLoadYes.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.btnLoadYes.Location = new System.Drawing.Point(305, 262);
            this.btnLoadYes.Margin = new System.Windows.Forms.Padding(2);
            this.btnLoadYes.Name = "btnLoadYes";
            this.btnLoadYes.RootElement.ControlBounds = new System.Drawing.Rectangle(305, 333, 110, 24);
            this.btnLoadYes.Size = new System.Drawing.Size(70, 40);
            this.btnLoadYes.TabIndex = 88;
            this.btnLoadYes.Tag = "loaded";
            this.btnLoadYes.Text = "Yes";
            this.btnLoadYes.Click += new System.EventHandler(this.RadToggleButton_ChangeBackground_Click);
            // 
            // lblPONum
            // 
            this.lblPONum.AutoSize = false;
            this.lblPONum.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPONum.Location = new System.Drawing.Point(18, 11);
            this.lblPONum.Name = "lblPONum";
            this.lblPONum.Size = new System.Drawing.Size(449, 41);
            this.lblPONum.TabIndex = 8;
            this.lblPONum.Text = "P.O. Number";
            // 
            // lblApprovedSupplier
            // 
            this.lblApprovedSupplier.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblApprovedSupplier.Location = new System.Drawing.Point(18, 215);
            this.lblApprovedSupplier.Name = "lblApprovedSupplier";
            this.lblApprovedSupplier.Size = new System.Drawing.Size(241, 41);
            this.lblApprovedSupplier.TabIndex = 8;
            this.lblApprovedSupplier.Text = "Approved Supplier";
            // 
            // btnAppSuppNo
            // 
            this.btnAppSuppNo.BackColor = System.Drawing.Color.LightBlue;
            this.btnAppSuppNo.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.btnAppSuppNo.Location = new System.Drawing.Point(397, 215);
            this.btnAppSuppNo.Margin = new System.Windows.Forms.Padding(2);
            this.btnAppSuppNo.Name = "btnAppSuppNo";
            this.btnAppSuppNo.RootElement.ControlBounds = new System.Drawing.Rectangle(397, 248, 110, 24);
            this.btnAppSuppNo.Size = new System.Drawing.Size(70, 40);
            this.btnAppSuppNo.TabIndex = 87;
            this.btnAppSuppNo.Tag = "appsupp";
            this.btnAppSuppNo.Text = "No";
            this.btnAppSuppNo.Click += new System.EventHandler(this.RadToggleButton_ChangeBackground_Click);
            // 
            // btnAppSuppYes
            // 
            this.btnAppSuppYes.BackColor = System.Drawing.Color.LightBlue;
            this.btnAppSuppYes.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.btnAppSuppYes.Location = new System.Drawing.Point(305, 215);
            this.btnAppSuppYes.Margin = new System.Windows.Forms.Padding(2);
            this.btnAppSuppYes.Name = "btnAppSuppYes";
            this.btnAppSuppYes.RootElement.ControlBounds = new System.Drawing.Rectangle(305, 248, 110, 24);
            this.btnAppSuppYes.Size = new System.Drawing.Size(70, 40);
            this.btnAppSuppYes.TabIndex = 86;
            this.btnAppSuppYes.Tag = "appsupp";
            this.btnAppSuppYes.Text = "Yes";
            this.btnAppSuppYes.Click += new System.EventHandler(this.RadToggleButton_ChangeBackground_Click);
            // 
            // txtCarrier
            // 
            this.txtCarrier.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCarrier.Location = new System.Drawing.Point(127, 122);
            this.txtCarrier.MaxLength = 50;
            this.txtCarrier.Name = "txtCarrier";
            this.txtCarrier.Size = new System.Drawing.Size(340, 41);
            this.txtCarrier.TabIndex = 9;
            this.txtCarrier.TabStop = false;
            // 
            // lblCarrier
            // 
            this.lblCarrier.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCarrier.Location = new System.Drawing.Point(18, 122);
            this.lblCarrier.Name = "lblCarrier";
            this.lblCarrier.Size = new System.Drawing.Size(93, 41);
            this.lblCarrier.TabIndex = 7;
            this.lblCarrier.Text = "Carrier";
            // 
            // pnlTruck
            // 
            this.pnlTruck.Controls.Add(this.btnOtherNo);
            this.pnlTruck.Controls.Add(this.btnSuitableNo);
            this.pnlTruck.Controls.Add(this.lblOther);
            this.pnlTruck.Controls.Add(this.btnOtherYes);
            this.pnlTruck.Controls.Add(this.lblSuitable);
            this.pnlTruck.Controls.Add(this.btnSuitableYes);
            this.pnlTruck.Controls.Add(this.btnOdorNo);
            this.pnlTruck.Controls.Add(this.lblOdor);
            this.pnlTruck.Controls.Add(this.btnOdorYes);
            this.pnlTruck.Controls.Add(this.btnPestsNo);
            this.pnlTruck.Controls.Add(this.btnGoodRepairNo);
            this.pnlTruck.Controls.Add(this.lblPests);
            this.pnlTruck.Controls.Add(this.btnPestsYes);
            this.pnlTruck.Controls.Add(this.lblConditionOfTruck);
            this.pnlTruck.Controls.Add(this.lblGoodRepair);
            this.pnlTruck.Controls.Add(this.btnCleanNo);
            this.pnlTruck.Controls.Add(this.btnGoodRepairYes);
            this.pnlTruck.Controls.Add(this.lblClean);
            this.pnlTruck.Controls.Add(this.btnCleanYes);
            this.pnlTruck.Location = new System.Drawing.Point(509, 12);
            this.pnlTruck.Name = "pnlTruck";
            this.pnlTruck.Size = new System.Drawing.Size(461, 373);
            this.pnlTruck.TabIndex = 95;
            // 
            // btnOtherNo
            // 
            this.btnOtherNo.BackColor = System.Drawing.Color.LightBlue;
            this.btnOtherNo.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.btnOtherNo.Location = new System.Drawing.Point(367, 306);
            this.btnOtherNo.Margin = new System.Windows.Forms.Padding(2);
            this.btnOtherNo.Name = "btnOtherNo";
            this.btnOtherNo.RootElement.ControlBounds = new System.Drawing.Rectangle(367, 454, 110, 24);
            this.btnOtherNo.Size = new System.Drawing.Size(70, 40);
            this.btnOtherNo.TabIndex = 109;
            this.btnOtherNo.Tag = "other";
            this.btnOtherNo.Text = "No";
            this.btnOtherNo.Click += new System.EventHandler(this.RadToggleButton_ChangeBackground_Click);
            // 
            // btnSuitableNo
            // 
            this.btnSuitableNo.BackColor = System.Drawing.Color.LightBlue;
            this.btnSuitableNo.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.btnSuitableNo.Location = new System.Drawing.Point(367, 259);
            this.btnSuitableNo.Margin = new System.Windows.Forms.Padding(2);
            this.btnSuitableNo.Name = "btnSuitableNo";
            this.btnSuitableNo.RootElement.ControlBounds = new System.Drawing.Rectangle(367, 378, 110, 24);
            this.btnSuitableNo.Size = new System.Drawing.Size(70, 40);
            this.btnSuitableNo.TabIndex = 106;
            this.btnSuitableNo.Tag = "suitable";
            this.btnSuitableNo.Text = "No";
            this.btnSuitableNo.Click += new System.EventHandler(this.RadToggleButton_ChangeBackground_Click);
            // 
            // lblOther
            // 
            this.lblOther.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOther.Location = new System.Drawing.Point(33, 308);
            this.lblOther.Name = "lblOther";
            this.lblOther.Size = new System.Drawing.Size(82, 41);
            this.lblOther.TabIndex = 107;
            this.lblOther.Text = "Other";
            // 
            // btnOtherYes
            // 
            this.btnOtherYes.BackColor = System.Drawing.Color.LightBlue;
            this.btnOtherYes.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.btnOtherYes.Location = new System.Drawing.Point(275, 306);
            this.btnOtherYes.Margin = new System.Windows.Forms.Padding(2);
            this.btnOtherYes.Name = "btnOtherYes";
            this.btnOtherYes.RootElement.ControlBounds = new System.Drawing.Rectangle(275, 454, 110, 24);
            this.btnOtherYes.Size = new System.Drawing.Size(70, 40);
            this.btnOtherYes.TabIndex = 108;
            this.btnOtherYes.Tag = "other";
            this.btnOtherYes.Text = "Yes";
            this.btnOtherYes.Click += new System.EventHandler(this.RadToggleButton_ChangeBackground_Click);
            // 
            // lblSuitable
            // 
            this.lblSuitable.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSuitable.Location = new System.Drawing.Point(33, 261);
            this.lblSuitable.Name = "lblSuitable";
            this.lblSuitable.Size = new System.Drawing.Size(110, 41);
            this.lblSuitable.TabIndex = 104;
            this.lblSuitable.Text = "Suitable";
            // 
            // btnSuitableYes
            // 
            this.btnSuitableYes.BackColor = System.Drawing.Color.LightBlue;
            this.btnSuitableYes.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.btnSuitableYes.Location = new System.Drawing.Point(275, 259);
            this.btnSuitableYes.Margin = new System.Windows.Forms.Padding(2);
            this.btnSuitableYes.Name = "btnSuitableYes";
            this.btnSuitableYes.RootElement.ControlBounds = new System.Drawing.Rectangle(275, 378, 110, 24);
            this.btnSuitableYes.Size = new System.Drawing.Size(70, 40);
            this.btnSuitableYes.TabIndex = 105;
            this.btnSuitableYes.Tag = "suitable";
            this.btnSuitableYes.Text = "Yes";
            this.btnSuitableYes.Click += new System.EventHandler(this.RadToggleButton_ChangeBackground_Click);
            // 
            // btnOdorNo
            // 
            this.btnOdorNo.BackColor = System.Drawing.Color.LightBlue;
            this.btnOdorNo.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.btnOdorNo.Location = new System.Drawing.Point(367, 212);
            this.btnOdorNo.Margin = new System.Windows.Forms.Padding(2);
            this.btnOdorNo.Name = "btnOdorNo";
            this.btnOdorNo.RootElement.ControlBounds = new System.Drawing.Rectangle(367, 298, 110, 24);
            this.btnOdorNo.Size = new System.Drawing.Size(70, 40);
            this.btnOdorNo.TabIndex = 103;
            this.btnOdorNo.Tag = "odor";
            this.btnOdorNo.Text = "No";
            this.btnOdorNo.Click += new System.EventHandler(this.RadToggleButton_ChangeBackground_Click);
            // 
            // lblOdor
            // 
            this.lblOdor.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOdor.Location = new System.Drawing.Point(33, 214);
            this.lblOdor.Name = "lblOdor";
            this.lblOdor.Size = new System.Drawing.Size(75, 41);
            this.lblOdor.TabIndex = 101;
            this.lblOdor.Text = "Odor";
            // 
            // btnOdorYes
            // 
            this.btnOdorYes.BackColor = System.Drawing.Color.LightBlue;
            this.btnOdorYes.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.btnOdorYes.Location = new System.Drawing.Point(275, 212);
            this.btnOdorYes.Margin = new System.Windows.Forms.Padding(2);
            this.btnOdorYes.Name = "btnOdorYes";
            this.btnOdorYes.RootElement.ControlBounds = new System.Drawing.Rectangle(275, 298, 110, 24);
            this.btnOdorYes.Size = new System.Drawing.Size(70, 40);
            this.btnOdorYes.TabIndex = 102;
            this.btnOdorYes.Tag = "odor";
            this.btnOdorYes.Text = "Yes";
            this.btnOdorYes.Click += new System.EventHandler(this.RadToggleButton_ChangeBackground_Click);
            // 
            // btnPestsNo
            // 
            this.btnPestsNo.BackColor = System.Drawing.Color.LightBlue;
            this.btnPestsNo.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.btnPestsNo.Location = new System.Drawing.Point(367, 165);
            this.btnPestsNo.Margin = new System.Windows.Forms.Padding(2);
            this.btnPestsNo.Name = "btnPestsNo";
            this.btnPestsNo.RootElement.ControlBounds = new System.Drawing.Rectangle(367, 219, 110, 24);
            this.btnPestsNo.Size = new System.Drawing.Size(70, 40);
            this.btnPestsNo.TabIndex = 100;
            this.btnPestsNo.Tag = "pests";
            this.btnPestsNo.Text = "No";
            this.btnPestsNo.Click += new System.EventHandler(this.RadToggleButton_ChangeBackground_Click);
            // 
            // btnGoodRepairNo
            // 
            this.btnGoodRepairNo.BackColor = System.Drawing.Color.LightBlue;
            this.btnGoodRepairNo.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.btnGoodRepairNo.Location = new System.Drawing.Point(367, 118);
            this.btnGoodRepairNo.Margin = new System.Windows.Forms.Padding(2);
            this.btnGoodRepairNo.Name = "btnGoodRepairNo";
            this.btnGoodRepairNo.RootElement.ControlBounds = new System.Drawing.Rectangle(367, 141, 110, 24);
            this.btnGoodRepairNo.Size = new System.Drawing.Size(70, 40);
            this.btnGoodRepairNo.TabIndex = 97;
            this.btnGoodRepairNo.Tag = "repair";
            this.btnGoodRepairNo.Text = "No";
            this.btnGoodRepairNo.Click += new System.EventHandler(this.RadToggleButton_ChangeBackground_Click);
            // 
            // lblPests
            // 
            this.lblPests.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPests.Location = new System.Drawing.Point(33, 167);
            this.lblPests.Name = "lblPests";
            this.lblPests.Size = new System.Drawing.Size(75, 41);
            this.lblPests.TabIndex = 98;
            this.lblPests.Text = "Pests";
            // 
            // btnPestsYes
            // 
            this.btnPestsYes.BackColor = System.Drawing.Color.LightBlue;
            this.btnPestsYes.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.btnPestsYes.Location = new System.Drawing.Point(275, 165);
            this.btnPestsYes.Margin = new System.Windows.Forms.Padding(2);
            this.btnPestsYes.Name = "btnPestsYes";
            this.btnPestsYes.RootElement.ControlBounds = new System.Drawing.Rectangle(275, 219, 110, 24);
            this.btnPestsYes.Size = new System.Drawing.Size(70, 40);
            this.btnPestsYes.TabIndex = 99;
            this.btnPestsYes.Tag = "pests";
            this.btnPestsYes.Text = "Yes";
            this.btnPestsYes.Click += new System.EventHandler(this.RadToggleButton_ChangeBackground_Click);
            // 
            // lblConditionOfTruck
            // 
            this.lblConditionOfTruck.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConditionOfTruck.Location = new System.Drawing.Point(17, 12);
            this.lblConditionOfTruck.Name = "lblConditionOfTruck";
            this.lblConditionOfTruck.Size = new System.Drawing.Size(256, 41);
            this.lblConditionOfTruck.TabIndex = 95;
            this.lblConditionOfTruck.Text = "Condition of Truck";
            // 
            // lblGoodRepair
            // 
            this.lblGoodRepair.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGoodRepair.Location = new System.Drawing.Point(33, 120);
            this.lblGoodRepair.Name = "lblGoodRepair";
            this.lblGoodRepair.Size = new System.Drawing.Size(165, 41);
            this.lblGoodRepair.TabIndex = 95;
            this.lblGoodRepair.Text = "Good Repair";
            // 
            // btnCleanNo
            // 
            this.btnCleanNo.BackColor = System.Drawing.Color.LightBlue;
            this.btnCleanNo.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.btnCleanNo.Location = new System.Drawing.Point(367, 71);
            this.btnCleanNo.Margin = new System.Windows.Forms.Padding(2);
            this.btnCleanNo.Name = "btnCleanNo";
            this.btnCleanNo.RootElement.ControlBounds = new System.Drawing.Rectangle(367, 64, 110, 24);
            this.btnCleanNo.Size = new System.Drawing.Size(70, 40);
            this.btnCleanNo.TabIndex = 94;
            this.btnCleanNo.Tag = "clean";
            this.btnCleanNo.Text = "No";
            this.btnCleanNo.Click += new System.EventHandler(this.RadToggleButton_ChangeBackground_Click);
            // 
            // btnGoodRepairYes
            // 
            this.btnGoodRepairYes.BackColor = System.Drawing.Color.LightBlue;
            this.btnGoodRepairYes.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.btnGoodRepairYes.Location = new System.Drawing.Point(275, 118);
            this.btnGoodRepairYes.Margin = new System.Windows.Forms.Padding(2);
            this.btnGoodRepairYes.Name = "btnGoodRepairYes";
            this.btnGoodRepairYes.RootElement.ControlBounds = new System.Drawing.Rectangle(275, 141, 110, 24);
            this.btnGoodRepairYes.Size = new System.Drawing.Size(70, 40);
            this.btnGoodRepairYes.TabIndex = 96;
            this.btnGoodRepairYes.Tag = "repair";
            this.btnGoodRepairYes.Text = "Yes";
            this.btnGoodRepairYes.Click += new System.EventHandler(this.RadToggleButton_ChangeBackground_Click);
            // 
            // lblClean
            // 
            this.lblClean.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClean.Location = new System.Drawing.Point(33, 73);
            this.lblClean.Name = "lblClean";
            this.lblClean.Size = new System.Drawing.Size(80, 41);
            this.lblClean.TabIndex = 92;
            this.lblClean.Text = "Clean";
            // 
            // btnCleanYes
            // 
            this.btnCleanYes.BackColor = System.Drawing.Color.LightBlue;
            this.btnCleanYes.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.btnCleanYes.Location = new System.Drawing.Point(275, 71);
            this.btnCleanYes.Margin = new System.Windows.Forms.Padding(2);
            this.btnCleanYes.Name = "btnCleanYes";
            this.btnCleanYes.RootElement.ControlBounds = new System.Drawing.Rectangle(275, 64, 110, 24);
            this.btnCleanYes.Size = new System.Drawing.Size(70, 40);
            this.btnCleanYes.TabIndex = 93;
            this.btnCleanYes.Tag = "clean";
            this.btnCleanYes.Text = "Yes";
            this.btnCleanYes.Click += new System.EventHandler(this.RadToggleButton_ChangeBackground_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOk.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Location = new System.Drawing.Point(663, 401);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(138, 43);
            this.btnOk.TabIndex = 96;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(830, 401);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(138, 43);
            this.btnCancel.TabIndex = 97;
            this.btnCancel.Text = "Cancel";
            // 
            // frmCarrierInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(982, 472);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.pnlTruck);
            this.Controls.Add(this.pnlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCarrierInfo";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Carrier Info";
            this.ThemeName = "ControlDefault";
            this.Load += new System.EventHandler(this.frmCarrierInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboDoor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDoor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrailerPlate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTrailerPlate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLoadNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLoad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLoadYes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPONum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblApprovedSupplier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAppSuppNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAppSuppYes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCarrier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCarrier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTruck)).EndInit();
            this.pnlTruck.ResumeLayout(false);
            this.pnlTruck.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnOtherNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSuitableNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOther)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOtherYes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSuitable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSuitableYes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOdorNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOdor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOdorYes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPestsNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnGoodRepairNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPests)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPestsYes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblConditionOfTruck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGoodRepair)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCleanNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnGoodRepairYes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClean)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCleanYes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.RadPanel pnlMain;
        private Telerik.WinControls.UI.RadLabel lblCarrier;
        private Telerik.WinControls.UI.RadToggleButton btnAppSuppNo;
        private Telerik.WinControls.UI.RadToggleButton btnAppSuppYes;
        private Telerik.WinControls.UI.RadTextBox txtCarrier;
        private Telerik.WinControls.UI.RadTextBox txtTrailerPlate;
        private Telerik.WinControls.UI.RadLabel lblTrailerPlate;
        private Telerik.WinControls.UI.RadToggleButton btnLoadNo;
        private Telerik.WinControls.UI.RadLabel lblLoad;
        private Telerik.WinControls.UI.RadToggleButton btnLoadYes;
        private Telerik.WinControls.UI.RadLabel lblPONum;
        private Telerik.WinControls.UI.RadLabel lblApprovedSupplier;
        private Telerik.WinControls.UI.RadPanel pnlTruck;
        private Telerik.WinControls.UI.RadToggleButton btnOtherNo;
        private Telerik.WinControls.UI.RadToggleButton btnSuitableNo;
        private Telerik.WinControls.UI.RadLabel lblOther;
        private Telerik.WinControls.UI.RadToggleButton btnOtherYes;
        private Telerik.WinControls.UI.RadLabel lblSuitable;
        private Telerik.WinControls.UI.RadToggleButton btnSuitableYes;
        private Telerik.WinControls.UI.RadToggleButton btnOdorNo;
        private Telerik.WinControls.UI.RadLabel lblOdor;
        private Telerik.WinControls.UI.RadToggleButton btnOdorYes;
        private Telerik.WinControls.UI.RadToggleButton btnPestsNo;
        private Telerik.WinControls.UI.RadToggleButton btnGoodRepairNo;
        private Telerik.WinControls.UI.RadLabel lblPests;
        private Telerik.WinControls.UI.RadToggleButton btnPestsYes;
        private Telerik.WinControls.UI.RadLabel lblConditionOfTruck;
        private Telerik.WinControls.UI.RadLabel lblGoodRepair;
        private Telerik.WinControls.UI.RadToggleButton btnCleanNo;
        private Telerik.WinControls.UI.RadToggleButton btnGoodRepairYes;
        private Telerik.WinControls.UI.RadLabel lblClean;
        private Telerik.WinControls.UI.RadToggleButton btnCleanYes;
        private Telerik.WinControls.UI.RadButton btnOk;
        private Telerik.WinControls.UI.RadButton btnCancel;
        private Telerik.WinControls.UI.RadLabel lblDoor;
        private Telerik.WinControls.UI.RadDropDownList cboDoor;
    }
}

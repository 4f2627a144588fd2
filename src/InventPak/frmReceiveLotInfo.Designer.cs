using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace InventPak
{
    partial class frmReceiveLotInfo
    {
        private IContainer components = null;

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
            RadListDataItem radListDataItem1 = new RadListDataItem();
            RadListDataItem radListDataItem2 = new RadListDataItem();
            RadListDataItem radListDataItem3 = new RadListDataItem();
            RadListDataItem radListDataItem4 = new RadListDataItem();
            pnlMain = new RadPanel();
            btnCofANo = new RadToggleButton();
            btnCofAYes = new RadToggleButton();
            radLabel4 = new RadLabel();
            btnReviewNo = new RadToggleButton();
            btnReviewYes = new RadToggleButton();
            lblUnderReview = new RadLabel();
            radLabel3 = new RadLabel();
            btnPackagePoor = new RadToggleButton();
            btnPackageOk = new RadToggleButton();
            lblPackaging = new RadLabel();
            txtTempBack = new RadTextBox();
            txtTempMiddle = new RadTextBox();
            radLabel2 = new RadLabel();
            radLabel1 = new RadLabel();
            txtTempFront = new RadTextBox();
            lblTemp = new RadLabel();
            btnProtestNo = new RadToggleButton();
            btnProtestYes = new RadToggleButton();
            btnSampleNo = new RadToggleButton();
            btnSampleYes = new RadToggleButton();
            lblReceivedProtest = new RadLabel();
            lblSample = new RadLabel();
            txtProductOf = new RadTextBox();
            lblProductOf = new RadLabel();
            cboQuality = new RadDropDownList();
            lblQuality = new RadLabel();
            btnLogin = new RadButton();
            cboReceiver = new RadDropDownList();
            lblUser = new RadLabel();
            lblLotInfo = new RadLabel();
            btnCancel = new RadButton();
            btnOk = new RadButton();
            lblCofA = new RadLabel();
            pnlGrower = new RadPanel();
            lblSupplierLot = new RadLabel();
            lblSupplierBatch = new RadLabel();
            txtSupplierLot = new RadTextBox();
            txtSupplierBatch = new RadTextBox();
            btnAddImage = new RadButton();
            lblImages = new RadLabel();
            lstPics = new RadListView();
            tpkHarvest = new RadTimePicker();
            txtVariety = new RadTextBox();
            lblVariety = new RadLabel();
            txtCuttingCode = new RadTextBox();
            lblCuttin = new RadLabel();
            txtRanch = new RadTextBox();
            lblRanch = new RadLabel();
            txtGrower = new RadTextBox();
            lblGrower = new RadLabel();
            dtpShipDate = new RadDateTimePicker();
            lblShipDate = new RadLabel();
            dtpHarvestDate = new RadDateTimePicker();
            lblHarvestDate = new RadLabel();
            lblHarvestTime = new RadLabel();
            btnReprintSample = new RadButton();
            btnReprintBarcode = new RadButton();
            ((ISupportInitialize)(pnlMain)).BeginInit();
            pnlMain.SuspendLayout();
            ((ISupportInitialize)(btnCofANo)).BeginInit();
            ((ISupportInitialize)(btnCofAYes)).BeginInit();
            ((ISupportInitialize)(radLabel4)).BeginInit();
            ((ISupportInitialize)(btnReviewNo)).BeginInit();
            ((ISupportInitialize)(btnReviewYes)).BeginInit();
            ((ISupportInitialize)(lblUnderReview)).BeginInit();
            ((ISupportInitialize)(radLabel3)).BeginInit();
            ((ISupportInitialize)(btnPackagePoor)).BeginInit();
            ((ISupportInitialize)(btnPackageOk)).BeginInit();
            ((ISupportInitialize)(lblPackaging)).BeginInit();
            ((ISupportInitialize)(txtTempBack)).BeginInit();
            ((ISupportInitialize)(txtTempMiddle)).BeginInit();
            ((ISupportInitialize)(radLabel2)).BeginInit();
            ((ISupportInitialize)(radLabel1)).BeginInit();
            ((ISupportInitialize)(txtTempFront)).BeginInit();
            ((ISupportInitialize)(lblTemp)).BeginInit();
            ((ISupportInitialize)(btnProtestNo)).BeginInit();
            ((ISupportInitialize)(btnProtestYes)).BeginInit();
            ((ISupportInitialize)(btnSampleNo)).BeginInit();
            ((ISupportInitialize)(btnSampleYes)).BeginInit();
            ((ISupportInitialize)(lblReceivedProtest)).BeginInit();
            ((ISupportInitialize)(lblSample)).BeginInit();
            ((ISupportInitialize)(txtProductOf)).BeginInit();
            ((ISupportInitialize)(lblProductOf)).BeginInit();
            ((ISupportInitialize)(cboQuality)).BeginInit();
            ((ISupportInitialize)(lblQuality)).BeginInit();
            ((ISupportInitialize)(btnLogin)).BeginInit();
            ((ISupportInitialize)(cboReceiver)).BeginInit();
            ((ISupportInitialize)(lblUser)).BeginInit();
            ((ISupportInitialize)(lblLotInfo)).BeginInit();
            ((ISupportInitialize)(btnCancel)).BeginInit();
            ((ISupportInitialize)(btnOk)).BeginInit();
            ((ISupportInitialize)(lblCofA)).BeginInit();
            ((ISupportInitialize)(pnlGrower)).BeginInit();
            pnlGrower.SuspendLayout();
            ((ISupportInitialize)(lblSupplierLot)).BeginInit();
            ((ISupportInitialize)(lblSupplierBatch)).BeginInit();
            ((ISupportInitialize)(txtSupplierLot)).BeginInit();
            ((ISupportInitialize)(txtSupplierBatch)).BeginInit();
            ((ISupportInitialize)(btnAddImage)).BeginInit();
            ((ISupportInitialize)(lblImages)).BeginInit();
            ((ISupportInitialize)(lstPics)).BeginInit();
            ((ISupportInitialize)(tpkHarvest)).BeginInit();
            ((ISupportInitialize)(txtVariety)).BeginInit();
            ((ISupportInitialize)(lblVariety)).BeginInit();
            ((ISupportInitialize)(txtCuttingCode)).BeginInit();
            ((ISupportInitialize)(lblCuttin)).BeginInit();
            ((ISupportInitialize)(txtRanch)).BeginInit();
            ((ISupportInitialize)(lblRanch)).BeginInit();
            ((ISupportInitialize)(txtGrower)).BeginInit();
            ((ISupportInitialize)(lblGrower)).BeginInit();
            ((ISupportInitialize)(dtpShipDate)).BeginInit();
            ((ISupportInitialize)(lblShipDate)).BeginInit();
            ((ISupportInitialize)(dtpHarvestDate)).BeginInit();
            ((ISupportInitialize)(lblHarvestDate)).BeginInit();
            ((ISupportInitialize)(lblHarvestTime)).BeginInit();
            ((ISupportInitialize)(btnReprintSample)).BeginInit();
            ((ISupportInitialize)(btnReprintBarcode)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            SuspendLayout();
            // 
            // pnlMain
            // 
            pnlMain.Controls.Add(btnCofANo);
            pnlMain.Controls.Add(btnCofAYes);
            pnlMain.Controls.Add(radLabel4);
            pnlMain.Controls.Add(btnReviewNo);
            pnlMain.Controls.Add(btnReviewYes);
            pnlMain.Controls.Add(lblUnderReview);
            pnlMain.Controls.Add(radLabel3);
            pnlMain.Controls.Add(btnPackagePoor);
            pnlMain.Controls.Add(btnPackageOk);
            pnlMain.Controls.Add(lblPackaging);
            pnlMain.Controls.Add(txtTempBack);
            pnlMain.Controls.Add(txtTempMiddle);
            pnlMain.Controls.Add(radLabel2);
            pnlMain.Controls.Add(radLabel1);
            pnlMain.Controls.Add(txtTempFront);
            pnlMain.Controls.Add(lblTemp);
            pnlMain.Controls.Add(btnProtestNo);
            pnlMain.Controls.Add(btnProtestYes);
            pnlMain.Controls.Add(btnSampleNo);
            pnlMain.Controls.Add(btnSampleYes);
            pnlMain.Controls.Add(lblReceivedProtest);
            pnlMain.Controls.Add(lblSample);
            pnlMain.Controls.Add(txtProductOf);
            pnlMain.Controls.Add(lblProductOf);
            pnlMain.Controls.Add(cboQuality);
            pnlMain.Controls.Add(lblQuality);
            pnlMain.Controls.Add(btnLogin);
            pnlMain.Controls.Add(cboReceiver);
            pnlMain.Controls.Add(lblUser);
            pnlMain.Location = new Point(12, 46);
            pnlMain.Name = "pnlMain";
            pnlMain.Size = new Size(648, 573);
            pnlMain.TabIndex = 0;
            // 
            // btnCofANo
            // 
            btnCofANo.BackColor = Color.LightBlue;
            btnCofANo.Font = new Font("Segoe UI", 14F, FontStyle.Bold);
            btnCofANo.Location = new Point(301, 252);
            btnCofANo.Margin = new Padding(2);
            btnCofANo.Name = "btnCofANo";
            btnCofANo.RootElement.ControlBounds = new Rectangle(301, 252, 110, 24);
            btnCofANo.Size = new Size(70, 40);
            btnCofANo.TabIndex = 9;
            btnCofANo.Tag = "cofa";
            btnCofANo.Text = "No";
            btnCofANo.Click += new EventHandler(btnCofANo_Click);
            // 
            // btnCofAYes
            // 
            btnCofAYes.BackColor = Color.LightBlue;
            btnCofAYes.Font = new Font("Segoe UI", 14F, FontStyle.Bold);
            btnCofAYes.Location = new Point(209, 252);
            btnCofAYes.Margin = new Padding(2);
            btnCofAYes.Name = "btnCofAYes";
            btnCofAYes.RootElement.ControlBounds = new Rectangle(209, 252, 110, 24);
            btnCofAYes.Size = new Size(70, 40);
            btnCofAYes.TabIndex = 8;
            btnCofAYes.Tag = "cofa";
            btnCofAYes.Text = "Yes";
            btnCofAYes.Click += new EventHandler(btnCofAYes_Click);
            // 
            // radLabel4
            // 
            radLabel4.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            radLabel4.Location = new Point(11, 249);
            radLabel4.Name = "radLabel4";
            radLabel4.Size = new Size(87, 41);
            radLabel4.TabIndex = 27;
            radLabel4.Text = "C of A";
            // 
            // btnReviewNo
            // 
            btnReviewNo.BackColor = Color.LightBlue;
            btnReviewNo.Font = new Font("Segoe UI", 14F, FontStyle.Bold);
            btnReviewNo.Location = new Point(300, 157);
            btnReviewNo.Margin = new Padding(2);
            btnReviewNo.Name = "btnReviewNo";
            btnReviewNo.RootElement.ControlBounds = new Rectangle(300, 157, 110, 24);
            btnReviewNo.Size = new Size(70, 40);
            btnReviewNo.TabIndex = 6;
            btnReviewNo.Tag = "review";
            btnReviewNo.Text = "No";
            btnReviewNo.Click += new EventHandler(btnAppSuppYes_Click);
            // 
            // btnReviewYes
            // 
            btnReviewYes.BackColor = Color.LightBlue;
            btnReviewYes.Font = new Font("Segoe UI", 14F, FontStyle.Bold);
            btnReviewYes.Location = new Point(208, 157);
            btnReviewYes.Margin = new Padding(2);
            btnReviewYes.Name = "btnReviewYes";
            btnReviewYes.RootElement.ControlBounds = new Rectangle(208, 157, 110, 24);
            btnReviewYes.Size = new Size(70, 40);
            btnReviewYes.TabIndex = 5;
            btnReviewYes.Tag = "review";
            btnReviewYes.Text = "Yes";
            btnReviewYes.Click += new EventHandler(btnAppSuppYes_Click);
            // 
            // lblUnderReview
            // 
            lblUnderReview.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblUnderReview.Location = new Point(8, 154);
            lblUnderReview.Name = "lblUnderReview";
            lblUnderReview.Size = new Size(180, 41);
            lblUnderReview.TabIndex = 26;
            lblUnderReview.Text = "Under Review";
            // 
            // radLabel3
            // 
            radLabel3.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            radLabel3.Location = new Point(176, 344);
            radLabel3.Name = "radLabel3";
            radLabel3.Size = new Size(27, 41);
            radLabel3.TabIndex = 29;
            radLabel3.Text = "B";
            // 
            // btnPackagePoor
            // 
            btnPackagePoor.BackColor = Color.LightBlue;
            btnPackagePoor.Font = new Font("Segoe UI", 14F, FontStyle.Bold);
            btnPackagePoor.Location = new Point(341, 389);
            btnPackagePoor.Margin = new Padding(2);
            btnPackagePoor.Name = "btnPackagePoor";
            btnPackagePoor.RootElement.ControlBounds = new Rectangle(341, 389, 110, 24);
            btnPackagePoor.Size = new Size(119, 40);
            btnPackagePoor.TabIndex = 16;
            btnPackagePoor.Tag = "package";
            btnPackagePoor.Text = "Poor";
            btnPackagePoor.Click += new EventHandler(btnAppSuppYes_Click);
            // 
            // btnPackageOk
            // 
            btnPackageOk.BackColor = Color.LightBlue;
            btnPackageOk.Font = new Font("Segoe UI", 14F, FontStyle.Bold);
            btnPackageOk.Location = new Point(209, 389);
            btnPackageOk.Margin = new Padding(2);
            btnPackageOk.Name = "btnPackageOk";
            btnPackageOk.RootElement.ControlBounds = new Rectangle(209, 389, 110, 24);
            btnPackageOk.Size = new Size(113, 40);
            btnPackageOk.TabIndex = 15;
            btnPackageOk.Tag = "package";
            btnPackageOk.Text = "Good";
            btnPackageOk.Click += new EventHandler(btnAppSuppYes_Click);
            // 
            // lblPackaging
            // 
            lblPackaging.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblPackaging.Location = new Point(8, 388);
            lblPackaging.Name = "lblPackaging";
            lblPackaging.Size = new Size(137, 41);
            lblPackaging.TabIndex = 27;
            lblPackaging.Text = "Packaging";
            // 
            // txtTempBack
            // 
            txtTempBack.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtTempBack.Location = new Point(209, 344);
            txtTempBack.MaxLength = 25;
            txtTempBack.Name = "txtTempBack";
            txtTempBack.Size = new Size(113, 41);
            txtTempBack.TabIndex = 12;
            txtTempBack.TabStop = false;
            // 
            // txtTempMiddle
            // 
            txtTempMiddle.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtTempMiddle.Location = new Point(366, 344);
            txtTempMiddle.MaxLength = 25;
            txtTempMiddle.Name = "txtTempMiddle";
            txtTempMiddle.Size = new Size(113, 41);
            txtTempMiddle.TabIndex = 13;
            txtTempMiddle.TabStop = false;
            // 
            // radLabel2
            // 
            radLabel2.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            radLabel2.Location = new Point(328, 344);
            radLabel2.Name = "radLabel2";
            radLabel2.Size = new Size(36, 41);
            radLabel2.TabIndex = 28;
            radLabel2.Text = "M";
            // 
            // radLabel1
            // 
            radLabel1.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            radLabel1.Location = new Point(485, 344);
            radLabel1.Name = "radLabel1";
            radLabel1.Size = new Size(25, 41);
            radLabel1.TabIndex = 27;
            radLabel1.Text = "F";
            // 
            // txtTempFront
            // 
            txtTempFront.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtTempFront.Location = new Point(516, 344);
            txtTempFront.MaxLength = 25;
            txtTempFront.Name = "txtTempFront";
            txtTempFront.Size = new Size(113, 41);
            txtTempFront.TabIndex = 14;
            txtTempFront.TabStop = false;
            // 
            // lblTemp
            // 
            lblTemp.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblTemp.Location = new Point(8, 344);
            lblTemp.Name = "lblTemp";
            lblTemp.Size = new Size(169, 41);
            lblTemp.TabIndex = 26;
            lblTemp.Text = "Temperature";
            // 
            // btnProtestNo
            // 
            btnProtestNo.BackColor = Color.LightBlue;
            btnProtestNo.Font = new Font("Segoe UI", 14F, FontStyle.Bold);
            btnProtestNo.Location = new Point(300, 106);
            btnProtestNo.Margin = new Padding(2);
            btnProtestNo.Name = "btnProtestNo";
            btnProtestNo.RootElement.ControlBounds = new Rectangle(300, 106, 110, 24);
            btnProtestNo.Size = new Size(70, 40);
            btnProtestNo.TabIndex = 4;
            btnProtestNo.Tag = "protest";
            btnProtestNo.Text = "No";
            btnProtestNo.Click += new EventHandler(btnAppSuppYes_Click);
            // 
            // btnProtestYes
            // 
            btnProtestYes.BackColor = Color.LightBlue;
            btnProtestYes.Font = new Font("Segoe UI", 14F, FontStyle.Bold);
            btnProtestYes.Location = new Point(208, 106);
            btnProtestYes.Margin = new Padding(2);
            btnProtestYes.Name = "btnProtestYes";
            btnProtestYes.RootElement.ControlBounds = new Rectangle(208, 106, 110, 24);
            btnProtestYes.Size = new Size(70, 40);
            btnProtestYes.TabIndex = 3;
            btnProtestYes.Tag = "protest";
            btnProtestYes.Text = "Yes";
            btnProtestYes.Click += new EventHandler(btnAppSuppYes_Click);
            // 
            // btnSampleNo
            // 
            btnSampleNo.BackColor = Color.LightBlue;
            btnSampleNo.Font = new Font("Segoe UI", 14F, FontStyle.Bold);
            btnSampleNo.Location = new Point(301, 297);
            btnSampleNo.Margin = new Padding(2);
            btnSampleNo.Name = "btnSampleNo";
            btnSampleNo.RootElement.ControlBounds = new Rectangle(301, 297, 110, 24);
            btnSampleNo.Size = new Size(70, 40);
            btnSampleNo.TabIndex = 11;
            btnSampleNo.Tag = "sample";
            btnSampleNo.Text = "No";
            btnSampleNo.Click += new EventHandler(btnAppSuppYes_Click);
            // 
            // btnSampleYes
            // 
            btnSampleYes.BackColor = Color.LightBlue;
            btnSampleYes.Font = new Font("Segoe UI", 14F, FontStyle.Bold);
            btnSampleYes.Location = new Point(209, 297);
            btnSampleYes.Margin = new Padding(2);
            btnSampleYes.Name = "btnSampleYes";
            btnSampleYes.RootElement.ControlBounds = new Rectangle(209, 297, 110, 24);
            btnSampleYes.Size = new Size(70, 40);
            btnSampleYes.TabIndex = 10;
            btnSampleYes.Tag = "sample";
            btnSampleYes.Text = "Yes";
            btnSampleYes.Click += new EventHandler(btnAppSuppYes_Click);
            // 
            // lblReceivedProtest
            // 
            lblReceivedProtest.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblReceivedProtest.Location = new Point(7, 107);
            lblReceivedProtest.Name = "lblReceivedProtest";
            lblReceivedProtest.Size = new Size(181, 41);
            lblReceivedProtest.TabIndex = 25;
            lblReceivedProtest.Text = "Under Protest";
            // 
            // lblSample
            // 
            lblSample.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblSample.Location = new Point(11, 296);
            lblSample.Name = "lblSample";
            lblSample.Size = new Size(182, 41);
            lblSample.TabIndex = 26;
            lblSample.Text = "Sample Taken";
            // 
            // txtProductOf
            // 
            txtProductOf.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtProductOf.Location = new Point(209, 202);
            txtProductOf.MaxLength = 25;
            txtProductOf.Name = "txtProductOf";
            txtProductOf.Size = new Size(414, 41);
            txtProductOf.TabIndex = 7;
            txtProductOf.TabStop = false;
            // 
            // lblProductOf
            // 
            lblProductOf.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblProductOf.Location = new Point(7, 202);
            lblProductOf.Name = "lblProductOf";
            lblProductOf.Size = new Size(145, 41);
            lblProductOf.TabIndex = 25;
            lblProductOf.Text = "Product Of";
            // 
            // cboQuality
            // 
            cboQuality.DropDownStyle = RadDropDownStyle.DropDownList;
            cboQuality.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            radListDataItem1.Text = "Poor";
            radListDataItem1.TextWrap = true;
            radListDataItem2.Text = "Fair";
            radListDataItem2.TextWrap = true;
            radListDataItem3.Text = "Good";
            radListDataItem3.TextWrap = true;
            radListDataItem4.Text = "Excellent";
            radListDataItem4.TextWrap = true;
            cboQuality.Items.Add(radListDataItem1);
            cboQuality.Items.Add(radListDataItem2);
            cboQuality.Items.Add(radListDataItem3);
            cboQuality.Items.Add(radListDataItem4);
            cboQuality.Location = new Point(208, 60);
            cboQuality.Name = "cboQuality";
            cboQuality.Size = new Size(201, 41);
            cboQuality.TabIndex = 2;
            cboQuality.VisualListItemFormatting += new VisualListItemFormattingEventHandler(cboReceiver_VisualListItemFormatting);
            // 
            // lblQuality
            // 
            lblQuality.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblQuality.Location = new Point(5, 60);
            lblQuality.Name = "lblQuality";
            lblQuality.Size = new Size(99, 41);
            lblQuality.TabIndex = 24;
            lblQuality.Text = "Quality";
            // 
            // btnLogin
            // 
            btnLogin.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnLogin.Location = new Point(542, 11);
            btnLogin.Name = "btnLogin";
            btnLogin.Size = new Size(92, 43);
            btnLogin.TabIndex = 1;
            btnLogin.Text = "Login?";
            btnLogin.Click += new EventHandler(btnLogin_Click);
            // 
            // cboReceiver
            // 
            cboReceiver.DropDownStyle = RadDropDownStyle.DropDownList;
            cboReceiver.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            cboReceiver.Location = new Point(208, 11);
            cboReceiver.Name = "cboReceiver";
            cboReceiver.Size = new Size(328, 43);
            cboReceiver.TabIndex = 0;
            cboReceiver.Text = "radDropDownList1";
            cboReceiver.VisualListItemFormatting += new VisualListItemFormattingEventHandler(cboReceiver_VisualListItemFormatting);
            // 
            // lblUser
            // 
            lblUser.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblUser.Location = new Point(5, 13);
            lblUser.Name = "lblUser";
            lblUser.Size = new Size(114, 41);
            lblUser.TabIndex = 19;
            lblUser.Text = "Receiver";
            // 
            // lblLotInfo
            // 
            lblLotInfo.AutoSize = false;
            lblLotInfo.Font = new Font("Segoe UI", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblLotInfo.Location = new Point(17, 0);
            lblLotInfo.Name = "lblLotInfo";
            lblLotInfo.Size = new Size(641, 41);
            lblLotInfo.TabIndex = 15;
            lblLotInfo.Text = "Lot Info";
            lblLotInfo.Click += new EventHandler(lblLotInfo_Click);
            // 
            // btnCancel
            // 
            btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnCancel.Location = new Point(1103, 625);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(138, 43);
            btnCancel.TabIndex = 35;
            btnCancel.Text = "Cancel";
            // 
            // btnOk
            // 
            btnOk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            btnOk.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnOk.Location = new Point(936, 625);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(138, 43);
            btnOk.TabIndex = 30;
            btnOk.Text = "Ok";
            btnOk.Click += new EventHandler(btnOk_Click);
            // 
            // lblCofA
            // 
            lblCofA.AutoSize = false;
            lblCofA.Font = new Font("Segoe UI", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblCofA.Location = new Point(680, 0);
            lblCofA.Name = "lblCofA";
            lblCofA.Size = new Size(561, 41);
            lblCofA.TabIndex = 101;
            lblCofA.Text = "Grower Info";
            // 
            // pnlGrower
            // 
            pnlGrower.Controls.Add(lblSupplierLot);
            pnlGrower.Controls.Add(lblSupplierBatch);
            pnlGrower.Controls.Add(txtSupplierLot);
            pnlGrower.Controls.Add(txtSupplierBatch);
            pnlGrower.Controls.Add(btnAddImage);
            pnlGrower.Controls.Add(lblImages);
            pnlGrower.Controls.Add(lstPics);
            pnlGrower.Controls.Add(tpkHarvest);
            pnlGrower.Controls.Add(txtVariety);
            pnlGrower.Controls.Add(lblVariety);
            pnlGrower.Controls.Add(txtCuttingCode);
            pnlGrower.Controls.Add(lblCuttin);
            pnlGrower.Controls.Add(txtRanch);
            pnlGrower.Controls.Add(lblRanch);
            pnlGrower.Controls.Add(txtGrower);
            pnlGrower.Controls.Add(lblGrower);
            pnlGrower.Controls.Add(dtpShipDate);
            pnlGrower.Controls.Add(lblShipDate);
            pnlGrower.Controls.Add(dtpHarvestDate);
            pnlGrower.Controls.Add(lblHarvestDate);
            pnlGrower.Controls.Add(lblHarvestTime);
            pnlGrower.Location = new Point(666, 46);
            pnlGrower.Name = "pnlGrower";
            pnlGrower.Size = new Size(575, 573);
            pnlGrower.TabIndex = 102;
            // 
            // lblSupplierLot
            // 
            lblSupplierLot.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblSupplierLot.Location = new Point(14, 382);
            lblSupplierLot.Name = "lblSupplierLot";
            lblSupplierLot.Size = new Size(183, 41);
            lblSupplierLot.TabIndex = 40;
            lblSupplierLot.Text = "Supplier Lot #";
            // 
            // lblSupplierBatch
            // 
            lblSupplierBatch.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblSupplierBatch.Location = new Point(14, 335);
            lblSupplierBatch.Name = "lblSupplierBatch";
            lblSupplierBatch.Size = new Size(174, 41);
            lblSupplierBatch.TabIndex = 39;
            lblSupplierBatch.Text = "Supp Batch #";
            // 
            // txtSupplierLot
            // 
            txtSupplierLot.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtSupplierLot.Location = new Point(194, 382);
            txtSupplierLot.MaxLength = 25;
            txtSupplierLot.Name = "txtSupplierLot";
            txtSupplierLot.Size = new Size(286, 41);
            txtSupplierLot.TabIndex = 25;
            txtSupplierLot.TabStop = false;
            // 
            // txtSupplierBatch
            // 
            txtSupplierBatch.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtSupplierBatch.Location = new Point(194, 335);
            txtSupplierBatch.MaxLength = 25;
            txtSupplierBatch.Name = "txtSupplierBatch";
            txtSupplierBatch.Size = new Size(286, 41);
            txtSupplierBatch.TabIndex = 24;
            txtSupplierBatch.TabStop = false;
            // 
            // btnAddImage
            // 
            btnAddImage.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            btnAddImage.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnAddImage.Location = new Point(410, 431);
            btnAddImage.Name = "btnAddImage";
            btnAddImage.Size = new Size(138, 40);
            btnAddImage.TabIndex = 40;
            btnAddImage.Text = "Add Image";
            btnAddImage.Click += new EventHandler(btnAddImage_Click);
            // 
            // lblImages
            // 
            lblImages.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblImages.Location = new Point(18, 430);
            lblImages.Name = "lblImages";
            lblImages.Size = new Size(100, 41);
            lblImages.TabIndex = 39;
            lblImages.Text = "Images";
            // 
            // lstPics
            // 
            lstPics.AllowColumnReorder = false;
            lstPics.AllowColumnResize = false;
            lstPics.AllowEdit = false;
            lstPics.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            lstPics.FullRowSelect = false;
            lstPics.ItemSize = new Size(96, 72);
            lstPics.Location = new Point(14, 477);
            lstPics.Name = "lstPics";
            lstPics.Size = new Size(534, 90);
            lstPics.TabIndex = 39;
            lstPics.Text = "radListView1";
            lstPics.ViewType = ListViewType.IconsView;
            lstPics.ItemMouseClick += new ListViewItemEventHandler(lstPics_ItemMouseClick);
            lstPics.VisualItemFormatting += new ListViewVisualItemEventHandler(lstPics_VisualItemFormatting);
            // 
            // tpkHarvest
            // 
            tpkHarvest.Font = new Font("Segoe UI", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            tpkHarvest.Location = new Point(192, 7);
            tpkHarvest.Name = "tpkHarvest";
            tpkHarvest.Size = new Size(227, 37);
            tpkHarvest.TabIndex = 17;
            tpkHarvest.TabStop = false;
            tpkHarvest.Text = "radTimePicker1";
            tpkHarvest.Value = new DateTime(2016, 4, 21, 11, 15, 44, 0);
            tpkHarvest.Enter += new EventHandler(tpkHarvest_Click);
            // 
            // txtVariety
            // 
            txtVariety.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtVariety.Location = new Point(194, 288);
            txtVariety.MaxLength = 25;
            txtVariety.Name = "txtVariety";
            txtVariety.Size = new Size(286, 41);
            txtVariety.TabIndex = 23;
            txtVariety.TabStop = false;
            // 
            // lblVariety
            // 
            lblVariety.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblVariety.Location = new Point(14, 288);
            lblVariety.Name = "lblVariety";
            lblVariety.Size = new Size(97, 41);
            lblVariety.TabIndex = 38;
            lblVariety.Text = "Variety";
            // 
            // txtCuttingCode
            // 
            txtCuttingCode.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtCuttingCode.Location = new Point(194, 241);
            txtCuttingCode.MaxLength = 25;
            txtCuttingCode.Name = "txtCuttingCode";
            txtCuttingCode.Size = new Size(286, 41);
            txtCuttingCode.TabIndex = 22;
            txtCuttingCode.TabStop = false;
            // 
            // lblCuttin
            // 
            lblCuttin.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblCuttin.Location = new Point(14, 241);
            lblCuttin.Name = "lblCuttin";
            lblCuttin.Size = new Size(174, 41);
            lblCuttin.TabIndex = 37;
            lblCuttin.Text = "Cutting Code";
            // 
            // txtRanch
            // 
            txtRanch.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtRanch.Location = new Point(192, 194);
            txtRanch.MaxLength = 35;
            txtRanch.Name = "txtRanch";
            txtRanch.Size = new Size(356, 41);
            txtRanch.TabIndex = 21;
            txtRanch.TabStop = false;
            // 
            // lblRanch
            // 
            lblRanch.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblRanch.Location = new Point(14, 194);
            lblRanch.Name = "lblRanch";
            lblRanch.Size = new Size(87, 41);
            lblRanch.TabIndex = 36;
            lblRanch.Text = "Ranch";
            // 
            // txtGrower
            // 
            txtGrower.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtGrower.Location = new Point(192, 146);
            txtGrower.MaxLength = 35;
            txtGrower.Name = "txtGrower";
            txtGrower.Size = new Size(356, 41);
            txtGrower.TabIndex = 20;
            txtGrower.TabStop = false;
            // 
            // lblGrower
            // 
            lblGrower.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblGrower.Location = new Point(14, 146);
            lblGrower.Name = "lblGrower";
            lblGrower.Size = new Size(101, 41);
            lblGrower.TabIndex = 35;
            lblGrower.Text = "Grower";
            // 
            // dtpShipDate
            // 
            dtpShipDate.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dtpShipDate.Location = new Point(192, 99);
            dtpShipDate.Name = "dtpShipDate";
            dtpShipDate.Size = new Size(314, 41);
            dtpShipDate.TabIndex = 19;
            dtpShipDate.TabStop = false;
            dtpShipDate.Text = "April 21, 2016";
            dtpShipDate.Value = new DateTime(2016, 4, 21, 10, 38, 21, 429);
            dtpShipDate.Click += new EventHandler(dtpHarvestDate_Click);
            dtpShipDate.Enter += new EventHandler(dtpHarvestDate_Click);
            // 
            // lblShipDate
            // 
            lblShipDate.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblShipDate.Location = new Point(14, 99);
            lblShipDate.Name = "lblShipDate";
            lblShipDate.Size = new Size(130, 41);
            lblShipDate.TabIndex = 34;
            lblShipDate.Text = "Ship Date";
            // 
            // dtpHarvestDate
            // 
            dtpHarvestDate.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dtpHarvestDate.Location = new Point(192, 50);
            dtpHarvestDate.Name = "dtpHarvestDate";
            dtpHarvestDate.Size = new Size(314, 41);
            dtpHarvestDate.TabIndex = 18;
            dtpHarvestDate.TabStop = false;
            dtpHarvestDate.Text = "April 21, 2016";
            dtpHarvestDate.Value = new DateTime(2016, 4, 21, 10, 38, 21, 429);
            dtpHarvestDate.Enter += new EventHandler(dtpHarvestDate_Click);
            // 
            // lblHarvestDate
            // 
            lblHarvestDate.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblHarvestDate.Location = new Point(14, 50);
            lblHarvestDate.Name = "lblHarvestDate";
            lblHarvestDate.Size = new Size(169, 41);
            lblHarvestDate.TabIndex = 33;
            lblHarvestDate.Text = "Harvest Date";
            // 
            // lblHarvestTime
            // 
            lblHarvestTime.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblHarvestTime.Location = new Point(14, 3);
            lblHarvestTime.Name = "lblHarvestTime";
            lblHarvestTime.Size = new Size(172, 41);
            lblHarvestTime.TabIndex = 32;
            lblHarvestTime.Text = "Harvest Time";
            // 
            // btnReprintSample
            // 
            btnReprintSample.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            btnReprintSample.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnReprintSample.Location = new Point(770, 625);
            btnReprintSample.Name = "btnReprintSample";
            btnReprintSample.Size = new Size(138, 43);
            btnReprintSample.TabIndex = 31;
            btnReprintSample.Text = "Reprint Sample";
            btnReprintSample.Click += new EventHandler(btnReprintSample_Click);
            // 
            // btnReprintBarcode
            // 
            btnReprintBarcode.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            btnReprintBarcode.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnReprintBarcode.Location = new Point(602, 625);
            btnReprintBarcode.Name = "btnReprintBarcode";
            btnReprintBarcode.Size = new Size(138, 43);
            btnReprintBarcode.TabIndex = 103;
            btnReprintBarcode.Text = "Reprint Barcode";
            btnReprintBarcode.Click += new EventHandler(btnReprintBarcode_Click);
            // 
            // frmReceiveLotInfo
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1253, 668);
            Controls.Add(btnReprintBarcode);
            Controls.Add(btnReprintSample);
            Controls.Add(pnlGrower);
            Controls.Add(lblCofA);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Controls.Add(lblLotInfo);
            Controls.Add(pnlMain);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmReceiveLotInfo";
            RootElement.ApplyShapeToControl = true;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Lot Info";
            ThemeName = "ControlDefault";
            Load += new EventHandler(frmReceiveInfo_Load);
            ((ISupportInitialize)(pnlMain)).EndInit();
            pnlMain.ResumeLayout(false);
            pnlMain.PerformLayout();
            ((ISupportInitialize)(btnCofANo)).EndInit();
            ((ISupportInitialize)(btnCofAYes)).EndInit();
            ((ISupportInitialize)(radLabel4)).EndInit();
            ((ISupportInitialize)(btnReviewNo)).EndInit();
            ((ISupportInitialize)(btnReviewYes)).EndInit();
            ((ISupportInitialize)(lblUnderReview)).EndInit();
            ((ISupportInitialize)(radLabel3)).EndInit();
            ((ISupportInitialize)(btnPackagePoor)).EndInit();
            ((ISupportInitialize)(btnPackageOk)).EndInit();
            ((ISupportInitialize)(lblPackaging)).EndInit();
            ((ISupportInitialize)(txtTempBack)).EndInit();
            ((ISupportInitialize)(txtTempMiddle)).EndInit();
            ((ISupportInitialize)(radLabel2)).EndInit();
            ((ISupportInitialize)(radLabel1)).EndInit();
            ((ISupportInitialize)(txtTempFront)).EndInit();
            ((ISupportInitialize)(lblTemp)).EndInit();
            ((ISupportInitialize)(btnProtestNo)).EndInit();
            ((ISupportInitialize)(btnProtestYes)).EndInit();
            ((ISupportInitialize)(btnSampleNo)).EndInit();
            ((ISupportInitialize)(btnSampleYes)).EndInit();
            ((ISupportInitialize)(lblReceivedProtest)).EndInit();
            ((ISupportInitialize)(lblSample)).EndInit();
            ((ISupportInitialize)(txtProductOf)).EndInit();
            ((ISupportInitialize)(lblProductOf)).EndInit();
            ((ISupportInitialize)(cboQuality)).EndInit();
            ((ISupportInitialize)(lblQuality)).EndInit();
            ((ISupportInitialize)(btnLogin)).EndInit();
            ((ISupportInitialize)(cboReceiver)).EndInit();
            ((ISupportInitialize)(lblUser)).EndInit();
            ((ISupportInitialize)(lblLotInfo)).EndInit();
            ((ISupportInitialize)(btnCancel)).EndInit();
            ((ISupportInitialize)(btnOk)).EndInit();
            ((ISupportInitialize)(lblCofA)).EndInit();
            ((ISupportInitialize)(pnlGrower)).EndInit();
            pnlGrower.ResumeLayout(false);
            pnlGrower.PerformLayout();
            ((ISupportInitialize)(lblSupplierLot)).EndInit();
            ((ISupportInitialize)(lblSupplierBatch)).EndInit();
            ((ISupportInitialize)(txtSupplierLot)).EndInit();
            ((ISupportInitialize)(txtSupplierBatch)).EndInit();
            ((ISupportInitialize)(btnAddImage)).EndInit();
            ((ISupportInitialize)(lblImages)).EndInit();
            ((ISupportInitialize)(lstPics)).EndInit();
            ((ISupportInitialize)(tpkHarvest)).EndInit();
            ((ISupportInitialize)(txtVariety)).EndInit();
            ((ISupportInitialize)(lblVariety)).EndInit();
            ((ISupportInitialize)(txtCuttingCode)).EndInit();
            ((ISupportInitialize)(lblCuttin)).EndInit();
            ((ISupportInitialize)(txtRanch)).EndInit();
            ((ISupportInitialize)(lblRanch)).EndInit();
            ((ISupportInitialize)(txtGrower)).EndInit();
            ((ISupportInitialize)(lblGrower)).EndInit();
            ((ISupportInitialize)(dtpShipDate)).EndInit();
            ((ISupportInitialize)(lblShipDate)).EndInit();
            ((ISupportInitialize)(dtpHarvestDate)).EndInit();
            ((ISupportInitialize)(lblHarvestDate)).EndInit();
            ((ISupportInitialize)(lblHarvestTime)).EndInit();
            ((ISupportInitialize)(btnReprintSample)).EndInit();
            ((ISupportInitialize)(btnReprintBarcode)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private RadPanel pnlMain;
        private RadButton btnLogin;
        private RadDropDownList cboReceiver;
        private RadLabel lblUser;
        private RadLabel lblLotInfo;
        private RadDropDownList cboQuality;
        private RadLabel lblQuality;
        private RadLabel lblProductOf;
        private RadLabel lblSample;
        private RadTextBox txtProductOf;
        private RadLabel lblReceivedProtest;
        private RadToggleButton btnSampleNo;
        private RadToggleButton btnSampleYes;
        private RadButton btnCancel;
        private RadButton btnOk;
        private RadLabel lblCofA;
        private RadPanel pnlGrower;
        private RadDateTimePicker dtpHarvestDate;
        private RadLabel lblHarvestDate;
        private RadLabel lblHarvestTime;
        private RadToggleButton btnPackagePoor;
        private RadToggleButton btnPackageOk;
        private RadLabel lblPackaging;
        private RadLabel radLabel3;
        private RadTextBox txtTempBack;
        private RadTextBox txtTempMiddle;
        private RadLabel radLabel2;
        private RadLabel radLabel1;
        private RadTextBox txtTempFront;
        private RadLabel lblTemp;
        private RadToggleButton btnProtestNo;
        private RadToggleButton btnProtestYes;
        private RadDateTimePicker dtpShipDate;
        private RadLabel lblShipDate;
        private RadLabel lblGrower;
        private RadTextBox txtGrower;
        private RadTextBox txtVariety;
        private RadLabel lblVariety;
        private RadTextBox txtCuttingCode;
        private RadLabel lblCuttin;
        private RadTextBox txtRanch;
        private RadLabel lblRanch;
        private RadTimePicker tpkHarvest;
        private RadLabel lblImages;
        private RadListView lstPics;
        private RadButton btnAddImage;
        private RadButton btnReprintSample;
        private RadButton btnReprintBarcode;
        private RadToggleButton btnReviewNo;
        private RadToggleButton btnReviewYes;
        private RadLabel lblUnderReview;
        private RadLabel radLabel4;
        private RadToggleButton btnCofANo;
        private RadToggleButton btnCofAYes;
        private RadLabel lblSupplierLot;
        private RadLabel lblSupplierBatch;
        private RadTextBox txtSupplierLot;
        private RadTextBox txtSupplierBatch;
    }
}

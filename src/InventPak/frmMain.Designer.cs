namespace InventPak
{
  partial class frmMain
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
      this.radTileElement1 = new Telerik.WinControls.UI.RadTileElement();
      this.panMain = new Telerik.WinControls.UI.RadPanorama();
      this.tilReceiving = new Telerik.WinControls.UI.RadTileElement();
      this.tilExit = new Telerik.WinControls.UI.RadTileElement();
      this.tilHAACPSheet = new Telerik.WinControls.UI.RadTileElement();
      this.tilSettings = new Telerik.WinControls.UI.RadTileElement();
      this.tilLettuceLine = new Telerik.WinControls.UI.RadTileElement();
      this.tilProduction = new Telerik.WinControls.UI.RadTileElement();
      this.tilProdLines = new Telerik.WinControls.UI.RadTileElement();
      this.tilProdTables = new Telerik.WinControls.UI.RadTileElement();
      this.tilShipping = new Telerik.WinControls.UI.RadTileElement();
      this.tilUnderReview = new Telerik.WinControls.UI.RadTileElement();
      this.tilPOAdmin = new Telerik.WinControls.UI.RadTileElement();
      this.tilAdmin = new Telerik.WinControls.UI.RadTileElement();
      this.tilPrinterSelector = new Telerik.WinControls.UI.RadTileElement();
      this.tilShipAdmin = new Telerik.WinControls.UI.RadTileElement();
      this.tilPrinterSelection = new Telerik.WinControls.UI.RadTileElement();
      this.tilAdminUsers = new Telerik.WinControls.UI.RadTileElement();
      ((System.ComponentModel.ISupportInitialize)(this.panMain)).BeginInit();
      this.SuspendLayout();
      // 
      // radTileElement1
      // 
      this.radTileElement1.AccessibleDescription = "Under Review";
      this.radTileElement1.AccessibleName = "Under Review";
      this.radTileElement1.ColSpan = 3;
      this.radTileElement1.Column = 6;
      this.radTileElement1.Name = "radTileElement1";
      this.radTileElement1.Text = "Under Review";
      this.radTileElement1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
      // 
      // panMain
      // 
      this.panMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panMain.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.tilReceiving,
            this.tilExit,
            this.tilHAACPSheet,
            this.tilSettings,
            this.tilLettuceLine,
            this.tilProduction,
            this.tilProdLines,
            this.tilProdTables,
            this.tilShipping,
            this.tilUnderReview,
            this.tilPOAdmin,
            this.tilAdmin,
            this.tilPrinterSelector,
            this.tilShipAdmin,
            this.tilAdminUsers});
      this.panMain.Location = new System.Drawing.Point(0, 0);
      this.panMain.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.panMain.Name = "panMain";
      this.panMain.RowsCount = 6;
      this.panMain.Size = new System.Drawing.Size(1141, 789);
      this.panMain.TabIndex = 0;
      this.panMain.Text = "radPanorama1";
      this.panMain.Click += new System.EventHandler(this.panMain_Click);
      // 
      // tilReceiving
      // 
      this.tilReceiving.AccessibleDescription = "Receiving";
      this.tilReceiving.AccessibleName = "Receiving";
      this.tilReceiving.ColSpan = 3;
      this.tilReceiving.Name = "tilReceiving";
      this.tilReceiving.Text = "Receiving";
      this.tilReceiving.Visibility = Telerik.WinControls.ElementVisibility.Visible;
      this.tilReceiving.Click += new System.EventHandler(this.tilReceiving_Click);
      // 
      // tilExit
      // 
      this.tilExit.AccessibleDescription = "Exit";
      this.tilExit.AccessibleName = "Exit";
      this.tilExit.Name = "tilExit";
      this.tilExit.Row = 5;
      this.tilExit.Text = "Exit";
      this.tilExit.Visibility = Telerik.WinControls.ElementVisibility.Visible;
      this.tilExit.Click += new System.EventHandler(this.tilExit_Click);
      // 
      // tilHAACPSheet
      // 
      this.tilHAACPSheet.AccessibleDescription = "HAACP Sheet";
      this.tilHAACPSheet.AccessibleName = "HAACP Sheet";
      this.tilHAACPSheet.ColSpan = 3;
      this.tilHAACPSheet.FlipText = false;
      this.tilHAACPSheet.Name = "tilHAACPSheet";
      this.tilHAACPSheet.Row = 1;
      this.tilHAACPSheet.Text = "HAACP Sheet";
      this.tilHAACPSheet.Visibility = Telerik.WinControls.ElementVisibility.Visible;
      this.tilHAACPSheet.Click += new System.EventHandler(this.tilHAACPSheet_Click);
      // 
      // tilSettings
      // 
      this.tilSettings.AccessibleDescription = "Settings";
      this.tilSettings.AccessibleName = "Settings";
      this.tilSettings.Name = "tilSettings";
      this.tilSettings.Row = 4;
      this.tilSettings.Text = "Settings";
      this.tilSettings.Visibility = Telerik.WinControls.ElementVisibility.Visible;
      this.tilSettings.Click += new System.EventHandler(this.tilSettings_Click);
      // 
      // tilLettuceLine
      // 
      this.tilLettuceLine.AccessibleDescription = "Lettuce Line";
      this.tilLettuceLine.AccessibleName = "Lettuce Line";
      this.tilLettuceLine.ColSpan = 3;
      this.tilLettuceLine.Column = 3;
      this.tilLettuceLine.Name = "tilLettuceLine";
      this.tilLettuceLine.Text = "Lettuce Line";
      this.tilLettuceLine.Visibility = Telerik.WinControls.ElementVisibility.Visible;
      this.tilLettuceLine.Click += new System.EventHandler(this.tilLettuceLine_Click);
      // 
      // tilProduction
      // 
      this.tilProduction.AccessibleDescription = "Production";
      this.tilProduction.AccessibleName = "Production";
      this.tilProduction.ColSpan = 3;
      this.tilProduction.Column = 3;
      this.tilProduction.Name = "tilProduction";
      this.tilProduction.Row = 1;
      this.tilProduction.Text = "To / From Production";
      this.tilProduction.Visibility = Telerik.WinControls.ElementVisibility.Visible;
      this.tilProduction.Click += new System.EventHandler(this.tilProduction_Click);
      // 
      // tilProdLines
      // 
      this.tilProdLines.AccessibleDescription = "Production Lines";
      this.tilProdLines.AccessibleName = "Production Lines";
      this.tilProdLines.ColSpan = 3;
      this.tilProdLines.Name = "tilProdLines";
      this.tilProdLines.Row = 2;
      this.tilProdLines.Text = "FG Lines";
      this.tilProdLines.Visibility = Telerik.WinControls.ElementVisibility.Visible;
      this.tilProdLines.Click += new System.EventHandler(this.tilProdLines_Click);
      // 
      // tilProdTables
      // 
      this.tilProdTables.AccessibleDescription = "Production Tables";
      this.tilProdTables.AccessibleName = "Production Tables";
      this.tilProdTables.ColSpan = 3;
      this.tilProdTables.Column = 3;
      this.tilProdTables.Name = "tilProdTables";
      this.tilProdTables.Row = 2;
      this.tilProdTables.Text = "Production Tables";
      this.tilProdTables.Visibility = Telerik.WinControls.ElementVisibility.Visible;
      this.tilProdTables.Click += new System.EventHandler(this.tilProdTables_Click);
      // 
      // tilShipping
      // 
      this.tilShipping.AccessibleDescription = "Shipping";
      this.tilShipping.AccessibleName = "Shipping";
      this.tilShipping.ColSpan = 3;
      this.tilShipping.Name = "tilShipping";
      this.tilShipping.Row = 3;
      this.tilShipping.Text = "Shipping";
      this.tilShipping.Visibility = Telerik.WinControls.ElementVisibility.Visible;
      this.tilShipping.Click += new System.EventHandler(this.tilShipping_Click);
      // 
      // tilUnderReview
      // 
      this.tilUnderReview.AccessibleDescription = "Under Review";
      this.tilUnderReview.AccessibleName = "Under Review";
      this.tilUnderReview.ColSpan = 3;
      this.tilUnderReview.Column = 6;
      this.tilUnderReview.Name = "tilUnderReview";
      this.tilUnderReview.Text = "Under Review";
      this.tilUnderReview.Visibility = Telerik.WinControls.ElementVisibility.Visible;
      this.tilUnderReview.Click += new System.EventHandler(this.tilUnderReview_Click);
      // 
      // tilPOAdmin
      // 
      this.tilPOAdmin.AccessibleDescription = "P.O. Admin";
      this.tilPOAdmin.AccessibleName = "P.O. Admin";
      this.tilPOAdmin.ColSpan = 2;
      this.tilPOAdmin.Column = 3;
      this.tilPOAdmin.Name = "tilPOAdmin";
      this.tilPOAdmin.Row = 3;
      this.tilPOAdmin.Text = "P.O. Admin";
      this.tilPOAdmin.Visibility = Telerik.WinControls.ElementVisibility.Visible;
      this.tilPOAdmin.Click += new System.EventHandler(this.tilPOAdmin_Click);
      // 
      // tilAdmin
      // 
      this.tilAdmin.AccessibleDescription = "Admin";
      this.tilAdmin.AccessibleName = "Admin";
      this.tilAdmin.Column = 1;
      this.tilAdmin.Name = "tilAdmin";
      this.tilAdmin.Row = 4;
      this.tilAdmin.Text = "Admin";
      this.tilAdmin.Visibility = Telerik.WinControls.ElementVisibility.Visible;
      this.tilAdmin.Click += new System.EventHandler(this.tilAdmin_Click);
      // 
      // tilPrinterSelector
      // 
      this.tilPrinterSelector.AccessibleDescription = "Printer Selector";
      this.tilPrinterSelector.AccessibleName = "Printer Selector";
      this.tilPrinterSelector.AutoSize = false;
      this.tilPrinterSelector.Bounds = new System.Drawing.Rectangle(0, 0, 290, 90);
      this.tilPrinterSelector.Column = 6;
      this.tilPrinterSelector.Name = "tilPrinterSelector";
      this.tilPrinterSelector.Row = 1;
      this.tilPrinterSelector.Text = "Printer Selector";
      this.tilPrinterSelector.Visibility = Telerik.WinControls.ElementVisibility.Visible;
      this.tilPrinterSelector.Click += new System.EventHandler(this.tilPrinterSelector_Click);
      // 
      // tilShipAdmin
      // 
      this.tilShipAdmin.AccessibleDescription = "Ship Admin";
      this.tilShipAdmin.AccessibleName = "Ship Admin";
      this.tilShipAdmin.ColSpan = 2;
      this.tilShipAdmin.Column = 5;
      this.tilShipAdmin.Name = "tilShipAdmin";
      this.tilShipAdmin.Row = 3;
      this.tilShipAdmin.Text = "Ship Admin";
      this.tilShipAdmin.Visibility = Telerik.WinControls.ElementVisibility.Visible;
      this.tilShipAdmin.Click += new System.EventHandler(this.tilShipAdmin_Click);
      // 
      // tilPrinterSelection
      // 
      this.tilPrinterSelection.AccessibleDescription = "Printer Selection";
      this.tilPrinterSelection.AccessibleName = "Printer Selection";
      this.tilPrinterSelection.AutoSize = false;
      this.tilPrinterSelection.Bounds = new System.Drawing.Rectangle(0, 0, 289, 90);
      this.tilPrinterSelection.Column = 6;
      this.tilPrinterSelection.Name = "tilPrinterSelection";
      this.tilPrinterSelection.Row = 1;
      this.tilPrinterSelection.Text = "Printer Selector";
      this.tilPrinterSelection.Visibility = Telerik.WinControls.ElementVisibility.Visible;
      // 
      // tilAdminUsers
      // 
      this.tilAdminUsers.AccessibleDescription = "Users";
      this.tilAdminUsers.AccessibleName = "Users";
      this.tilAdminUsers.Column = 2;
      this.tilAdminUsers.Name = "tilAdminUsers";
      this.tilAdminUsers.Row = 4;
      this.tilAdminUsers.Text = "Users";
      this.tilAdminUsers.Visibility = Telerik.WinControls.ElementVisibility.Visible;
      this.tilAdminUsers.Click += new System.EventHandler(this.tilAdminUsers_Click);
      // 
      // frmMain
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1141, 789);
      this.Controls.Add(this.panMain);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.Name = "frmMain";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "DorviVan Inventory";
      this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
      this.Load += new System.EventHandler(this.frmMain_Load);
      ((System.ComponentModel.ISupportInitialize)(this.panMain)).EndInit();
      this.ResumeLayout(false);

    }

    private Telerik.WinControls.UI.RadPanorama panMain;
    private Telerik.WinControls.UI.RadTileElement tilReceiving;
    private Telerik.WinControls.UI.RadTileElement tilExit;
    private Telerik.WinControls.UI.RadTileElement tilHAACPSheet;
    private Telerik.WinControls.UI.RadTileElement tilSettings;
    private Telerik.WinControls.UI.RadTileElement tilLettuceLine;
    private Telerik.WinControls.UI.RadTileElement tilProduction;
    private Telerik.WinControls.UI.RadTileElement tilProdLines;
    private Telerik.WinControls.UI.RadTileElement tilProdTables;
    private Telerik.WinControls.UI.RadTileElement tilShipping;
    private Telerik.WinControls.UI.RadTileElement tilUnderReview;
    private Telerik.WinControls.UI.RadTileElement tilPOAdmin;
    private Telerik.WinControls.UI.RadTileElement radTileElement1;
    private Telerik.WinControls.UI.RadTileElement tilAdmin;
    private Telerik.WinControls.UI.RadTileElement tilPrinterSelector;
    private Telerik.WinControls.UI.RadTileElement tilPrinterSelection;
    private Telerik.WinControls.UI.RadTileElement tilShipAdmin;
    private Telerik.WinControls.UI.RadTileElement tilAdminUsers;
  }
}

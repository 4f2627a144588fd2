using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using myMessageBox = NorleRio.Library.myMessageBox;

namespace InventPak
{
  /// <summary>
  /// Printer Selector tile: saves the installed printer chosen as the label printer
  /// (Settings.LabelPrinter, used by every label). FG Listing prints the sheet of FG codes on the
  /// printer chosen; Command Labels prints the BACK / ENTER barcodes on the label printer.
  /// </summary>
  public partial class frmSelectPrinter : RadForm
  {
    public frmSelectPrinter()
    {
      InitializeComponent();
    }

    private void frmSelectPrinter_Load(object sender, EventArgs e)
    {
      try
      {
        foreach (string printer in PrinterSettings.InstalledPrinters)
          cboPrinter.Items.Add(printer);
        // With no label printer saved, labels go to the default printer.
        string current = Settings.Default.LabelPrinter;
        if (current == string.Empty)
          current = new PrinterSettings().PrinterName;
        cboPrinter.SelectedIndex = cboPrinter.Items.IndexOf(current);
      }
      catch (Exception ex)
      {
        RadMessageBox.Show(ex.Message);
      }
    }

    private bool Chosen()
    {
      if (cboPrinter.SelectedIndex == -1)
        myMessageBox.Show("Please choose a printer", "No Printer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      return cboPrinter.SelectedIndex != -1;
    }

    private void btnSave_Click(object sender, EventArgs e)
    {
      if (!Chosen())
        return;
      Settings.Default.LabelPrinter = cboPrinter.Text;
      Settings.Default.Save();
      DialogResult = DialogResult.OK;
    }

    private void btnFGListing_Click(object sender, EventArgs e)
    {
      if (Chosen())
        Label.FGListing("FG Listing", cboPrinter.Text);
    }

    private void btnCmdLabels_Click(object sender, EventArgs e)
    {
      Label.CmdLabel("Command Labels");
    }
  }
}

using System;
using System.IO.Ports;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using myMessageBox = NorleRio.Library.myMessageBox;

namespace InventPak
{
  /// <summary>
  /// Settings tile: the station's settings in InventPak.Settings that nothing else sets (ports,
  /// scanner message delay, receiving label copies, label margins), saved to its config file, and
  /// Reset Layouts (Global.ResetLayouts).
  /// </summary>
  public partial class frmSettings : RadForm
  {
    public frmSettings()
    {
      InitializeComponent();
    }

    private void frmSettings_Load(object sender, EventArgs e)
    {
      FillPorts(cboScannerPort, Settings.Default.ScannerPort);
      FillPorts(cboScalePort, Settings.Default.ScalePort);
      txtMesgDelay.Text = Settings.Default.ScannerMesgDelay.ToString();
      txtRecLabels.Text = Settings.Default.RecLabels.ToString();
      txtLeftMargin.Text = Settings.Default.LeftMargin.ToString();
      txtTopMargin.Text = Settings.Default.TopMargin.ToString();
    }

    /// <summary>
    /// "(none)" and this machine's serial ports in the "name (COMn)" form KeyHandler reads; a
    /// saved port that is not here now stays in the list.
    /// </summary>
    private void FillPorts(RadDropDownList cbo, string current)
    {
      cbo.Items.Add("(none)");
      foreach (string port in SerialPort.GetPortNames())
        cbo.Items.Add(string.Format("Serial Port ({0})", port));
      if (cbo.Items.IndexOf(current) == -1)
        cbo.Items.Add(current);
      cbo.SelectedIndex = cbo.Items.IndexOf(current);
    }

    /// <summary>Refuses an entry that is not a whole number of at least min.</summary>
    private bool Check(RadTextBox txt, string what, int min, out int value)
    {
      if (int.TryParse(txt.Text.Trim(), out value) && value >= min)
        return true;
      myMessageBox.Show(string.Format("Please enter the {0} as a whole number of at least {1}", what, min), "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      txt.Focus();
      return false;
    }

    private void btnSave_Click(object sender, EventArgs e)
    {
      int delay, labels, left, top;
      if (!Check(txtMesgDelay, "message delay", 1, out delay) || !Check(txtRecLabels, "receiving labels", 1, out labels)
          || !Check(txtLeftMargin, "left margin", 0, out left) || !Check(txtTopMargin, "top margin", 0, out top))
        return;
      try
      {
        Settings.Default.ScannerPort = cboScannerPort.Text;
        Settings.Default.ScalePort = cboScalePort.Text;
        Settings.Default.ScannerMesgDelay = delay;
        Settings.Default.RecLabels = labels;
        Settings.Default.LeftMargin = left;
        Settings.Default.TopMargin = top;
        Settings.Default.Save();
        DialogResult = DialogResult.OK;
      }
      catch (Exception ex)
      {
        Global.messLog.Flush("frmSettings: {0}", ex.Message);
        RadMessageBox.Show(ex.Message);
      }
    }

    private void btnResetLayouts_Click(object sender, EventArgs e)
    {
      if (myMessageBox.Show("Put every grid back to its designed layout?", "Reset Layouts", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
        return;
      try
      {
        Global.ResetLayouts();
      }
      catch (Exception ex)
      {
        RadMessageBox.Show(ex.Message);
      }
    }
  }
}

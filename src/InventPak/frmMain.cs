/*
 * Main window that works as a tile menu. Most tile clicks open another form as a modal dialog
 * inside a using block, so each dialog is disposed once it closes and a fresh one is built on the
 * next click. On load the form creates the data folder and disables the Users tile. The Admin tile
 * turns the Users tile back on only when the password dialog reports management access.
 */
using System;

using System.Windows.Automation;

using System.Windows.Forms;
using System.IO;

using Telerik.WinControls;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using Telerik.WinControls.Styles;
using Telerik.WinControls.Themes;


namespace InventPak
{
  public partial class frmMain : System.Windows.Forms.Form
  {
    public frmMain()
    {
      InitializeComponent();
    }

    private void tilReceiving_Click(object sender, EventArgs e)
    {
      // ShowDialog blocks until the user closes the receiving form, and then the using block
      // disposes it.
      using (frmTrailerList frmReceivingScanner = new frmTrailerList())
      {
        frmReceivingScanner.ShowDialog();
      }
      // Makes sure the menu is visible again after the dialog closes.
      this.Show();
    }

    private void frmMain_Load(object sender, EventArgs e)
    {
      AutomationElement ae = System.Windows.Automation.AutomationElement.FromHandle(this.Handle);

      // CreateDirectory does nothing if the folder already exists, so it can run on every start.
      Directory.CreateDirectory(Settings.DEFAULT_DATAPATH);

      // The Users tile stays locked until a management password is accepted through the Admin
      // tile.
      EnableDisableAdminButtons(false);
    }

    private void tilExit_Click(object sender, EventArgs e)
    {
      // Closes all open forms and ends the application's message loop.
      Application.Exit();

    }

    private void panMain_Click(object sender, EventArgs e)
    {
    }

    private void tilSettings_Click(object sender, EventArgs e)
    {
      using (frmSettings frmSettings = new frmSettings())
      {
        frmSettings.ShowDialog();
      }
    }

    private void tilHAACPSheet_Click(object sender, EventArgs e)
    {
    }

    private void tilProduction_Click(object sender, EventArgs e)
    {
      using (frmToProd frmToProd = new frmToProd())
      {
        frmToProd.ShowDialog();
      }
    }

    private void tilProdLines_Click(object sender, EventArgs e)
    {
      using (frmProdLines frmProdLines = new frmProdLines())
      {
        frmProdLines.ShowDialog();
      }

    }

    private void tilProdTables_Click(object sender, EventArgs e)
    {
      using (frmProdTables frmProdTables = new frmProdTables())
      {
        frmProdTables.ShowDialog();
      }
    }

    private void tilLettuceLine_Click(object sender, EventArgs e)
    {
      using (frmLettuceLines frmLettuceLines = new frmLettuceLines())
      {
        frmLettuceLines.ShowDialog();
      }

    }

    private void tilShipping_Click(object sender, EventArgs e)
    {
      using (frmShipping frmShipping = new frmShipping())
      {
        frmShipping.ShowDialog();
      }
    }

    private void tilUnderReview_Click(object sender, EventArgs e)
    {
      using (frmReview frmReview = new frmReview())
      {
        frmReview.ShowDialog();
      }
    }

    private void tilPOAdmin_Click(object sender, EventArgs e)
    {
      using (frmPOAdmin frmPOAdmin = new frmPOAdmin())
      {
        frmPOAdmin.ShowDialog();
      }
      this.Show();

    }

    private void tilPrinterSelector_Click(object sender, EventArgs e)
    {
      using (frmSelectPrinter frmSelectPrinter = new frmSelectPrinter())
      {
        frmSelectPrinter.ShowDialog();
      }

    }

    private void tilAdmin_Click(object sender, EventArgs e)
    {
      using (frmAdminPassword frmAdminPassword = new frmAdminPassword())
      {
        // The flag is cleared before the dialog opens, so only a value set during this dialog can
        // unlock the admin tiles.
        frmAdminPassword.bManagement = false;
        frmAdminPassword.ShowDialog();
        if (frmAdminPassword.bManagement)
        {
          EnableDisableAdminButtons(true);
        }
        // Clears the flag again after it has been read.
        frmAdminPassword.bManagement = false;
      }

    }

    private void tilShipAdmin_Click(object sender, EventArgs e)
    {
      using (frmShipAdmin frmShipAdmin = new frmShipAdmin())
      {
        frmShipAdmin.ShowDialog();
      }
      this.Show();

    }

    private void tilAdminUsers_Click(object sender, EventArgs e)
    {
      using (frmAdminUsers frmAdminUsers = new frmAdminUsers())
      {
        frmAdminUsers.ShowDialog();
      }

    }
    /// <summary>
    /// Only the Users tile is toggled here. Nothing in this form disables it again after an admin
    /// login, so it stays enabled until the application restarts.
    /// </summary>
    private void EnableDisableAdminButtons(bool enabled)
    {

      tilAdminUsers.Enabled = enabled;

    }

  }

}

using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace InventPak
{
  /// <summary>
  /// Admin tile: a supervisor's user name and password (users table, as frmPassword checks them)
  /// set bManagement, which unlocks the Users tile. Anything else says so and leaves it false.
  /// </summary>
  public partial class frmAdminPassword : RadForm
  {
    public bool bManagement;

    public frmAdminPassword()
    {
      InitializeComponent();
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      try
      {
        using (SqlConnection con = new SqlConnection(Properties.Settings.Default.MainConn))
        {
          SqlCommand cmd = new SqlCommand("SELECT id FROM users WHERE user_name = @user AND password = @pwd AND supervisor = 1", con);
          cmd.Parameters.AddWithValue("@user", txtUserName.Text.Trim());
          cmd.Parameters.AddWithValue("@pwd", txtPassword.Text);
          con.Open();
          bManagement = cmd.ExecuteScalar() != null;
        }
        if (bManagement)
        {
          DialogResult = DialogResult.OK;
          return;
        }
        RadMessageBox.Show("Not a supervisor's user name and password.");
        txtPassword.Text = string.Empty;
        txtPassword.Focus();
      }
      catch (Exception ex)
      {
        Global.messLog.Flush("frmAdminPassword: {0}", ex.Message);
        RadMessageBox.Show(ex.Message);
      }
    }
  }
}

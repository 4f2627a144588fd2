using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace InventPak
{
  /// <summary>
  /// Sign-in: checks a user name and password against the users table and on OK appends that
  /// user to Global.userList (callers take the last entry as the new user). A refused sign-in
  /// shows a message and leaves the dialog open.
  /// </summary>
  public partial class frmPassword : RadForm
  {
    /// <summary>Only users with the supervisor flag are accepted.</summary>
    public bool SupersOnly;

    public frmPassword()
    {
      InitializeComponent();
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      string userName = txtUserName.Text.Trim();
      if (userName.Length == 0)
      {
        RadMessageBox.Show("Enter your user name.");
        txtUserName.Focus();
        return;
      }
      try
      {
        using (SqlConnection con = new SqlConnection(Properties.Settings.Default.MainConn))
        {
          SqlCommand cmd = new SqlCommand("SELECT id, user_name, password, supervisor FROM users WHERE user_name = @user", con);
          cmd.Parameters.AddWithValue("@user", userName);
          con.Open();
          using (SqlDataReader rd = cmd.ExecuteReader())
          {
            while (rd.Read())
            {
              string password = rd.IsDBNull(2) ? string.Empty : rd.GetString(2);
              bool super = !rd.IsDBNull(3) && rd.GetBoolean(3);
              if (password != txtPassword.Text)
                continue;
              if (SupersOnly && !super)
              {
                RadMessageBox.Show("Only a supervisor can sign in here.");
                return;
              }
              Global.userList.Add(new UserInfo(rd.GetInt32(0), rd.GetString(1), super));
              DialogResult = DialogResult.OK;
              return;
            }
          }
        }
        RadMessageBox.Show("Wrong user name or password.");
        txtPassword.Text = string.Empty;
        txtPassword.Focus();
      }
      catch (Exception ex)
      {
        Global.messLog.Flush("frmPassword: {0}", ex.Message);
        RadMessageBox.Show(ex.Message);
      }
    }
  }
}

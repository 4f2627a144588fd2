/*
 * Loading calls RefreshList, which rebuilds trvUsers from the users table and tags each node with
 * its UserInfo. Selecting a node copies that user into the editors. Add, Change and Delete each
 * pass one statement to Run, which binds the editor values and then refreshes the list. Change and
 * Delete act on the Id of the selected node's UserInfo.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using myMessageBox = NorleRio.Library.myMessageBox;

namespace InventPak
{
  /// <summary>
  /// Users tile (unlocked by a supervisor through frmAdminPassword): lists the users that
  /// frmPassword signs in and adds, changes and deletes them. An empty name is refused; a blank
  /// password on Change keeps the old one.
  /// </summary>
  public partial class frmAdminUsers : RadForm
  {
    public frmAdminUsers()
    {
      InitializeComponent();
    }

    private void frmAdminUsers_Load(object sender, EventArgs e)
    {
      RefreshList();
    }

    private void RefreshList()
    {
      trvUsers.Nodes.Clear();
      try
      {
        using (SqlConnection con = new SqlConnection(Properties.Settings.Default.MainConn))
        {
          con.Open();
          // Sorting by user_name keeps the tree alphabetical after every refresh.
          using (SqlDataReader rd = new SqlCommand("SELECT id, user_name, supervisor FROM users ORDER BY user_name", con).ExecuteReader())
          {
            while (rd.Read())
            {
              // A NULL supervisor column is shown and edited as not a supervisor.
              UserInfo user = new UserInfo(rd.GetInt32(0), rd.GetString(1), !rd.IsDBNull(2) && rd.GetBoolean(2));
              RadTreeNode node = new RadTreeNode(user.Supervisor ? user.UserName + "  (supervisor)" : user.UserName);
              // Change and Delete read the row Id from this Tag, not from the node text.
              node.Tag = user;
              trvUsers.Nodes.Add(node);
            }
          }
        }
      }
      catch (Exception ex)
      {
        // The tree was cleared first, so after a failure it holds only the rows read before the
        // error.
        RadMessageBox.Show(ex.Message);
      }
    }

    private void trvUsers_SelectedNodeChanged(object sender, RadTreeViewEventArgs e)
    {
      if (e.Node == null)
        return;
      UserInfo user = (UserInfo)e.Node.Tag;
      txtUserName.Text = user.UserName;
      // The password box is emptied so that Change leaves the stored password alone unless a new
      // one is typed.
      txtPassword.Text = string.Empty;
      chkSupervisor.ToggleState = user.Supervisor ? ToggleState.On : ToggleState.Off;
    }

    /// <summary>Runs one statement on users with the entered name, password and flag (and @id).</summary>
    private void Run(string sql, int id)
    {
      try
      {
        using (SqlConnection con = new SqlConnection(Properties.Settings.Default.MainConn))
        {
          SqlCommand cmd = new SqlCommand(sql, con);
          cmd.Parameters.AddWithValue("@name", txtUserName.Text.Trim());
          cmd.Parameters.AddWithValue("@pwd", txtPassword.Text);
          cmd.Parameters.AddWithValue("@super", chkSupervisor.ToggleState == ToggleState.On);
          // All four parameters are bound for every statement; Add passes -1 for @id, which its
          // INSERT never uses.
          cmd.Parameters.AddWithValue("@id", id);
          con.Open();
          cmd.ExecuteNonQuery();
        }
      }
      catch (Exception ex)
      {
        RadMessageBox.Show(ex.Message);
      }
      // The list is reloaded even when the statement failed, so the tree shows what the table now
      // holds.
      RefreshList();
    }

    private bool NameEntered()
    {
      if (txtUserName.Text.Trim() == string.Empty)
        myMessageBox.Show("Please enter the user name", "User Name Missing", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      // Trimming makes a name of only spaces count as missing.
      return txtUserName.Text.Trim() != string.Empty;
    }

    private void btnAdd_Click(object sender, EventArgs e)
    {
      if (NameEntered())
        Run("INSERT INTO users (user_name, password, supervisor) VALUES (@name, @pwd, @super)", -1);
    }

    private void btnChange_Click(object sender, EventArgs e)
    {
      // With an empty password box the SQL becomes "UPDATE users SET user_name = @name, supervisor
      // = @super WHERE id = @id".
      if (trvUsers.SelectedNode != null && NameEntered())
        Run("UPDATE users SET user_name = @name, supervisor = @super" + (txtPassword.Text == string.Empty ? "" : ", password = @pwd") +
          " WHERE id = @id", ((UserInfo)trvUsers.SelectedNode.Tag).Id);
    }

    private void btnDelete_Click(object sender, EventArgs e)
    {
      if (trvUsers.SelectedNode != null && myMessageBox.Show("Delete the selected user?", "Delete User", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        Run("DELETE FROM users WHERE id = @id", ((UserInfo)trvUsers.SelectedNode.Tag).Id);
    }
  }
}

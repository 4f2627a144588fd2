using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using NorleRio;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace InventPak
{
  /// <summary>
  /// Asks how much of prod_floor row FloorId goes back: cases (1..MaxCases) when CaseType, else a
  /// percentage (1..100) of its weight, and with which op code (code above 0: a new returned skid).
  /// The caller does the move (Global.ToCooler) after OK.
  /// </summary>
  public partial class frmToCooler : RadForm
  {
    public int FloorId;
    // Set by the callers (false from the lines and tables screens; LineFlag false for the
    // receiving area); nothing in the code tells what they change here, so they change nothing.
    public bool ShowWash = true;
    public bool LineFlag = true;
    public bool CaseType;
    public int MaxCases;
    public int AmountSent;

    public frmToCooler()
    {
      InitializeComponent();
    }

    private void frmToCooler_Load(object sender, EventArgs e)
    {
      SqlStmt stmt = Global.GetStmt();
      try
      {
        stmt.DoSQLFormat("SELECT cases_left, wgt_left, case_type FROM prod_floor WHERE id = {0}", FloorId);
        CaseType = stmt.tfetch("case_type");
        MaxCases = stmt.ifetch("cases_left");
        if (CaseType)
        {
          lblOnFloor.Text = string.Format("On the floor: {0} cases, {1:0.#} lb", MaxCases, stmt.dfetch("wgt_left"));
          lblAmount.Text = string.Format("Cases (1-{0})", MaxCases);
          txtAmount.Text = MaxCases.ToString();
        }
        else
        {
          lblOnFloor.Text = string.Format("On the floor: {0:0.#} lb", stmt.dfetch("wgt_left"));
          lblAmount.Text = "Percent (1-100)";
          txtAmount.Text = "100";
        }
        DataTable data = new DataTable();
        using (SqlConnection con = new SqlConnection(Properties.Settings.Default.MainConn))
        using (SqlDataAdapter adpt = new SqlDataAdapter("SELECT code, short_name, descr FROM op_codes ORDER BY code", con))
          adpt.Fill(data);
        cboOpCode.DataSource = data;
        cboOpCode.DisplayMember = "descr";
      }
      catch (Exception ex)
      {
        RadMessageBox.Show(ex.Message);
      }
      finally
      {
        stmt.Close();
      }
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      int amount;
      int max = CaseType ? MaxCases : 100;
      if (!int.TryParse(txtAmount.Text.Trim(), out amount) || amount < 1 || amount > max)
      {
        RadMessageBox.Show(string.Format("Enter an amount from 1 to {0}.", max));
        return;
      }
      if (cboOpCode.SelectedItem == null)
      {
        RadMessageBox.Show("Choose an operation.");
        return;
      }
      AmountSent = amount;
      DialogResult = DialogResult.OK;
    }
  }
}

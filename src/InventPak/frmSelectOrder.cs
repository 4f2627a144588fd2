/*
 * Lets the user pick one unshipped ship row for the code in FGCode. Load fills the drop-down with
 * order numbers ordered by order_no, plus a matching list of ids; OK maps the chosen index back to
 * an id.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using NorleRio.Library;

namespace InventPak
{
  /// <summary>
  /// Lists the open ship rows (orders) that want the same FG code; OK returns the chosen row's id
  /// and order number.
  /// </summary>
  public partial class frmSelectOrder : RadForm
  {
    /// <summary>
    /// Kept in step with cboOrder.Items, filled in the same loop, so the same index gives the same
    /// row.
    /// </summary>
    private List<int> shipIds = new List<int>();

    public String FGCode { get; set; }
    public int SelectedId { get; private set; }
    public String SelectedOrder { get; private set; }

    public frmSelectOrder()
    {
      InitializeComponent();
    }

    private void frmSelectOrder_Load(object sender, EventArgs e)
    {
      // The label text is fixed; the list shows however many rows the query returns, even one or
      // none.
      lblFG.Text = "FG " + FGCode + " is on more than one order";
      try
      {
        using (SqlConnection cn = new SqlConnection(Properties.Settings.Default.MainConn))
        using (SqlCommand cmd = new SqlCommand("SELECT id, order_no FROM ship WHERE fg_code = @fg and shipped is null order by order_no", cn))
        {
          cmd.Parameters.AddWithValue("@fg", FGCode);
          cn.Open();
          using (SqlDataReader rd = cmd.ExecuteReader())
          {
            while (rd.Read())
            {
              shipIds.Add(Convert.ToInt32(rd["id"]));
              cboOrder.Items.Add(Convert.ToString(rd["order_no"]));
            }
          }
        }
        // Preselecting the first order lets OK work at once. With no rows the index stays -1.
        if (shipIds.Count > 0)
          cboOrder.SelectedIndex = 0;
      }
      catch (Exception ex)
      {
        myMessageBox.Show("frmSelectOrder Load: " + ex.Message);
      }
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      if (cboOrder.SelectedIndex < 0)
      {
        // Overrides the OK button's own DialogResult so the dialog stays open when nothing is
        // chosen.
        DialogResult = DialogResult.None;
        return;
      }
      SelectedId = shipIds[cboOrder.SelectedIndex];
      SelectedOrder = cboOrder.Text;
    }
  }
}

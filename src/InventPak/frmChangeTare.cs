using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using myMessageBox = NorleRio.Library.myMessageBox;

namespace InventPak
{
  /// <summary>
  /// Change Tare (P.O. Admin): a new tare for the skids ItemIds of the weight lot lotInfo. As
  /// frmReceiveItem stores a skid, gross (net + old tare) stays, net becomes gross less the new
  /// tare, and so does the weight left unless the skid is out on the floor. A lot that changed is
  /// added to InventIds, the caller's own list of lots to export again.
  /// </summary>
  public partial class frmChangeTare : RadForm
  {
    public List<int> InventIds;
    public LotInfo lotInfo;
    public List<int> ItemIds;

    public frmChangeTare()
    {
      InitializeComponent();
    }

    private void frmChangeTare_Load(object sender, EventArgs e)
    {
      lblLot.Text = string.Format("{0} {1} Lot {2:000000}, {3} skid(s)", lotInfo.ItemCode, lotInfo.Descr, lotInfo.LotNo, ItemIds.Count);
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
      double tare;
      if (!double.TryParse(txtTare.Text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out tare) || tare < 0)
      {
        myMessageBox.Show("Please enter the tare weight as a number", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return;
      }
      int changed = 0;
      try
      {
        using (SqlConnection con = new SqlConnection(Properties.Settings.Default.MainConn))
        {
          con.Open();
          foreach (int id in ItemIds)
          {
            // A skid whose gross is not more than the new tare keeps its weights.
            SqlCommand cmd = new SqlCommand("UPDATE invent_detail SET gross_weight = net_weight + COALESCE(tare_weight, 0), " +
              "net_weight = net_weight + COALESCE(tare_weight, 0) - @tare, tare_weight = @tare, " +
              "wgt_left = CASE WHEN to_prod = 1 THEN wgt_left ELSE net_weight + COALESCE(tare_weight, 0) - @tare END " +
              "WHERE id = @id AND net_weight + COALESCE(tare_weight, 0) > @tare", con);
            cmd.Parameters.AddWithValue("@tare", tare);
            cmd.Parameters.AddWithValue("@id", id);
            changed += cmd.ExecuteNonQuery();
          }
        }
        if (changed < ItemIds.Count)
          myMessageBox.Show(string.Format("{0} skid(s) weigh no more than this tare and were left as they were", ItemIds.Count - changed), "Tare Too High", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        DialogResult = DialogResult.OK;
      }
      catch (Exception ex)
      {
        RadMessageBox.Show(ex.Message);
      }
      if (changed > 0 && InventIds.IndexOf(lotInfo.InventId) == -1)
        InventIds.Add(lotInfo.InventId);
    }
  }
}

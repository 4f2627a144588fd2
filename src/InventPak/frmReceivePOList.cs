using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using NorleRio;

namespace InventPak
{
  /// <summary>
  /// Lists the P.O.s of the purchase-order feed (table po) that still have lines to receive. On
  /// OK each checked P.O. gets an invent_po row on TrailerId and one invent row per line, each
  /// with a new six-digit lot number; InventId is the last lot made. Nothing checked makes
  /// nothing.
  /// </summary>
  public partial class frmReceivePOList : RadForm
  {
    public int TrailerId;
    public int InventId = -1;

    private List<string> poNums = new List<string>();
    private List<string> suppNames = new List<string>();

    // A line is receivable until it is flagged received or already is a lot.
    private const string OpenLines = "(po.recvd_flag IS NULL OR po.recvd_flag = 0) AND NOT EXISTS " +
      "(SELECT id FROM invent WHERE invent.po_num = po.po_num AND invent.item_code = po.item_code)";

    public frmReceivePOList()
    {
      InitializeComponent();
    }

    private void frmReceivePOList_Load(object sender, EventArgs e)
    {
      SqlStmt stmt = Global.GetStmt();
      try
      {
        bool more = stmt.DoSQL("SELECT po_num, supp_name, COUNT(*) As lines FROM po WHERE " + OpenLines +
          " GROUP BY po_num, supp_name ORDER BY po_num");
        while (more)
        {
          poNums.Add(stmt.fetch("po_num"));
          suppNames.Add(stmt.fetch("supp_name"));
          lstPOs.Items.Add(string.Format("{0} {1} ({2} items)", stmt.fetch("po_num"), stmt.fetch("supp_name"), stmt.ifetch("lines")));
          more = stmt.dbSkip();
        }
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

    private void btnOk_Click(object sender, EventArgs e)
    {
      if (lstPOs.CheckedIndices.Count == 0)
      {
        DialogResult = DialogResult.Cancel;
        return;
      }
      try
      {
        using (SqlConnection con = new SqlConnection(Properties.Settings.Default.MainConn))
        {
          con.Open();
          foreach (int i in lstPOs.CheckedIndices)
          {
            SqlCommand cmd = new SqlCommand("INSERT INTO invent_po (trailer_id, po_num, supp_name) VALUES (@trl, @po, @supp)", con);
            cmd.Parameters.AddWithValue("@trl", TrailerId);
            cmd.Parameters.AddWithValue("@po", poNums[i]);
            cmd.Parameters.AddWithValue("@supp", suppNames[i]);
            cmd.ExecuteNonQuery();
            int poId = Convert.ToInt32(new SqlCommand("SELECT IDENT_CURRENT('invent_po')", con).ExecuteScalar());
            int lastLot = LastLot(con);
            cmd = new SqlCommand("INSERT INTO invent (invent_po_id, trailer_id, po_num, supp_name, item_code, descr, qty, ord_date, weight_type, use_in_prod, lot_no) " +
              "SELECT @poId, @trl, po_num, supp_name, item_code, descr, qty, ord_date, weight_type, use_in_prod, @lot + ROW_NUMBER() OVER (ORDER BY id) " +
              "FROM po WHERE po_num = @po AND " + OpenLines, con);
            cmd.Parameters.AddWithValue("@poId", poId);
            cmd.Parameters.AddWithValue("@trl", TrailerId);
            cmd.Parameters.AddWithValue("@lot", lastLot);
            cmd.Parameters.AddWithValue("@po", poNums[i]);
            cmd.ExecuteNonQuery();
            InventId = Convert.ToInt32(new SqlCommand("SELECT IDENT_CURRENT('invent')", con).ExecuteScalar());
          }
        }
        DialogResult = DialogResult.OK;
      }
      catch (Exception ex)
      {
        RadMessageBox.Show(ex.Message);
      }
    }

    /// <summary>
    /// Lot numbers have six digits and follow the highest one given so far.
    /// </summary>
    internal static int LastLot(SqlConnection con)
    {
      return Math.Max(99999, Convert.ToInt32(new SqlCommand("SELECT COALESCE(MAX(lot_no), 0) FROM invent", con).ExecuteScalar()));
    }
  }
}

/*
 * OK checks the entry, then takes the next lot number and inserts the lot on the same open
 * connection. The INSERT copies the id, trailer, P.O. number and supplier name from the invent_po
 * row, and adds the entered code, description, quantity and the two check boxes. The caller must
 * set poInfo before Load runs. On success the dialog closes with OK; on an error the message is
 * shown and the form stays open.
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
  /// Add Item (P.O. Admin): adds a lot (an invent row) to the P.O. poInfo, on its trailer and with
  /// its order date, numbered as frmReceivePOList numbers lots. poInfo is left as it was.
  /// </summary>
  public partial class frmNewItem : RadForm
  {
    public POInfo poInfo;

    public frmNewItem()
    {
      InitializeComponent();
    }

    private void frmNewItem_Load(object sender, EventArgs e)
    {
      lblPO.Text = string.Format("P.O. {0} {1}", poInfo.PoNum, poInfo.SuppName);
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
      // The quantity is read before the code is checked, but it is rejected only after the code
      // passes.
      int qty = frmReceiveItem.atoi(txtQty.Text);
      if (txtItemCode.Text.Trim() == string.Empty)
      {
        myMessageBox.Show("Please enter the item code", "Item Code Missing", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return;
      }
      if (qty <= 0)
      {
        myMessageBox.Show("Please enter the quantity ordered as a number", "Invalid Quantity", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return;
      }
      try
      {
        using (SqlConnection con = new SqlConnection(Properties.Settings.Default.MainConn))
        {
          con.Open();
          // If LastLot returns 1041, the new lot gets number 1042.
          int lot = frmReceivePOList.LastLot(con) + 1;
          // The order date is the earliest one already on this P.O.'s lots, or the server's
          // current time for its first lot. If no invent_po row has @poId, nothing is inserted and
          // no error is raised.
          SqlCommand cmd = new SqlCommand("INSERT INTO invent (invent_po_id, trailer_id, po_num, supp_name, item_code, descr, qty, ord_date, weight_type, use_in_prod, lot_no) " +
            "SELECT id, trailer_id, po_num, supp_name, @item, @descr, @qty, " +
            "COALESCE((SELECT MIN(ord_date) FROM invent WHERE invent_po_id = @poId), GETDATE()), @wgt, @prod, @lot FROM invent_po WHERE id = @poId", con);
          cmd.Parameters.AddWithValue("@item", txtItemCode.Text.Trim());
          cmd.Parameters.AddWithValue("@descr", txtDescr.Text.Trim());
          cmd.Parameters.AddWithValue("@qty", qty);
          // Each check box is sent as a bool, true only when it is On.
          cmd.Parameters.AddWithValue("@wgt", chkWeight.ToggleState == ToggleState.On);
          cmd.Parameters.AddWithValue("@prod", chkUseInProd.ToggleState == ToggleState.On);
          cmd.Parameters.AddWithValue("@lot", lot);
          cmd.Parameters.AddWithValue("@poId", poInfo.Id);
          cmd.ExecuteNonQuery();
        }
        // This is reached only when the INSERT did not throw.
        DialogResult = DialogResult.OK;
      }
      catch (Exception ex)
      {
        RadMessageBox.Show(ex.Message);
      }
    }
  }
}

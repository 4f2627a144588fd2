/*
 * Receives a new skid of a lot, or edits a saved one, in invent_detail. Load reads the skid number
 * and, when editing, the saved amounts and to_prod flag into skidNo and toProd, which OK later
 * uses. OK checks the entries, then runs one parameterised INSERT or UPDATE, and prints a skid
 * label for lots used in production. Weight lots take gross and tare and derive net from them;
 * other lots take a whole quantity. lotInfo and ItemId must be set before the form is shown.
 */
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using NorleRio;
using myMessageBox = NorleRio.Library.myMessageBox;

namespace InventPak
{
  /// <summary>
  /// Receives a new skid of lotInfo (ItemId -1) or edits one (ItemId = invent_detail.id). On OK
  /// ItemId holds the saved row's id. Weight lots keep gross and tare so that Change Tare can
  /// work the net weight out again.
  /// </summary>
  public partial class frmReceiveItem : RadForm
  {
    /// <summary>
    /// Load reads this without a null check, and its WeightType decides which entry fields show.
    /// </summary>
    public LotInfo lotInfo;
    // null when opened from P.O. Admin; the lot carries the P.O. number itself.
    public POInfo poInfo;
    public int ItemId = -1;

    /// <summary>
    /// On a new skid this comes from Global.GetSkidNo; on an edit it comes from the saved row. Only
    /// the INSERT writes it, so editing never renumbers a skid.
    /// </summary>
    private int skidNo;
    /// <summary>
    /// Stays false for a new skid. On an edit it decides whether the UPDATE also resets cases_left
    /// and wgt_left.
    /// </summary>
    private bool toProd;

    public frmReceiveItem()
    {
      InitializeComponent();
    }

    /// <summary>Blank or invalid text gives 0; leading zeros are fine ("07" is 7).</summary>
    public static int atoi(string s)
    {
      int v;
      // For example " 07 " gives 7. "4.5", null and blank text all give 0.
      return s != null && int.TryParse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : 0;
    }

    /// <summary>Blank or invalid text gives 0.</summary>
    public static double atod(string s)
    {
      double v;
      // The invariant culture makes the comma a thousands separator, so "1,250.5" gives 1250.5.
      // Text that parses to NaN or infinity also gives 0.
      if (s == null || !double.TryParse(s.Trim(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out v)
          || double.IsNaN(v) || double.IsInfinity(v))
        return 0;
      return v;
    }

    private void frmReceiveItem_Load(object sender, EventArgs e)
    {
      lblLot.Text = string.Format("{0} {1} Lot {2:000000}", lotInfo.ItemCode, lotInfo.Descr, lotInfo.LotNo);
      lblGross.Visible = txtGross.Visible = lblTare.Visible = txtTare.Visible = lblNet.Visible = lotInfo.WeightType;
      lblQty.Visible = txtQty.Visible = !lotInfo.WeightType;
      SqlStmt stmt = Global.GetStmt();
      try
      {
        if (ItemId == -1)
        {
          skidNo = Global.GetSkidNo(stmt, lotInfo.InventId);
          txtGrower.Text = lotInfo.Grower;
        }
        else
        {
          stmt.DoSQLFormat("SELECT * FROM invent_detail WHERE id = {0}", ItemId);
          // For an edit, the row's own skid number and amounts replace the ones a new skid would
          // get.
          skidNo = stmt.ifetch("skid_no");
          // Gross is shown as net + tare, so skids copied without a gross weight still add up.
          txtGross.Text = (stmt.dfetch("net_weight") + stmt.dfetch("tare_weight")).ToString(CultureInfo.InvariantCulture);
          txtTare.Text = stmt.dfetch("tare_weight").ToString(CultureInfo.InvariantCulture);
          txtQty.Text = stmt.ifetch("qty").ToString();
          txtCases.Text = stmt.ifetch("cases").ToString();
          txtGrower.Text = stmt.fetch("skid_grower");
          toProd = stmt.tfetch("to_prod");
        }
        lblSkid.Text = string.Format("Skid# {0}", skidNo);
      }
      catch (Exception ex)
      {
        // The error is shown, but the form stays open with whatever fields were filled before the
        // failure.
        RadMessageBox.Show(ex.Message);
      }
      finally
      {
        stmt.Close();
      }
    }

    private void txtWeight_TextChanged(object sender, EventArgs e)
    {
      // Updates as the user types. For example, gross 1200 and tare 50 show "Net 1150"; a blank
      // tare counts as 0, so net equals gross.
      lblNet.Text = string.Format("Net {0}", atod(txtGross.Text) - atod(txtTare.Text));
    }

    /// <summary>Refuses an empty, non-numeric or negative entry with a message.</summary>
    private bool Check(RadTextBox txt, string what, bool whole)
    {
      int i;
      double d;
      string s = txt.Text.Trim();
      // Whole numbers use the Integer style, so "3.0" is refused. Decimals do not allow thousands,
      // so "1,200" is refused here even though atod would accept it. Zero passes this check;
      // callers test for it themselves where it matters.
      bool ok = whole ? int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out i) && i >= 0
                      : double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d) && d >= 0;
      if (!ok)
      {
        myMessageBox.Show(string.Format("Please enter the {0} as a number", what), "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        txt.Focus();
      }
      return ok;
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
      // A weight lot saves qty 0, and a count lot saves tare and net 0, so every parameter below
      // always has a value.
      double tare = 0, net = 0;
      int qty = 0;
      if (lotInfo.WeightType)
      {
        if (!Check(txtGross, "gross weight", false) || !Check(txtTare, "tare weight", false))
          return;
        tare = atod(txtTare.Text);
        // For example, gross 1200 and tare 50 give net 1150. The row then stores gross as net +
        // tare, which is 1200 again.
        net = atod(txtGross.Text) - tare;
        // Rejects a gross weight equal to or below the tare.
        if (net <= 0)
        {
          myMessageBox.Show("The gross weight must be more than the tare", "Invalid Weight", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          return;
        }
      }
      else
      {
        if (!Check(txtQty, "quantity", true))
          return;
        qty = atoi(txtQty.Text);
        if (qty == 0)
        {
          myMessageBox.Show("The quantity must be more than zero", "Invalid Quantity", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          return;
        }
      }
      // The case count is checked for both kinds of lot, and zero cases is allowed.
      if (!Check(txtCases, "number of cases", true))
        return;

      try
      {
        using (SqlConnection con = new SqlConnection(Properties.Settings.Default.MainConn))
        {
          con.Open();
          string sql;
          if (ItemId == -1)
            sql = "INSERT INTO invent_detail (invent_id, skid_no, recvd_date, gross_weight, tare_weight, net_weight, qty, cases, cases_left, wgt_left, skid_grower, user_name) " +
                  "VALUES (@invId, @skidNo, GETDATE(), @gross, @tare, @net, @qty, @cases, @cases, @net, @grower, @user)";
          else
            // A skid out on the floor keeps its amounts left; they belong to prod_floor now.
            sql = "UPDATE invent_detail SET gross_weight = @gross, tare_weight = @tare, net_weight = @net, qty = @qty, cases = @cases, skid_grower = @grower" +
                  (toProd ? "" : ", cases_left = @cases, wgt_left = @net") + " WHERE id = @id";
          // Both statements draw on the same parameter set; each uses only the names its SQL
          // mentions.
          SqlCommand cmd = new SqlCommand(sql, con);
          cmd.Parameters.AddWithValue("@invId", lotInfo.InventId);
          cmd.Parameters.AddWithValue("@skidNo", skidNo);
          cmd.Parameters.AddWithValue("@gross", net + tare);
          cmd.Parameters.AddWithValue("@tare", tare);
          cmd.Parameters.AddWithValue("@net", net);
          cmd.Parameters.AddWithValue("@qty", qty);
          cmd.Parameters.AddWithValue("@cases", atoi(txtCases.Text));
          cmd.Parameters.AddWithValue("@grower", txtGrower.Text.Trim());
          cmd.Parameters.AddWithValue("@user", Global.userList[Global.LastUserId].UserName);
          cmd.Parameters.AddWithValue("@id", ItemId);
          cmd.ExecuteNonQuery();
          // Reads the new identity so ItemId holds the saved row's id for the label and for the
          // caller.
          if (ItemId == -1)
            ItemId = Convert.ToInt32(new SqlCommand("SELECT IDENT_CURRENT('invent_detail')", con).ExecuteScalar());
        }
        // Runs after the connection has closed. If printing throws, ItemId already holds the new
        // id, so pressing OK again updates that row instead of inserting a second one.
        if (lotInfo.UseInProd)
          Label.SkidLabel("Skid Label", ItemId, Settings.Default.RecLabels);
        // Set only once the save, and the label if there is one, have succeeded; on an exception
        // the form stays open.
        DialogResult = DialogResult.OK;
      }
      catch (Exception ex)
      {
        RadMessageBox.Show(ex.Message);
      }
    }
  }
}

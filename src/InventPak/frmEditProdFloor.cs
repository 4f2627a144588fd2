/*
 * Load reads the row's cases_left and wgt_left into the two text boxes. OK checks that both
 * entries are numbers of zero or more, writes them back with one parameterized UPDATE and closes
 * the dialog with OK. A save error is logged and shown, and the form stays open. The caller must
 * set FloorId and LotNumber before the form loads.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using NorleRio;
using NorleRio.Library;
using Telerik.WinControls.UI;

namespace InventPak
{
  /// <summary>
  /// Edits the cases left and weight left of one prod_floor row (FloorId), shown as LotNumber
  /// ("lot-skid"). OK saves; Cancel leaves the row as it was.
  /// </summary>
  public class frmEditProdFloor : RadForm
  {
    public int FloorId;
    public string LotNumber;

    private RadLabel lblLot;
    private RadLabel lblCases;
    private RadLabel lblWeight;
    private RadTextBox txtCases;
    private RadTextBox txtWeight;
    private RadButton btnOK;
    private RadButton btnCancel;

    public frmEditProdFloor()
    {
      InitializeComponent();
    }

    private void frmEditProdFloor_Load(object sender, EventArgs e)
    {
      lblLot.Text = "Lot " + LotNumber;
      SqlStmt stmt = Global.GetStmt();
      try
      {
        // If no row comes back, both boxes stay empty, and OK then fails the number check.
        if (stmt.DoSQLFormat("SELECT cases_left, wgt_left FROM prod_floor WHERE id = {0}", FloorId))
        {
          txtCases.Text = stmt.ifetch("cases_left").ToString();
          // Only one decimal is shown, so 12.34 appears as 12.3, and pressing OK saves 12.3.
          txtWeight.Text = stmt.dfetch("wgt_left").ToString("0.0");
        }
      }
      finally
      {
        // Runs even when a fetch throws, so the statement is always closed.
        stmt.Close();
      }
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      int cases;
      double weight;
      // The checks short-circuit left to right, so any one failure stops before the save.
      if (!int.TryParse(txtCases.Text.Trim(), out cases) || cases < 0 ||
          !double.TryParse(txtWeight.Text.Trim(), out weight) || weight < 0)
      {
        myMessageBox.Show("Enter the cases and the weight left as numbers of zero or more", "Edit Item");
        return;
      }
      try
      {
        using (SqlConnection conn = new SqlConnection(Properties.Settings.Default.MainConn))
        {
          SqlCommand cmd = new SqlCommand("UPDATE prod_floor SET cases_left = @cases, wgt_left = @wgt WHERE id = @id", conn);
          cmd.Parameters.AddWithValue("@cases", cases);
          cmd.Parameters.AddWithValue("@wgt", weight);
          cmd.Parameters.AddWithValue("@id", FloorId);
          conn.Open();
          cmd.ExecuteNonQuery();
        }
        // This is reached only after the UPDATE returns without an exception.
        DialogResult = DialogResult.OK;
      }
      catch (Exception ex)
      {
        Global.messLog.Flush("frmEditProdFloor save: {0}", ex.Message);
        myMessageBox.Show(ex.Message, "Edit Item");
      }
    }

    private void InitializeComponent()
    {
      Font big = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
      this.lblLot = new RadLabel();
      this.lblCases = new RadLabel();
      this.lblWeight = new RadLabel();
      this.txtCases = new RadTextBox();
      this.txtWeight = new RadTextBox();
      this.btnOK = new RadButton();
      this.btnCancel = new RadButton();
      this.SuspendLayout();
      this.lblLot.Font = new Font("Segoe UI", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.lblLot.Location = new Point(12, 12);
      this.lblLot.Name = "lblLot";
      this.lblCases.Font = big;
      this.lblCases.Location = new Point(12, 70);
      this.lblCases.Name = "lblCases";
      this.lblCases.Text = "Cases Left";
      this.txtCases.Font = big;
      this.txtCases.Location = new Point(200, 66);
      this.txtCases.Name = "txtCases";
      this.txtCases.Size = new Size(180, 41);
      this.txtCases.TabIndex = 0;
      this.lblWeight.Font = big;
      this.lblWeight.Location = new Point(12, 125);
      this.lblWeight.Name = "lblWeight";
      this.lblWeight.Text = "Weight Left";
      this.txtWeight.Font = big;
      this.txtWeight.Location = new Point(200, 121);
      this.txtWeight.Name = "txtWeight";
      this.txtWeight.Size = new Size(180, 41);
      this.txtWeight.TabIndex = 1;
      this.btnOK.Font = new Font("Segoe UI", 12F);
      this.btnOK.Location = new Point(60, 185);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new Size(140, 60);
      this.btnOK.TabIndex = 2;
      this.btnOK.Text = "OK";
      this.btnOK.Click += new EventHandler(this.btnOK_Click);
      this.btnCancel.DialogResult = DialogResult.Cancel;
      this.btnCancel.Font = new Font("Segoe UI", 12F);
      this.btnCancel.Location = new Point(240, 185);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new Size(140, 60);
      this.btnCancel.TabIndex = 3;
      this.btnCancel.Text = "Cancel";
      this.AcceptButton = this.btnOK;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new Size(440, 265);
      this.ControlBox = false;
      this.Controls.AddRange(new Control[] { lblLot, lblCases, txtCases, lblWeight, txtWeight, btnOK, btnCancel });
      this.Name = "frmEditProdFloor";
      this.RootElement.ApplyShapeToControl = true;
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "Edit Item";
      this.ThemeName = "ControlDefault";
      this.Load += new EventHandler(this.frmEditProdFloor_Load);
      this.ResumeLayout(false);
    }
  }
}

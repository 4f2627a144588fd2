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
  /// Reprints the label of one skid, given as lot and skid number, or as a skid barcode
  /// ("1" + lot(6) + skid(2)) scanned or typed into the lot box. An unknown skid says so and the
  /// dialog stays open.
  /// </summary>
  public class frmRePrint : RadForm
  {
    private KeyHandler keyHandler;
    private RadLabel lblLot;
    private RadLabel lblSkid;
    private RadTextBox txtLot;
    private RadTextBox txtSkid;
    private RadButton btnPrint;
    private RadButton btnCancel;

    public frmRePrint()
    {
      InitializeComponent();
      // Keyboard-wedge scans only; the serial port, if any, belongs to the screen underneath.
      keyHandler = new KeyHandler("(none)", BarcodeEvent, this);
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      if (keyHandler.HandleKey(ref msg, keyData, BarcodeEvent))
        return true;
      return base.ProcessCmdKey(ref msg, keyData);
    }

    private void BarcodeEvent(object sender, string barcode)
    {
      if (barcode.Length == 9 && barcode[0] == '1')
        PrintSkid(barcode.Substring(1, 6), barcode.Substring(7));
      else
        myMessageBox.Show("Invalid Barcode Type.  Try another", "Re-Print");
    }

    private void btnPrint_Click(object sender, EventArgs e)
    {
      string lot = txtLot.Text.Trim();
      if (lot.Length == 9 && lot[0] == '1')
        BarcodeEvent(this, lot);
      else
        PrintSkid(lot, txtSkid.Text.Trim());
    }

    private void PrintSkid(string lotText, string skidText)
    {
      int lot, skid;
      object id = null;
      if (int.TryParse(lotText, out lot) && int.TryParse(skidText, out skid))
      {
        try
        {
          using (SqlConnection conn = new SqlConnection(Properties.Settings.Default.MainConn))
          {
            SqlCommand cmd = new SqlCommand("SELECT invd.id FROM invent_detail As invd JOIN invent As invt ON invt.id = invd.invent_id " +
                                            "WHERE invt.lot_no = @lot and invd.skid_no = @skid", conn);
            cmd.Parameters.AddWithValue("@lot", lot);
            cmd.Parameters.AddWithValue("@skid", skid);
            conn.Open();
            id = cmd.ExecuteScalar();
          }
        }
        catch (Exception ex)
        {
          Global.messLog.Flush("frmRePrint: {0}", ex.Message);
        }
      }

      if (id == null || id == DBNull.Value)
      {
        myMessageBox.Show(string.Format("Cannot find skid {0}-{1} in inventory!", lotText, skidText), "Re-Print");
        return;
      }

      Label.SkidLabel("Skid Label", Convert.ToInt32(id), 1);
      DialogResult = DialogResult.OK;
    }

    private void InitializeComponent()
    {
      Font big = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
      this.lblLot = new RadLabel();
      this.lblSkid = new RadLabel();
      this.txtLot = new RadTextBox();
      this.txtSkid = new RadTextBox();
      this.btnPrint = new RadButton();
      this.btnCancel = new RadButton();
      this.SuspendLayout();
      this.lblLot.Font = big;
      this.lblLot.Location = new Point(12, 16);
      this.lblLot.Name = "lblLot";
      this.lblLot.Text = "Lot #";
      this.txtLot.Font = big;
      this.txtLot.Location = new Point(150, 12);
      this.txtLot.Name = "txtLot";
      this.txtLot.Size = new Size(230, 41);
      this.txtLot.TabIndex = 0;
      this.lblSkid.Font = big;
      this.lblSkid.Location = new Point(12, 71);
      this.lblSkid.Name = "lblSkid";
      this.lblSkid.Text = "Skid #";
      this.txtSkid.Font = big;
      this.txtSkid.Location = new Point(150, 67);
      this.txtSkid.Name = "txtSkid";
      this.txtSkid.Size = new Size(230, 41);
      this.txtSkid.TabIndex = 1;
      this.btnPrint.Font = new Font("Segoe UI", 12F);
      this.btnPrint.Location = new Point(60, 130);
      this.btnPrint.Name = "btnPrint";
      this.btnPrint.Size = new Size(140, 60);
      this.btnPrint.TabIndex = 2;
      this.btnPrint.Text = "Print";
      this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
      this.btnCancel.DialogResult = DialogResult.Cancel;
      this.btnCancel.Font = new Font("Segoe UI", 12F);
      this.btnCancel.Location = new Point(240, 130);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new Size(140, 60);
      this.btnCancel.TabIndex = 3;
      this.btnCancel.Text = "Cancel";
      this.AcceptButton = this.btnPrint;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new Size(420, 210);
      this.ControlBox = false;
      this.Controls.AddRange(new Control[] { lblLot, txtLot, lblSkid, txtSkid, btnPrint, btnCancel });
      this.Name = "frmRePrint";
      this.RootElement.ApplyShapeToControl = true;
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "Re-Print Skid Label";
      this.ThemeName = "ControlDefault";
      this.ResumeLayout(false);
    }
  }
}

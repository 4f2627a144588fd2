using NorleRio;
using NorleRio.Library;
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using InventPak.Properties;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace InventPak
{
  public partial class frmToProd : RadForm
  {
    /// <summary>
    /// Reads the configured scanner port and raises BarcodeEvent. It is closed when the form
    /// closes.
    /// </summary>
    private KeyHandler keyHandler;
    private IContainer components;
    private RadLabel lblScanToFromProd;
    private ImageList imageList1;
    private RadButton btnBack;
    private RadGridView grdProd;
    private RadButton btnToFloor;
    private RadButton btnToCooler;
    private RadStatusStrip radStatusStrip1;
    private RadLabelElement lblUserList;
    /// <summary>
    /// Used one shot at a time: it is enabled after a scanner message and disables itself on its
    /// first tick.
    /// </summary>
    private Timer tmrHide;
    private RadButton btnAddUser;
    private RadButton btnRePrint;

    public frmToProd()
    {
      InitializeComponent();

      this.keyHandler = new KeyHandler(Settings.Default.ScannerPort, BarcodeEvent, this);

      this.Size = Settings.Default.ToProdScreenSize;
    }

    private void frmToProd_Load(object sender, EventArgs e)
    {
      RefreshGrid();
      Global.RefreshUserList(this.lblUserList);

      this.tmrHide.Interval = Settings.Default.ScannerMesgDelay;
    }

    private void BarcodeEvent(object sender, string Barcode)
    {
      // Only barcodes whose first character is '1' are treated as skid barcodes. Any other barcode
      // gets a message that the timer later hides.
      if ( Barcode[0] == '1' )
        MoveToFloor(Barcode, true);
      else
      {
        myMessageBox.Show("Invalid Barcode Type.  Try another", true);
        this.tmrHide.Enabled = true;
      }
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      // The key handler sees each key first. A true result means it took the key as scanner input,
      // so the base form never receives it.
      if ( keyHandler.HandleKey(ref msg, keyData, BarcodeEvent) == true )
        return true;

      return base.ProcessCmdKey(ref msg, keyData);
    }

    private void RefreshGrid()
    {
      DataTable dt = new DataTable();

      try
      {
        using (SqlConnection conn = new SqlConnection(Properties.Settings.Default.MainConn))
        {
          string sql = "select pflr.id As [pflrid], invt.po_num AS [PO Number], invt.item_code As [Item Code], " +
                       "invt.descr As [Description], " +
                       "ltrim(str(invt.lot_no)) + '-' + ltrim(str(invd.skid_no)) As [Lot Number], " +
                       "pflr.cases_left [Cases Left], " +
                       "pflr.wgt_left As [Weight Left] " +
                       "FROM prod_floor As pflr LEFT JOIN invent_detail As invd ON invd.id = pflr.invent_det_id " +
                       "LEFT JOIN invent As invt ON invt.id = invd.invent_id " +
                       "WHERE pflr.line_no = 200 and pflr.returned is null " +
                       "ORDER BY invt.item_code";

          SqlCommand cmd = new SqlCommand(sql, conn);
          SqlDataAdapter da = new SqlDataAdapter(cmd);

          da.Fill(dt);

          this.grdProd.DataSource = dt;

          this.grdProd.MasterTemplate.Refresh();
          // The hidden pflrid column is what btnToCooler_Click reads to find the selected row's
          // prod_floor id.
          this.grdProd.Columns["pflrid"].IsVisible = false;

          this.grdProd.BestFitColumns();
        }
      }
      catch ( Exception ex)
      {
        // Errors are shown rather than thrown, and the grid keeps its previous data.
        RadMessageBox.Show(ex.Message);
      }
    }

    private void grdProd_ViewCellFormatting(object sender, Telerik.WinControls.UI.CellFormattingEventArgs e)
    {
      e.CellElement.Font = this.grdProd.Font;
    }

    private void MoveToFloor(string barCode, bool scanner)
    {
      // Cancels any pending hide and clears the old message, so a message from this scan is not
      // hidden early by an earlier timer.
      this.tmrHide.Enabled = false;
      myMessageBox.Hide();

      // Assure someone is logged in
      if (Global.AddUser(this.lblUserList) == false)
        return;

      SqlStmt invSql = Global.GetStmt();
      SqlStmt invDetSql = Global.GetStmt();
      SqlStmt poSql = Global.GetStmt();

      try
      {
        // Parse barcode string to find lot number and skid number
        string lotStr = barCode.Substring(1, 6);
        // Barcode layout: character 0 is the type, characters 1 to 6 are the lot, and the rest is
        // the skid. "112345605" gives lot "123456" and skid "05". A barcode shorter than 7
        // characters throws here, and the catch below reports it.
        string skidStr = barCode.Substring(7);

        if ( invSql.DoSQLFormat("SELECT * FROM invent WHERE lot_no = '{0}'", QuoteText(lotStr)) == false )
        {          
          return;
        }

        int invId = invSql.ifetch("id");

        // A lot that QC has not released is refused, and nothing is written.
        if (invSql.tfetch("released") == false)
        {
          myMessageBox.Show("This lot has not been released by QC", scanner);

          if (scanner)
            this.tmrHide.Enabled = true;
          return;
        }

        if (invDetSql.DoSQLFormat("SELECT * FROM invent_detail WHERE invent_id = {0} and skid_no = {1}", invId, frmReceiveItem.atoi(skidStr)) == false)
        {
          myMessageBox.Show("Cannot find this skid in inventory!", scanner);

          if (scanner)
            this.tmrHide.Enabled = true;

          return;
        }

        // If the skid is already in production, a scanner rescan starts its return to the cooler.
        // Typed entry is refused instead.
        if (invDetSql.tfetch("to_prod") == true)
        {
          if (scanner)
          {
            // The argument is read from the invent_detail row before this query replaces that row.
            // After a match, ifetch("id") on the next line returns the prod_floor id that
            // ShowToCooler needs.
            if (invDetSql.DoSQLFormat("SELECT id FROM prod_floor WHERE invent_det_id = {0}", 
                                      invDetSql.ifetch("id")))
              ShowToCooler(invDetSql.ifetch("id"));  // We found the cooler data, start the move to cooler process.
            else
              myMessageBox.Show("Error! Cannot find this skid!");
          }
          else
          {
            myMessageBox.Show("This skid is already in production\r\nScan a different skid", scanner);
            if (scanner)
              this.tmrHide.Enabled = true;
          }

          return;
        }

        // Check for an older lot number available for use.
        bool olderLotAvailable = poSql.DoSQLFormat("SELECT id, lot_no, po_num FROM invent WHERE released = 1 and item_code = '{0}' and to_prod is null and po_num != '{1}'",
                                                  QuoteText(invSql.fetch("item_code")), QuoteText(invSql.fetch("po_num")));

        // This flag first records that an older lot was found. After the dialog it means the user
        // chose not to ignore it, and a true value stops the move.
        bool ignoreOlderLot = false;

        if (olderLotAvailable == true)   // One or more older lots is available
        {
          int olderInvId = poSql.ifetch("id");

          int oldLotNum = frmReceiveItem.atoi(lotStr);
          string oldPO = poSql.fetch("po_num");

          // Walks every row with dbSkip and keeps the smallest lot_no below the scanned lot. For
          // scanned lot 500 with rows 480 and 450, lot 450 is reported.
          while (olderLotAvailable == true)
          {
            if (poSql.ifetch("lot_no") < oldLotNum)
            {
              oldLotNum = poSql.ifetch("lot_no");
              oldPO = poSql.fetch("po_num");
              olderInvId = invSql.ifetch("id");

              ignoreOlderLot = true;
            }

            olderLotAvailable = poSql.dbSkip();
          }

          if (ignoreOlderLot == true)
          {
            // Answering No sets the flag, so the move is skipped. Answering Yes clears it and the
            // move goes ahead.
            ignoreOlderLot = myMessageBox.Show(String.Format("Found an older lot '{0}' P.O. Number '{1}'.\r\nIgnore this older lot?", 
                                                             oldLotNum, oldPO),
                                                             "Older Lot Found",
                                                             MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No;
          }
        }

        // When the user said to ignore older lots, and there are no older lots go on, otherwise we ask about an older lot first
        if (ignoreOlderLot == false)
        {
          // Add to floor production
          SqlHelper ih = new SqlHelper(SqlHelper.dbType.SqlServer);

          int invDetId = invDetSql.ifetch("id");

          ih.Add("invent_det_id", invDetId);
          ih.Add("user_name", string.Empty);
          ih.Add("returned", "null", false);
          ih.Add("invent_id", invId);
          ih.Add("cases_left", invDetSql.ifetch("cases_left"));
          ih.Add("wgt_left", invDetSql.dfetch("wgt_left"));
          // case_type is true when the skid's cases count is above zero.
          ih.Add("case_type", invDetSql.ifetch("cases") > 0);
          ih.Add("line_no", 200);
          ih.AddNow("scan_date");

          string whereClause = String.Format(" WHERE invent_det_id = {0}", invDetId);
          // mode is true only when no prod_floor row exists for this skid yet. BuildCmd receives
          // it together with the matching where clause.
          bool mode = !invDetSql.DoSQLFormat("SELECT id FROM prod_floor {0}", whereClause);

          // Move the lot to production floor
          invDetSql.DoSQL(ih.BuildCmd("prod_floor", mode, whereClause) );

          // Mark the skid as moved to production floor
          invDetSql.DoSQLFormat("UPDATE invent_detail SET cases_left = 0, wgt_left = 0, to_prod = 1 WHERE id = {0}", invDetId);

          // Check to see if any more skids are in the cooler
          if (invDetSql.DoSQLFormat("SELECT id FROM invent_detail WHERE invent_id = {0} and to_prod is null", invId) == false)
          {
            // This lot has all it removed from cooler.. go no further in cooler
            invDetSql.DoSQLFormat("UPDATE invent SET to_prod = 1 WHERE id = {0}", invId);
          }

          // Refreshes the grid after all the writes so the new skid appears.
          RefreshGrid();

          // The sequence is advanced after each completed move to the floor, and ShowToCooler does
          // the same after each return.
          Global.NextSequence("ref_floor_seq");
        }
      }
      catch (Exception ex)
      {
        // Every failure in the move lands here, including bad substrings and database errors.
        RadMessageBox.Show("btnToFloor_Click Excp: " + ex.Message);
      }
      finally
      {
        // The finally block closes all three statements on every path, early returns included.
        invSql.Close();
        invDetSql.Close();
        poSql.Close();
      }
    }

    private static string QuoteText(string value)
    {
      // Doubles apostrophes so a value can sit inside a quoted SQL literal, for example O'Neil
      // becomes O''Neil. Null is passed through unchanged.
      return value == null ? value : value.Replace("'", "''");
    }

    private void btnToFloor_Click(object sender, EventArgs e)
    {
      // Assure someone is logged in
      if (Global.AddUser(this.lblUserList) == false)
        return;
      
      using (frmFind frm = new frmFind())
      {
        frm.lblNum.Text = "Barcode";

        if (frm.ShowDialog() == DialogResult.OK)
        {
          // Typed entry must be exactly 9 characters and start with '1'. It then passes scanner =
          // false, so its messages stay until they are dismissed.
          if ( frm.txtNum.Text.Length != 9 || frm.txtNum.Text.StartsWith("1") == false )
          {
            myMessageBox.Show("Skid barcode number is 9 digits long\r\nand starts with '1'", "Invalid Barcode");
            return;
          }

          MoveToFloor(frm.txtNum.Text, false);
        }
      }
    }

    private void frmToProd_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Stops scanner input before the form goes away, then saves the window size for the next
      // open.
      this.keyHandler.Close();

      Settings.Default.ToProdScreenSize = this.Size;
      Settings.Default.Save();
    }

    private void ShowToCooler(int pflrId)
    {
      using (frmToCooler frm = new frmToCooler())
      {
        // Uses the prod_floor id, not the skid's inventory id.
        frm.FloorId = pflrId;  // Move to cooler uses the production floor id

        if (frm.ShowDialog() == DialogResult.OK)
        {
          // The return to the cooler, the sequence bump and the refresh happen only when the
          // dialog returns OK.
          Global.ToCooler(pflrId, frm);

          Global.NextSequence("ref_floor_seq");

          RefreshGrid();
        }
      }
    }

    private void btnToCooler_Click(object sender, EventArgs e)
    {
      // Assure someone is logged in
      if (Global.AddUser(this.lblUserList) == false)
        return;

      if (this.grdProd.SelectedRows.Count > 0)
      {
        // Reads the hidden pflrid of the first selected row and casts it to int. If no row is
        // selected, nothing happens.
        int pflrId = (int)this.grdProd.SelectedRows[0].Cells["pflrid"].Value;

        ShowToCooler(pflrId);
      }
    }

    private void tmrHide_Tick(object sender, EventArgs e)
    {
      // Disabling first makes each enable produce only one hide.
      this.tmrHide.Enabled = false;
      NorleRio.Library.myMessageBox.Hide();
    }

    private void btnAddUser_Click(object sender, EventArgs e)
    {
      Global.AddUser(this.lblUserList, true, false);
    }

    private void btnRePrint_Click(object sender, EventArgs e)
    {
      using ( frmRePrint frm = new frmRePrint())
      {
        
        // The dialog result is not used.
        frm.ShowDialog();
      }
    }

    protected override void Dispose(bool disposing)
    {
      // Disposes the designer-created components before the base form.
      if (disposing && components != null)
        components.Dispose();

      base.Dispose(disposing);
    }
  }
}

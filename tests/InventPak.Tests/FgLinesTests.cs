using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

namespace InventPak.Tests
{
  // FG Lines (frmProdLines, frmSelectLots, frmAddSkid, frmEndOfDay) on line 7 against the SQL Server
  // stand-in and the cups-pdf printer. Its rows use FG codes FG8*, raw materials RM8* and lots 8181xx.
  public class FgLinesTests
  {
    const int Line = 7;

    public FgLinesTests()
    {
      Global.userList.Clear();
      // One user at index 0, which LastUserId points to, stands in the user name columns as
      // tester.
      Global.userList.Add(new UserInfo(1, "tester", false));
      Global.LastUserId = 0;
      string fids = "SELECT id FROM fg_invent WHERE fg_code LIKE 'FG8%'";
      string invs = "SELECT id FROM invent WHERE lot_no BETWEEN 818100 AND 818199";
      // Dependent tables are cleared before fg_invent and invent so no row is left pointing at a
      // deleted run or lot.
      Sql($"DELETE FROM fg_detail WHERE fg_invent_id IN ({fids})");
      Sql($"DELETE FROM fg_line_lots WHERE fg_invent_id IN ({fids}) OR rm_code LIKE 'RM8%'");
      Sql($"DELETE FROM fg_line_lots_hist WHERE fg_invent_id IN ({fids})");
      Sql($"DELETE FROM prod_line WHERE line_no = {Line} OR fg_invent_id IN ({fids})");
      Sql($"DELETE FROM prod_floor WHERE invent_id IN ({invs})");
      Sql($"DELETE FROM invent_detail WHERE invent_id IN ({invs})");
      foreach (string t in new[] { "fg_invent", "bom", "bom_detail", "item_prefs", "journal", "eod_lots" })
        Sql($"DELETE FROM {t} WHERE fg_code LIKE 'FG8%'");
      Sql("DELETE FROM dole_products WHERE name LIKE 'FG8%'");
      Sql("DELETE FROM invent WHERE lot_no BETWEEN 818100 AND 818199");
      foreach (string fg in new[] { "FG81", "FG82" })
      {
        Sql($"INSERT INTO bom (fg_code, descr, fg_pack) VALUES ('{fg}', 'SALAD KIT {fg}', 1)");
        // rm_qty 20 is what end of day takes from a lot, and fg_weight 12.5 per case gives the
        // weights checked below.
        Sql($"INSERT INTO bom_detail (fg_code, rm_code, rm_qty, unit_desc, fg_weight) VALUES ('{fg}', 'RM81', 20, 'lb', 12.5)");
      }
      // product_type 2 makes FG82 need a licence on each skid.
      Sql("INSERT INTO dole_products (name, product_type) VALUES ('FG82', 2)");
      Lot(818101, 100);
      Lot(818102, 100);
      Lot(818103, 0);   // nothing left: not offered
    }

    static object Sql(string sql)
    {
      // Each call opens its own connection, so setup does not go through SqlStmt; ExecuteScalar
      // gives the first column of the first row, or null when there is none.
      using (var c = new SqlConnection(Properties.Settings.Default.MainConn))
      {
        c.Open();
        return new SqlCommand(sql, c).ExecuteScalar();
      }
    }

    /// <summary>
    /// Null or DBNull gives 0, so counts and missing rows read the same way.
    /// </summary>
    static int Int(string sql) { object o = Sql(sql); return o == null || o is DBNull ? 0 : Convert.ToInt32(o); }

    static int Lot(int lot, double wgt)
    {
      Sql($"INSERT INTO invent (po_num, item_code, descr, lot_no, released, weight_type, use_in_prod, product_of) VALUES ('PO8', 'RM81', 'ROMAINE', {lot}, 1, 0, 1, 'USA')");
      int id = Int($"SELECT id FROM invent WHERE lot_no = {lot}");
      // A lot with weight 0 also gets cases_left 0, so the lot has nothing left to offer.
      Sql($"INSERT INTO invent_detail (invent_id, skid_no, recvd_date, cases, cases_left, wgt_left, net_weight) VALUES ({id}, 1, GETDATE(), 10, {(wgt > 0 ? 10 : 0)}, {wgt}, 100)");
      return id;
    }

    /// <summary>A run of fg on line 7 as frmSelectLots makes it (fg_invent, prod_line, its lot); returns fg_invent.id.</summary>
    static int Run(string fg, int lot = 818101)
    {
      // The seq_no comes from the same fg_sequence the form uses, and the use-by date is nine days
      // ahead.
      Sql($"INSERT INTO fg_invent (fg_code, user_name, prod_date, line_no, cases, wgt, seq_no, use_by_date, lot_list) VALUES ('{fg}', 'tester', GETDATE(), {Line}, 0, 0, NEXT VALUE FOR fg_sequence, '{DateTime.Today.AddDays(9):yyyy-MM-dd}', '{lot}')");
      int fid = Int($"SELECT max(id) FROM fg_invent WHERE fg_code = '{fg}'");
      Sql($"INSERT INTO prod_line (line_no, fg_invent_id) VALUES ({Line}, {fid})");
      // INSERT SELECT links the lot to the prod_line row just added for this run.
      Sql($"INSERT INTO fg_line_lots (prod_line_id, fg_invent_id, rm_code, lot_no, user_name, start_date) SELECT id, {fid}, 'RM81', {lot}, 'tester', GETDATE() FROM prod_line WHERE fg_invent_id = {fid}");
      return fid;
    }

    static void Skid(int fid, int skid, int cases)
    {
      // Weight is cases times the 12.5 per case from bom_detail: 40 cases give 500.
      Sql($"INSERT INTO fg_detail (fg_invent_id, skid_no, prod_date, user_name, cases, wgt, cases_left, wgt_left) VALUES ({fid}, {skid}, GETDATE(), 'tester', {cases}, {cases * 12.5}, {cases}, {cases * 12.5})");
      // The run's totals are raised too, as the form keeps them in step with its skids.
      Sql($"UPDATE fg_invent SET cases = cases + {cases}, wgt = wgt + {cases * 12.5} WHERE id = {fid}");
    }

    /// <summary>Opens FG Lines on line 7 and hands over the form and that line's tree.</summary>
    static void OnLine(Action<frmProdLines, RadTreeView> act)
    {
      Ui.Run(() =>
      {
        using (var f = new frmProdLines())
        {
          // The form is shown before the page is chosen, and the finally block closes it even when
          // an assertion in act fails.
          f.Show();
          Ui.Get<RadPageView>(f, "pagLines").SelectedPage = Ui.Get<List<RadPageViewPage>>(f, "pageViews")[Line - 1];
          try { act(f, Ui.Get<List<RadTreeView>>(f, "treeLines")[Line - 1]); }
          finally { f.Close(); }
        }
      });
    }

    /// <summary>
    /// Fills the number box of the frmFind prompt, then presses Ok.
    /// </summary>
    static Action<Form> Type(string text) => Ui.Press("Ok", f => ((frmFind)f).txtNum.Text = text);

    /// <summary>
    /// A negative skid selects the run node; otherwise the skid node under it.
    /// </summary>
    static void Select(RadTreeView trv, int run, int skid = -1) =>
      trv.SelectedNode = skid < 0 ? trv.Nodes[run] : trv.Nodes[run].Nodes[skid];

    // The text of the first label PDF written since `since` that holds `marker`.
    static string Printed(DateTime since, string marker)
    {
      // Falls back to /root when HOME is unset.
      string dir = Path.Combine(Environment.GetEnvironmentVariable("HOME") ?? "/root", "PDF");
      for (int i = 0; i < 150; i++, Thread.Sleep(200))
        if (Directory.Exists(dir))
          foreach (var f in new DirectoryInfo(dir).GetFiles("*.pdf").Where(f => f.LastWriteTimeUtc >= since))
          {
            var p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + f.FullName + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            if (text.Contains(marker))
              return text;
          }
      throw new Exception("no label printed with " + marker);
    }

    [Fact]
    public void ScanStartsRunWithChosenLots_UnknownOrRunningCodeRefused()
    {
      var notes = new List<string>();
      var offered = new List<string>();
      OnLine((f, trv) =>
      {
        // The first scan names an unknown FG code, which only raises a message.
        Ui.Answer(Ui.Note(notes));                                    // unknown code
        // Scans carry a 30 prefix before the FG code.
        Ui.Call(f, "BarcodeEvent", null, "30FG89");
        Ui.Answer(Ui.Press("Ok", d =>
        {
          // FG81 uses one raw material, so the dialog has a single lot list.
          LotCode lc = Ui.Get<List<LotCode>>(d, "lotCodes").Single();
          offered.AddRange(lc.LotNos);
          lc.DDList.SelectedIndex = lc.LotNos.IndexOf("818102");
          Ui.Get<RadDateTimePicker>(d, "dtpUseByDate").Value = DateTime.Today.AddDays(10);
        }));
        Ui.Call(f, "BarcodeEvent", null, "30FG81");
        Assert.StartsWith("FG Code: FG81 Description: SALAD KIT FG81", trv.Nodes.Cast<RadTreeNode>().Last().Text);
        Ui.Answer(Type("FG81"), Ui.Note(notes));                      // typed (New FG) while it runs
        Ui.Call(f, "btnNewFG_Click", null, EventArgs.Empty);
      });
      Assert.Contains("Cannot Be Found", notes[0]);
      Assert.Contains("already running", notes[1]);
      // Lot 818103 has no weight left and is not offered; "(none)" is always first.
      Assert.Equal(new[] { "(none)", "818101", "818102" }, offered);
      int fid = Int("SELECT id FROM fg_invent WHERE fg_code = 'FG81'");
      // The run takes the current value of fg_sequence.
      Assert.Equal(Global.CurrentSequence("fg_sequence"), Int($"SELECT seq_no FROM fg_invent WHERE id = {fid}"));
      Assert.Equal("818102", Sql($"SELECT lot_list FROM fg_invent WHERE id = {fid}"));
      // The chosen use-by date replaces the one the dialog started with.
      Assert.Equal(DateTime.Today.AddDays(10), (DateTime)Sql($"SELECT use_by_date FROM fg_invent WHERE id = {fid}"));
      Assert.Equal(1, Int($"SELECT count(*) FROM prod_line WHERE line_no = {Line} AND fg_invent_id = {fid}"));
      Assert.Equal(818102, Int($"SELECT lot_no FROM fg_line_lots WHERE fg_invent_id = {fid} AND rm_code = 'RM81'"));
    }

    [Fact]
    public void ChangeLotAddsLotToOpenRun()
    {
      int fid = Run("FG81");
      OnLine((f, trv) =>
      {
        Ui.Answer(Ui.Press("Ok", d =>
        {
          LotCode lc = Ui.Get<List<LotCode>>(d, "lotCodes")[0];
          lc.DDList.SelectedIndex = lc.LotNos.IndexOf("818102");
        }));
        // Changing the lot adds to the open run rather than starting a second one.
        Ui.Call(f, "btnChangeLot_Click", null, EventArgs.Empty);
      });
      Assert.Equal(1, Int($"SELECT count(*) FROM prod_line WHERE line_no = {Line}"));
      Assert.Equal(2, Int($"SELECT count(*) FROM fg_line_lots WHERE fg_invent_id = {fid} AND lot_no IN (818101, 818102)"));
      // Lots are listed in the order added, joined by commas.
      Assert.Equal("818101,818102", Sql($"SELECT lot_list FROM fg_invent WHERE id = {fid}"));
    }

    [Fact]
    public void SkidAddedPrintedChangedAndDeleted()
    {
      int fid = Run("FG81");
      int seq = Int($"SELECT seq_no FROM fg_invent WHERE id = {fid}");
      DateTime since = DateTime.UtcNow.AddSeconds(-1);
      var notes = new List<string>();
      OnLine((f, trv) =>
      {
        Ui.Answer(f2 =>
        {
          // A case count of 0 is refused with a message and the dialog stays open, so the second
          // Print with 40 saves the skid.
          Ui.Get<RadTextBox>(f2, "txtCases").Text = "0";
          Ui.Press("Print")(f2);                                     // refused: opens the note below
          Ui.Get<RadTextBox>(f2, "txtCases").Text = "40";
          Ui.Press("Print")(f2);
        }, Ui.Note(notes));
        Ui.Call(f, "btnAddSkid_Click", null, EventArgs.Empty);
        // 40 cases at 12.5 give a weight of 500.
        Assert.Contains("Cases: 40 Weight: 500", trv.Nodes[0].Nodes[0].Text);

        Select(trv, 0, 0);
        Ui.Answer(Type("30"));
        Ui.Call(f, "btnChangeCases_Click", null, EventArgs.Empty);
        // The skid is selected again before reprinting.
        Select(trv, 0, 0);
        Ui.Call(f, "btnReprint_Click", null, EventArgs.Empty);
        // 30 cases at 12.5 give 375.
        Assert.Contains("Cases: 30 Weight: 375", trv.Nodes[0].Nodes[0].Text);
      });
      Assert.Contains("Case count must be valid", notes[0]);
      // The case count saved as the item's default is the 40 first entered, not the changed 30.
      Assert.Equal(40, Int("SELECT case_skid FROM item_prefs WHERE fg_code = 'FG81'"));
      Assert.Equal(30, Int($"SELECT cases_left FROM fg_detail WHERE fg_invent_id = {fid} AND skid_no = 1"));
      Assert.Equal(375, Int($"SELECT wgt FROM fg_detail WHERE fg_invent_id = {fid} AND skid_no = 1"));
      Assert.Equal(30, Int($"SELECT cases FROM fg_invent WHERE id = {fid}"));   // run totals follow
      // The label prints the run's seq_no as six digits.
      Assert.Contains(seq.ToString("000000"), Printed(since, "SEQ#"));

      // A fresh form is opened for the delete, reading the changed skid back from the database.
      OnLine((f, trv) =>
      {
        Select(trv, 0, 0);
        Ui.Answer(Ui.Press("Yes"));
        Ui.Call(f, "btnDelete_Click", null, EventArgs.Empty);
        Assert.Empty(trv.Nodes[0].Nodes);
      });
      Assert.Equal(0, Int($"SELECT count(*) FROM fg_detail WHERE fg_invent_id = {fid}"));
    }

    [Fact]
    public void DoleSkidNeedsLicence()
    {
      int fid = Run("FG82");
      bool printable = true;
      var notes = new List<string>();
      OnLine((f, trv) =>
      {
        Ui.Answer(d =>
        {
          // Print starts disabled until a licence is scanned.
          printable = Ui.Get<RadButton>(d, "btnAddItem").Enabled;
          Ui.Get<RadTextBox>(d, "txtCases").Text = "8";
          // A licence too long to store raises the one message and leaves the dialog open.
          Ui.Call(d, "BarcodeEvent", null, "DZ1234567890123456789012");   // too long to save: said, form stays
          Ui.Press("Print")(d);
          Ui.Call(d, "BarcodeEvent", null, "DZ123456789");          // licence scanned
          Ui.Press("Print")(d);
        }, Ui.Note(notes));
        Ui.Call(f, "btnAddSkid_Click", null, EventArgs.Empty);
        Ui.Answer(d =>
        {
          Ui.Get<RadTextBox>(d, "txtCases").Text = "8";
          Ui.Call(d, "BarcodeEvent", null, "DZ987654321");
          Ui.Call(d, "BarcodeEvent", null, "ENTER");                // saved by the command barcode
        });
        Ui.Call(f, "btnAddSkid_Click", null, EventArgs.Empty);
      });
      Assert.False(printable);
      Assert.Single(notes);
      // The DZ prefix is not stored: DZ123456789 is saved as 123456789.
      Assert.Equal("123456789", Sql($"SELECT dole_license FROM fg_detail WHERE fg_invent_id = {fid} AND skid_no = 1"));
      Assert.Equal("987654321", Sql($"SELECT dole_license FROM fg_detail WHERE fg_invent_id = {fid} AND skid_no = 2"));
      // Two skids of 8 cases at 12.5: 2 × 100 = 200.
      Assert.Equal(200, Int($"SELECT wgt FROM fg_invent WHERE id = {fid}"));
    }

    [Fact]
    public void RunDeletedOnlyWithoutProduction_LastRunClosed()
    {
      int fid1 = Run("FG81");
      Skid(fid1, 1, 10);
      int fid2 = Run("FG82");
      var notes = new List<string>();
      OnLine((f, trv) =>
      {
        Select(trv, 0);
        Ui.Answer(Ui.Note(notes));
        // Deleting the run with a skid is refused with a message.
        Ui.Call(f, "btnDelete_Click", null, EventArgs.Empty);
        Select(trv, 1);
        Ui.Answer(Ui.Press("Yes"));
        // The second run has no skids, so after Yes its fg_invent and prod_line rows go.
        Ui.Call(f, "btnDelete_Click", null, EventArgs.Empty);
        Assert.Single(trv.Nodes);
        Ui.Answer(Ui.Press("Yes"));
        // The remaining run is closed: close_flag set and end_date filled.
        Ui.Call(f, "btnCloseItem_Click", null, EventArgs.Empty);
      });
      Assert.Contains("Product has already been produced", notes[0]);
      Assert.Equal(0, Int($"SELECT count(*) FROM fg_invent WHERE id = {fid2}"));
      Assert.Equal(0, Int($"SELECT count(*) FROM prod_line WHERE fg_invent_id = {fid2}"));
      Assert.Equal(1, Int($"SELECT count(*) FROM fg_invent WHERE id = {fid1} AND close_flag = 1 AND end_date IS NOT NULL"));
    }

    [Fact]
    public void EndOfDayWritesLotsDrawsDownAndReturns()
    {
      int fid = Run("FG81");
      Skid(fid, 1, 40);
      // Lot 818103, which has no weight left, is put first by its earlier start time.
      Sql($"INSERT INTO fg_line_lots (prod_line_id, fg_invent_id, rm_code, lot_no, user_name, start_date) SELECT id, {fid}, 'RM81', 818103, 'tester', DATEADD(minute, -1, GETDATE()) FROM prod_line WHERE fg_invent_id = {fid}");   // drawn from first
      int inv = Int("SELECT id FROM invent WHERE lot_no = 818101");
      // A second skid of lot 818101, already empty and in production.
      Sql($"INSERT INTO invent_detail (invent_id, skid_no, recvd_date, cases, cases_left, wgt_left, net_weight, to_prod) VALUES ({inv}, 2, GETDATE(), 10, 0, 0, 50, 1)");
      int det2 = Int($"SELECT id FROM invent_detail WHERE invent_id = {inv} AND skid_no = 2");
      foreach (int line in new[] { Line, 200 })   // on the line, and left in the receiving area
        Sql($"INSERT INTO prod_floor (invent_det_id, invent_id, line_no, user_name, case_type, cases_left, wgt_left, scan_date) VALUES ({det2}, {inv}, {line}, 'tester', 1, 4, 20, GETDATE())");
      string errors = null;
      DataTable grid = null;
      OnLine((f, trv) =>
      {
        Ui.Answer(d =>
        {
          grid = (DataTable)Ui.Get<RadGridView>(d, "grdUsers").DataSource;
          // The extra OK click is queued and runs while the Run press is still working, so the
          // form has to bear a second press.
          d.BeginInvoke((MethodInvoker)Ui.Get<RadButton>(d, "btnOk").PerformClick);   // pressed again while the run repaints
          Ui.Press("Run")(d);
          errors = Ui.Get<RadTextBox>(d, "txtErrors").Text;
          Ui.Press("Back")(d);
        });
        Ui.Call(f, "btnEndOfDay_Click", null, EventArgs.Empty);
      });
      Assert.Contains(grid.Rows.Cast<DataRow>(), r => r["Product"].ToString() == "FG81" && Convert.ToInt32(r["Line"]) == Line);
      // Lot 818103 is reported as empty and the run goes on to finish.
      Assert.Contains("No material left for RM code RM81 lot #818103", errors);
      Assert.Contains("End of Day Complete!", errors);
      Assert.Equal(1, Int($"SELECT count(*) FROM eod_lots WHERE fg_code = 'FG81' AND raw_mat = 1 AND lot_no = 818101 AND line_no = {Line} AND cases = 4"));
      Assert.Equal(1, Int($"SELECT count(*) FROM eod_lots WHERE fg_code = 'FG81' AND raw_mat = 0 AND lot_no = 818101 AND cases = 40"));
      Assert.Equal(80, Int($"SELECT wgt_left FROM invent_detail WHERE invent_id = {inv} AND skid_no = 1"));  // 100 - rm_qty 20
      // The journal records the same 20 taken from skid 1.
      Assert.Equal(20, Int("SELECT sum(amount) FROM journal WHERE fg_code = 'FG81' AND lot_no = 818101"));
      // 20, not the 40 on both floor rows together.
      Assert.Equal(20, Int($"SELECT wgt_left FROM invent_detail WHERE id = {det2}"));                     // returned to the cooler
      // The line is cleared and the run is flagged for export.
      Assert.Equal(0, Int($"SELECT count(*) FROM prod_line WHERE line_no = {Line}"));
      Assert.Equal(1, Int($"SELECT count(*) FROM fg_invent WHERE id = {fid} AND export_flag = 1"));
    }

    [Fact]
    public void EndOfDayDrawsEachMaterialOnceFromItsRunsOldestLot()
    {
      // FG81 now also uses 5 of RM82.
      Sql("INSERT INTO bom_detail (fg_code, rm_code, rm_qty, unit_desc, fg_weight) VALUES ('FG81', 'RM82', 5, 'lb', 12.5)");
      Sql($"UPDATE invent SET item_code = 'RM82' WHERE id = {Lot(818104, 100)}");
      Lot(818105, 100);
      int fid = Run("FG81");   // RM81 from 818101, then 818102; RM82 from 818104
      // The second RM81 lot starts a minute later, so 818101 is the run's oldest RM81 lot.
      foreach (string lot in new[] { "'RM81', 818102, DATEADD(minute, 1, GETDATE())", "'RM82', 818104, GETDATE()" })
        Sql($"INSERT INTO fg_line_lots (prod_line_id, fg_invent_id, rm_code, lot_no, start_date, user_name) SELECT id, {fid}, {lot}, 'tester' FROM prod_line WHERE fg_invent_id = {fid}");
      Run("FG82", 818105);     // RM81 from 818105
      // An apostrophe in a user name has to reach journal.eod_user intact.
      Global.userList.Add(new UserInfo(2, "O'Neil", false));
      Ui.Run(() =>
      {
        using (var f = new frmEndOfDay())
        {
          f.Show();
          Ui.Call(f, "btnOk_Click", null, EventArgs.Empty);
          f.Close();
        }
      });
      // Each material is taken once per run from its oldest lot: 818101 gives 20 (80 left), 818102
      // is untouched (100), 818104 gives RM82's 5 (95), and FG82's run takes 20 from 818105 (80).
      Assert.Equal(new[] { 80, 100, 95, 80 }, new[] { 818101, 818102, 818104, 818105 }.Select(lot =>
        Int($"SELECT wgt_left FROM invent_detail WHERE invent_id = (SELECT id FROM invent WHERE lot_no = {lot})")));
      Assert.Equal("O'Neil", Sql("SELECT max(eod_user) FROM journal WHERE fg_code = 'FG81'"));
    }
  }
}

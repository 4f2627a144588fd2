/*
 * Each test seeds lots with raw SQL and opens a screen inside WithForm. It then invokes private
 * handlers and barcode events through Ui.Call, answering dialogs with queued responders. Results
 * are read back as comma strings: Floor gives line, cases, weight and returned for each prod_floor
 * row, and Skid gives one skid's cases left, weight left and to_prod. The reprint test also waits
 * for a PDF and reads it with pdftotext.
 */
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
  // To / From Production, Lettuce Lines and Production Tables, run on their screens against the
  // SQL Server stand-in. Lots 717101-717199 and items "P7*" belong to this class.
  public class ProductionTests
  {
    /// <summary>
    /// xUnit builds a new instance per test, so the static user list is reset to the single user
    /// 'tester' before each test.
    /// </summary>
    public ProductionTests()
    {
      Directory.CreateDirectory(Settings.DEFAULT_DATAPATH);   // as the main window does
      Global.userList.Clear();
      Global.userList.Add(new UserInfo(1, "tester", false));
      Global.LastUserId = 0;
    }

    /// <summary>
    /// Each statement opens its own connection, and only the first column of the first row is
    /// returned.
    /// </summary>
    static object Sql(string sql)
    {
      using (var c = new SqlConnection(Properties.Settings.Default.MainConn))
      {
        c.Open();
        return new SqlCommand(sql, c).ExecuteScalar();
      }
    }

    /// <summary>
    /// No row and SQL NULL both read as 0.
    /// </summary>
    static int Int(string sql) { object o = Sql(sql); return o == null || o is DBNull ? 0 : Convert.ToInt32(o); }

    /// <summary>A lot of skids holding 10 cases / 50 lb each, in the cooler; returns invent.id.</summary>
    static int Lot(int lot, string item, string po, bool released = true, int skids = 1)
    {
      // Dependent rows are deleted first: prod_floor, then invent_detail, then invent. Matching on
      // item code too clears rows a previous run left under another lot.
      string ids = "SELECT id FROM invent WHERE lot_no = " + lot;
      Sql($"DELETE FROM prod_floor WHERE invent_id IN ({ids})");
      Sql($"DELETE FROM invent_detail WHERE invent_id IN ({ids})");
      Sql($"DELETE FROM invent WHERE lot_no = {lot} OR (item_code = '{item}')");
      Sql($"INSERT INTO invent (po_num, item_code, descr, lot_no, released, weight_type, use_in_prod, product_of) " +
          $"VALUES ('{po}', '{item}', 'Test {item}', {lot}, {(released ? 1 : 0)}, 0, 1, 'USA')");
      int id = Int(ids);
      // Every skid holds 10 cases and 50 lb, so one case is 5 lb in the partial-return numbers
      // below.
      for (int s = 1; s <= skids; s++)
        Sql($"INSERT INTO invent_detail (invent_id, skid_no, recvd_date, cases, cases_left, wgt_left, net_weight, qty) " +
            $"VALUES ({id}, {s}, GETDATE(), 10, 10, 50, 50, 10)");
      return id;
    }

    static int DetId(int lot, int skid) =>
      Int($"SELECT d.id FROM invent_detail d JOIN invent i ON i.id = d.invent_id WHERE i.lot_no = {lot} AND d.skid_no = {skid}");

    /// <summary>Puts skid 1 of the lot on a line as the screens do; returns the prod_floor id.</summary>
    static int OnLine(int lot, int line)
    {
      int det = DetId(lot, 1);
      // Mirrors a move to the floor: the skid is emptied and flagged to_prod, and a prod_floor row
      // carries its full 10 cases and 50 lb on the given line.
      Sql($"UPDATE invent_detail SET cases_left = 0, wgt_left = 0, to_prod = 1 WHERE id = {det}");
      Sql($"INSERT INTO prod_floor (invent_det_id, invent_id, line_no, user_name, case_type, cases_left, wgt_left, scan_date) " +
          $"SELECT id, invent_id, {line}, 'tester', 1, 10, 50, GETDATE() FROM invent_detail WHERE id = {det}");
      return Int($"SELECT max(id) FROM prod_floor WHERE invent_det_id = {det}");
    }

    static string Floor(int lot) =>
      string.Join(";", SqlRows($"SELECT p.line_no, p.cases_left, p.wgt_left, p.returned FROM prod_floor p JOIN invent i ON i.id = p.invent_id WHERE i.lot_no = {lot} ORDER BY p.id"));

    static IEnumerable<string> SqlRows(string sql)
    {
      var t = new DataTable();
      using (var c = new SqlConnection(Properties.Settings.Default.MainConn))
        new SqlDataAdapter(sql, c).Fill(t);
      return t.Rows.Cast<DataRow>().Select(r => string.Join(",", r.ItemArray.Select(v => v is DBNull ? "-" : Convert.ToString(v))));
    }

    static string Skid(int lot, int skid) =>
      SqlRows($"SELECT cases_left, wgt_left, to_prod FROM invent_detail WHERE id = {DetId(lot, skid)}").Single();

    /// <summary>
    /// For example, lot 717101 skid 1 gives (1000000 + 717101) * 100 + 1 = 171710101.
    /// </summary>
    static string Barcode(int lot, int skid) => ((1000000 + lot) * 100 + skid).ToString();

    static List<string> Lots(RadGridView g, string col) =>
      ((DataTable)g.DataSource).Rows.Cast<DataRow>().Select(r => (string)r[col]).ToList();

    /// <summary>The text of the non-blocking notice myMessageBox shows for scanned entries.</summary>
    static string Notice() =>
      Ui.Texts(Application.OpenForms.OfType<NorleRio.Library.myRadForm>().Last(f => f.Visible));

    static void Select(RadGridView g, string col, string lot) =>
      g.Rows.First(r => (string)r.Cells[col].Value == lot).IsSelected = true;

    /// <summary>True when cups-pdf wrote a PDF since `since` whose text holds every marker (waits up to 20 s).</summary>
    static bool Printed(DateTime since, params string[] markers)
    {
      // Polls 100 times at 200 ms and converts each PDF written since the start time to text on
      // stdout; a PDF missing any marker is skipped.
      string dir = Path.Combine(Environment.GetEnvironmentVariable("HOME") ?? "/root", "PDF");
      for (int i = 0; i < 100; i++, Thread.Sleep(200))
        foreach (FileInfo f in Directory.Exists(dir) ? new DirectoryInfo(dir).GetFiles("*.pdf") : new FileInfo[0])
          if (f.LastWriteTime >= since)
          {
            var p = Process.Start(new ProcessStartInfo("pdftotext", "\"" + f.FullName + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
            string text = p.StandardOutput.ReadToEnd();
            if (markers.All(text.Contains))
              return true;
          }
      return false;
    }

    static void WithForm<T>(T f, Action<T> act) where T : Form
    {
      // The finally closes the form and hides any notice even after a failed assertion, so no
      // window is left behind for the next Notice().
      f.Show();
      try { act(f); }
      finally { f.Close(); f.Dispose(); NorleRio.Library.myMessageBox.Hide(); }
    }

    [Fact]
    public void ToProd_TypedThenScannedSkidsGoToReceivingArea()
    {
      Lot(717101, "P7A", "P7PO1", skids: 2);
      // The responder types skid 1's barcode into the number dialog that btnToFloor_Click opens.
      Ui.Answer(Ui.Press("Ok", f => Ui.Get<RadTextBox>(f, "txtNum").Text = Barcode(717101, 1)));
      Ui.Run(() => WithForm(new frmToProd(), f =>
      {
        Ui.Call(f, "btnToFloor_Click", null, EventArgs.Empty);
        Assert.Equal("200,10,50,-", Floor(717101));
        Assert.Equal("0,0,True", Skid(717101, 1));
        // The lot's invent row is expected to carry to_prod only after its second and last skid
        // has gone.
        Assert.Equal(0, Int("SELECT count(*) FROM invent WHERE lot_no = 717101 AND to_prod = 1"));

        Ui.Call(f, "BarcodeEvent", null, Barcode(717101, 2));
        Assert.Equal("0,0,True", Skid(717101, 2));
        Assert.Equal(1, Int("SELECT count(*) FROM invent WHERE lot_no = 717101 AND to_prod = 1"));
        Assert.Equal(2, Lots(Ui.Get<RadGridView>(f, "grdProd"), "Lot Number").Count(l => l.StartsWith("717101-")));
      }));
    }

    [Fact]
    public void ToProd_RefusesUnreleasedUnknownAndAlreadyInProduction()
    {
      Lot(717102, "P7B", "P7PO2", released: false);
      Lot(717103, "P7C", "P7PO3");
      OnLine(717103, 200);
      var typed = new List<string>();
      // "17171021" has only 8 digits, so the typed entry is refused; Note records that message in
      // typed and presses OK.
      Ui.Answer(Ui.Press("Ok", f => Ui.Get<RadTextBox>(f, "txtNum").Text = "17171021"), Ui.Note(typed, "OK"));
      Ui.Run(() => WithForm(new frmToProd(), f =>
      {
        Ui.Call(f, "BarcodeEvent", null, Barcode(717102, 1));
        Assert.Contains("not been released by QC", Notice());
        Ui.Call(f, "BarcodeEvent", null, Barcode(717103, 9));
        Assert.Contains("Cannot find this skid", Notice());
        Ui.Call(f, "MoveToFloor", Barcode(717103, 1), false);
        Assert.Contains("already in production", Notice());
        Ui.Call(f, "btnToFloor_Click", null, EventArgs.Empty);   // 8 digits typed: refused
      }));
      Assert.Contains("9 digits", typed[0]);
      Assert.Equal("", Floor(717102));
      Assert.Equal("200,10,50,-", Floor(717103));
    }

    [Fact]
    public void ToProd_OlderReleasedLotIsOfferedFirst()
    {
      Lot(717105, "P7D", "P7PO5");
      // The lot is inserted after Lot(717105), because Lot deletes every P7D row. Released with
      // the same item, it is offered first: the No answer leaves nothing moved and the Yes answer
      // moves the skid.
      Sql("DELETE FROM invent WHERE lot_no = 717104");
      Sql("INSERT INTO invent (po_num, item_code, descr, lot_no, released) VALUES ('P7PO4', 'P7D', 'Older', 717104, 1)");
      var asked = new List<string>();
      Ui.Answer(Ui.Note(asked, "No"), Ui.Note(asked, "Yes"));
      Ui.Run(() => WithForm(new frmToProd(), f =>
      {
        Ui.Call(f, "BarcodeEvent", null, Barcode(717105, 1));
        Assert.Equal("", Floor(717105));
        Ui.Call(f, "BarcodeEvent", null, Barcode(717105, 1));
        Assert.Equal("200,10,50,-", Floor(717105));
      }));
      Assert.Contains("older lot '717104' P.O. Number 'P7PO4'", asked[0]);
    }

    [Fact]
    public void ToProd_BackToCoolerFromGridAndReprint()
    {
      Lot(717106, "P7E", "P7PO6");
      OnLine(717106, 200);
      // Starting one second back lets a PDF stamped in the same second still count.
      DateTime start = DateTime.Now.AddSeconds(-1);
      var said = new List<string>();
      // The third responder answers the message that the inner Print press raises for the unknown
      // skid 7, and records it in said.
      Ui.Answer(Ui.Press("OK"),
        Ui.Press("Print", f =>
        {
          // An unknown skid says so and leaves the dialog open; then the barcode of a known one.
          Ui.Get<RadTextBox>(f, "txtLot").Text = "717106";
          Ui.Get<RadTextBox>(f, "txtSkid").Text = "7";
          Ui.Press("Print")(f);
          Ui.Get<RadTextBox>(f, "txtLot").Text = Barcode(717106, 1);
        }),
        Ui.Note(said, "OK"));
      Ui.Run(() => WithForm(new frmToProd(), f =>
      {
        Select(Ui.Get<RadGridView>(f, "grdProd"), "Lot Number", "717106-1");
        Ui.Call(f, "btnToCooler_Click", null, EventArgs.Empty);
        // The floor row is zeroed and marked returned, while the skid gets its 10 cases and 50 lb
        // back with to_prod cleared.
        Assert.Equal("200,0,0,True", Floor(717106));
        Assert.Equal("10,50,-", Skid(717106, 1));
        Assert.DoesNotContain("717106-1", Lots(Ui.Get<RadGridView>(f, "grdProd"), "Lot Number"));
        Ui.Call(f, "btnRePrint_Click", null, EventArgs.Empty);
      }));
      Assert.Contains("Cannot find skid 717106-7", said[0]);
      Assert.True(Printed(start, "SKID# 1", "ITEM# P7E"));
    }

    [Fact]
    public void LettuceLine_ScanTypeSendBackRemoveAndReload()
    {
      Lot(717110, "P7F", "P7PO10", skids: 2);
      Lot(717111, "P7G", "P7PO11");
      Ui.Answer(Ui.Press("Ok", f => Ui.Get<RadTextBox>(f, "txtNum").Text = Barcode(717110, 2)),
        Ui.Press("OK", f => Ui.Get<RadTextBox>(f, "txtAmount").Text = "4"),
        Ui.Press("Yes"));
      Ui.Run(() => WithForm(new frmLettuceLines(), f =>
      {
        var pag = Ui.Get<RadPageView>(f, "pagLines");
        var grids = Ui.Get<List<RadGridView>>(f, "grdViews");
        pag.SelectedPage = Ui.Get<List<RadPageViewPage>>(f, "pageViews")[1];
        Ui.Call(f, "BarcodeEvent", null, Barcode(717110, 1));
        Ui.Call(f, "btnToLine_Click", null, EventArgs.Empty);
        Assert.Equal("2,10,50,-;2,10,50,-", Floor(717110));
        Assert.Equal("0,0,True", Skid(717110, 2));
        Assert.Equal(2, Lots(grids[1], "Lot").Count(l => l.StartsWith("717110-")));

        Select(grids[1], "Lot", "717110-1");
        Ui.Call(f, "btnToCooler_Click", null, EventArgs.Empty);   // 4 of 10 cases back
        // 4 cases at 5 lb is 20 lb, so the floor row keeps 6 cases and 30 lb.
        Assert.Equal("2,6,30,-;2,10,50,-", Floor(717110));
        Assert.Equal("4,20,-", Skid(717110, 1));

        Select(grids[1], "Lot", "717110-2");
        Ui.Call(f, "btnRemove_Click", null, EventArgs.Empty);
        Assert.Equal("2,6,30,-", Floor(717110));
        Assert.Equal("10,50,-", Skid(717110, 2));

        OnLine(717111, 1);   // put there by another screen
        Global.NextSequence("ref_line_seq_1");
        Ui.Call(f, "tmrRefresh_Tick", null, EventArgs.Empty);
        Assert.Contains("717111-1", Lots(grids[0], "Lot"));
      }));
    }

    [Fact]
    public void ProdTables_DragWholeOrPartDoubleClickEditAndReload()
    {
      Lot(717120, "P7H", "P7PO20");
      Lot(717121, "P7I", "P7PO21");
      Lot(717122, "P7J", "P7PO22");
      OnLine(717120, 200);
      OnLine(717121, 200);
      // The answers, in order: Yes moves the first drop whole; No and then 4 split the second; OK
      // saves the edit from the double-click; Yes moves the remainder whole.
      Ui.Answer(Ui.Press("Yes"), Ui.Press("No"), Ui.Press("OK", f => Ui.Get<RadTextBox>(f, "txtAmount").Text = "4"),
        Ui.Press("OK", f => { Ui.Get<RadTextBox>(f, "txtCases").Text = "3"; Ui.Get<RadTextBox>(f, "txtWeight").Text = "12.5"; }),
        Ui.Press("Yes"));
      Ui.Run(() => WithForm(new frmProdTables(), f =>
      {
        var grids = Ui.Get<List<DragAndDropRadGrid>>(f, "grdViews");
        DragAndDropRadGrid recv = grids.Single(g => g.TabIndex == 200), line3 = grids.Single(g => g.TabIndex == 3);
        Select(recv, "Lot", "717120-1");
        Assert.True(line3.DropRows(recv, 0));   // whole skid
        Assert.Equal("3,10,50,-", Floor(717120));
        Assert.Equal(new[] { "717120-1" }, Lots(line3, "Lot"));
        Assert.DoesNotContain("717120-1", Lots(recv, "Lot"));

        Select(recv, "Lot", "717121-1");
        Assert.True(line3.DropRows(recv, 1));   // 4 of 10 cases; the rest stays behind
        Assert.Equal("3,4,20,-;200,6,30,-", Floor(717121));
        Assert.Equal(new[] { "717120-1", "717121-1" }, Lots(line3, "Lot"));

        Select(line3, "Lot", "717120-1");   // double-click: edit cases and weight left
        Ui.Call(line3, "OnCellDoubleClick", new DataGridViewCellEventArgs(2, 0));
        Assert.Equal("3,3,12.5,-", Floor(717120));
        Assert.Equal(3, (int)line3.Rows[0].Cells["Cases"].Value);

        Select(recv, "Lot", "717121-1");   // the remainder left behind, moved whole
        Assert.True(line3.DropRows(recv, 2));
        Assert.Equal("3,4,20,-;3,6,30,-", Floor(717121));

        OnLine(717122, 200);
        Global.NextSequence("ref_floor_seq");
        Ui.Call(f, "tmrRefresh_Tick", null, EventArgs.Empty);
        Assert.Contains("717122-1", Lots(recv, "Lot"));
      }));
    }
  }
}

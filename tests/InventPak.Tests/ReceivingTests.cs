/*
 * Drives the Receiving screen end to end. Each test seeds trailer, invent_po, po, invent and
 * invent_detail rows with direct SQL, opens the screen through Screen, and clicks its buttons or
 * calls its handlers while its dialogs are answered. It then checks the database, the tree's texts
 * and colours, and any label PDF that Printed finds. The seed helpers return the new row id, so
 * they chain as Lot(Po(Trailer(...))). xUnit builds a new instance for every test, so the
 * constructor's reset of trailers and users runs before each one.
 */
using System;
using System.Collections.Generic;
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
  // The Receiving screen (frmTrailerList) and its dialogs, run from the screen against the SQL
  // Server stand-in, cups-pdf and the camera stand-in. Lots 806101-806199, items and P.O.s "R6*"
  // belong to this class; every test first closes all open trailers, so docks are free.
  public class ReceivingTests
  {
    public ReceivingTests()
    {
      Directory.CreateDirectory(Settings.DEFAULT_DATAPATH); // frmMain makes it in the program
      // Only rows with close_flag NULL count as open; TreeListsOpenTrailersInOrder shows that a
      // closed trailer stays off the tree. After this step a test sees only the trailers it adds
      // itself.
      Sql("UPDATE trailer SET close_flag = 1 WHERE close_flag IS NULL");
      // Every test starts with tester as the only user. Screens stamp that name into user_name,
      // and AddUserAndLogOut expects the label to start with it.
      Global.userList.Clear();
      Global.userList.Add(new UserInfo(1, "tester", false));
      Global.LastUserId = 0;
    }

    /// <summary>
    /// Opens a new connection for each statement and returns the first column of the first row.
    /// ExecuteScalar gives null when nothing is returned, as for a plain INSERT, UPDATE or DELETE.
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
    /// Null (no row) and DBNull (a NULL value, such as max over no rows) both read as 0. A lookup
    /// on missing data therefore fails its assertion instead of throwing.
    /// </summary>
    static int Int(string sql) { object o = Sql(sql); return o == null || o is DBNull ? 0 : Convert.ToInt32(o); }

    /// <summary>
    /// closed 1 stores close_flag 1 and anything else stores NULL, meaning open. The id is read
    /// back with max(id), so it is the row just inserted as long as nothing else inserts in
    /// between.
    /// </summary>
    static int Trailer(int dock, string carrier, string plate = "", int closed = 0)
    {
      Sql($"INSERT INTO trailer (door, carrier, trailer_plate, close_flag) VALUES ({dock}, '{carrier}', '{plate}', {(closed == 1 ? "1" : "NULL")})");
      return Int("SELECT max(id) FROM trailer");
    }

    /// <summary>
    /// Only invent_po is cleared here; the invent rows of a lot are cleared by Lot. The supplier is
    /// always R6 FARMS, which gives tree texts such as "R6PO11 R6 FARMS".
    /// </summary>
    static int Po(int trailer, string po, int recvd = 0)
    {
      Sql($"DELETE FROM invent_po WHERE po_num = '{po}'");
      Sql($"INSERT INTO invent_po (trailer_id, po_num, supp_name, recvd_flag) VALUES ({trailer}, '{po}', 'R6 FARMS', {recvd})");
      return Int("SELECT max(id) FROM invent_po");
    }

    /// <summary>A lot of the P.O.; a grower means its lot info is entered. Returns invent.id.</summary>
    static int Lot(int poId, int lot, string item, int weight, int inProd, string grower = null, int recvd = 0)
    {
      // Deletes run child first (images, then skids, then the invent row, then the item's po
      // line), so rerunning with the same lot number or item code starts clean.
      Sql($"DELETE FROM invent_images WHERE invent_id IN (SELECT id FROM invent WHERE lot_no = {lot})");
      Sql($"DELETE FROM invent_detail WHERE invent_id IN (SELECT id FROM invent WHERE lot_no = {lot})");
      Sql($"DELETE FROM invent WHERE lot_no = {lot}");
      Sql($"DELETE FROM po WHERE item_code = '{item}'");
      // The po line copies the P.O. number and supplier from the invent_po row, so the item exists
      // both as an order line and as a received lot.
      Sql($"INSERT INTO po (po_num, supp_name, item_code, descr, qty, weight_type, use_in_prod) SELECT po_num, supp_name, '{item}', 'ROMAINE', 40, {weight}, {inProd} FROM invent_po WHERE id = {poId}");
      // Every lot is ordered 40 with 30 received, which the tree shows as "Order 40 Recvd 30". An
      // omitted grower is written as SQL NULL; any other value is quoted.
      Sql($"INSERT INTO invent (invent_po_id, trailer_id, po_num, supp_name, item_code, descr, lot_no, qty, recvd_qty, weight_type, use_in_prod, grower, product_of, recvd_flag) " +
          $"SELECT id, trailer_id, po_num, supp_name, '{item}', 'ROMAINE', {lot}, 40, 30, {weight}, {inProd}, {(grower == null ? "NULL" : "'" + grower + "'")}, 'USA', {recvd} FROM invent_po WHERE id = {poId}");
      return Int($"SELECT id FROM invent WHERE lot_no = {lot}");
    }

    /// <summary>
    /// Every skid gets 5 cases, 5 left, wgt_left equal to net and a receive time of 14:05:09, which
    /// the tree shows as 02:05:09 PM. Weighed lots pass a net and qty 0; counted lots pass net 0
    /// and a qty.
    /// </summary>
    static int Skid(int inventId, int skidNo, double net, int qty, int recvd = 0)
    {
      Sql($"INSERT INTO invent_detail (invent_id, skid_no, recvd_date, net_weight, qty, cases, cases_left, wgt_left, recvd_flag) VALUES ({inventId}, {skidNo}, '2024-05-01 14:05:09', {net}, {qty}, 5, 5, {net}, {recvd})");
      return Int("SELECT max(id) FROM invent_detail");
    }

    /// <summary>Opens the Receiving screen, runs body on it and closes it.</summary>
    static void Screen(Action<frmTrailerList, RadTreeView> body)
    {
      // The form is created, shown and closed inside Ui.Run. Close sits in finally, so a failing
      // assertion still closes the form before using disposes it.
      Ui.Run(() =>
      {
        using (var f = new frmTrailerList())
        {
          f.Show();
          try { body(f, Ui.Get<RadTreeView>(f, "trvTrailers")); }
          finally { f.Close(); }
        }
      });
    }

    /// <summary>
    /// Flattens the tree depth first, each parent before its children. First in Select therefore
    /// finds the topmost match, such as a lot node rather than one of its skids.
    /// </summary>
    static IEnumerable<RadTreeNode> All(RadTreeNodeCollection nodes) => nodes.SelectMany(n => new[] { n }.Concat(All(n.Nodes)));

    /// <summary>
    /// The screen's buttons act on SelectedNode. The node text only has to start with the prefix,
    /// so tests end item codes with a space ("R6C ") to keep them from matching longer codes.
    /// </summary>
    static RadTreeNode Select(RadTreeView t, string start) => t.SelectedNode = All(t.Nodes).First(n => n.Text.StartsWith(start));

    static void Click(Form f, string button) => Ui.Get<RadButton>(f, button).PerformClick();

    static void Type(Form f, string box, string text) => Ui.Get<RadTextBox>(f, box).Text = text;

    static void Toggle(Form f, params string[] buttons) { foreach (string b in buttons) Ui.Get<RadToggleButton>(f, b).PerformClick(); }

    /// <summary>True when cups-pdf wrote a PDF since `since` whose text holds every marker (waits up to 30 s).</summary>
    static bool Printed(DateTime since, params string[] markers)
    {
      // cups-pdf writes into the PDF folder under HOME; /root is used when HOME is unset.
      string dir = Path.Combine(Environment.GetEnvironmentVariable("HOME") ?? "/root", "PDF");
      // Checks up to 100 times, 300 ms apart (about 30 s). Each round rescans every PDF written at
      // or after since, so a label that appears late is still found.
      for (int i = 0; i < 100; i++, Thread.Sleep(300))
        foreach (FileInfo f in Directory.Exists(dir) ? new DirectoryInfo(dir).GetFiles("*.pdf") : new FileInfo[0])
          if (f.LastWriteTimeUtc >= since)
          {
            // With "-" as output, pdftotext writes the layout text to standard output. That output
            // is read in full before WaitForExit.
            var p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + f.FullName + "\" -") { RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false });
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            // Every marker must be in the same PDF; markers spread over two labels do not count.
            if (markers.All(text.Contains))
              return true;
          }
      return false;
    }

    /// <summary>
    /// Dock 3's trailer is closed, so only Dock#2 shows. R6PO11 comes before R6PO12 although it was
    /// inserted later, and skid 1 before skid 2 although it was inserted second. Green marks the
    /// received P.O., its lot and skid 2 (recvd 1), but not skid 1 or the open P.O.
    /// </summary>
    [Fact]
    public void TreeListsOpenTrailersInOrderWithReceivedRowsGreen()
    {
      int tr = Trailer(2, "R6 FRESH", "AB12");
      Trailer(3, "R6 GONE", "", 1);
      int done = Po(tr, "R6PO12", 1), open = Po(tr, "R6PO11");
      int lot = Lot(done, 806101, "R6A", 1, 1, "G", 1);
      Skid(lot, 2, 20.5, 0, 1);
      Skid(lot, 1, 10, 0);
      Lot(open, 806102, "R6B", 0, 0);
      Screen((f, t) =>
      {
        Assert.Equal(new[] { "Dock#2 R6 FRESH, AB12" }, t.Nodes.Select(n => n.Text));
        Assert.Equal(new[] { "R6PO11 R6 FARMS", "R6PO12 R6 FARMS" }, t.Nodes[0].Nodes.Select(n => n.Text));
        RadTreeNode lotNode = t.Nodes[0].Nodes[1].Nodes[0];
        Assert.Equal("R6A ROMAINE Lot 806101 Order 40 Recvd 30 ", lotNode.Text);
        Assert.Equal(new[] { "1 Time 02:05:09 PM Weight 10", "2 Time 02:05:09 PM Weight 20.5" }, lotNode.Nodes.Select(n => n.Text));
        TreeNode po = ((TreeView)t).Nodes[0].Nodes[1], openPo = ((TreeView)t).Nodes[0].Nodes[0];
        Assert.Equal(System.Drawing.Color.Green, po.ForeColor);
        Assert.Equal(System.Drawing.Color.Green, po.Nodes[0].ForeColor);
        Assert.Equal(System.Drawing.Color.Green, po.Nodes[0].Nodes[1].ForeColor);
        Assert.NotEqual(System.Drawing.Color.Green, po.Nodes[0].Nodes[0].ForeColor);
        Assert.NotEqual(System.Drawing.Color.Green, openPo.ForeColor);
      });
    }

    /// <summary>
    /// The first New Trailer fills dock index 4, shown as Dock#5. The second tries the same dock,
    /// gets the already-unloading note and is cancelled, so it adds nothing. Editing changes only
    /// the carrier. The final counts prove one open dock-5 row with the edited carrier and every
    /// toggle saved as 1 or 0.
    /// </summary>
    [Fact]
    public void NewAndEditTrailerWithOneOpenTrailerPerDock()
    {
      var notes = new List<string>();
      Action<Form> fill = f =>
      {
        Ui.Get<RadDropDownList>(f, "cboDoor").SelectedIndex = 4;
        Type(f, "txtCarrier", "R6 NEW");
        Type(f, "txtTrailerPlate", "ZZ9");
        // Yes toggles are expected to save 1 and No toggles 0; Clean is set to No, so clean = 0 is
        // checked.
        Toggle(f, "btnAppSuppYes", "btnLoadYes", "btnCleanNo", "btnGoodRepairYes", "btnPestsNo", "btnOdorNo", "btnSuitableYes", "btnOtherNo");
      };
      Ui.Answer(Ui.Press("Ok", fill),
        f => { Ui.Press("Ok", fill)(f); Ui.Press("Cancel")(f); }, Ui.Note(notes),
        Ui.Press("Ok", f => Type(f, "txtCarrier", "R6 EDITED")));
      Screen((f, t) =>
      {
        Click(f, "btnNewTrailer");
        Assert.Equal("Dock#5 R6 NEW, ZZ9", t.SelectedNode.Text);
        Click(f, "btnNewTrailer");
        Select(t, "Dock#5");
        Click(f, "btnEditTrailer");
        Assert.Equal("Dock#5 R6 EDITED, ZZ9", t.SelectedNode.Text);
      });
      Assert.Contains("already unloading a trailer at dock #5", notes[0]);
      Assert.Equal(1, Int("SELECT count(*) FROM trailer WHERE door = 5 AND close_flag IS NULL"));
      Assert.Equal(1, Int("SELECT count(*) FROM trailer WHERE door = 5 AND close_flag IS NULL AND carrier = 'R6 EDITED' AND trailer_plate = 'ZZ9' " +
        "AND approved_supp = 1 AND load_ok = 1 AND clean = 0 AND good_repair = 1 AND has_pests = 0 AND has_odor = 0 AND is_suitable = 1 AND other = 0"));
    }

    /// <summary>
    /// R6PO9 exists only in po, with two item lines, so the Add P.O. list shows it as "(2 items)".
    /// Adding it creates one invent_po row and one invent row per item line on this trailer. Their
    /// lot numbers are at least 100000 and consecutive (max - min = 1). A new lot node at level 2
    /// is selected. The second Add P.O. no longer lists R6PO9.
    /// </summary>
    [Fact]
    public void AddPOsToTrailerSelectsTheNewLot()
    {
      int tr = Trailer(4, "R6 PO");
      // This P.O. is not built through Po and Lot, so leftovers of earlier runs are cleared here,
      // child tables first.
      Sql("DELETE FROM invent WHERE po_num = 'R6PO9'");
      Sql("DELETE FROM invent_po WHERE po_num = 'R6PO9'");
      Sql("DELETE FROM po WHERE po_num = 'R6PO9'");
      Sql("INSERT INTO po (po_num, supp_name, item_code, descr, qty, ord_date, weight_type, use_in_prod) VALUES " +
          "('R6PO9', 'R6 FARMS', 'R6X', 'CELERY', 30, '2024-05-01', 1, 1), ('R6PO9', 'R6 FARMS', 'R6Y', 'LEEKS', 12, '2024-05-01', 0, 0)");
      var listed = new List<string>();
      Ui.Answer(Ui.Press("OK", f =>
      {
        var l = Ui.Get<CheckedListBox>(f, "lstPOs");
        l.SetItemChecked(l.Items.Cast<string>().ToList().FindIndex(s => s.StartsWith("R6PO9 R6 FARMS (2 items)")), true);
      }), Ui.Press("OK", f => listed.AddRange(Ui.Get<CheckedListBox>(f, "lstPOs").Items.Cast<string>())));
      LotInfo selected = null;
      Screen((f, t) =>
      {
        Select(t, "Dock#4");
        Click(f, "btnNewPO");
        Assert.Equal(2, t.SelectedNode.Level);
        selected = (LotInfo)t.SelectedNode.Tag;
        Click(f, "btnNewPO");
      });
      Assert.DoesNotContain(listed, s => s.StartsWith("R6PO9"));
      Assert.Equal(1, Int($"SELECT count(*) FROM invent_po WHERE po_num = 'R6PO9' AND trailer_id = {tr}"));
      Assert.Equal(2, Int($"SELECT count(*) FROM invent i JOIN invent_po p ON p.id = i.invent_po_id WHERE i.po_num = 'R6PO9' AND i.trailer_id = {tr} AND p.trailer_id = {tr} AND i.lot_no >= 100000"));
      Assert.Equal(1, Int("SELECT count(*) FROM invent WHERE po_num = 'R6PO9' AND item_code = 'R6X' AND descr = 'CELERY' AND qty = 30 AND weight_type = 1 AND use_in_prod = 1 AND supp_name = 'R6 FARMS'"));
      Assert.Equal(1, Int("SELECT max(lot_no) - min(lot_no) FROM invent WHERE po_num = 'R6PO9'"));
      Assert.Equal("R6PO9", selected.PoNum);
    }

    /// <summary>
    /// Each Ok press tests the checks in order. With nothing filled in, the quality note comes
    /// first. After quality, toggles and origin are set, the temperature note comes next. The third
    /// press saves, with sample_taken expected to be 1, and prints a QC SAMPLE label naming lot
    /// 806103 and MEXICO.
    /// </summary>
    [Fact]
    public void LotInfoRefusesMissingEntriesThenSavesAndPrints()
    {
      int lot = Lot(Po(Trailer(1, "R6 LOT"), "R6PO1"), 806103, "R6C", 1, 1);
      var notes = new List<string>();
      // Taken before the screen opens, so PDFs written by earlier tests do not match.
      DateTime since = DateTime.UtcNow;
      Ui.Answer(f =>
      {
        Ui.Press("Ok")(f);
        Ui.Get<RadDropDownList>(f, "cboQuality").SelectedIndex = 0;
        Toggle(f, "btnProtestNo", "btnReviewNo", "btnCofANo", "btnPackageOk");
        Type(f, "txtProductOf", "MEXICO");
        Ui.Press("Ok")(f);
        Type(f, "txtTempFront", "34.5");
        Ui.Get<RadDateTimePicker>(f, "dtpShipDate").Value = new DateTime(2024, 5, 2);
        Type(f, "txtGrower", "R6 GROWER");
        Type(f, "txtRanch", "NORTH");
        Ui.Press("Ok")(f);
      }, Ui.Note(notes), Ui.Note(notes));
      Screen((f, t) =>
      {
        Select(t, "R6C ");
        Click(f, "btnLotInfo");
      });
      Assert.Contains("Please select quality of product", notes[0]);
      Assert.Contains("Temperature must be entered", notes[1]);
      Assert.Equal(1, Int($"SELECT count(*) FROM invent WHERE id = {lot} AND grower = 'R6 GROWER' AND ranch = 'NORTH' AND product_of = 'MEXICO' " +
        "AND temp_front = 34.5 AND sample_taken = 1 AND cofa = 0 AND recvd_protest = 0 AND recvd_review = 0 AND package_ok = 1 AND user_name = 'tester' AND ship_date = '2024-05-02'"));
      Assert.True(Printed(since, "QC SAMPLE", "806103", "MEXICO"));
    }

    /// <summary>
    /// After two captures and one removal, exactly one stored image should be left. Picking that
    /// picture and reprinting prints the QC SAMPLE label for lot 806104 again. The lot dialog
    /// itself is left with Cancel, so the database check covers only invent_images.
    /// </summary>
    [Fact]
    public void LotPicturesAddedAndRemovedAndQCLabelReprinted()
    {
      int lot = Lot(Po(Trailer(1, "R6 PIC"), "R6PO2"), 806104, "R6D", 1, 1, "G");
      DateTime since = DateTime.UtcNow;
      Ui.Answer(f =>
      {
        Ui.Call(f, "btnAddImage_Click", null, EventArgs.Empty);
        ((ListView)Ui.Get<RadListView>(f, "lstPics")).Items[0].Selected = true;
        Ui.Call(f, "lstPics_ItemMouseClick", null, null);
        Click(f, "btnReprintSample");
        Ui.Press("Cancel")(f);
      }, Ui.Press("Done", f => { Click(f, "btnCapture"); Click(f, "btnCapture"); }),
         Ui.Press("Done", f => Click(f, "btnRemove")));
      Screen((f, t) =>
      {
        Select(t, "R6D ");
        Click(f, "btnLotInfo");
      });
      Assert.Equal(1, Int($"SELECT count(*) FROM invent_images WHERE invent_id = {lot} AND pict_image IS NOT NULL"));
      Assert.True(Printed(since, "QC SAMPLE", "806104"));
    }

    /// <summary>
    /// R6E is weighed and in production, R6F is counted and not in production, and R6G is counted
    /// but in production. Gross "12x" is refused with a note; gross 1000 with tare 50 then prints a
    /// label with net 950. Editing that skid to tare 100 gives net and wgt_left 1000 - 100 = 900
    /// and a second label. R6F saves qty 40 and 4 cases. R6G's dialog is cancelled, so it keeps no
    /// skid.
    /// </summary>
    [Fact]
    public void ReceiveAndEditSkidsPrintingLabelsForProductionLots()
    {
      int po = Po(Trailer(6, "R6 RCV"), "R6PO3");
      int wl = Lot(po, 806105, "R6E", 1, 1, "R6 GRW");
      int cl = Lot(po, 806106, "R6F", 0, 0);
      Lot(po, 806107, "R6G", 0, 1);
      var notes = new List<string>();
      DateTime since = DateTime.UtcNow;
      Ui.Answer(f =>
      {
        Ui.Press("OK", g => { Type(g, "txtGross", "12x"); Type(g, "txtTare", "50"); Type(g, "txtCases", "20"); })(f);
        Ui.Press("OK", g => Type(g, "txtGross", "1000"))(f);
      }, Ui.Note(notes),
        Ui.Press("OK", f => Type(f, "txtTare", "100")),
        Ui.Press("OK", f => { Type(f, "txtQty", "40"); Type(f, "txtCases", "4"); }),
        Ui.Press("Cancel"));
      int skid = 0;
      Screen((f, t) =>
      {
        Select(t, "R6E ");
        Click(f, "btnReceiveItem");
        // Level 3 is a skid node (trailer 0, P.O. 1, lot 2); its Tag carries the invent_detail id
        // used by the final check.
        Assert.Equal(3, t.SelectedNode.Level);
        skid = ((DetailInfo)t.SelectedNode.Tag).Id;
        Click(f, "btnEditItem");
        Select(t, "R6F ");
        Click(f, "btnReceiveItem");
        Select(t, "R6G ");
        Click(f, "btnReceiveItem");
      });
      Assert.Contains("Please enter the gross weight as a number", notes[0]);
      Assert.Equal(1, Int($"SELECT count(*) FROM invent_detail WHERE id = {skid} AND invent_id = {wl} AND skid_no = 1 AND gross_weight = 1000 AND tare_weight = 100 " +
        "AND net_weight = 900 AND wgt_left = 900 AND cases = 20 AND cases_left = 20 AND skid_grower = 'R6 GRW' AND user_name = 'tester' AND recvd_date IS NOT NULL"));
      Assert.Equal(1, Int($"SELECT count(*) FROM invent_detail WHERE invent_id = {cl} AND skid_no = 1 AND qty = 40 AND cases = 4"));
      Assert.Equal(0, Int("SELECT count(*) FROM invent_detail d JOIN invent i ON i.id = d.invent_id WHERE i.lot_no = 806107"));
      Assert.True(Printed(since, "R6E", "806105", "950"));
      Assert.True(Printed(since, "R6E", "806105", "900"));
    }

    /// <summary>
    /// R6H is in production with skids of 10, 20 and 30; reprinting its second skid prints a QTY
    /// label. R6I is not in production, so reprinting its skid gives only the note. Deleting that
    /// first skid leaves skid 2 unrenumbered. Delete All on R6H removes its three skids and is
    /// expected to reset its grower to NULL.
    /// </summary>
    [Fact]
    public void ReprintSkidLabelDeleteSkidAndDeleteAllSkids()
    {
      int po = Po(Trailer(7, "R6 DEL"), "R6PO4");
      int lot = Lot(po, 806108, "R6H", 0, 1, "G");
      for (int s = 1; s <= 3; s++)
        Skid(lot, s, 0, 10 * s);
      int other = Lot(po, 806109, "R6I", 0, 0, "G");
      Skid(other, 1, 0, 5);
      Skid(other, 2, 0, 6);
      var notes = new List<string>();
      DateTime since = DateTime.UtcNow;
      Ui.Answer(Ui.Note(notes), Ui.Press("Yes"), Ui.Press("Yes"));
      Screen((f, t) =>
      {
        Select(t, "R6H ");
        t.SelectedNode = t.SelectedNode.Nodes[1];
        Click(f, "btnReprint");
        t.SelectedNode = t.SelectedNode.Parent;
        Select(t, "R6I ");
        t.SelectedNode = t.SelectedNode.Nodes[0];
        Click(f, "btnReprint");
        Click(f, "btnDeleteItem");
        Select(t, "R6H ");
        Click(f, "btnDeleteAll");
      });
      Assert.True(Printed(since, "R6H", "806108", "QTY"));
      Assert.Contains("Item is not used in production", notes[0]);
      // Because of HAVING, no row comes back unless exactly one skid remains; Int turns that into
      // 0, which fails the check.
      Assert.Equal(2, Int($"SELECT max(skid_no) FROM invent_detail WHERE invent_id = {other} HAVING count(*) = 1"));
      Assert.Equal(0, Int($"SELECT count(*) FROM invent_detail WHERE invent_id = {lot}"));
      Assert.Equal(1, Int($"SELECT count(*) FROM invent WHERE id = {lot} AND grower IS NULL"));
    }

    /// <summary>
    /// Closing R6PO5 turns it green and stores its skid totals in recvd_qty. R6J's weights 100.5
    /// and 200.25 are expected to read back as 300, and R6K's counts give 10 + 15 = 25. Closing the
    /// trailer also closes R6PO6 (R6L gets 7). It flags all five skids, both invent_po rows and the
    /// three po lines, sets close_flag 1, and removes the trailer from the tree.
    /// </summary>
    [Fact]
    public void ClosePOSumsSkidsAndCloseTrailerClosesTheRest()
    {
      int tr = Trailer(8, "R6 CLOSE");
      int poA = Po(tr, "R6PO5"), poB = Po(tr, "R6PO6");
      int wl = Lot(poA, 806110, "R6J", 1, 0), cl = Lot(poA, 806111, "R6K", 0, 0), bl = Lot(poB, 806112, "R6L", 0, 0);
      Skid(wl, 1, 100.5, 0);
      Skid(wl, 2, 200.25, 0);
      Skid(cl, 1, 0, 10);
      Skid(cl, 2, 0, 15);
      Skid(bl, 1, 0, 7);
      Ui.Answer(Ui.Press("Yes"), Ui.Press("Yes"));
      Screen((f, t) =>
      {
        Select(t, "R6PO5");
        Click(f, "btnClosePO");
        Assert.Equal(System.Drawing.Color.Green, ((TreeView)t).SelectedNode.ForeColor);
        Select(t, "Dock#8");
        Click(f, "btnCloseTrailer");
        Assert.Empty(t.Nodes);
      });
      Assert.Equal(300, Int($"SELECT recvd_qty FROM invent WHERE id = {wl} AND recvd_flag = 1 AND recvd_date IS NOT NULL"));
      Assert.Equal(25, Int($"SELECT recvd_qty FROM invent WHERE id = {cl} AND recvd_flag = 1"));
      Assert.Equal(7, Int($"SELECT recvd_qty FROM invent WHERE id = {bl} AND recvd_flag = 1"));
      Assert.Equal(5, Int($"SELECT count(*) FROM invent_detail WHERE invent_id IN ({wl}, {cl}, {bl}) AND recvd_flag = 1"));
      Assert.Equal(2, Int("SELECT count(*) FROM invent_po WHERE po_num IN ('R6PO5', 'R6PO6') AND recvd_flag = 1"));
      Assert.Equal(3, Int("SELECT count(*) FROM po WHERE item_code IN ('R6J', 'R6K', 'R6L') AND recvd_flag = 1"));
      Assert.Equal(1, Int($"SELECT count(*) FROM trailer WHERE id = {tr} AND close_flag = 1"));
    }

    /// <summary>
    /// The first scan is expected to show skid 2 with its count of 9. The second is expected to
    /// show Skid# 3, the next number after the two seeded skids. The third names 806199 in the
    /// no-information note. The first two dialogs are left with Cancel.
    /// </summary>
    [Fact]
    public void ScannedSkidOrLotBarcodeOpensTheSkidAndUnknownSaysSo()
    {
      int lot = Lot(Po(Trailer(1, "R6 SCAN"), "R6PO7"), 806113, "R6M", 0, 0);
      Skid(lot, 1, 0, 5);
      Skid(lot, 2, 0, 9);
      var seen = new List<string>();
      Ui.Answer(Ui.Note(seen, "Cancel"), Ui.Note(seen, "Cancel"), Ui.Note(seen));
      Screen((f, t) =>
      {
        Ui.Call(f, "BarcodeEvent", null, "180611302");
        Ui.Call(f, "BarcodeEvent", null, "2806113");
        Ui.Call(f, "BarcodeEvent", null, "2806199");
      });
      Assert.Contains("Skid# 2", seen[0]);
      Assert.Contains("9", seen[0]);
      Assert.Contains("Skid# 3", seen[1]);
      Assert.Contains("No information found for '806199'", seen[2]);
    }

    /// <summary>
    /// Adding r6_amy appends her name after tester in the label. Log Out empties both the label and
    /// Global.userList.
    /// </summary>
    [Fact]
    public void AddUserAndLogOut()
    {
      Sql("DELETE FROM users WHERE user_name = 'r6_amy'");
      Sql("INSERT INTO users (user_name, password, supervisor) VALUES ('r6_amy', 'pw', 0)");
      string after = null, loggedOut = null;
      Ui.Answer(Ui.Press("OK", f => { Type(f, "txtUserName", "r6_amy"); Type(f, "txtPassword", "pw"); }));
      Screen((f, t) =>
      {
        Click(f, "btnAddUser");
        after = Ui.Get<RadLabelElement>(f, "lblUserList").Text;
        Click(f, "btnLogOut");
        loggedOut = Ui.Get<RadLabelElement>(f, "lblUserList").Text;
      });
      Assert.Equal("Users: tester, r6_amy", after);
      Assert.Equal("Users: (none)", loggedOut);
      Assert.Empty(Global.userList);
    }
  }
}

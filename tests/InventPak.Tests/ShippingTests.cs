/*
 * Drives the Shipping and Ship Admin screens against seeded orders and finished-goods skids.
 * Before every test the constructor deletes and recreates the SO9 and FG9 rows and resets the ctrl
 * refresh flags. Open then inserts ship rows as a started order does. On opens a form, runs the
 * test body, and hides any message box before closing the form. Scans go through the form's
 * BarcodeEvent, typed entries through frmFind's txtNum, and notices that do not wait are read by
 * Notice. Most stock checks use Left, the cases left on an FG91 skid.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using NorleRio.Library;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Xunit;

namespace InventPak.Tests
{
  // Shipping (frmShipping, frmSelectOrder) and Ship Admin (frmShipAdmin) against the SQL Server
  // stand-in. Its rows use orders SO9*, FG codes FG9* and FG sequences 990101-990102: FG91 has
  // skids 1-3 of 40 cases (barcodes 4990101ss), FG92 one skid. SO901 wants 60 FG91 and 40 FG92,
  // SO902 30 FG91.
  public class ShippingTests
  {
    public ShippingTests()
    {
      Global.userList.Clear();
      Global.userList.Add(new UserInfo(1, "tester", false));
      Global.LastUserId = 0;
      // Child rows are deleted before their parents: ship_detail before ship, and fg_detail before
      // fg_invent.
      string ships = "SELECT id FROM ship WHERE order_no LIKE 'SO9%'";
      Sql($"DELETE FROM ship_detail WHERE ship_id IN ({ships})");
      Sql("DELETE FROM ship WHERE order_no LIKE 'SO9%'");
      Sql("DELETE FROM orders WHERE order_no LIKE 'SO9%'");
      Sql("DELETE FROM fg_detail WHERE fg_invent_id IN (SELECT id FROM fg_invent WHERE fg_code LIKE 'FG9%')");
      Sql("DELETE FROM fg_invent WHERE fg_code LIKE 'FG9%'");
      Sql("DELETE FROM bom WHERE fg_code LIKE 'FG9%'");
      Sql("DELETE FROM users WHERE user_name = 'ship_user'");
      // A ctrl row is created when none exists, so the UPDATE below and the screens' refresh
      // checks have a row to work on. Both flags start at 0, so any 1 seen later was set by the
      // test or the screen.
      if (Int("SELECT count(*) FROM ctrl") == 0)
        Sql("INSERT INTO ctrl (refresh_ship, refresh_ship_screen) VALUES (0, 0)");
      Sql("UPDATE ctrl SET refresh_ship = 0, refresh_ship_screen = 0");
      // Each tuple is FG code, sequence number and skid count. FG91 gets 3 skids (120 cases) and
      // FG92 one skid (40 cases); every skid has 40 cases and 500 weight, all still left.
      foreach (var fg in new[] { Tuple.Create("FG91", 990101, 3), Tuple.Create("FG92", 990102, 1) })
      {
        Sql($"INSERT INTO bom (fg_code, descr, fg_pack) VALUES ('{fg.Item1}', 'CHOPPED {fg.Item1}', 1)");
        Sql($"INSERT INTO fg_invent (fg_code, user_name, prod_date, line_no, cases, wgt, seq_no, close_flag) VALUES ('{fg.Item1}', 'tester', GETDATE(), 3, {40 * fg.Item3}, 0, {fg.Item2}, 1)");
        for (int s = 1; s <= fg.Item3; s++)
          Sql($"INSERT INTO fg_detail (fg_invent_id, skid_no, prod_date, user_name, cases, wgt, cases_left, wgt_left) SELECT id, {s}, GETDATE(), 'tester', 40, 500, 40, 500 FROM fg_invent WHERE seq_no = {fg.Item2}");
      }
      // FG91 is wanted by both orders (60 + 30), which SkidWantedBySeveralOrdersGoesToTheChosenOne
      // relies on.
      Sql("INSERT INTO orders (order_no, fg_code, cust_name, order_cases, open_flag) VALUES ('SO901', 'FG91', 'CUST A', 60, 1), ('SO901', 'FG92', 'CUST A', 40, 1), ('SO902', 'FG91', 'CUST B', 30, 1)");
    }

    static object Sql(string sql)
    {
      using (var c = new SqlConnection(Properties.Settings.Default.MainConn))
      {
        c.Open();
        return new SqlCommand(sql, c).ExecuteScalar();
      }
    }

    static int Int(string sql) { object o = Sql(sql); return o == null || o is DBNull ? 0 : Convert.ToInt32(o); }

    /// <summary>Opens the order as New Order does (one ship row per order line); returns the FG91 row's id.</summary>
    static int Open(string order)
    {
      // Inserts one open, unshipped ship row per orders line; for SO901 that is two rows, FG91 and
      // FG92.
      Sql($"INSERT INTO ship (order_no, fg_code, start_date, open_flag) SELECT order_no, fg_code, GETDATE(), 1 FROM orders WHERE order_no = '{order}'");
      return Int($"SELECT id FROM ship WHERE order_no = '{order}' AND fg_code = 'FG91'");
    }

    /// <summary>
    /// Reads cases_left of a skid of sequence 990101 (FG91); a missing skid reads as 0 through Int.
    /// </summary>
    static int Left(int skid) => Int($"SELECT d.cases_left FROM fg_detail d JOIN fg_invent f ON f.id = d.fg_invent_id WHERE f.seq_no = 990101 AND d.skid_no = {skid}");

    static void On<T>(Func<T> make, Action<T, RadTreeView> act) where T : Form
    {
      Ui.Run(() =>
      {
        using (T f = make())
        {
          f.Show();
          try { act(f, Ui.Get<RadTreeView>(f, "trvShip")); }
          finally { myMessageBox.Hide(); f.Close(); }
        }
      });
    }

    /// <summary>
    /// Builds a dialog handler that types into frmFind's number box and presses Ok; tests use it
    /// for order numbers, barcodes and case counts alike.
    /// </summary>
    static Action<Form> Type(string text) => Ui.Press("Ok", f => ((frmFind)f).txtNum.Text = text);

    static void Scan(Form f, string barcode) => Ui.Call(f, "BarcodeEvent", null, barcode);

    /// <summary>The text of the notice myMessageBox shows without waiting, which is then hidden.</summary>
    static string Notice()
    {
      // Reads the last visible myRadForm, taken here as the notice just shown. It is then hidden
      // so the next call does not read it again.
      string s = Ui.Texts(Application.OpenForms.OfType<myRadForm>().Last(f => f.Visible));
      myMessageBox.Hide();
      return s;
    }

    /// <summary>Selects the first node of the level whose text holds `text`.</summary>
    static RadTreeNode Pick(RadTreeView trv, int level, string text)
    {
      // Level 0 holds orders, level 1 their FG items and level 2 the scanned pallets. Each
      // SelectMany steps one level down, so only nodes of exactly the given level are searched.
      IEnumerable<RadTreeNode> all = trv.Nodes;
      for (int l = 0; l < level; l++)
        all = all.SelectMany(n => n.Nodes);
      return trv.SelectedNode = all.First(n => n.Text.Contains(text));
    }

    /// <summary>
    /// Opening SO901 once gives one order node with a node per FG line, each with 0 shipped.
    /// Opening it again gives the already-opened note, and SO999 gives the not-found note. Exactly
    /// two ship rows remain.
    /// </summary>
    [Fact]
    public void NewOrderOpensItsFgCodes_OpenedOrUnknownRefused()
    {
      var notes = new List<string>();
      On(() => new frmShipping(), (f, trv) =>
      {
        Ui.Answer(Type("SO901"));
        Ui.Call(f, "btnNewOrder_Click", null, EventArgs.Empty);
        RadTreeNode order = Pick(trv, 0, "Order No: SO901 Customer: CUST A");
        Assert.Equal(new[] { "FG91-CHOPPED FG91 Cases Ordered: 60  Cases Shipped: 0 ", "FG92-CHOPPED FG92 Cases Ordered: 40  Cases Shipped: 0 " },
                     order.Nodes.Select(n => n.Text));
        Ui.Answer(Type("SO901"), Ui.Note(notes), Type("SO999"), Ui.Note(notes));
        Ui.Call(f, "btnNewOrder_Click", null, EventArgs.Empty);
        Ui.Call(f, "btnNewOrder_Click", null, EventArgs.Empty);
      });
      Assert.Contains("already been opened", notes[0]);
      Assert.Contains("Order cannot be found", notes[1]);
      Assert.Equal(2, Int("SELECT count(*) FROM ship WHERE order_no = 'SO901' AND shipped IS NULL"));
    }

    /// <summary>
    /// The first scan ships all 40 cases of FG91 skid 1 and selects the new pallet node under its
    /// item. A rescan is refused as already shipped, an unknown sequence and an unknown skid number
    /// are refused, and "4123" typed into Add Skid is an invalid barcode. The ship row keeps its 40
    /// cases.
    /// </summary>
    [Fact]
    public void ScannedSkidShips_ShippedOrUnknownSkidRefused()
    {
      int sid = Open("SO901");
      var notes = new List<string>();
      On(() => new frmShipping(), (f, trv) =>
      {
        Scan(f, "499010101");
        notes.Add(Notice());
        Assert.Contains("Cases: 40", trv.SelectedNode.Text);
        Assert.Contains("Cases Shipped: 40", trv.SelectedNode.Parent.Text);
        foreach (string bc in new[] { "499010101", "499999901", "499010109" })
        {
          Scan(f, bc);
          notes.Add(Notice());
        }
        Ui.Answer(Type("4123"), Ui.Note(notes));
        Ui.Call(f, "btnAddSkid_Click", null, EventArgs.Empty);
      });
      Assert.Contains("Added 40 Cases to FG Code 'FG91'", notes[0]);
      Assert.Contains("already been shipped", notes[1]);
      Assert.Contains("Cannot find this FG sequence", notes[2]);
      Assert.Contains("Cannot find this FG skid", notes[3]);
      Assert.Contains("Invalid barcode", notes[4]);
      Assert.Equal(40, Int($"SELECT cases FROM ship WHERE id = {sid}"));
      Assert.Equal(0, Left(1));
      Assert.Equal(1, Int("SELECT count(*) FROM fg_detail d JOIN fg_invent f ON f.id = d.fg_invent_id WHERE f.seq_no = 990101 AND d.skid_no = 1 AND d.shipped = 1"));
    }

    /// <summary>
    /// The partial entry takes 10 cases from skid 2, leaving 30, and a later full scan of skid 2 is
    /// refused because it is already on the order. Skid 3 adds 40, making 50. Skid 1 would add 40,
    /// but only 10 are needed to reach 60. After Yes the item closes at 60 and skid 1 keeps 30.
    /// </summary>
    [Fact]
    public void PartialSkidThenSkidThatFillsTheItemClosesIt()
    {
      int sid = Open("SO901");
      var notes = new List<string>();
      On(() => new frmShipping(), (f, trv) =>
      {
        Ui.Get<RadCheckBox>(f, "chkPartialSkid").ToggleState = ToggleState.On;
        Ui.Answer(Type("499010102"), Type("10"));                    // typed skid, then its case count
        Ui.Call(f, "btnAddSkid_Click", null, EventArgs.Empty);
        myMessageBox.Hide();
        Scan(f, "499010102");                                           // still holds 30, but on the order
        notes.Add(Notice());
        Ui.Get<RadCheckBox>(f, "chkPartialSkid").ToggleState = ToggleState.Off;
        Scan(f, "499010103");
        Ui.Answer(Ui.Note(notes, "Yes"));                              // 10 more are needed: close?
        Scan(f, "499010101");
      });
      Assert.Contains("already been scanned to an order", notes[0]);
      Assert.Contains("10 cases are required from this skid", notes[1]);
      Assert.Equal(new[] { 30, 0, 30 }, new[] { Left(2), Left(3), Left(1) });
      Assert.Equal(60, Int($"SELECT cases FROM ship WHERE id = {sid} AND shipped = 1"));
      Assert.Equal(60, Int("SELECT ship_cases FROM orders WHERE order_no = 'SO901' AND fg_code = 'FG91' AND shipped = 1"));
    }

    /// <summary>
    /// Skid 1 of FG91 fits both open orders. Index 1 in the order list picks SO902, which takes 30
    /// of the 40 cases, leaving 10, and its only line is marked shipped.
    /// </summary>
    [Fact]
    public void SkidWantedBySeveralOrdersGoesToTheChosenOne()
    {
      Open("SO901");
      int sid2 = Open("SO902");
      On(() => new frmShipping(), (f, trv) =>
      {
        Ui.Answer(Ui.Press("Ok", d => Ui.Get<RadDropDownList>(d, "cboOrder").SelectedIndex = 1), Ui.Press("Yes"));
        Scan(f, "499010101");
      });
      Assert.Equal(30, Int($"SELECT sum(cases) FROM ship_detail WHERE ship_id = {sid2}"));
      Assert.Equal(10, Left(1));
      Assert.Equal(1, Int("SELECT count(*) FROM orders WHERE order_no = 'SO902' AND shipped = 1"));
    }

    /// <summary>
    /// Deleting the pallet returns its 40 cases to skid 1 and clears its shipped flag. Closing FG91
    /// with 0 of 60 cases gives the shortage note. After Yes, the ship and orders lines are marked
    /// shipped with 0 cases.
    /// </summary>
    [Fact]
    public void DeletedPalletGoesBackToSkid_ShortItemClosedAfterWarning()
    {
      int sid = Open("SO901");
      var notes = new List<string>();
      On(() => new frmShipping(), (f, trv) =>
      {
        Scan(f, "499010101");
        Ui.Answer(Ui.Press("Yes"));
        Ui.Call(f, "btnDelete_Click", null, EventArgs.Empty);         // the scanned pallet is selected
        Pick(trv, 1, "FG91");
        Ui.Answer(Ui.Press("Yes"), Ui.Note(notes, "Yes"));
        Ui.Call(f, "btnCloseItem_Click", null, EventArgs.Empty);
      });
      Assert.Equal(40, Left(1));
      Assert.Equal(0, Int("SELECT count(*) FROM fg_detail d JOIN fg_invent f ON f.id = d.fg_invent_id WHERE f.seq_no = 990101 AND d.shipped IS NOT NULL"));
      Assert.Equal(0, Int($"SELECT count(*) FROM ship_detail WHERE ship_id = {sid}"));
      Assert.Contains("has 0 cases and requires 60 cases", notes[0]);
      Assert.Equal(1, Int($"SELECT count(*) FROM ship WHERE id = {sid} AND shipped = 1 AND cases = 0"));
      Assert.Equal(1, Int("SELECT count(*) FROM orders WHERE order_no = 'SO901' AND fg_code = 'FG91' AND shipped = 1 AND ship_cases = 0"));
    }

    /// <summary>
    /// With refresh_ship set, two timer ticks give only one "Orders have been updated" note, and
    /// the flag is 0 afterwards. FG92 no longer appears in orders, so Apply Changes asks to drop it
    /// from SO901. After Yes its ship row and tree node are removed, while FG91 stays open.
    /// </summary>
    [Fact]
    public void RefreshPromptsOnce_ApplyChangesDropsCodesNoLongerOrdered()
    {
      Open("SO901");
      Sql("UPDATE ctrl SET refresh_ship = 1");
      Sql("DELETE FROM orders WHERE order_no = 'SO901' AND fg_code = 'FG92'");   // the feed changed the order
      var notes = new List<string>();
      On(() => new frmShipping(), (f, trv) =>
      {
        Assert.True(Ui.Get<Timer>(f, "tmrRefreshCheck").Enabled);
        Ui.Answer(Ui.Note(notes));
        Ui.Call(f, "tmrRefreshCheck_Tick", null, EventArgs.Empty);
        Ui.Call(f, "tmrRefreshCheck_Tick", null, EventArgs.Empty);
        Ui.Answer(Ui.Note(notes, "Yes"));
        Ui.Call(f, "btnApplyChanges_Click", null, EventArgs.Empty);
        Assert.Single(Pick(trv, 0, "SO901").Nodes);
      });
      Assert.Equal(2, notes.Count);
      Assert.Contains("Orders have been updated", notes[0]);
      Assert.Contains("Delete Item 'FG92' from Order 'SO901'?", notes[1]);
      Assert.Equal(0, Int("SELECT count(*) FROM ship WHERE order_no = 'SO901' AND fg_code = 'FG92'"));
      Assert.Equal(1, Int("SELECT count(*) FROM ship WHERE order_no = 'SO901' AND fg_code = 'FG91' AND open_flag = 1"));
      Assert.Equal(0, Int("SELECT count(*) FROM ctrl WHERE refresh_ship = 1"));
    }

    [Fact]
    public void UserAddedAndLoggedOut()
    {
      Sql("INSERT INTO users (user_name, password, supervisor) VALUES ('ship_user', 'pw', 0)");
      string shown = null, after = null;
      On(() => new frmShipping(), (f, trv) =>
      {
        Ui.Answer(Ui.Press("OK", d =>
        {
          Ui.Get<RadTextBox>(d, "txtUserName").Text = "ship_user";
          Ui.Get<RadTextBox>(d, "txtPassword").Text = "pw";
        }));
        Ui.Call(f, "btnAddUser_Click", null, EventArgs.Empty);
        shown = Ui.Get<RadLabelElement>(f, "lblUserList").Text;
        Ui.Call(f, "btnLogOut_Click", null, EventArgs.Empty);
        after = Ui.Get<RadLabelElement>(f, "lblUserList").Text;
      });
      Assert.Contains("ship_user", shown);
      Assert.Equal("Users: (none)", after);
      Assert.Empty(Global.userList);
    }

    /// <summary>
    /// Admin lists the shipped FG92 line too. Changing the 40-case pallet to 25 returns 15 to skid
    /// 1 and is expected to clear exported and set refresh_ship_screen. FG93 was added to orders
    /// after SO901 was opened, so Check Orders offers to add it, and Yes creates its ship row.
    /// </summary>
    [Fact]
    public void AdminShowsAllOrders_ChangesCasesReprintsReflagsAndChecksOrders()
    {
      int sid = Open("SO901");
      Sql("UPDATE ship SET shipped = 1, exported = 1 WHERE order_no = 'SO901' AND fg_code = 'FG92'");
      Sql($"UPDATE ship SET cases = 40, exported = 1 WHERE id = {sid}");
      Sql($"INSERT INTO ship_detail (ship_id, fg_detail_id, scan_date, cases) SELECT {sid}, d.id, GETDATE(), 40 FROM fg_detail d JOIN fg_invent f ON f.id = d.fg_invent_id WHERE f.seq_no = 990101 AND d.skid_no = 1");
      Sql("UPDATE fg_detail SET cases_left = 0, shipped = 1 WHERE fg_invent_id IN (SELECT id FROM fg_invent WHERE seq_no = 990101) AND skid_no = 1");
      Sql("INSERT INTO orders (order_no, fg_code, cust_name, order_cases, open_flag) VALUES ('SO901', 'FG93', 'CUST A', 5, 1)");
      var notes = new List<string>();
      bool fds = false;
      On(() => new frmShipAdmin(), (f, trv) =>
      {
        Pick(trv, 1, "FG92");                                          // shipped items are listed too
        Pick(trv, 2, "Cases: 40");
        Ui.Answer(Type("25"));
        Ui.Call(f, "btnChangeCaseCount_Click", null, EventArgs.Empty);
        Ui.Call(f, "btnReprint_Click", null, EventArgs.Empty);
        fds = Ui.Get<RadButton>(f, "btnUpdateFDS").Enabled;
        Ui.Call(f, "btnUpdateFDS_Click", null, EventArgs.Empty);
        Ui.Answer(Ui.Note(notes, "Yes"));
        Ui.Call(f, "btnCheckOrders_Click", null, EventArgs.Empty);
        Ui.Call(f, "btnApplyChanges_Click", null, EventArgs.Empty);
        Pick(trv, 1, "FG92");                                          // still listed after Apply Changes
      });
      Assert.Equal(15, Left(1));
      Assert.Equal(25, Int($"SELECT cases FROM ship WHERE id = {sid}"));
      Assert.Equal(1, Int("SELECT count(*) FROM ctrl WHERE refresh_ship_screen = 1"));
      Assert.True(fds);
      Assert.Equal(0, Int($"SELECT count(*) FROM ship WHERE id = {sid} AND exported IS NOT NULL"));
      Assert.Contains("add item(s) 'FG93' to order 'SO901'", notes[0]);
      Assert.Equal(1, Int("SELECT count(*) FROM ship WHERE order_no = 'SO901' AND fg_code = 'FG93'"));
    }

    /// <summary>
    /// Admin's Add Skid puts both FG91 skids on the chosen item even past its 60, giving 40 + 40 =
    /// 80. Closing FG92 with 0 of 40 cases gives the shortage note. Deleting the skid-2 pallet
    /// returns its 40 cases. Deleting the whole order removes every ship and ship_detail row and
    /// returns skid 1's 40 cases.
    /// </summary>
    [Fact]
    public void AdminAddsSkidsClosesDeletesAndUndoesOrder()
    {
      int sid = Open("SO901");
      var notes = new List<string>();
      On(() => new frmShipAdmin(), (f, trv) =>
      {
        foreach (string bc in new[] { "499010101", "499010102" })   // the chosen item takes them, past its 60
        {
          Pick(trv, 1, "FG91");
          Ui.Answer(Type(bc));
          Ui.Call(f, "btnAddSkid_Click", null, EventArgs.Empty);
        }
        Assert.Equal(80, Int($"SELECT cases FROM ship WHERE id = {sid}"));
        Pick(trv, 1, "FG92");
        Ui.Answer(Ui.Press("Yes"), Ui.Note(notes, "Yes"));
        Ui.Call(f, "btnCloseItem_Click", null, EventArgs.Empty);
        Assert.Contains("has 0 cases and requires 40 cases", notes[0]);
        Assert.Equal(1, Int("SELECT count(*) FROM ship WHERE order_no = 'SO901' AND fg_code = 'FG92' AND shipped = 1"));
        Pick(trv, 2, "2 Time:");
        Ui.Answer(Ui.Press("Yes"));
        Ui.Call(f, "btnDelete_Click", null, EventArgs.Empty);
        Assert.Equal(new[] { 0, 40 }, new[] { Left(1), Left(2) });
        Pick(trv, 0, "SO901");
        Ui.Answer(Ui.Press("Yes"));
        Ui.Call(f, "btnDelete_Click", null, EventArgs.Empty);
      });
      Assert.Equal(40, Left(1));
      Assert.Equal(0, Int("SELECT count(*) FROM ship WHERE order_no = 'SO901'"));
      Assert.Equal(0, Int($"SELECT count(*) FROM ship_detail WHERE ship_id = {sid}"));
    }
  }
}

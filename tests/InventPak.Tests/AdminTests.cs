/*
 * Each test seeds its rows with SQL through Q, which fails the test on any database error, and
 * then drives a form: the form is created and shown inside Ui.Run, tree nodes are selected by
 * their text, and the form's click handlers are called by name. Answers for the dialogs a step
 * opens are handed to Ui.Answer before that step runs. Results are checked in the database, in
 * tree node texts and fields, and in PDFs read back with pdftotext. Tests on P.O. rows call Clean
 * first, and the settings and printer tests restore the values they saved in finally.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NorleRio;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Xunit;

namespace InventPak.Tests
{
  // P.O. Admin (issue 10) and the menu screens Settings, Printer Selector, Under Review, Admin
  // password and Users (issue 11), against the SQL Server and printer stand-ins. Rows: P.O.s ADM-*,
  // lots 910001-910099, users adm_*.
  public class AdminTests
  {
    /// <summary>
    /// Runs one formatted statement on the statement from Global.GetStmt and fails the test at
    /// once, with the SQL and its error, whenever LastError is not empty, so every seed and check
    /// stops at the first bad query. The statement is returned so that its row can be fetched.
    /// </summary>
    static SqlStmt Q(string sql, params object[] args)
    {
      SqlStmt s = Global.GetStmt();
      s.DoSQLFormat(sql, args);
      Assert.True(s.LastError == "", sql + ": " + s.LastError);
      return s;
    }

    /// <summary>
    /// Reads the integer column named id, so callers alias count(*) and max(...) AS id and one
    /// helper reads them all.
    /// </summary>
    static int Id(string sql, params object[] args)
    {
      return Q(sql, args).ifetch("id");
    }

    /// <summary>
    /// invent_detail rows are found through their invent rows, so they must be deleted before the
    /// lots, and the lots before their P.O.s. The user list is reset to a single supervisor user.
    /// </summary>
    static void Clean()
    {
      Q("DELETE FROM invent_detail WHERE invent_id IN (SELECT id FROM invent WHERE po_num LIKE 'ADM-%')");
      Q("DELETE FROM invent WHERE po_num LIKE 'ADM-%'");
      Q("DELETE FROM invent_po WHERE po_num LIKE 'ADM-%'");
      Global.userList.Clear();
      Global.userList.Add(new UserInfo(1, "adm_tester", true));
      Global.LastUserId = 0;
    }

    /// <summary>
    /// The id is read back as the largest id with that number, so a number inserted twice gives the
    /// newest row.
    /// </summary>
    static int Po(string num)
    {
      Q("INSERT INTO invent_po (po_num, supp_name) VALUES ('{0}', 'ADM SUPPLY')", num);
      return Id("SELECT max(id) AS id FROM invent_po WHERE po_num = '{0}'", num);
    }

    // A lot with its lot info entered (grower, product of, ship date).
    static int Lot(int poId, int lot, bool weight, bool prod)
    {
      // INSERT ... SELECT copies po_num and supp_name from the P.O. row, so the lot always matches
      // its P.O.; the two flags become 1 or 0.
      Q("INSERT INTO invent (invent_po_id, po_num, supp_name, item_code, descr, lot_no, qty, ord_date, weight_type, use_in_prod, grower, product_of, ship_date) " +
        "SELECT id, po_num, supp_name, 'ADMIT', 'ADM LETTUCE', {1}, 10, '2024-05-02', {2}, {3}, 'ADM GROWER', 'USA', '2024-05-04' FROM invent_po WHERE id = {0}",
        poId, lot, weight ? 1 : 0, prod ? 1 : 0);
      return Id("SELECT max(id) AS id FROM invent WHERE lot_no = {0}", lot);
    }

    static int Skid(int inventId, int skidNo)
    {
      // Every skid has gross 1000, tare 50 and net 950 with all 950 left, and is marked received
      // and exported, so later asserts can see the weights recomputed and exported cleared.
      Q("INSERT INTO invent_detail (invent_id, skid_no, recvd_date, gross_weight, tare_weight, net_weight, wgt_left, qty, cases, cases_left, recvd_flag, exported) " +
        "VALUES ({0}, {1}, '2024-05-03 10:00', 1000, 50, 950, 950, 40, 20, 20, 1, 1)", inventId, skidNo);
      return Id("SELECT max(id) AS id FROM invent_detail WHERE invent_id = {0}", inventId);
    }

    /// <summary>
    /// The form is created and shown inside Ui.Run and then handed back; the later steps on it also
    /// go through Ui.Run.
    /// </summary>
    static frmPOAdmin Open()
    {
      frmPOAdmin f = null;
      Ui.Run(() => { f = new frmPOAdmin(); f.Show(); });
      return f;
    }

    // Selects the node found by `path` (each text within the last one's children, depth first)
    // and calls the handler.
    static void Press(frmPOAdmin f, string handler, params string[] path)
    {
      Ui.Run(() =>
      {
        RadTreeView trv = Ui.Get<RadTreeView>(f, "trvPO");
        RadTreeNodeCollection nodes = trv.Nodes;
        foreach (string text in path)
        {
          // Each step searches only below the node chosen in the step before. A text that is not
          // found gives null, and the next line then throws.
          trv.SelectedNode = Find(nodes, text);
          nodes = trv.SelectedNode.Nodes;
        }
        // The handler gets a null sender and empty args and acts on the node selected last.
        Ui.Call(f, handler, null, EventArgs.Empty);
      });
    }

    /// <summary>
    /// Depth first: a node whose text contains the given text wins before its children are
    /// searched, and an earlier sibling's subtree is searched before later siblings; null when
    /// nothing matches.
    /// </summary>
    static RadTreeNode Find(RadTreeNodeCollection nodes, string text)
    {
      foreach (RadTreeNode n in nodes)
      {
        RadTreeNode found = n.Text.Contains(text) ? n : Find(n.Nodes, text);
        if (found != null)
          return found;
      }
      return null;
    }

    /// <summary>
    /// The values must come in name/value pairs, e.g. "txtTare", "80"; the returned answer sets
    /// each named control's Text and hands it to Ui.Press with the button's name.
    /// </summary>
    static Action<Form> Type(string button, params string[] fieldValues)
    {
      return Ui.Press(button, f =>
      {
        for (int i = 0; i < fieldValues.Length; i += 2)
          Ui.Get<Control>(f, fieldValues[i]).Text = fieldValues[i + 1];
      });
    }

    /// <summary>
    /// Polls up to 150 times, 200 ms apart (about 30 s), for PDFs in $HOME/PDF (or /root/PDF)
    /// written since `since`. Each one is turned into text with pdftotext, and the first text
    /// holding the marker is returned; otherwise the method throws.
    /// </summary>
    static string Printed(DateTime since, string marker)
    {
      string dir = Path.Combine(Environment.GetEnvironmentVariable("HOME") ?? "/root", "PDF");
      for (int i = 0; i < 150; i++, Thread.Sleep(200))
        if (Directory.Exists(dir))
          foreach (FileInfo f in new DirectoryInfo(dir).GetFiles("*.pdf").Where(f => f.LastWriteTimeUtc >= since))
          {
            var p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + f.FullName + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            if (text.Contains(marker))
              return text;
          }
      throw new Exception("nothing printed with " + marker);
    }

    [Fact]
    public void PoTreeShowsNewestFirstAndShowMoreAddsTwentyFive()
    {
      Clean();
      // Adds filler P.O.s until the table holds at least 80 rows, so a first page of 50 and 25
      // more (75) are all there; if the table already holds more, nothing is added.
      for (int n = Id("SELECT count(*) AS id FROM invent_po"); n < 80; n++)
        Q("INSERT INTO invent_po (po_num, supp_name) VALUES ('ADMFILL', 'FILLER')");
      int older = Po("ADM-1"), newer = Po("ADM-2");
      Skid(Lot(newer, 910001, true, false), 1);
      Lot(older, 910002, false, false);
      frmPOAdmin f = Open();
      // The Find P.O. dialog that btnFindPO_Click opens is answered with ADM-1 typed and Ok
      // pressed.
      Ui.Answer(Type("Ok", "txtNum", "ADM-1"));
      Ui.Run(() =>
      {
        RadTreeView trv = Ui.Get<RadTreeView>(f, "trvPO");
        Ui.Call(f, "btnFindPO_Click", null, EventArgs.Empty);
        // ADM-2 was inserted after ADM-1, so with the newest first it is node 0 and the found
        // ADM-1 is node 1.
        Assert.True(trv.Nodes[1].Selected);
        Assert.Equal(50, trv.Nodes.Count);
        Assert.Equal("PO No: ADM-2 ADM SUPPLY Order Date: May 02,2024", trv.Nodes[0].Text);
        Assert.StartsWith("PO No: ADM-1 ADM SUPPLY", trv.Nodes[1].Text);
        Assert.Contains("ADMIT ADM LETTUCE Lot 910001", trv.Nodes[0].Nodes[0].Text);
        // The skid line shows the skid number, the 10:00 receive time and the net weight of 950
        // set by Skid.
        Assert.Equal("1 Time 10:00:00 AM Weight 950", trv.Nodes[0].Nodes[0].Nodes[0].Text);
        Ui.Call(f, "btnShowMore_Click", null, EventArgs.Empty);
        Assert.Equal(75, trv.Nodes.Count);
        f.Close();
      });
    }

    [Fact]
    public void ReceiveAndEditSkidQueueTheLotAndUpdateFdsClearsExported()
    {
      Clean();
      int lot = Lot(Po("ADM-3"), 910003, true, false);
      frmPOAdmin f = Open();
      // Gross 1000 less tare 60 gives a net of 940, which the next query uses to find the new
      // skid.
      Ui.Answer(Type("OK", "txtGross", "1000", "txtTare", "60", "txtCases", "20"));
      Press(f, "btnReceiveItem_Click", "Lot 910003");
      int skid = Id("SELECT id FROM invent_detail WHERE invent_id = {0} AND net_weight = 940", lot);
      // With the tare of 60 kept, a gross of 1100 gives the net of 1040 checked below.
      Ui.Answer(Type("OK", "txtGross", "1100"));
      Ui.Run(() =>
      {
        // After the receive, the new skid's node is the selection, so Edit acts on that skid.
        Assert.Equal(skid, ((DetailInfo)Ui.Get<RadTreeView>(f, "trvPO").SelectedNode.Tag).Id);
        Ui.Call(f, "btnEditItem_Click", null, EventArgs.Empty);
      });
      Assert.Equal(1040, Q("SELECT net_weight FROM invent_detail WHERE id = {0}", skid).dfetch("net_weight"));
      // Marks the skid exported again, so Update FDS has a flag to clear.
      Q("UPDATE invent_detail SET recvd_flag = 1, exported = 1 WHERE id = {0}", skid);
      Ui.Run(() =>
      {
        // The receive and the edit both touched one lot, and it is listed once.
        Assert.Equal(new List<int> { lot }, Ui.Get<List<int>>(f, "InventIds"));
        Ui.Call(f, "btnUpdateFDS_Click", null, EventArgs.Empty);
        Assert.False(Ui.Get<RadButton>(f, "btnUpdateFDS").Enabled);
        f.Close();
      });
      // Update FDS leaves exported NULL, not 0.
      Assert.True(Q("SELECT exported FROM invent_detail WHERE id = {0}", skid).IsNull("exported"));
    }

    [Fact]
    public void LotInfoOpensFromTheTree()
    {
      Clean();
      int lot = Lot(Po("ADM-4"), 910004, false, false);
      frmPOAdmin f = Open();
      Ui.Answer(Type("Ok", "txtProductOf", "PERU"));
      Press(f, "btnEditLotInfo_Click", "Lot 910004");
      Ui.Run(() => f.Close());
      Assert.Equal("PERU", Q("SELECT product_of FROM invent WHERE id = {0}", lot).fetch("product_of"));
    }

    [Fact]
    public void ChangeTareForALotOrASkidRefusedForACountLot()
    {
      Clean();
      // s2 is then marked as gone to production with nothing left; lot 910006 is a count lot.
      int po = Po("ADM-5"), lot = Lot(po, 910005, true, false), s1 = Skid(lot, 1), s2 = Skid(lot, 2);
      Skid(Lot(po, 910006, false, false), 1);
      Q("UPDATE invent_detail SET to_prod = 1, wgt_left = 0 WHERE id = {0}", s2);
      frmPOAdmin f = Open();
      Ui.Answer(Type("OK", "txtTare", "80"));
      Press(f, "btnChangeTare_Click", "Lot 910005");
      Func<int, string> weights = id =>
      {
        SqlStmt s = Q("SELECT * FROM invent_detail WHERE id = {0}", id);
        return string.Format("{0}/{1}/{2}/{3}", s.dfetch("gross_weight"), s.dfetch("tare_weight"), s.dfetch("net_weight"), s.dfetch("wgt_left"));
      };
      // The new tare of 80 applies to the lot's skids: 1000 - 80 = 920 net, but s2 keeps 0 left
      // because it went to production.
      Assert.Equal("1000/80/920/920", weights(s1));
      Assert.Equal("1000/80/920/0", weights(s2));
      Ui.Answer(Type("OK", "txtTare", "100"));
      // The path ends at skid 2, so only s2 gets the tare of 100 (net 900), and s1 stays at 80.
      Press(f, "btnChangeTare_Click", "Lot 910005", "2 Time");
      Assert.Equal("1000/80/920/920", weights(s1));
      Assert.Equal("1000/100/900/0", weights(s2));
      var notes = new List<string>();
      Ui.Answer(Ui.Note(notes));
      // A count lot is refused with a note and is not queued, so InventIds below holds only the
      // weight lot.
      Press(f, "btnChangeTare_Click", "Lot 910006");
      Ui.Run(() =>
      {
        Assert.Equal(new List<int> { lot }, Ui.Get<List<int>>(f, "InventIds"));
        Assert.True(Ui.Get<RadButton>(f, "btnUpdateFDS").Enabled);
        f.Close();
      });
      Assert.Contains("Can't change tare for non-weight type lot items", notes.Single());
    }

    [Fact]
    public void ReprintOnlyForLotsUsedInProduction()
    {
      Clean();
      int po = Po("ADM-7");
      Skid(Lot(po, 910007, true, true), 1);
      Skid(Lot(po, 910008, true, false), 1);
      frmPOAdmin f = Open();
      // One second back, so a file stamped within the last second still counts as new.
      DateTime since = DateTime.UtcNow.AddSeconds(-1);
      // Lot 910007 is used in production, so its skid label prints.
      Press(f, "btnReprint_Click", "Lot 910007", "1 Time");
      Assert.Contains("SKID#", Printed(since, "910007"));
      var notes = new List<string>();
      Ui.Answer(Ui.Note(notes));
      Press(f, "btnReprint_Click", "Lot 910008", "1 Time");
      Ui.Run(() => f.Close());
      Assert.Contains("Item is not used in production", notes.Single());
    }

    [Fact]
    public void DeleteASkidAndAllSkidsOfALotAndCloseClearsExported()
    {
      Clean();
      int po = Po("ADM-9"), lot = Lot(po, 910009, true, false), lot2 = Lot(po, 910010, true, false);
      Skid(lot, 1);
      int kept = Skid(lot, 2);
      Skid(lot2, 1);
      frmPOAdmin f = Open();
      // Each Yes answers the confirmation of the delete that follows.
      Ui.Answer(Ui.Press("Yes"));
      Press(f, "btnDeleteItem_Click", "Lot 910009", "1 Time");
      Ui.Answer(Ui.Press("Yes"));
      Press(f, "btnDeleteAll_Click", "Lot 910010");
      Ui.Run(() => f.Close());
      Assert.Equal(kept, Id("SELECT id FROM invent_detail WHERE invent_id = {0}", lot));
      // Deleting one skid clears exported on the skid kept in that lot.
      Assert.True(Q("SELECT exported FROM invent_detail WHERE id = {0}", kept).IsNull("exported"));
      // DoSQLFormat returns false when no row comes back: every skid of lot2 is gone.
      Assert.False(Global.GetStmt().DoSQLFormat("SELECT id FROM invent_detail WHERE invent_id = {0}", lot2));
      // Deleting all skids also clears the lot info, shown here by grower.
      Assert.True(Q("SELECT grower FROM invent WHERE id = {0}", lot2).IsNull("grower"));
    }

    [Fact]
    public void AddItemAddsANumberedLotToThePo()
    {
      Clean();
      int po = Po("ADM-11");
      Lot(po, 910011, false, false);
      // The new lot is expected to take the number one above the highest lot number in the whole
      // table.
      int next = Id("SELECT max(lot_no) AS id FROM invent") + 1;
      frmPOAdmin f = Open();
      var notes = new List<string>();
      // In the one add-item dialog, OK is pressed first with no item code, and Ui.Note takes the
      // note this brings; then weight is set on, the fields are filled and OK is pressed again.
      Ui.Answer(f2 =>
      {
        Ui.Press("OK")(f2);
        Ui.Get<RadCheckBox>(f2, "chkWeight").ToggleState = ToggleState.On;
        Type("OK", "txtItemCode", "ADMNEW", "txtDescr", "ADM KALE", "txtQty", "12")(f2);
      }, Ui.Note(notes));
      Press(f, "btnAddItem_Click", "PO No: ADM-11");
      SqlStmt s = Q("SELECT * FROM invent WHERE item_code = 'ADMNEW' AND invent_po_id = {0}", po);
      Assert.Equal(next, s.ifetch("lot_no"));
      Assert.Equal("ADM-11 ADM SUPPLY ADM KALE 12 2024-05-02 True False", string.Format("{0} {1} {2} {3} {4:yyyy-MM-dd} {5} {6}",
        s.fetch("po_num"), s.fetch("supp_name"), s.fetch("descr"), s.ifetch("qty"), s.dtfetch("ord_date"), s.tfetch("weight_type"), s.tfetch("use_in_prod")));
      Assert.Contains("Please enter the item code", notes.Single());
      Ui.Run(() =>
      {
        RadTreeNode sel = Ui.Get<RadTreeView>(f, "trvPO").SelectedNode;
        Assert.Equal(po, ((POInfo)sel.Tag).Id);
        // The added lot appears under the P.O. node, which stays selected.
        Assert.NotNull(Find(sel.Nodes, string.Format("Lot {0}", next)));
        f.Close();
      });
    }

    [Fact]
    public void SettingsAreSavedAndFoundAgainAndLayoutsReset()
    {
      Settings d = Settings.Default;
      // Settings.Default is written to the config file, so the old values are kept here and put
      // back in finally.
      string[] old = { d.ScannerPort, d.ScalePort, d.ScannerMesgDelay.ToString(), d.RecLabels.ToString(), d.LeftMargin.ToString(), d.TopMargin.ToString() };
      Directory.CreateDirectory(Settings.DEFAULT_DATAPATH);
      string layout = Path.Combine(Settings.DEFAULT_DATAPATH, "adm_grid.xml");
      File.WriteAllText(layout, "<x/>");
      var notes = new List<string>();
      var seen = new List<string>();
      try
      {
        Ui.Answer(f =>
        {
          // "x" for receiving labels is refused with a note (taken by Ui.Note), Reset Layouts is
          // confirmed by the Yes answer, and the second Save stores valid numbers.
          Type("Save", "txtMesgDelay", "2500", "txtRecLabels", "x")(f);
          Ui.Press("Reset Layouts")(f);
          Type("Save", "txtRecLabels", "3", "txtLeftMargin", "7", "txtTopMargin", "9")(f);
        }, Ui.Note(notes), Ui.Press("Yes"));
        Ui.Run(() => new frmSettings().ShowDialog());
        // The settings are opened a second time only to read the fields back, then closed with
        // Back.
        Ui.Answer(Ui.Press("Back", f => seen.AddRange(new[] { "cboScannerPort", "txtMesgDelay", "txtRecLabels", "txtLeftMargin", "txtTopMargin" }.Select(n => Ui.Get<Control>(f, n).Text))));
        Ui.Run(() => new frmSettings().ShowDialog());
        // The scanner port was not touched, so it must come back as it was.
        Assert.Equal(new[] { old[0], "2500", "3", "7", "9" }, seen);
        Assert.Contains("receiving labels", notes.Single());
        Assert.False(File.Exists(layout));
        string file = File.ReadAllText(Path.Combine(Settings.DEFAULT_DATAPATH, "InventPak.config"));
        Assert.Contains("<add key=\"Rec Labels\" value=\"3\" />", file);
        Assert.Contains("<add key=\"ScannerMesgDelay\" value=\"2500\" />", file);
      }
      finally
      {
        d.ScannerPort = old[0]; d.ScalePort = old[1]; d.ScannerMesgDelay = int.Parse(old[2]);
        d.RecLabels = int.Parse(old[3]); d.LeftMargin = int.Parse(old[4]); d.TopMargin = int.Parse(old[5]);
        d.Save();
      }
    }

    [Fact]
    public void PickedPrinterPrintsTheLabelsTheListingAndTheCommands()
    {
      string old = Settings.Default.LabelPrinter;
      Q("DELETE FROM bom WHERE fg_code = '91001'");
      Q("INSERT INTO bom (fg_code, descr) VALUES ('91001', 'ADM LISTED KALE')");
      try
      {
        // A printer name that does not exist, so the saved "Labels" below shows that the pick was
        // stored.
        Settings.Default.LabelPrinter = "NoSuchPrinter";
        Ui.Answer(Ui.Press("Save", f =>
        {
          RadDropDownList cbo = Ui.Get<RadDropDownList>(f, "cboPrinter");
          cbo.SelectedIndex = cbo.Items.IndexOf("Labels");
        }));
        Ui.Run(() => new frmSelectPrinter().ShowDialog());
        Assert.Equal("Labels", Settings.Default.LabelPrinter);
        DateTime since = DateTime.UtcNow.AddSeconds(-1);
        // The second dialog prints the FG listing and the command labels, and each PDF is then
        // found by its own marker.
        Ui.Answer(f =>
        {
          Ui.Press("FG Listing")(f);
          Ui.Press("Command Labels")(f);
          Ui.Press("Back")(f);
        });
        Ui.Run(() => new frmSelectPrinter().ShowDialog());
        // The listing holds the bom row inserted above.
        Assert.Contains("91001", Printed(since, "ADM LISTED KALE"));
        Assert.Contains("Enter", Printed(since, "COMMANDS"));
      }
      finally
      {
        Settings.Default.LabelPrinter = old;
        Settings.Default.Save();
      }
    }

    [Fact]
    public void UnderReviewListsTheLotAndItsAnswerIsChanged()
    {
      Clean();
      int lot = Lot(Po("ADM-12"), 910012, false, false);
      Q("UPDATE invent SET recvd_review = 1 WHERE id = {0}", lot);
      // after starts true, so the assert on it proves that the lot left the list.
      bool listed = false, after = true;
      Ui.Answer(f =>
      {
        RadTreeView trv = Ui.Get<RadTreeView>(f, "trvLots");
        trv.SelectedNode = Find(trv.Nodes, "Lot 910012");
        listed = trv.SelectedNode != null;
        // Lot Info opens the review dialog, which is answered by Ok with No toggled on and Yes
        // off.
        Ui.Press("Lot Info")(f);
        after = Find(trv.Nodes, "Lot 910012") != null;
        Ui.Press("Back")(f);
      }, Ui.Press("Ok", f =>
      {
        Ui.Get<RadToggleButton>(f, "btnReviewYes").ToggleState = ToggleState.Off;
        Ui.Get<RadToggleButton>(f, "btnReviewNo").ToggleState = ToggleState.On;
      }));
      Ui.Run(() => new frmReview().ShowDialog());
      Assert.True(listed);
      Assert.False(after);
      // The No answer is stored as a false recvd_review.
      Assert.False(Q("SELECT recvd_review FROM invent WHERE id = {0}", lot).tfetch("recvd_review"));
    }

    /// <summary>
    /// bManagement is set to false before the dialog opens, and the value the dialog leaves in it
    /// is returned.
    /// </summary>
    static bool Unlock(params Action<Form>[] answers)
    {
      bool unlocked = true;
      Ui.Answer(answers);
      Ui.Run(() =>
      {
        using (frmAdminPassword f = new frmAdminPassword())
        {
          f.bManagement = false;
          f.ShowDialog();
          unlocked = f.bManagement;
        }
      });
      return unlocked;
    }

    [Fact]
    public void OnlyASupervisorsPasswordUnlocksTheUsersTile()
    {
      Q("DELETE FROM users WHERE user_name LIKE 'adm_%'");
      Q("INSERT INTO users (user_name, password, supervisor) VALUES ('adm_sup', 's1', 1)");
      Q("INSERT INTO users (user_name, password, supervisor) VALUES ('adm_op', 'o1', 0)");
      var notes = new List<string>();
      // A wrong login fills in the fields and presses OK, then Cancel; the refusal note is taken
      // by Ui.Note.
      Func<string, string, Action<Form>> wrong = (u, p) => f => { Type("OK", "txtUserName", u, "txtPassword", p)(f); Ui.Press("Cancel")(f); };
      Assert.False(Unlock(wrong("adm_sup", "bad"), Ui.Note(notes)));
      Assert.False(Unlock(wrong("adm_op", "o1"), Ui.Note(notes)));
      Assert.True(Unlock(Type("OK", "txtUserName", "adm_sup", "txtPassword", "s1")));
      // Each of the two refused logins gave one note; the supervisor's right password gave none.
      Assert.Equal(2, notes.Count);
    }

    [Fact]
    public void UsersAreAddedChangedAndDeletedAndANewUserLogsIn()
    {
      Q("DELETE FROM users WHERE user_name LIKE 'adm_%'");
      var notes = new List<string>();
      Ui.Answer(f =>
      {
        // An empty user name is refused with the note checked below.
        Type("Add", "txtUserName", "")(f);
        Ui.Get<RadCheckBox>(f, "chkSupervisor").ToggleState = ToggleState.On;
        Type("Add", "txtUserName", "adm_new", "txtPassword", "n1")(f);
        RadTreeView trv = Ui.Get<RadTreeView>(f, "trvUsers");
        // A supervisor's node text has two spaces before "(supervisor)"; selecting the node loads
        // the user into the fields.
        trv.SelectedNode = Find(trv.Nodes, "adm_new  (supervisor)");
        Assert.Equal("adm_new", Ui.Get<RadTextBox>(f, "txtUserName").Text);
        Ui.Get<RadCheckBox>(f, "chkSupervisor").ToggleState = ToggleState.Off;
        // Renames the selected user to adm_ann with a new password and supervisor off.
        Type("Change", "txtUserName", "adm_ann", "txtPassword", "n2")(f);
        Ui.Press("Back")(f);
      }, Ui.Note(notes));
      Ui.Run(() => new frmAdminUsers().ShowDialog());
      Assert.Contains("Please enter the user name", notes.Single());
      // With the list empty, the logged-in user checked below is at index 0.
      Global.userList.Clear();
      Ui.Answer(Type("OK", "txtUserName", "adm_ann", "txtPassword", "n2"));
      Ui.Run(() => Assert.True(Global.AddUser(new RadLabelElement())));
      Assert.Equal("adm_ann False", Global.userList[0].UserName + " " + Global.userList[0].Supervisor);
      Ui.Answer(f =>
      {
        RadTreeView trv = Ui.Get<RadTreeView>(f, "trvUsers");
        trv.SelectedNode = Find(trv.Nodes, "adm_ann");
        // The delete is confirmed by the Yes answer.
        Ui.Press("Delete")(f);
        Ui.Press("Back")(f);
      }, Ui.Press("Yes"));
      Ui.Run(() => new frmAdminUsers().ShowDialog());
      // DoSQL returns false when no row comes back, so no adm_ user is left.
      Assert.False(Global.GetStmt().DoSQL("SELECT id FROM users WHERE user_name LIKE 'adm_%'"));
    }
  }
}

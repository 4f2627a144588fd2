/*
 * Exercises the shared core against a real database and a real label printer. Helper methods seed
 * invent, invent_detail, prod_floor and op_codes rows through Global.GetStmt, and each fact then
 * calls a Global, Label or form method inside Ui.Run. The fact checks the resulting rows, the
 * message boxes collected by Ui.Note, or the printed output. Printed polls the cups-pdf output
 * folder for a PDF written after a start time that contains a marker, and Barcode rasterises that
 * same file and decodes it with ZXing. Facts share static state such as Global.userList, so each
 * one clears or reseeds what it reads and uses its own lot number so markers don't collide.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NorleRio;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using Xunit;

namespace InventPak.Tests
{
  // The shared core (Global, Label, frmPassword, frmToCooler) against the SQL Server stand-in and the
  // cups-pdf label printer (stubs/printer/start.sh). Its rows use lots 905001-905009 and users core_*.
  public class CoreTests
  {
    /// <summary>
    /// Uses a fresh statement for each call, fails the test with the SQL and the error text when
    /// LastError is set, and returns the "id" column of the result, which is 0 when the statement
    /// yields no row.
    /// </summary>
    static int Exec(string sql, params object[] args)
    {
      SqlStmt s = Global.GetStmt();
      s.DoSQLFormat(sql, args);
      Assert.True(s.LastError == "", sql + ": " + s.LastError);
      return s.ifetch("id");
    }

    /// <summary>
    /// Rows that refer to the lot are removed before the lot itself, so the fact can rerun with the
    /// same lot number and the max(id) lookup finds only the row just inserted; weight=true stores
    /// weight_type 1.
    /// </summary>
    static int Lot(int lot, bool weight)
    {
      Exec("DELETE FROM prod_floor WHERE invent_id IN (SELECT id FROM invent WHERE lot_no = {0})", lot);
      Exec("DELETE FROM invent_detail WHERE invent_id IN (SELECT id FROM invent WHERE lot_no = {0})", lot);
      Exec("DELETE FROM invent WHERE lot_no = {0}", lot);
      Exec("INSERT INTO invent (po_num, item_code, descr, lot_no, weight_type, product_of, ship_date) VALUES ('PO{0}', 'RH12', 'ROMAINE HEARTS', {0}, {1}, 'MEXICO', '2024-05-03')", lot, weight ? 1 : 0);
      return Exec("SELECT max(id) AS id FROM invent WHERE lot_no = {0}", lot);
    }

    static int Skid(int inventId, int skidNo, int opCode)
    {
      // Fixed values (812 net, grower GROWER G) are the ones the skid-label fact later looks for
      // in the printed text.
      Exec("INSERT INTO invent_detail (invent_id, skid_no, recvd_date, net_weight, qty, cases, op_code, skid_grower) VALUES ({0}, {1}, '2024-05-01', 812, 40, 20, {2}, 'GROWER G')", inventId, skidNo, opCode);
      return Exec("SELECT max(id) AS id FROM invent_detail WHERE invent_id = {0}", inventId);
    }

    static string Run(string exe, string args)
    {
      // Output is read to the end before WaitForExit so a child that fills the pipe cannot block
      // waiting for a reader.
      var p = Process.Start(new ProcessStartInfo(exe, args) { RedirectStandardOutput = true, UseShellExecute = false });
      string s = p.StandardOutput.ReadToEnd();
      p.WaitForExit();
      return s;
    }

    // The text of the first PDF cups-pdf wrote since `since` that holds `marker` (waits up to 30 s).
    static string Printed(DateTime since, string marker, out string file)
    {
      // cups-pdf writes its files to the PDF folder under the user's home.
      string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
      // Sleeping in the loop's increment step checks the folder once before the first pause; 150
      // tries of 200 ms give the 30 s limit.
      for (int i = 0; i < 150; i++, Thread.Sleep(200))
        if (Directory.Exists(dir))
          foreach (FileInfo f in new DirectoryInfo(dir).GetFiles("*.pdf").Where(f => f.LastWriteTimeUtc >= since))
          {
            // -layout keeps the label's columns on their lines and "-" sends the text to standard
            // output.
            string text = Run("pdftotext", "-layout \"" + f.FullName + "\" -");
            if (text.Contains(marker))
            {
              file = f.FullName;
              return text;
            }
          }
      throw new Exception("no label printed with " + marker + " in " + dir);
    }

    static string Barcode(string pdf)
    {
      // With -singlefile, pdftoppm adds only ".png" to this prefix and no page number, which is
      // the name opened below.
      string png = Path.Combine(Path.GetTempPath(), "core-label");
      Run("pdftoppm", "-r 200 -png -singlefile \"" + pdf + "\" " + png);
      var reader = new ZXing.BarcodeReader();
      // TryHarder makes ZXing search the 200 dpi image more thoroughly; the method returns null
      // when no barcode is found.
      reader.Options.TryHarder = true;
      using (var bmp = new Bitmap(png + ".png"))
        return reader.Decode(bmp)?.Text;
    }

    static void OpCodeRW()
    {
      Exec("DELETE FROM op_codes WHERE code = 905");
      // Short name RW is what the label puts before the description, as in "RW:ROMAINE HEARTS".
      Exec("INSERT INTO op_codes (code, short_name, descr) VALUES (905, 'RW', 'Rewash')");
    }

    [Fact]
    public void LogInAddsUserAndRefusesWrongPassword()
    {
      Exec("DELETE FROM users WHERE user_name LIKE 'core_%'");
      Exec("INSERT INTO users (user_name, password, supervisor) VALUES ('core_ann', 'pw1', 0)");
      Exec("INSERT INTO users (user_name, password, supervisor) VALUES ('core_bob', 'pw2', 1)");
      // AddUser appends to this static list, so it starts empty to make the index and label checks
      // below exact.
      Global.userList.Clear();
      var notes = new List<string>();
      var lbl = new RadLabelElement();
      Action<Form, string, string> type = (f, u, p) =>
      {
        Ui.Get<RadTextBox>(f, "txtUserName").Text = u;
        Ui.Get<RadTextBox>(f, "txtPassword").Text = p;
      };
      // One answer serves the first login dialog: OK with a wrong password raises one message
      // (kept in notes), then OK with the right password closes the dialog.
      Ui.Answer(f =>
      {
        Ui.Press("OK", g => type(g, "core_ann", "wrong"))(f);
        Ui.Press("OK", g => type(g, "core_ann", "pw1"))(f);
      }, Ui.Note(notes));
      bool first = false, again = false, second = false;
      Ui.Run(() => first = Global.AddUser(lbl));
      Ui.Run(() => again = Global.AddUser(lbl));
      Ui.Answer(Ui.Press("OK", f => type(f, "core_bob", "pw2")));
      // core_bob is supervisor 1, and the assertions below expect him at index 1 with LastUserId
      // pointing there.
      Ui.Run(() => second = Global.AddUser(lbl, true, false));
      Assert.True(first && again && second);
      // Exactly one message: the wrong password for core_ann, and no other message along the way.
      Assert.Single(notes);
      Assert.Equal("Users: core_ann, core_bob", lbl.Text);
      Assert.Equal(1, Global.LastUserId);
      Assert.True(Global.userList[1].Supervisor);
    }

    [Fact]
    public void SupervisorsOnlyRefusesOtherUsers()
    {
      Exec("DELETE FROM users WHERE user_name = 'core_cid'");
      // A NULL supervisor column has to count as not a supervisor for the refusal below.
      Exec("INSERT INTO users (user_name, password, supervisor) VALUES ('core_cid', 'pw3', NULL)");
      Global.userList.Clear();
      var notes = new List<string>();
      bool ok = true;
      Ui.Answer(f =>
      {
        Ui.Get<RadTextBox>(f, "txtUserName").Text = "core_cid";
        Ui.Get<RadTextBox>(f, "txtPassword").Text = "pw3";
        // With a valid but non-supervisor login, OK gives a message and leaves the dialog open, so
        // Cancel is what ends it and makes AddUser return false.
        Ui.Press("OK")(f);
        Ui.Press("Cancel")(f);
      }, Ui.Note(notes));
      Ui.Run(() => ok = Global.AddUser(new RadLabelElement(), false, true));
      Assert.False(ok);
      Assert.Single(notes);
      Assert.Empty(Global.userList);
    }

    [Fact]
    public void SkidLabelPrintsTheSkid()
    {
      OpCodeRW();
      int id = Skid(Lot(905001, true), 7, 905);
      // Taken a second early so a PDF whose write time falls in the same second still passes the
      // >= filter in Printed.
      DateTime since = DateTime.UtcNow.AddSeconds(-1);
      Ui.Run(() => Label.SkidLabel("Skid Label", id, 1));
      string file;
      string text = Printed(since, "905001", out file);
      // Dates are checked in MMM dd,yyyy form, and the op code's short name is prefixed to the
      // description.
      foreach (string s in new[] { "May 01,2024", "SKID#", "7", "PO905001", "RH12", "RW:ROMAINE HEARTS", "MEXICO", "May 03,2024", "GROWER G", "WGT", "812" })
        Assert.Contains(s, text);
      // The expected value is a leading 1, the lot 905001 and skid 7 as two digits.
      Assert.Equal("190500107", Barcode(file));
    }

    [Fact]
    public void OtherLabelsPrint()
    {
      int lot = Lot(905002, false);
      Exec("DELETE FROM fg_detail WHERE fg_invent_id IN (SELECT id FROM fg_invent WHERE seq_no = 905002)");
      Exec("DELETE FROM fg_invent WHERE seq_no = 905002");
      // Both FG codes are cleared and reinserted so the listing printed at the end holds CORE FG
      // TWO.
      Exec("DELETE FROM bom WHERE fg_code IN ('90501', '90502')");
      Exec("INSERT INTO bom (fg_code, descr) VALUES ('90501', 'CORE FG ONE')");
      Exec("INSERT INTO bom (fg_code, descr) VALUES ('90502', 'CORE FG TWO')");
      Exec("INSERT INTO fg_invent (fg_code, line_no, seq_no) VALUES ('90501', 3, 905002)");
      int fg = Exec("SELECT max(id) AS id FROM fg_invent WHERE seq_no = 905002");
      Exec("INSERT INTO fg_detail (fg_invent_id, skid_no, prod_date, cases_left) VALUES ({0}, 4, '2024-05-02', 60)", fg);
      int fgd = Exec("SELECT max(id) AS id FROM fg_detail WHERE fg_invent_id = {0}", fg);
      DateTime since = DateTime.UtcNow.AddSeconds(-1);
      string file;
      Ui.Run(() => Label.FGLabel("FG Label", fgd, 1));
      Assert.Contains("CORE FG ONE", Printed(since, "905002", out file));
      // The FG label barcode has the same layout with a leading 4: sequence 905002 and skid 04.
      Assert.Equal("490500204", Barcode(file));
      Ui.Run(() => Label.QCLabel("QC Label", lot, false));
      // Every search uses the same start time, so each marker has to appear only in the label it
      // is meant to find.
      Assert.Contains("QC SAMPLE", Printed(since, "PO905002", out file));
      // The QC barcode is a leading 2 and the lot number, with no skid.
      Assert.Equal("2905002", Barcode(file));
      Ui.Run(() => Label.CmdLabel("Commands"));
      Printed(since, "COMMANDS", out file);
      Ui.Run(() => Label.FGListing("FG Listing", ""));
      Assert.Contains("CORE FG TWO", Printed(since, "90502", out file));
    }

    // A prod_floor row for a skid that went to the floor whole.
    static int Floor(int inventId, int detId, bool caseType, int cases, double wgt)
    {
      // The skid is flagged as in production with nothing left in the cooler, so anything a return
      // puts back shows up in cases_left and wgt_left.
      Exec("UPDATE invent_detail SET to_prod = 1, cases_left = 0, wgt_left = 0 WHERE id = {0}", detId);
      Exec("INSERT INTO prod_floor (invent_det_id, invent_id, line_no, case_type, cases_left, wgt_left) VALUES ({0}, {1}, 2, {2}, {3}, {4})",
        detId, inventId, caseType ? 1 : 0, cases, wgt);
      return Exec("SELECT max(id) AS id FROM prod_floor WHERE invent_det_id = {0}", detId);
    }

    static frmToCooler Return(int floorId, string amount, int opCode, List<string> notes)
    {
      frmToCooler frm = null;
      // The op code is chosen by matching the grid's "code" cell; if no row matches, the combo
      // keeps its current selection.
      Action<Form> choose = f =>
      {
        Ui.Get<RadTextBox>(f, "txtAmount").Text = amount;
        var cbo = ((frmToCooler)f).cboOpCode;
        for (int i = 0; i < cbo.EditorControl.Rows.Count; i++)
          if ((int)cbo.EditorControl.Rows[i].Cells["code"].Value == opCode)
            cbo.SelectedIndex = i;
      };
      // The first OK with an amount of 0 is refused with a message, then choose fills the real
      // amount and OK closes the dialog.
      Ui.Answer(f =>
      {
        Ui.Get<RadTextBox>(f, "txtAmount").Text = "0";
        Ui.Press("OK")(f);
        Ui.Press("OK", choose)(f);
      }, Ui.Note(notes));
      Ui.Run(() =>
      {
        frm = new frmToCooler { FloorId = floorId };
        // The dialog must end with OK before Global.ToCooler reads the amount and op code from the
        // form.
        Assert.Equal(DialogResult.OK, frm.ShowDialog());
        Global.ToCooler(floorId, frm);
        frm.Dispose();
      });
      // The form is returned already disposed; the caller reads only properties such as CaseType
      // and MaxCases.
      return frm;
    }

    [Fact]
    public void ReturnCasesToCooler()
    {
      int lot = Lot(905003, false);
      int det = Skid(lot, 1, 0);
      int floor = Floor(lot, det, true, 20, 400);
      var notes = new List<string>();
      // Worked example: 400 lb over 20 cases is 20 lb a case, so returning 5 cases moves 100 lb
      // and leaves 15 cases and 300 lb on the floor.
      frmToCooler frm = Return(floor, "5", 0, notes);
      Assert.Single(notes);
      Assert.True(frm.CaseType);
      Assert.Equal(20, frm.MaxCases);
      SqlStmt s = Global.GetStmt();
      s.DoSQLFormat("SELECT cases_left, wgt_left, returned FROM prod_floor WHERE id = {0}", floor);
      // IsNull("returned") is true, so a partial return leaves the returned flag unset.
      Assert.Equal(new object[] { 15, 300.0, true }, new object[] { s.ifetch("cases_left"), s.dfetch("wgt_left"), s.IsNull("returned") });
      s.DoSQLFormat("SELECT cases_left, wgt_left, to_prod FROM invent_detail WHERE id = {0}", det);
      Assert.Equal(new object[] { 5, 100.0, true }, new object[] { s.ifetch("cases_left"), s.dfetch("wgt_left"), s.IsNull("to_prod") });
      s.DoSQLFormat("SELECT count(*) AS n FROM invent_detail WHERE invent_id = {0}", lot);
      // Op code 0 puts the amount back on the same skid instead of adding a new one.
      Assert.Equal(1, s.ifetch("n"));
    }

    [Fact]
    public void FullReturnWithOpCodeMakesANewSkidAndPrintsIt()
    {
      OpCodeRW();
      int lot = Lot(905004, true);
      Skid(lot, 1, 0);
      int det = Skid(lot, 2, 0);
      int floor = Floor(lot, det, false, 0, 250);
      DateTime since = DateTime.UtcNow.AddSeconds(-1);
      // Amount 100 brings back the whole 250 on the floor, and op code 905 makes ToCooler add a
      // skid instead of refilling skid 2.
      Return(floor, "100", 905, new List<string>());
      SqlStmt s = Global.GetStmt();
      s.DoSQLFormat("SELECT wgt_left, returned FROM prod_floor WHERE id = {0}", floor);
      Assert.Equal(0.0, s.dfetch("wgt_left"));
      Assert.True(s.tfetch("returned"));
      s.DoSQLFormat("SELECT id, skid_no, op_code, net_weight, skid_grower FROM invent_detail WHERE invent_id = {0} ORDER BY id DESC", lot);
      // Rows are newest first; the new skid gets number 3 (one past the highest, 2) and copies the
      // grower from the skid it came from.
      Assert.Equal(new object[] { 3, 905, 250.0, "GROWER G" }, new object[] { s.ifetch("skid_no"), s.ifetch("op_code"), s.dfetch("net_weight"), s.fetch("skid_grower") });
      s.DoSQLFormat("SELECT sum(wgt_left) AS wgt FROM invent_detail WHERE invent_id = {0}", lot);
      Assert.Equal(250.0, s.dfetch("wgt"));   // on the new skid only, not again on skid 2
      string file;
      Assert.Contains("RW:ROMAINE HEARTS", Printed(since, "905004", out file));
      // Leading 1, lot 905004, new skid 03.
      Assert.Equal("190500403", Barcode(file));
    }

    [Fact]
    public void SequencesAndSkidNumbers()
    {
      // Advanced once first so the sequence has a current value before it is read.
      Global.NextSequence("ref_floor_seq");
      int current = Global.CurrentSequence("ref_floor_seq");
      Global.NextSequence("ref_floor_seq");
      Assert.Equal(current + 1, Global.CurrentSequence("ref_floor_seq"));
      int lot = Lot(905005, true);
      Assert.Equal(1, Global.GetSkidNo(Global.GetStmt(), lot));
      Skid(lot, 1, 0);
      Skid(lot, 5, 0);
      Skid(lot, 2, 0);
      // Skids 1, 5 and 2 give 6, one past the highest, not one past the count (4).
      Assert.Equal(6, Global.GetSkidNo(Global.GetStmt(), lot));
    }

    [Fact]
    public void SoundsPlayWithoutEndingTheProgram()
    {
      for (int i = 0; i < 3; i++)
        Global.PlaySound(i);
      // The sleep lets playback run while the process is still alive, so a failure in playback
      // would end the test run.
      Thread.Sleep(500);
    }

    static Color Fill(RadToggleButton b)
    {
      // The background is painted by the FillPrimitive two levels down, so its BackColor is what
      // the user sees, not the button's own BackColor property.
      return ((FillPrimitive)b.GetChildAt(0).GetChildAt(0)).BackColor;
    }

    [Fact]
    public void ToggleButtonsSwitchOffTheirGroup()
    {
      Ui.Run(() =>
      {
        var panel = new Panel();
        var dummy = Global.PrepareDummyButtonColor();
        // Tags g, g, h and null; all start On and green.
        RadToggleButton[] b = new[] { "g", "g", "h", null }.Select(t => new RadToggleButton { Tag = t, BackColor = Color.Green, ToggleState = ToggleState.On }).ToArray();
        panel.Controls.AddRange(b);
        Global.ToggleButtons(dummy, b[0], true);
        // Only the other button with tag g is switched off; tag h, the null tag and the pressed
        // button itself are untouched.
        Assert.Equal(new[] { ToggleState.On, ToggleState.Off, ToggleState.On, ToggleState.On }, b.Select(x => x.ToggleState).ToArray());
        Assert.All(b.Take(2), x => Assert.Equal(Color.Green, Fill(x)));
        b[0].ToggleState = ToggleState.Off;
        Global.ToggleButtons(dummy, b[0], true);
        // Once the pressed button is Off, ToggleButtons paints it with the dummy button's fill.
        Assert.Equal(Fill(dummy), Fill(b[0]));
      });
    }

    [Fact]
    public void SetToggleFollowsTheFlagColumn()
    {
      Ui.Run(() =>
      {
        var dummy = Global.PrepareDummyButtonColor();
        SqlStmt s = Global.GetStmt();
        foreach (int flag in new[] { 1, 0 })
        {
          RadToggleButton yes = new RadToggleButton(), no = new RadToggleButton();
          s.DoSQLFormat("SELECT {0} AS flag", flag);
          // Flag 1 turns on yes and flag 0 turns on no; the other button is set Off, and the On
          // one takes the dummy's fill.
          Global.SetToggle(s, "flag", dummy, yes, no);
          RadToggleButton on = flag == 1 ? yes : no, off = flag == 1 ? no : yes;
          Assert.Equal(ToggleState.On, on.ToggleState);
          Assert.Equal(ToggleState.Off, off.ToggleState);
          Assert.Equal(Fill(dummy), Fill(on));
        }
      });
    }
  }
}

/*
 * Exercises file and input helpers, each test in its own temporary folder. Covered are Settings
 * save and load with defaults and recovery from a broken file, MessLog buffering into a per-day
 * file, and CSV export. Also covered are next-free-name backup and move, and the scanner key
 * handler that builds a barcode from keys following a start character.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NorleRio;
using Xunit;

namespace InventPak.Tests
{
  public class NorleRioTests
  {
    private static string NewDir()
    {
      // A fresh GUID-named folder keeps tests from seeing each other's files.
      string dir = Path.Combine(Path.GetTempPath(), "nr" + Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(dir);
      return dir;
    }

    [Fact]
    public void SettingsAreSavedReadBackAndDefaulted()
    {
      string file = Path.Combine(NewDir(), "InventPak.config");
      var s = new Settings(file);
      Assert.Equal("(none)", s.ScannerPort);
      Assert.Equal(1, s.RecLabels);
      // The ampersand and quotes check that a value round-trips through the XML file unchanged.
      s.LabelPrinter = "Labels & \"Co\"";
      s.RecLabels = 3;
      s.RecScreenSize = new System.Drawing.Size(900, 700);
      s.Save();
      var again = new Settings(file);
      Assert.Equal("Labels & \"Co\"", again.LabelPrinter);
      Assert.Equal(3, again.RecLabels);
      Assert.Equal(new System.Drawing.Size(900, 700), again.RecScreenSize);

      // An add element without a key is skipped, and the later Rec Labels entry is still read. The
      // next write is cut off mid-element, so the expected result is the default 1, with the
      // broken file moved aside into InventPak_1.config and its content kept.
      File.WriteAllText(file, "<configuration><add value=\"x\" /><add key=\"Rec Labels\" value=\"5\" /></configuration>");
      Assert.Equal(5, new Settings(file).RecLabels);
      File.WriteAllText(file, "<configuration><add key=\"Rec Labels\" value=\"5\"");
      Assert.Equal(1, new Settings(file).RecLabels);
      Assert.False(File.Exists(file));
      Assert.Contains("value=\"5\"", File.ReadAllText(Path.Combine(Path.GetDirectoryName(file), "InventPak_1.config")));
    }

    [Fact]
    public void MessLogWritesBufferedLinesToTheDaysFile()
    {
      string dir = NewDir();
      var log = new MessLog(Path.Combine(dir, "m.log"), true);
      // With maxItems 3, the first line stays buffered and the day's file does not exist yet; the
      // third Add writes the batch.
      log.maxItems = 3;
      log.Add("one");
      string day = log.GetDtFileName();
      Assert.False(File.Exists(day));
      log.Add("two");
      log.Add("three");
      Assert.Contains("three", File.ReadAllText(day));
      log.Add("four");
      log.Flush("done");
      string[] lines = File.ReadAllLines(day);
      Assert.Contains(lines, l => l.EndsWith(" - four"));
      Assert.EndsWith(" - done", lines.Last());

      // A restart the same day appends; one a week later starts the day's file afresh.
      new MessLog(Path.Combine(dir, "m.log"), true).Flush("again");
      Assert.Contains(File.ReadAllLines(day), l => l.EndsWith(" - four"));
      File.SetLastWriteTime(day, DateTime.Now.AddDays(-7));
      new MessLog(Path.Combine(dir, "m.log"), true).Flush("next week");
      Assert.EndsWith(" - next week", File.ReadAllLines(day).Single());
    }

    [Fact]
    public void ExportCsvWritesHeaderAndRows()
    {
      string dir = NewDir();
      var t = new DataTable();
      t.Columns.Add("lot", typeof(int));
      t.Columns.Add("item", typeof(string));
      t.Rows.Add(100001, "ROMAINE");
      t.Rows.Add(100002, DBNull.Value);
      // The returned name is relative to dir, a DBNull becomes an empty field as in "100002,", and
      // a missing folder gives null.
      string name = Export.ExportCSV(t, dir);
      Assert.EndsWith(".csv", name);
      Assert.Equal(new[] { "lot,item", "100001,ROMAINE", "100002," }, File.ReadAllLines(Path.Combine(dir, name)));
      Assert.Null(Export.ExportCSV(t, Path.Combine(dir, "missing")));
    }

    [Fact]
    public void MoveAndBackUpPickTheNextFreeName()
    {
      string dir = NewDir();
      string a = Path.Combine(dir, "a.txt"), b = Path.Combine(dir, "b.txt");
      File.WriteAllText(a, "A");
      File.WriteAllText(b, "B");
      // BackUp copies b to b_1 and leaves b in place. Move with true finds b and b_1 taken, so a
      // lands in b_2. With false and true, the test expects a's path back and b untouched.
      Assert.EndsWith("b_1.txt", myFile.BackUp(b));
      Assert.EndsWith("b_2.txt", myFile.Move(a, b, true));
      Assert.Equal("B", File.ReadAllText(Path.Combine(dir, "b_1.txt")));
      Assert.Equal("A", File.ReadAllText(Path.Combine(dir, "b_2.txt")));
      Assert.False(File.Exists(a));
      Assert.Equal(a, myFile.Move(a, b, false, true));
      Assert.Equal("B", File.ReadAllText(b));

      string cwd = Environment.CurrentDirectory;
      try
      {
        Environment.CurrentDirectory = dir;
        // Relative names come back relative, and numbering continues past b_1 and b_2.
        Assert.Equal("b_3.txt", myFile.BackUp("b.txt"));
        Assert.Equal("b_4.txt", myFile.Move("b_3.txt", "b.txt", true));
        Assert.Equal("B", File.ReadAllText(Path.Combine(dir, "b_4.txt")));
      }
      finally
      {
        Environment.CurrentDirectory = cwd;
      }
    }

    [Fact]
    public void ScannerKeysAfterTheStartCharacterMakeABarcode()
    {
      var codes = new List<string>();
      var kh = new KeyHandler("(none)", null, null) { Timeout = 300 };
      Message m = new Message();
      KeyHandler.BarcodeEventHandler ev = (s, code) => codes.Add(code);
      // A digit with no start character before it is not handled. The sequence Z, 1, 0, A, Return
      // is handled key by key and delivers one code, "10A".
      Assert.False(kh.HandleKey(ref m, Keys.D1, ev));
      foreach (Keys k in new[] { Keys.Z, Keys.D1, Keys.D0, Keys.A, Keys.Return })
        Assert.True(kh.HandleKey(ref m, k, ev));
      Assert.Equal(new[] { "10A" }, codes);

      kh.HandleKey(ref m, Keys.Z, ev);
      kh.HandleKey(ref m, Keys.D4, ev);
      // The 400 ms pause exceeds the 300 ms Timeout, so the barcode begun with Z and 4 is dropped
      // and no second code is raised.
      Thread.Sleep(400);
      kh.HandleKey(ref m, Keys.D5, ev);
      kh.HandleKey(ref m, Keys.Return, ev);
      Assert.Single(codes);
    }
  }
}

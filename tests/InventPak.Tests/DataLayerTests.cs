/*
 * Exercises SqlStmt and SqlHelper directly through the MainConn connection string, with each fact
 * creating its own dl_ tables or sequence so reruns start from a known state. The facts cover
 * walking a result with dbSkip while other statements run, the defaults the fetch methods give for
 * NULL, missing columns and no row, error reporting through LastError and MessLog, INSERT and
 * UPDATE text built by SqlHelper, sequence SQL, and copying a row by identity and schema.
 */
using System;
using System.Collections.Generic;
using NorleRio;
using Xunit;

namespace InventPak.Tests
{
  // Runs against the SQL Server stand-in (stubs/sqlserver) through App.config's MainConn.
  public class DataLayerTests
  {
    static SqlStmt Stmt(MessLog mess = null)
    {
      // Mess, when given, receives a line for each failing statement.
      return new SqlStmt("MainConn") { Mess = mess };
    }

    static void Exec(params string[] sqls)
    {
      SqlStmt s = Stmt();
      foreach (string sql in sqls)
      {
        // One statement runs each SQL in turn; DoSQL returns false for statements without rows, so
        // only LastError shows a failure.
        s.DoSQL(sql);
        Assert.True(s.LastError == "", sql + ": " + s.LastError);
      }
    }

    [Fact]
    public void QueryIsWalkedWhileNestedStatementRunsAndAnotherWrites()
    {
      Exec("DROP TABLE IF EXISTS dl_walk",
        "CREATE TABLE dl_walk (id int IDENTITY(1,1) PRIMARY KEY, flag int)",
        "INSERT INTO dl_walk (flag) VALUES (0)", "INSERT INTO dl_walk (flag) VALUES (0)", "INSERT INTO dl_walk (flag) VALUES (0)");
      // Three separate statements: outer keeps its reader open while inner reads and writer
      // updates the same table.
      SqlStmt outer = Stmt(), inner = Stmt(), writer = Stmt();
      int walked = 0;
      for (bool more = outer.DoSQL("SELECT id FROM dl_walk WHERE flag = 0 ORDER BY id"); more; more = outer.dbSkip())
      {
        Assert.True(inner.DoSQLFormat("SELECT count(*) AS n FROM dl_walk WHERE flag = {0}", 0));
        // The count shrinks 3, 2, 1 because each earlier pass's UPDATE is already visible to the
        // next read.
        Assert.Equal(3 - walked, inner.ifetch("n"));
        // An UPDATE returns false with an empty LastError; "ID" finds column "id", so lookup
        // ignores case.
        Assert.False(writer.DoSQLFormat("UPDATE dl_walk SET flag = 1 WHERE id = {0}", outer.ifetch("ID")));
        Assert.Equal("", writer.LastError);
        walked++;
      }
      Assert.Equal(3, walked);
      outer.Close();
      // A second Close must not throw.
      outer.Close();
    }

    [Fact]
    public void NullMissingColumnAndNoRowGiveDefaults()
    {
      SqlStmt s = Stmt();
      Assert.True(s.DoSQL("SELECT CAST(NULL AS nvarchar(10)) AS t, CAST(NULL AS int) AS i, CAST(NULL AS float) AS d, " +
        "CAST(NULL AS datetime) AS dt, CAST(NULL AS bit) AS b, CAST(NULL AS varbinary(10)) AS bt"));
      foreach (string col in new[] { "x", "T" })
        Assert.Equal("", s.fetch(col));
      Assert.True(s.IsNull("i"));
      // NULL and a missing column both give 0 from ifetch, so the sum is 0.
      Assert.Equal(0, s.ifetch("i") + s.ifetch("nope"));
      Assert.Equal(0.0, s.dfetch("d"));
      Assert.Equal(DateTime.MinValue, s.dtfetch("dt"));
      Assert.False(s.tfetch("b"));
      Assert.Null(s.btfetch("bt"));
      // dbSkip past the only row returns false, and fetch afterwards gives "" rather than failing.
      Assert.False(s.dbSkip());
      Assert.Equal("", s.fetch("t"));
      Assert.False(s.DoSQL("SELECT 1 AS i WHERE 1 = 0"));
      Assert.Equal(0, s.ifetch("i"));
      Assert.Equal(DateTime.MinValue, s.dtfetch("i"));
      // With no arguments the text is left as is, braces included.
      Assert.True(s.DoSQLFormat("SELECT '{x}' AS t"));
      Assert.Equal("{x}", s.fetch("t"));
      Assert.True(s.DoSQLFormat("SELECT {0} AS d", 2.5));
      Assert.Equal(2.5, s.dfetch("d"));
    }

    [Fact]
    public void FailingStatementSetsLastErrorLogsAndReturnsFalse()
    {
      // The log collects the failure so its text can be checked against LastError.
      MessLog mess = new MessLog("dl-test.log", true) { maxItems = 0 };
      SqlStmt s = Stmt(mess);
      Assert.False(s.DoSQL("SELECT * FROM dl_no_such_table"));
      Assert.NotEqual("", s.LastError);
      // The logged line holds both the error text and the SQL that failed.
      Assert.Contains(mess.ToArray(), l => l.Contains(s.LastError) && l.Contains("dl_no_such_table"));
      Assert.True(s.DoSQL("SELECT 1 AS one"));
      // A later successful statement resets LastError to "".
      Assert.Equal("", s.LastError);
      mess.Clear();
    }

    [Fact]
    public void HelperInsertAndUpdateRoundTrip()
    {
      Exec("DROP TABLE IF EXISTS dl_rt",
        "CREATE TABLE dl_rt (id int IDENTITY(1,1) PRIMARY KEY, txt nvarchar(50), qty float, flag bit, dt datetime, " +
        "dt2 datetime, img varbinary(max), stamp datetime, n int)");
      DateTime when = new DateTime(2024, 5, 1, 13, 45, 10);
      SqlHelper h = new SqlHelper(SqlHelper.dbType.SqlServer);
      // The apostrophe must survive quoting into the INSERT text.
      h.Add("txt", "O'Brien");
      h.Add("qty", 12.25);
      h.Add("flag", true);
      h.Add("dt", when);
      // DateTime.MinValue is written as NULL, as the IsNull check below shows.
      h.Add("dt2", DateTime.MinValue);
      h.Add("img", new byte[] { 0, 1, 255 });
      h.AddNow("stamp");
      h.Add("n", 1);
      // Adding "n" a second time leaves 2, so the last value for a column wins.
      h.Add("n", 2);
      SqlStmt s = Stmt();
      Assert.False(s.DoSQL(h.BuildInsert("INSERT INTO dl_rt")));
      Assert.Equal("", s.LastError);
      Assert.True(s.DoSQL("SELECT * FROM dl_rt"));
      Assert.Equal("O'Brien", s.fetch("txt"));
      Assert.Equal(12.25, s.dfetch("qty"));
      Assert.True(s.tfetch("flag"));
      Assert.Equal(when, s.dtfetch("dt"));
      Assert.True(s.IsNull("dt2"));
      Assert.Equal(new byte[] { 0, 1, 255 }, s.btfetch("img"));
      Assert.True(Math.Abs((s.dtfetch("stamp") - DateTime.Now).TotalHours) < 24);
      Assert.Equal(2, s.ifetch("n"));
      int id = s.ifetch("id");
      h.Clear();
      h.Add("txt", "it's");
      // false puts the text into the SQL as an expression, not a quoted string; this SET runs
      // twice below, so 12.25 becomes 14.25.
      h.Add("qty", "qty + 1", false);
      h.Add("flag", false);
      h.Add("dt", DateTime.MinValue);
      // The WHERE carries {0}, which DoSQLFormat fills with the row id.
      s.DoSQLFormat(h.BuildUpdate("UPDATE dl_rt with (rowlock)", "WHERE id = {0}"), id);
      Assert.Equal("", s.LastError);
      // BuildCmd with false produces another UPDATE of the same columns, which is what applies qty
      // + 1 the second time.
      s.DoSQL(h.BuildCmd("dl_rt", false, " WHERE id = " + id));
      Assert.Equal("", s.LastError);
      // FixUp escapes the apostrophe so the quoted literal matches the stored "it's".
      Assert.True(s.DoSQLFormat("SELECT txt, qty, flag, dt, n FROM dl_rt WHERE txt = '{0}'", SqlHelper.FixUp("it's")));
      Assert.Equal(14.25, s.dfetch("qty"));
      Assert.False(s.tfetch("flag"));
      Assert.True(s.IsNull("dt"));
      // n was not in the cleared helper, so it keeps 2.
      Assert.Equal(2, s.ifetch("n"));
    }

    [Fact]
    public void SequenceSqlReadsAndAdvances()
    {
      // One NEXT VALUE right after creation makes the current value the start value, 5.
      Exec("DROP SEQUENCE IF EXISTS dl_seq", "CREATE SEQUENCE dl_seq START WITH 5", SqlHelper.NextSequence("dl_seq"));
      SqlStmt s = Stmt();
      Assert.True(s.DoSQL(SqlHelper.CurrentSequence("dl_seq")));
      int first = s.ifetch("current_value");
      Assert.Equal(5, first);
      Exec(SqlHelper.NextSequence("dl_seq"));
      s.DoSQL(SqlHelper.CurrentSequence("dl_seq"));
      Assert.Equal(first + 1, s.ifetch("current_value"));
    }

    [Fact]
    public void IdentCurrentAndSchemaSupportTheSkidCopy()
    {
      Exec("DROP TABLE IF EXISTS dl_id",
        "CREATE TABLE dl_id (id int IDENTITY(1,1) PRIMARY KEY, a int, b nvarchar(10), c float)",
        "INSERT INTO dl_id (a, b, c) VALUES (1, 'x', 1.5)", "INSERT INTO dl_id (a, b, c) VALUES (2, 'y', 2.5)");
      SqlStmt s = Stmt();
      s.DoSQL("SELECT IDENT_CURRENT('dl_id') AS last_id");
      // IDENT_CURRENT gives the last identity issued for the table, which here equals max(id).
      int last = s.ifetch("last_id");
      s.DoSQL("SELECT max(id) AS m FROM dl_id");
      Assert.Equal(s.ifetch("m"), last);
      // Global.ColumnListNoId drops "id" and then element 0 (the header row).
      List<string> cols = new List<string>();
      // Each schema row holds the column name at index 3, and the first row is the header
      // COLUMN_NAME.
      foreach (string[] row in s.Conn.GetSchemasa("dl_id"))
        if (row[3] != "id")
          cols.Add(row[3]);
      Assert.Equal(new[] { "COLUMN_NAME", "a", "b", "c" }, cols);
      cols.RemoveAt(0);
      // Every column but id is copied, so the copy gets a new identity and the same values as row
      // last.
      s.DoSQLFormat("INSERT INTO dl_id SELECT {1} FROM dl_id WHERE id = {0}", last, string.Join(",", cols));
      Assert.Equal("", s.LastError);
      Assert.True(s.DoSQL("SELECT a, b, c FROM dl_id WHERE id = IDENT_CURRENT('dl_id')"));
      // The copied row holds the values of the last inserted row: 2, y and 2.5.
      Assert.Equal("2 y 2.5", s.ifetch("a") + " " + s.fetch("b") + " " + s.dfetch("c"));
    }
  }
}

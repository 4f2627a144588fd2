using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace NorleRio
{
  /// <summary>
  /// Collects column/value pairs and builds INSERT and UPDATE text in SQL Server's dialect.
  /// Adding a column again replaces its earlier value.
  /// </summary>
  public class SqlHelper
  {
    public enum dbType
    {
      SqlServer
    }

    private readonly dbType type;
    private readonly List<string> cols = new List<string>();
    private readonly List<string> vals = new List<string>();

    public SqlHelper(dbType type)
    {
      this.type = type;
    }

    /// <summary>
    /// quote false puts expr in verbatim (e.g. "null", "cases + 5", "NEXT VALUE FOR seq").
    /// </summary>
    public void Add(string col, string expr, bool quote)
    {
      if (quote)
        expr = expr == null ? "NULL" : "'" + FixUp(expr) + "'";
      int i = cols.FindIndex(c => c.Equals(col, StringComparison.OrdinalIgnoreCase));
      if (i >= 0)
        vals[i] = expr;
      else
      {
        cols.Add(col);
        vals.Add(expr);
      }
    }

    public void Add(string col, string value)
    {
      Add(col, value, true);
    }

    public void Add(string col, int value)
    {
      Add(col, value.ToString(CultureInfo.InvariantCulture), false);
    }

    public void Add(string col, double value)
    {
      Add(col, double.IsNaN(value) || double.IsInfinity(value) ? "NULL" : value.ToString("R", CultureInfo.InvariantCulture), false);
    }

    public void Add(string col, bool value)
    {
      Add(col, value ? "1" : "0", false);
    }

    /// <summary>
    /// DateTime.MinValue (what dtfetch gives for NULL) writes NULL.
    /// </summary>
    public void Add(string col, DateTime value)
    {
      Add(col, value == DateTime.MinValue ? "NULL" : timeStamp(value, type), false);
    }

    public void Add(string col, byte[] value)
    {
      Add(col, value == null ? "NULL" : "0x" + BitConverter.ToString(value).Replace("-", ""), false);
    }

    public void AddNow(string col)
    {
      Add(col, "GETDATE()", false);
    }

    public void Clear()
    {
      cols.Clear();
      vals.Clear();
    }

    /// <summary>
    /// prefix + " (c1, ...) VALUES (v1, ...)".
    /// </summary>
    public string BuildInsert(string prefix)
    {
      return string.Format("{0} ({1}) VALUES ({2})", prefix, string.Join(", ", cols), string.Join(", ", vals));
    }

    /// <summary>
    /// prefix + " SET c1 = v1, ..." + " " + where; where is copied verbatim.
    /// </summary>
    public string BuildUpdate(string prefix, string where)
    {
      StringBuilder sb = new StringBuilder(prefix);
      sb.Append(" SET ");
      for (int i = 0; i < cols.Count; i++)
      {
        if (i > 0)
          sb.Append(", ");
        sb.Append(cols[i]).Append(" = ").Append(vals[i]);
      }
      if (!string.IsNullOrEmpty(where))
        sb.Append(' ').Append(where);
      return sb.ToString();
    }

    /// <summary>
    /// An INSERT into table when insert is true (where ignored), otherwise an UPDATE.
    /// </summary>
    public string BuildCmd(string table, bool insert, string where)
    {
      return insert ? BuildInsert("INSERT INTO " + table) : BuildUpdate("UPDATE " + table, where);
    }

    /// <summary>
    /// Doubles single quotes; adds no surrounding quotes.
    /// </summary>
    public static string FixUp(string s)
    {
      return s == null ? string.Empty : s.Replace("'", "''");
    }

    /// <summary>
    /// A quoted ISO 8601 datetime literal, e.g. '2024-05-01T13:45:00.000'.
    /// </summary>
    public static string timeStamp(DateTime dt, dbType type)
    {
      return "'" + dt.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";
    }

    public static string CurrentSequence(string seq)
    {
      return "SELECT current_value FROM sys.sequences WHERE name = '" + FixUp(seq) + "'";
    }

    public static string NextSequence(string seq)
    {
      return "SELECT NEXT VALUE FOR " + seq;
    }
  }
}

using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace NorleRio
{
  /// <summary>
  /// Runs one statement at a time and buffers its whole result, so several statements can walk
  /// results while others write the same tables. A connection is held only during DoSQL.
  /// Reads give the type's default for NULL, for no current row and for a missing column.
  /// </summary>
  public class SqlStmt
  {
    public MessLog Mess;
    public string LastError = string.Empty;
    private DataTable table;
    private int row;

    public SqlStmt(string connName)
    {
      Conn = new SqlConn(connName);
    }

    public SqlConn Conn { get; private set; }

    public string ConnectionData
    {
      get { return Conn.ConnectionString; }
    }

    /// <summary>
    /// True when the result has a row; false after INSERT/UPDATE/DELETE and on error.
    /// </summary>
    public bool DoSQL(string sql)
    {
      table = null;
      row = 0;
      try
      {
        DataTable t = new DataTable();
        using (SqlConnection cn = Conn.Open())
        using (SqlDataAdapter da = new SqlDataAdapter(sql, cn))
        {
          da.SelectCommand.CommandTimeout = 120;
          da.Fill(t);
        }
        table = t;
        LastError = string.Empty;
      }
      catch (Exception ex)
      {
        LastError = ex.Message;
        if (Mess != null)
          Mess.Add("SQL error: " + ex.Message + " [" + sql + "]");
      }
      return HasRow;
    }

    /// <summary>
    /// string.Format in the invariant culture; with no arguments the text is used unchanged.
    /// </summary>
    public bool DoSQLFormat(string fmt, params object[] args)
    {
      if (args == null || args.Length == 0)
        return DoSQL(fmt);
      return DoSQL(string.Format(CultureInfo.InvariantCulture, fmt, args));
    }

    public bool dbSkip()
    {
      if (HasRow)
        row++;
      return HasRow;
    }

    public void Close()
    {
      table = null;
      row = 0;
    }

    private bool HasRow
    {
      get { return table != null && row < table.Rows.Count; }
    }

    /// <summary>
    /// The value of col in the current row, or null for DBNull, no row or no such column.
    /// </summary>
    private object Value(string col)
    {
      if (!HasRow || !table.Columns.Contains(col))
        return null;
      object v = table.Rows[row][col];
      return v is DBNull ? null : v;
    }

    public bool IsNull(string col)
    {
      return Value(col) == null;
    }

    public string fetch(string col)
    {
      object v = Value(col);
      return v == null ? string.Empty : Convert.ToString(v);
    }

    public int ifetch(string col)
    {
      object v = Value(col);
      try
      {
        if (v == null)
          return 0;
        if (v is string)
          return (int)double.Parse((string)v, NumberStyles.Float, CultureInfo.InvariantCulture);
        return Convert.ToInt32(v, CultureInfo.InvariantCulture);
      }
      catch
      {
        return 0;
      }
    }

    public double dfetch(string col)
    {
      object v = Value(col);
      try
      {
        return v == null ? 0 : Convert.ToDouble(v, CultureInfo.InvariantCulture);
      }
      catch
      {
        return 0;
      }
    }

    public DateTime dtfetch(string col)
    {
      object v = Value(col);
      try
      {
        return v == null ? DateTime.MinValue : Convert.ToDateTime(v);
      }
      catch
      {
        return DateTime.MinValue;
      }
    }

    public bool tfetch(string col)
    {
      object v = Value(col);
      if (v == null)
        return false;
      if (v is bool)
        return (bool)v;
      string s = Convert.ToString(v, CultureInfo.InvariantCulture).Trim();
      double d;
      if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
        return d != 0;
      return s.Length > 0 && "TtYy".IndexOf(s[0]) >= 0;
    }

    public byte[] btfetch(string col)
    {
      return Value(col) as byte[];
    }
  }
}

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;

namespace NorleRio
{
  /// <summary>
  /// A named connection string; connections are opened per use and closed again.
  /// </summary>
  public class SqlConn
  {
    internal readonly string ConnectionString;

    /// <summary>
    /// connName is looked up in the config's connectionStrings by exact name, then by suffix
    /// "." + connName (Settings store it as "Namespace.Properties.Settings.Name"); a name not
    /// found is taken as the connection string itself.
    /// </summary>
    public SqlConn(string connName)
    {
      ConnectionStringSettings cs = ConfigurationManager.ConnectionStrings[connName];
      if (cs == null)
      {
        foreach (ConnectionStringSettings c in ConfigurationManager.ConnectionStrings)
        {
          if (c.Name.EndsWith("." + connName, StringComparison.OrdinalIgnoreCase))
          {
            cs = c;
            break;
          }
        }
      }
      ConnectionString = cs != null ? cs.ConnectionString : connName;
    }

    internal SqlConnection Open()
    {
      SqlConnection cn = new SqlConnection(ConnectionString);
      cn.Open();
      return cn;
    }

    /// <summary>
    /// One row per column in table order: catalog, schema, table, column name, ordinal, type.
    /// Row 0 is a header row holding those titles (its [3] is "COLUMN_NAME"), which callers
    /// skip (Global.ColumnListNoId drops it with RemoveAt(0)).
    /// </summary>
    public string[][] GetSchemasa(string tableName)
    {
      List<string[]> rows = new List<string[]>();
      rows.Add(new string[] { "TABLE_CATALOG", "TABLE_SCHEMA", "TABLE_NAME", "COLUMN_NAME", "ORDINAL_POSITION", "DATA_TYPE" });
      using (SqlConnection cn = Open())
      using (SqlCommand cmd = new SqlCommand("SELECT * FROM " + tableName + " WHERE 1 = 0", cn))
      using (SqlDataReader rd = cmd.ExecuteReader())
      {
        for (int i = 0; i < rd.FieldCount; i++)
          rows.Add(new string[] { cn.Database, "dbo", tableName, rd.GetName(i), (i + 1).ToString(), rd.GetDataTypeName(i) });
      }
      return rows.ToArray();
    }
  }
}

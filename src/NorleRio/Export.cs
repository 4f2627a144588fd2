using System;
using System.Data;
using System.IO;

namespace NorleRio
{
  /// <summary>
  /// Writes a DataTable as CSV with a header row; values are not quoted or escaped, so commas or
  /// line breaks in data shift columns.
  /// </summary>
  public static class Export
  {
    /// <summary>
    /// Exports a DataTable to a File in form CSV in the given Path, a trailing \ is added when missing,
    /// the name of the created file is returned, or null if it could not be written.
    /// </summary>
    public static String ExportCSV(DataTable data, String aPath)
    {
      // GetTempFileName creates an empty .tmp file in the temp folder, deleted at once; only its
      // random base name is used here.
      String tmpName = System.IO.Path.GetTempFileName();
      myFile.Delete(tmpName);
      String retval;
      Int32 colCount;
      String strOut;

      if (!aPath.EndsWith(@"\"))
        aPath += @"\";
      retval = System.IO.Path.GetFileNameWithoutExtension(tmpName) + ".csv";
      try
      {
        // The path already ends in a backslash, so a second one is added, which Windows accepts.
        if (myFile.Exists(aPath + @"\" + retval))
        {
          myFile.Delete(aPath + @"\" + retval);
        }
        using (FileStream fs = new FileStream(aPath  + @"\" + retval, FileMode.OpenOrCreate))
        {
          using (StreamWriter sw = new StreamWriter(fs))
          {
            // do header
            strOut = String.Empty;
            for (colCount = 0; colCount < data.Columns.Count; colCount++)
            {
              if (colCount > 0)
                strOut += ",";
              strOut += data.Columns[colCount].ColumnName;
            }
            sw.WriteLine(strOut);
            // do rows
            foreach (DataRow row in data.Rows)
            {
              strOut = String.Empty;
              for (colCount = 0; colCount < data.Columns.Count; colCount++)
              {
                if (colCount > 0)
                  strOut += ",";
                // DBNull and null are written as empty text; other values use the current
                // culture's ToString.
                strOut += row[colCount];
              }
              sw.WriteLine(strOut);
            }
          }
        }
      }
      catch { retval = null; }
      // Only the file name is returned, not the folder; null if writing failed.
      return retval;
    }
  }
}

/*
 * Wraps file operations so that exceptions are swallowed: Exists gives false, Create gives null,
 * Copy gives false, and WriteAllText and Delete do nothing on failure. Move and BackUp use Exists
 * to search for a free name by adding a numeric suffix.
 */
using System;
using System.Text;
using System.IO;

namespace NorleRio
{
  public static class myFile
  {
    public static void WriteAllText(String file, String data, Encoding enc)
    {
      try
      {
        File.WriteAllText(file, data, enc);
      }
      catch { }
    }
    public static bool Exists(String Filename)
    {
      return Exists(Filename, false);
    }
    public static bool Exists(String Filename, bool showMsg)
    {
      Boolean retval = false;

      try
      {
        retval = File.Exists(Filename);
      }
      catch { }
      return retval;
    }
    public static void Delete(String Filename)
    {
      Delete(Filename, false);
    }
    public static void Delete(String Filename, bool showMsg)
    {
      try
      {
        File.Delete(Filename);
      }
      catch { }
    }

    public static void Move(String fFilename, String tFilename)
    {
      Move(fFilename, tFilename, false, false);
    }
    public static String Move(String fFilename, String tFilename, Boolean mkUnique)
    {
      return Move(fFilename, tFilename, mkUnique, false);
    }

    /// <summary>
    /// With mkUnique a _1, _2 suffix is added until the name is free; the returned name is the
    /// target, or the unchanged source name if the move failed.
    /// </summary>
    public static String Move(String fFilename, String tFilename, Boolean mkUnique, Boolean overwrite)
    {
      if (mkUnique)
      {
        Int32 i = 1;
        // The base name is taken once, so suffixes don't stack: if a.txt is taken the next tries
        // are a_1.txt and then a_2.txt, never a_1_1.txt.
        String tmpName = Path.GetFileNameWithoutExtension(tFilename);
        while (Exists(tFilename))
        {
          tFilename = Path.Combine(Path.GetDirectoryName(tFilename), tmpName + "_" + i++.ToString() + Path.GetExtension(tFilename));
        }
      }
      try
      {
        if (overwrite)
        {
          // With overwrite, the target is deleted only when the source also exists, so a missing
          // source leaves the target in place.
          if (File.Exists(tFilename) && File.Exists(fFilename))
          {
            File.Delete(tFilename);
          }
        }
        File.Move(fFilename, tFilename);
      }
      catch { tFilename = fFilename; }
      return tFilename;
    }
    public static Boolean Copy(String src, String dest)
    {
      Boolean retval = true;

      try
      {
        // Overwrites dest if it already exists; any failure returns false.
        File.Copy(src, dest, true);
      }
      catch
      {
        retval = false;
      }
      return retval;
    }
    public static String BackUp(String fFilename)
    {
      String retval = fFilename;  // return same name on an error
      try
      {
        // A missing file is not copied, and its own name is returned. Example: data.xml with
        // data_1.xml already present is copied to data_2.xml.
        if (Exists(retval))
        {
          Int32 val = 1;
          String tName = System.IO.Path.GetFileNameWithoutExtension(retval);
          while (Exists(retval))
          {
            retval = Path.Combine(Path.GetDirectoryName(retval), tName + "_" + val++.ToString() + Path.GetExtension(retval));
          }
          File.Copy(fFilename, retval);
        }
      }
      catch { }
      return retval;
    }
    public static FileStream Create(String Filename)
    {
      FileStream retval = null;

      try
      {
        // The caller owns the returned stream and must dispose of it; null means the file could
        // not be created.
        retval = File.Create(Filename);
      }
      catch { }
      return retval;
    }
  }
}

/*
 * Wraps directory operations so that failures are swallowed and shown only through the return
 * value: false for Exists, an empty array for GetFiles and null for Create. MakeWriteableDir
 * builds on Exists, CreateDirectory and addASPNet either to create a folder with access rules or
 * to add a rule to a folder that already exists.
 */
using System;
using System.IO;
using System.Security.AccessControl;

namespace NorleRio
{
  public static class myDirectory
  {
    /// <summary>
    /// Does given directory exist?
    /// </summary>
    public static Boolean Exists(String DirectoryName)
    {
      Boolean retval = false;

      try
      {
        retval = Directory.Exists(DirectoryName);
      }
      catch { }
      return retval;
    }
    public static void Delete(String DirectoryName)
    {
      try
      {
        // Directory.Delete without the recursive flag removes only an empty directory; in any
        // other case this fails quietly.
        Directory.Delete(DirectoryName);
      }
      catch { }
    }
    /// <summary>
    /// Returns a list of path\\filenames
    /// </summary>
    public static String[] GetFiles(String path)
    {
      String[] retval = new String[0];

      try
      {
        retval = Directory.GetFiles(path);
      }
      catch { }
      return retval;
    }
    public static String[] GetFiles(String path, String searchPattern)
    {
      String[] retval = new String[0];

      try
      {
        retval = Directory.GetFiles(path, searchPattern);
      }
      catch { }
      return retval;
    }
    public static DirectoryInfo Create(String DirectoryName)
    {
      DirectoryInfo retval = null;

      try
      {
        retval = Directory.CreateDirectory(DirectoryName);
      }
      catch { }
      return retval;
    }
    public static DirectoryInfo Create(String DirectoryName, DirectorySecurity di)
    {
      DirectoryInfo retval = null;

      try
      {
        retval = Directory.CreateDirectory(DirectoryName, di);
      }
      catch { }
      return retval;
    }
    /// <summary>
    /// These forward to Create and return the same null on failure.
    /// </summary>
    public static DirectoryInfo CreateDirectory(String DirectoryName, DirectorySecurity di)
    {
      return Create(DirectoryName, di);
    }
    public static DirectoryInfo CreateDirectory(String DirectoryName)
    {
      return Create(DirectoryName);
    }
    /// <summary>
    /// Adds an allow rule granting Modify to the IIS_WPG account, inherited by subfolders and
    /// files; if the rule cannot be added, the security object is returned unchanged.
    /// </summary>
    private static DirectorySecurity addASPNet(DirectorySecurity ds)
    {
      FileSystemRights fsr = FileSystemRights.Modify;

      try
      {
        ds.AddAccessRule(
          new FileSystemAccessRule(
                              "IIS_WPG",
                              fsr,
                              InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                              PropagationFlags.None,
                              AccessControlType.Allow)
                            );
      }
      catch { }
      return ds;
    }
    public static void addASPNet(String DirectoryName)
    {
      // Reading the access control sits outside the try, so failures here reach the caller;
      // MakeWriteableDir catches them and returns null.
      DirectorySecurity ds = Directory.GetAccessControl(DirectoryName);
      ds = addASPNet(ds);
      try
      {
        Directory.SetAccessControl(DirectoryName, ds);
      }
      catch { }
    }
    /// <summary>
    /// Create a writable directory using given directory name, and return its directory info
    /// </summary>
    /// <returns>the directory</returns>
    public static DirectoryInfo MakeWriteableDir(String DirectoryName)
    {
      DirectoryInfo retval = null;

      try
      {
        // if not exists create with
        if (!Exists(DirectoryName))
        {
          // A new directory gets full control for Administrators plus the IIS_WPG rule, while an
          // existing one only has the IIS_WPG rule added to its current rules.
          DirectorySecurity ds = new DirectorySecurity();
          try
          {
            ds.AddAccessRule(
              new FileSystemAccessRule(
                                  "Administrators",
                                  FileSystemRights.FullControl,
                                  InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                                  PropagationFlags.None,
                                  AccessControlType.Allow)
                                );
          }
          catch { }
          // Null here means the directory could not be created.
          retval = CreateDirectory(DirectoryName, addASPNet(ds));
        }
        else
        {
          addASPNet(DirectoryName);
          retval = new DirectoryInfo(DirectoryName);
        }
      }
      catch { }
      return retval;
    }
  }
}

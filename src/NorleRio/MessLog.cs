/*
 * Buffers timestamped messages in memory and appends them to a log file in batches. Each
 * constructor stores its flags and calls startMessL, which resolves the path, picks the daily file
 * name and may clear an old file. Add stamps each message and, once the list reaches maxItems,
 * calls iFlush, which empties the list and appends it to OpenFile. iFlush first calls
 * checkDateChange, so each batch lands in the file for the current day, and the finalizer does a
 * last flush.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;

namespace NorleRio
{
  public class MessLog : TList<string> {
    private const String DATEFORMAT = "HH:mm:ss.fff dd/MM/yy";

    /// <summary>
    /// This is the count at which Add forces a flush; zero or less turns the automatic flush off,
    /// so messages then stay in memory until Flush is called or the object is finalised.
    /// </summary>
    public int maxItems = 250;

    private String fLogFileName;
    private String fLogPath;
    /// <summary>
    /// Holds the day number last used to build a file name; it is set only by GetDtFileName and
    /// stays -1 until then.
    /// </summary>
    private int LDayOfWeek = -1;
    private String OpenFile;
    private Boolean OverWrite;
    private Boolean OnePerDay;
    private Boolean AddVersion = true;
    private Boolean FullMonth;
    private Boolean noStartMsg;

    private void startMessL()
    {
      if (fLogFileName.Length == 0)
      {
        fLogFileName = "Messages.log";
      }
      // If the 2nd char is not a ':' or the 1st isn't a '\'
      //  it must be path related to my application                                   
      if (!fLogFileName.StartsWith(@"\") && fLogFileName.Substring(1, 1) != ":")
      {
        // Example: "logs\app.log" becomes ApplicationPath() + "logs\app.log", while
        // "C:\logs\app.log" and "\logs\app.log" are kept as they are.
        fLogFileName = ApplicationPath() + fLogFileName;
      }
      fLogFileName = Path.GetFullPath(fLogFileName);
      fLogPath = Path.GetDirectoryName(fLogFileName);
      // With one file per day the name gets a day suffix; OverWrite clears a file left from an
      // earlier day here, and checkDateChange clears the next one when the day changes.
      if (OnePerDay)
      {
        OpenFile = GetDtFileName();
        // Only a file last written on an earlier day is deleted, so restarting on the same day
        // appends to today's file.
        if (OverWrite && myFile.Exists(OpenFile) && File.GetLastWriteTime(OpenFile).Date != DateTime.Today)
          myFile.Delete(OpenFile);
      }
      else
      {
        OpenFile = fLogFileName;
        if (OverWrite)
        {
          if (myFile.Exists(OpenFile))
          {
            myFile.Delete(OpenFile);
          }
        }
      }
      try
      {
        if (!myDirectory.Exists(Path.GetDirectoryName(OpenFile)))
        {
          myDirectory.Create(Path.GetDirectoryName(OpenFile));
        }
      }
      catch { }
      if (noStartMsg == false)
        Add("Start Log");
      AddVersion = (noStartMsg == false);
    }

    // constructor
    public MessLog(String FileName) {
      fLogFileName = FileName;
      OverWrite = true;
      OnePerDay = true;
      FullMonth = false;
      noStartMsg = false;
      startMessL();
    }
    // constructor
    public MessLog(String FileName, Boolean noLeadMsg)
    {
      fLogFileName = FileName;
      OverWrite = true;
      OnePerDay = true;
      FullMonth = false;
      noStartMsg = noLeadMsg;
      startMessL();
    }
    // constructor
    public MessLog(String FileName, Boolean OverWr, Boolean OnePD, Boolean KeepMonth) {
      fLogFileName = FileName;
      FullMonth = KeepMonth;
      OverWrite = OverWr;
      OnePerDay = OnePD;
      noStartMsg = false;
      startMessL();
    }
    // constructor
    public MessLog(String FileName, Boolean OverWr, Boolean OnePD, Boolean KeepMonth, Boolean noLeadMsg)
    {
      fLogFileName = FileName;
      FullMonth = KeepMonth;
      OverWrite = OverWr;
      OnePerDay = OnePD;
      noStartMsg = noLeadMsg;
      startMessL();
    }
    // destructor
    ~MessLog()
    {
      if (noStartMsg == false)
        Flush("End Log");
      else
        Flush("");
    }
    
    /// <summary>
    /// Appends the text to the newest entry without a new timestamp; with an empty list the text
    /// becomes a new timestamped entry. Returns the count afterwards.
    /// </summary>
    public int AddToLast(String mess) {
      if (Count > 0)
      {
        try {
          this[Count-1] = this[Count-1] + mess;
        }
        catch { }
      }
      else
        Add(mess);
      return Count;
    }

    public void Add(String mess)
    {
      try
      {
        base.Add(DateTime.Now.ToString(DATEFORMAT) + " - " + mess);
      }
      catch { }
      if ((maxItems > 0) && (Count >= maxItems))
      {
        iFlush(String.Empty);    // write info but don't add readable msg as it's a forced flush
      }
    }
    /// <summary>
    /// msg goes through String.Format, so any literal braces in it must be doubled.
    /// </summary>
    public void Flush(String msg, params object[] args)
    {
      iFlush(String.Format(msg, args));
    }
    public void Flush(String msg)
    {
      iFlush(msg);
    }
    public void Flush()
    {
      iFlush(String.Empty);
    }

    private void iFlush(String msg)
    {
      try
      {
        if (msg != String.Empty)
        {
          try
          {
            base.Add(DateTime.Now.ToString(DATEFORMAT) + " - " + msg);
          }
          catch { }
        }
        if (Count > 0)
        {
          // The list is copied and cleared before writing, so the copied messages are dropped if
          // the file cannot be opened.
          String[] tmp = ToArray();
          Clear();

          // This is checked before the file is opened, so the batch goes to the file for today's
          // day number, which may have just been cleared.
          checkDateChange();

          try
          {
            // OpenOrCreate together with the seek to the end makes this append to an existing file
            // rather than replace it.
            using (FileStream fs = new FileStream(OpenFile, FileMode.OpenOrCreate))
            {
              using (StreamWriter sw = new StreamWriter(fs))
              {
                fs.Seek(0, SeekOrigin.End);         // jump to end of file
                if (AddVersion)
                {
                  try
                  {
                    sw.WriteLine(".....................  Version - " + Assembly.GetExecutingAssembly().GetName().Version.ToString());
                  }
                  catch { }
                  AddVersion = false;
                }
                for (int i = 0; i < tmp.Length; i++)
                {
                  sw.WriteLine(tmp[i]);           // Write to the end of the file
                }
              }
            }
          }
          catch
          {
          }
        }
      }
      catch { }
    }
    /// <summary>
    /// Builds the daily file name and records the day it used. Example: for C:\App\Messages.log on
    /// a Wednesday, DayOfWeek 3 plus 1 gives C:\App\Messages4.log; with FullMonth on the 17th it
    /// gives C:\App\Messages17.log.
    /// </summary>
    public String GetDtFileName()
    {
      String Ext = Path.GetExtension(fLogFileName);

      if (FullMonth)
        LDayOfWeek = DateTime.Now.Day;
      else
        LDayOfWeek = (Int32)(DateTime.Now.DayOfWeek) + 1;
      return (fLogPath + @"\" 
              + Path.GetFileNameWithoutExtension(fLogFileName)
              + LDayOfWeek.ToString()
              + Ext);
    }
    private void checkDateChange()
    {
      if (OnePerDay)
      {
        Int32 dayOfWeek;
        if (FullMonth)
          dayOfWeek = DateTime.Now.Day;
        else
          dayOfWeek = (Int32)(DateTime.Now.DayOfWeek) + 1;
        // When the day differs from the one last used, this switches file; with OverWrite it also
        // clears the reused name's old contents and, if start messages are on, writes the version
        // line again.
        if (LDayOfWeek != dayOfWeek)
        {
          OpenFile = GetDtFileName();
          if (OverWrite)
          {
            if (myFile.Exists(OpenFile)) myFile.Delete(OpenFile);
            AddVersion = noStartMsg == false;
          }
        }
      }
    }
    //
    //      ApplicationPath
    // 
    // Description:
    // Returns the path of where the application is located,
    // for applications which are an executable, the executable's
    // path will be returned, otherwise it will be the path
    // where the DLL is located
    // 
    public static String ApplicationPath()
    {
      String sEscapedPath;
      int index;

      sEscapedPath = Assembly.GetExecutingAssembly().GetName().CodeBase;
      index = sEscapedPath.LastIndexOf("/");
      if (index >= 0)
        sEscapedPath = sEscapedPath.Replace('/', '\\');
      if (sEscapedPath.ToLower().StartsWith("file:"))
      {
        sEscapedPath = sEscapedPath.Substring(5);	// skip file: at start 
        index = sEscapedPath.IndexOf(":");
        if (index >= 0)
          sEscapedPath = sEscapedPath.Substring(index - 1);	//skip part before :
      }
      index = sEscapedPath.LastIndexOf("\\");
      if (index == -1)
      {
        sEscapedPath = "";
      }
      else
      {
        sEscapedPath = sEscapedPath.Remove(index + 1, sEscapedPath.Length - index - 1);
      }
      if (sEscapedPath.ToLower().EndsWith("\\debug\\"))
        sEscapedPath = sEscapedPath.Substring(0, sEscapedPath.Length - 6);	// remove Debug path if exists
      if (sEscapedPath.ToLower().EndsWith("\\release\\"))
        sEscapedPath = sEscapedPath.Substring(0, sEscapedPath.Length - 8);	// remove Release path if exists
      if (sEscapedPath.ToLower().EndsWith("\\bin\\"))
        sEscapedPath = sEscapedPath.Substring(0, sEscapedPath.Length - 4);	// remove bin path if exists
      return sEscapedPath;
    }
  }
}

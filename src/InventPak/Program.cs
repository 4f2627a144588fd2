using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Linq;
using System.Threading;
using System.Diagnostics;
using NorleRio.Library;

namespace InventPak
{
  static class Program
  {
    [DllImport("user32.dll")]
    private static extern bool SetForegroundWindow(IntPtr hWnd);   // used to show earlier instance

    private static void ActivateApp(String processName)
    {
      int self = Process.GetCurrentProcess().Id;
      Process[] p = Process.GetProcessesByName(processName).Where(x => x.Id != self).ToArray();

      if (p.Count() > 0)
      {
        SetForegroundWindow(p[0].MainWindowHandle);
      }
    }
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main()
    {
      try
      {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Boolean noRun;
        // A named mutex keyed on the product name allows one instance per session; noRun is true
        // only when this process created it.
        Mutex hMutex = new Mutex(true, Application.ProductName, out noRun);
        if (noRun)
        {
          Application.Run(new frmMain());
          // The mutex is held until the main form closes; an exception from Run skips the release,
          // but the process exit frees it.
          hMutex.ReleaseMutex();
          hMutex.Close();
        }
        else
        {
          myMessageBox.Show("Another instance of " + Application.ProductName +" is already running.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
          // Brings to the front the first other process whose name equals ProductName, which only
          // works if the exe name matches.
          ActivateApp(Application.ProductName);
        }
      }
      catch(Exception exc)
      {
        System.Windows.Forms.MessageBox.Show("Exception: "+ exc.Message);
      }
    }
  }
}

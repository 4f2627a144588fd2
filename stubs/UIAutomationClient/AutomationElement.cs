// Stand-in for Microsoft's UIAutomationClient assembly, which Mono does not have.
// It holds the one member the program calls: AutomationElement.FromHandle.
using System;

namespace System.Windows.Automation
{
  public sealed class AutomationElement
  {
    private readonly IntPtr handle;

    private AutomationElement(IntPtr hwnd)
    {
      handle = hwnd;
    }

    public static AutomationElement FromHandle(IntPtr hwnd)
    {
      return new AutomationElement(hwnd);
    }
  }
}

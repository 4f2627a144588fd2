using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace InventPak.Tests
{
  /// <summary>
  /// Runs test code on one UI thread with a message loop, and answers the modal dialogs that the
  /// program's own code opens: each Answer handler is given the next modal form that appears.
  /// A modal form that no handler expects is recorded and cancelled after a few seconds.
  /// </summary>
  public static class Ui
  {
    private static Control marshal;
    private static readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
    private static readonly HashSet<Form> seen = new HashSet<Form>();
    private static readonly Dictionary<Form, DateTime> answered = new Dictionary<Form, DateTime>();
    private static readonly List<string> unexpected = new List<string>();
    private static DateTime waitingSince = DateTime.MaxValue;
    private static bool hung;

    private static void Start()
    {
      if (marshal != null)
        return;
      var ready = new ManualResetEvent(false);
      var thread = new Thread(() =>
      {
        marshal = new Control();
        marshal.CreateControl();
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) => Tick();
        timer.Start();
        ready.Set();
        Application.Run();
      });
      thread.SetApartmentState(ApartmentState.STA);
      thread.IsBackground = true;
      thread.Start();
      ready.WaitOne();
    }

    private static void Tick()
    {
      Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !seen.Contains(f));
      if (top == null)
      {
        waitingSince = DateTime.MaxValue;
        // A dialog still open 5 s after its answer returned would hold the test for ever.
        Form left = answered.Where(p => p.Key.Visible && (DateTime.Now - p.Value).TotalSeconds > 5).Select(p => p.Key).LastOrDefault();
        if (left != null)
        {
          answered.Remove(left);
          unexpected.Add(left.GetType().Name + " stayed open after its answer: " + Texts(left));
          left.DialogResult = DialogResult.Cancel;
        }
        return;
      }
      if (answers.Count > 0)
      {
        seen.Add(top);
        // Posted, not run in Tick: Mono fires no Tick while one runs, so a dialog the handler
        // opens (a message box after OK) could never be answered.
        Action<Form> handler = answers.Dequeue();
        marshal.BeginInvoke((MethodInvoker)(() =>
        {
          try { handler(top); }
          catch (Exception e)
          {
            unexpected.Add("answer failed on " + top.GetType().Name + ": " + e.Message);
            top.DialogResult = DialogResult.Cancel;
          }
          answered[top] = DateTime.Now;
        }));
        return;
      }
      if (waitingSince == DateTime.MaxValue)
        waitingSince = DateTime.Now;
      else if ((DateTime.Now - waitingSince).TotalSeconds > 5)
      {
        seen.Add(top);
        unexpected.Add(top.GetType().Name + ": " + Texts(top));
        top.DialogResult = DialogResult.Cancel;
      }
    }

    /// <summary>Runs the action on the UI thread; fails if it throws, if a dialog came that no handler expected, or if a handler was left unused.</summary>
    public static void Run(Action action)
    {
      Start();
      if (hung)
        throw new Exception("The UI thread is still held by an earlier test");
      Exception error = null;
      IAsyncResult done = marshal.BeginInvoke((MethodInvoker)(() =>
      {
        try { action(); }
        catch (Exception e) { error = e; }
      }));
      // A test that never returns fails alone, and the ones after it fail at once.
      if (!done.AsyncWaitHandle.WaitOne(TimeSpan.FromMinutes(3)))
      {
        hung = true;
        throw new TimeoutException("The test did not return within 3 minutes");
      }
      string[] extra = unexpected.ToArray();
      int left = answers.Count;
      unexpected.Clear();
      answers.Clear();
      if (error != null)
        ExceptionDispatchInfo.Capture(error).Throw();
      if (extra.Length > 0)
        throw new Exception("Unexpected dialog: " + string.Join(" | ", extra));
      if (left > 0)
        throw new Exception(left + " expected dialog(s) never appeared");
    }

    /// <summary>Queues handlers for the next modal dialogs, in order.</summary>
    public static void Answer(params Action<Form>[] handlers)
    {
      foreach (var h in handlers)
        answers.Enqueue(h);
    }

    /// <summary>A handler that presses the button whose text is given (e.g. "OK", "Yes").</summary>
    public static Action<Form> Press(string buttonText, Action<Form> before = null)
    {
      return f =>
      {
        if (before != null)
          before(f);
        Button b = All(f).OfType<Button>().FirstOrDefault(c => c.Text.Replace("&", "") == buttonText && c.Visible);
        if (b == null)
          throw new Exception("No button " + buttonText + " on " + Texts(f));
        b.PerformClick();
      };
    }

    /// <summary>A handler that records the dialog's texts and presses a button.</summary>
    public static Action<Form> Note(List<string> into, string buttonText = "OK")
    {
      return Press(buttonText, f => into.Add(Texts(f)));
    }

    public static IEnumerable<Control> All(Control root)
    {
      foreach (Control c in root.Controls)
      {
        yield return c;
        foreach (Control d in All(c))
          yield return d;
      }
    }

    public static string Texts(Control root)
    {
      return root.Text + " " + string.Join(" ", All(root).Select(c => c.Text).Where(t => !string.IsNullOrEmpty(t)));
    }

    private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

    /// <summary>A field (private or not) of a form or object.</summary>
    public static T Get<T>(object obj, string name)
    {
      for (Type t = obj.GetType(); t != null; t = t.BaseType)
      {
        FieldInfo f = t.GetField(name, Any);
        if (f != null)
          return (T)f.GetValue(obj);
      }
      throw new MissingFieldException(obj.GetType().Name, name);
    }

    /// <summary>Calls a method (private or not), e.g. an event handler with (null, EventArgs.Empty).</summary>
    public static object Call(object obj, string name, params object[] args)
    {
      for (Type t = obj.GetType(); t != null; t = t.BaseType)
      {
        MethodInfo m = t.GetMethods(Any).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
        if (m != null)
        {
          try { return m.Invoke(obj, args); }
          catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }
      }
      throw new MissingMethodException(obj.GetType().Name, name);
    }
  }
}

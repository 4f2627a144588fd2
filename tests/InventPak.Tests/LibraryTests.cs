/*
 * Checks three shared UI library helpers on a UI thread. The first test drives message and input
 * dialogs through queued responders. The second checks a toggle-button group built from a
 * semicolon list. The third checks DPI scaling driven by the static myGraphics.factor.
 */
using System.Linq;
using System.Windows.Forms;
using NorleRio.Library;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Xunit;

namespace InventPak.Tests
{
  public class LibraryTests
  {
    [Fact]
    public void MessageAndInputDialogsReturnWhatThePersonAnswered()
    {
      DialogResult yes = DialogResult.None, no = DialogResult.None, input = DialogResult.None;
      string value = "old";
      bool shown = false, hidden = false, fits = false;
      // The responders follow the order the dialogs open: Yes and No for the two questions, then
      // OK after typing into the first input's plain TextBox, then OK on the sized input after
      // checking that its RadTextBox's right edge lies inside the client area.
      Ui.Answer(Ui.Press("Yes"), Ui.Press("No"), Ui.Press("OK", f => Ui.All(f).OfType<TextBox>().Single().Text = "typed"),
        Ui.Press("OK", f => fits = Ui.All(f).OfType<RadTextBox>().Single().Right <= f.ClientSize.Width));
      Ui.Run(() =>
      {
        yes = myMessageBox.Show("Delete?", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        no = myMessageBox.Show("Delete?", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        input = myMessageBox.GetInput("Lot", "Lot number", ref value);
        // The two-argument Show needs no responder; the test reads its Visible flag before and
        // after the static Hide.
        Form notice = myMessageBox.Show("Working", true);
        shown = notice.Visible;
        myMessageBox.Hide();
        hidden = !notice.Visible;
        string note = "";
        myMessageBox.GetInput("Note", "Note", new System.Drawing.Size(400, 100), ref note);
      });
      Assert.Equal(DialogResult.Yes, yes);
      Assert.Equal(DialogResult.No, no);
      Assert.Equal(DialogResult.OK, input);
      Assert.Equal("typed", value);
      Assert.True(shown && hidden);
      Assert.True(fits);
    }

    [Fact]
    public void RadioGroupKeepsOneButtonOn()
    {
      int ti = 0;
      RadToggleButton[] b = null;
      Ui.Run(() =>
      {
        // Three labels give three toggle buttons, and ti, passed by ref, is expected to advance
        // from 0 to 4.
        RadGroupBox g = myControls.CreateChks("Quality", "Good;Fair;Poor", false, true, "ControlDefault", ref ti);
        b = g.Controls.OfType<RadToggleButton>().ToArray();
        b[0].ToggleState = ToggleState.On;
        b[2].ToggleState = ToggleState.On;
      });
      Assert.Equal(4, ti);
      Assert.Equal(new[] { ToggleState.Off, ToggleState.Off, ToggleState.On }, b.Select(x => x.ToggleState).ToArray());
    }

    [Fact]
    public void ScalingAppliesTheDpiFactor()
    {
      double keep = myGraphics.factor;
      try
      {
        var c = new Control { Width = 100, Height = 40 };
        myGraphics.factor = 1.0;
        myGraphics.ScaleControl(c);
        Assert.Equal(100, c.Width);
        // At 1.34, AdjustXY(40) is 53.6 truncated to 53, and Width mode scales only the width,
        // from 100 to 134, so the height stays 40.
        myGraphics.factor = 1.34;
        Assert.Equal(53, myGraphics.AdjustXY(40));
        myGraphics.ScaleControl(c, myGraphics.scaleMode.Width);
        Assert.Equal(new[] { 134, 40 }, new[] { c.Width, c.Height });
      }
      finally
      {
        // factor is static, so it is restored even when an assertion fails, and later tests see
        // the old value.
        myGraphics.factor = keep;
      }
    }
  }
}

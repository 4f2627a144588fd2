using System;
using System.Windows.Forms;
using Xunit;

namespace InventPak.Tests
{
  public class UiTests
  {
    [Fact]
    public void HarnessAnswersAModalDialog()
    {
      DialogResult r = DialogResult.None;
      Ui.Answer(Ui.Press("Go"));
      Ui.Run(() =>
      {
        var f = new Form();
        var b = new Button { Text = "Go", DialogResult = DialogResult.OK };
        f.Controls.Add(b);
        r = f.ShowDialog();
      });
      Assert.Equal(DialogResult.OK, r);
    }
  }
}

/*
 * Drives the main menu window. Each tile is clicked, and a queued responder records and closes the
 * form it opens. A supervisor's login is expected to enable the users tile. A run on its own
 * thread checks that Exit ends the message loop.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading;
using System.Windows.Forms;
using Telerik.WinControls;
using Xunit;

namespace InventPak.Tests
{
  public class MainMenuTests
  {
    static void Tile(frmMain m, string name)
    {
      Ui.Get<RadItem>(m, name).PerformClick();
    }

    [Fact]
    public void EachTileOpensItsScreenAndTheMenuComesBack()
    {
      // Maps each tile name to the type name of the form it should open; the final comparison
      // follows this dictionary's enumeration order, which is also the click order.
      var tiles = new Dictionary<string, string>
      {
        { "tilReceiving", "frmTrailerList" }, { "tilLettuceLine", "frmLettuceLines" }, { "tilProduction", "frmToProd" },
        { "tilProdLines", "frmProdLines" }, { "tilProdTables", "frmProdTables" }, { "tilShipping", "frmShipping" },
        { "tilUnderReview", "frmReview" }, { "tilPOAdmin", "frmPOAdmin" }, { "tilShipAdmin", "frmShipAdmin" },
        { "tilPrinterSelector", "frmSelectPrinter" }, { "tilSettings", "frmSettings" }, { "tilAdmin", "frmAdminPassword" },
      };
      var opened = new List<string>();
      Ui.Run(() =>
      {
        using (var m = new frmMain())
        {
          m.Show();
          foreach (var t in tiles)
          {
            // One responder per tile records the form's type name and closes it, so afterwards the
            // menu must still be shown and undisposed.
            Ui.Answer(f => { opened.Add(f.GetType().Name); f.Close(); });
            Tile(m, t.Key);
            Assert.True(m.Visible && !m.IsDisposed, t.Key);
          }
        }
      });
      Assert.Equal(tiles.Values, opened);
    }

    [Fact]
    public void ASupervisorsPasswordUnlocksTheUsersTile()
    {
      using (var cn = new SqlConnection(Properties.Settings.Default.MainConn))
      {
        cn.Open();
        // Deleting first lets the test rerun against the same database; the user is inserted as a
        // supervisor.
        new SqlCommand("DELETE FROM users WHERE user_name = 'menuboss'; INSERT INTO users (user_name, password, supervisor) VALUES ('menuboss', 'pw1', 1)", cn).ExecuteNonQuery();
      }
      var opened = new List<string>();
      Ui.Run(() =>
      {
        using (var m = new frmMain())
        {
          m.Show();
          Assert.False(Ui.Get<RadItem>(m, "tilAdminUsers").Enabled);
          // No responder is queued yet, so clicking the disabled tile must open nothing; opened
          // ends up holding only frmAdminUsers.
          Tile(m, "tilAdminUsers");
          Ui.Answer(Ui.Press("OK", f =>
          {
            Ui.Get<Control>(f, "txtUserName").Text = "menuboss";
            Ui.Get<Control>(f, "txtPassword").Text = "pw1";
          }));
          Tile(m, "tilAdmin");
          Assert.True(Ui.Get<RadItem>(m, "tilAdminUsers").Enabled);
          Ui.Answer(f => { opened.Add(f.GetType().Name); f.Close(); });
          Tile(m, "tilAdminUsers");
        }
      });
      Assert.Equal(new[] { "frmAdminUsers" }, opened);
    }

    [Fact]
    public void StartShowsTheMenuAndExitEndsIt()
    {
      bool shown = false;
      // Application.Run needs its own STA thread. The Shown handler checks the receiving tile and
      // then calls the Exit handler. Join's 30 second limit makes the test fail instead of hang if
      // the loop never ends.
      var t = new Thread(() =>
      {
        var m = new frmMain();
        m.Shown += (s, e) =>
        {
          shown = Ui.Get<RadItem>(m, "tilReceiving").Visibility == ElementVisibility.Visible;
          Ui.Call(m, "tilExit_Click", null, EventArgs.Empty);
        };
        Application.Run(m);
      });
      t.SetApartmentState(ApartmentState.STA);
      t.Start();
      Assert.True(t.Join(30000));
      Assert.True(shown);
    }
  }
}

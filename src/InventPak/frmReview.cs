using System;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using NorleRio;

namespace InventPak
{
  /// <summary>
  /// Under Review tile: the lots whose receiving was marked under review (invent.recvd_review,
  /// saved by frmReceiveLotInfo). Lot Info opens the chosen lot's lot info so the answer can be
  /// changed; the list is read again after.
  /// </summary>
  public partial class frmReview : RadForm
  {
    public frmReview()
    {
      InitializeComponent();
    }

    private void frmReview_Load(object sender, EventArgs e)
    {
      RefreshList();
    }

    private void RefreshList()
    {
      SqlStmt stmt = Global.GetStmt();
      try
      {
        trvLots.Nodes.Clear();
        bool more = stmt.DoSQL("SELECT * FROM invent WHERE recvd_review = 1 ORDER BY lot_no DESC");
        while (more)
        {
          LotInfo lot = new LotInfo(stmt);
          RadTreeNode node = new RadTreeNode(string.Format("Lot {0:000000}  P.O. {1} {2}  {3} {4}", lot.LotNo, lot.PoNum, lot.SuppName, lot.ItemCode, lot.Descr));
          node.Tag = lot;
          trvLots.Nodes.Add(node);
          more = stmt.dbSkip();
        }
      }
      catch (Exception ex)
      {
        RadMessageBox.Show(ex.Message);
      }
      finally
      {
        stmt.Close();
      }
      Global.RefreshUserList(lblUserList);
    }

    private void btnLotInfo_Click(object sender, EventArgs e)
    {
      if (trvLots.SelectedNode != null && Global.AddUser(lblUserList))
      {
        using (frmReceiveLotInfo frm = new frmReceiveLotInfo())
        {
          frm.lotInfo = (LotInfo)trvLots.SelectedNode.Tag;
          frm.ShowDialog();
        }
        RefreshList();
      }
    }
  }
}

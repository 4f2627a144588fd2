using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace InventPak
{
  /// <summary>
  /// Returns false when the drop is refused; on true the handler has already moved the rows.
  /// </summary>
  public delegate bool MoveRowsEventHandler(RadGridView targetGrid, RadGridView dragGrid, IList<GridViewRowInfo> dragRows, int index);

  /// <summary>
  /// A grid whose selected row the user drags onto another DragAndDropRadGrid. The drop raises
  /// MoveRowsEvent with the target grid, the source grid, the dragged rows and the row index
  /// under the drop point (the row count when dropped below the last row). The grid moves
  /// nothing itself: the handler does the moving and the writing.
  /// </summary>
  public class DragAndDropRadGrid : RadGridView
  {
    public event MoveRowsEventHandler MoveRowsEvent;

    private Rectangle dragBox = Rectangle.Empty;

    public DragAndDropRadGrid()
    {
      AllowDrop = true;
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
      base.OnMouseDown(e);
      // A drag starts only from a row, once the mouse leaves the system drag box around the press.
      dragBox = Rectangle.Empty;
      if (e.Button == MouseButtons.Left && HitTest(e.X, e.Y).RowIndex >= 0)
      {
        Size sz = SystemInformation.DragSize;
        dragBox = new Rectangle(e.X - sz.Width / 2, e.Y - sz.Height / 2, sz.Width, sz.Height);
      }
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
      base.OnMouseMove(e);
      if (e.Button != MouseButtons.Left || dragBox == Rectangle.Empty || dragBox.Contains(e.Location))
        return;
      dragBox = Rectangle.Empty;
      if (SelectedRows.Count > 0)
        DoDragDrop(this, DragDropEffects.Move);
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
      base.OnMouseUp(e);
      dragBox = Rectangle.Empty;
    }

    private DragAndDropRadGrid Source(DragEventArgs e)
    {
      DragAndDropRadGrid src = e.Data.GetData(typeof(DragAndDropRadGrid)) as DragAndDropRadGrid;
      return src == this ? null : src;
    }

    protected override void OnDragOver(DragEventArgs e)
    {
      base.OnDragOver(e);
      e.Effect = Source(e) != null ? DragDropEffects.Move : DragDropEffects.None;
    }

    protected override void OnDragDrop(DragEventArgs e)
    {
      base.OnDragDrop(e);
      DragAndDropRadGrid src = Source(e);
      if (src == null)
        return;
      Point p = PointToClient(new Point(e.X, e.Y));
      int index = HitTest(p.X, p.Y).RowIndex;
      if (index < 0)
        index = Rows.Count;
      // The handler opens dialogs, so it runs after the drag has ended.
      BeginInvoke((MethodInvoker)(() => DropRows(src, index)));
    }

    /// <summary>
    /// Raises MoveRowsEvent for the rows selected in dragGrid dropped on this grid at index.
    /// </summary>
    internal bool DropRows(DragAndDropRadGrid dragGrid, int index)
    {
      List<GridViewRowInfo> rows = new List<GridViewRowInfo>();
      for (int i = 0; i < dragGrid.SelectedRows.Count; i++)
        rows.Add(dragGrid.SelectedRows[i]);
      if (rows.Count == 0 || MoveRowsEvent == null)
        return false;
      return MoveRowsEvent(this, dragGrid, rows, index);
    }
  }
}

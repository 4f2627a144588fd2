// Stand-in for Telerik UI for WinForms, written from the calls InventPak makes: the grid view.
// A DataGridView bound to a DataTable, with Telerik-shaped rows, cells, columns and events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Telerik.WinControls.UI
{
	public delegate void CellFormattingEventHandler(object sender, CellFormattingEventArgs e);
	public class CellFormattingEventArgs : EventArgs
	{
		internal CellFormattingEventArgs(GridCellElement cell, GridViewColumn column) { CellElement = cell; Column = column; }
		public GridCellElement CellElement { get; }
		public GridViewColumn Column { get; }
	}
	public delegate void GridViewBindingCompleteEventHandler(object sender, GridViewBindingCompleteEventArgs e);
	public class GridViewBindingCompleteEventArgs : EventArgs { }
	public delegate void GridViewCellEventHandler(object sender, GridViewCellEventArgs e);
	public class GridViewCellEventArgs : EventArgs
	{
		internal GridViewCellEventArgs(GridViewRowInfo row) { Row = row; }
		public GridViewRowInfo Row { get; }
	}
	public delegate void RowFormattingEventHandler(object sender, RowFormattingEventArgs e);
	public class RowFormattingEventArgs : EventArgs
	{
		internal RowFormattingEventArgs(GridRowElement row) { RowElement = row; }
		public GridRowElement RowElement { get; }
	}

	public class GridCellElement : RadElement { }
	public class GridDataCellElement : GridCellElement
	{
		internal GridDataCellElement(RadGridView grid) { GridControl = grid; }
		public RadGridView GridControl { get; }
	}
	public class GridRowElement
	{
		internal GridRowElement(GridViewRowInfo row) { RowInfo = row; }
		public GridViewRowInfo RowInfo { get; }
	}

	public class GridViewRowInfo
	{
		internal readonly DataGridViewRow Row;
		internal GridViewRowInfo(DataGridViewRow row) { Row = row; Cells = new GridViewCellInfoCollection(row); }
		internal static GridViewRowInfo Of(DataGridViewRow row)
		{
			GridViewRowInfo r = row.Tag as GridViewRowInfo;
			if (r == null) row.Tag = r = new GridViewDataRowInfo(row);
			return r;
		}
		public GridViewCellInfoCollection Cells { get; }
		public object DataBoundItem { get { return Row.DataBoundItem; } }
		public bool IsSelected
		{
			get { return Row.Selected; }
			set
			{
				DataGridView g = Row.DataGridView;
				if (value && g != null && !g.MultiSelect) g.ClearSelection();
				Row.Selected = value;
			}
		}
		public int Height { get { return Row.Height; } set { Row.Height = value; } }
	}
	public class GridViewDataRowInfo : GridViewRowInfo { internal GridViewDataRowInfo(DataGridViewRow row) : base(row) { } }
	public class GridViewSummaryRowInfo : GridViewRowInfo { internal GridViewSummaryRowInfo(DataGridViewRow row) : base(row) { } }

	public class GridViewCellInfo
	{
		readonly DataGridViewCell cell;
		internal GridViewCellInfo(DataGridViewCell cell) { this.cell = cell; }
		public object Value { get { return cell.Value; } set { cell.Value = value; } }
		public GridViewColumn ColumnInfo { get { return GridViewColumn.Of(cell.OwningColumn); } }
	}

	public class GridViewCellInfoCollection : IEnumerable<GridViewCellInfo>
	{
		readonly DataGridViewRow row;
		internal GridViewCellInfoCollection(DataGridViewRow row) { this.row = row; }
		public GridViewCellInfo this[string column] { get { return new GridViewCellInfo(row.Cells[column]); } }
		public IEnumerator<GridViewCellInfo> GetEnumerator() { foreach (DataGridViewCell c in row.Cells) yield return new GridViewCellInfo(c); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class GridViewColumn
	{
		internal readonly DataGridViewColumn Column;
		internal GridViewColumn(DataGridViewColumn column) { Column = column; }
		internal static GridViewColumn Of(DataGridViewColumn c)
		{
			if (c == null) return null;
			GridViewColumn r = c.Tag as GridViewColumn;
			if (r == null) c.Tag = r = new GridViewDataColumn(c);
			return r;
		}
		public string Name { get { return Column.Name; } }
		public bool IsVisible { get { return Column.Visible; } set { Column.Visible = value; } }
	}
	public class GridViewDataColumn : GridViewColumn
	{
		internal GridViewDataColumn(DataGridViewColumn column) : base(column) { }
		public void BestFit() { if (Column.DataGridView != null) Column.DataGridView.AutoResizeColumn(Column.Index, DataGridViewAutoSizeColumnMode.AllCells); }
	}

	public class GridViewColumnCollection : IEnumerable<GridViewColumn>
	{
		readonly DataGridView grid;
		internal GridViewColumnCollection(DataGridView grid) { this.grid = grid; }
		public int Count { get { return grid.Columns.Count; } }
		public GridViewColumn this[int index] { get { return GridViewColumn.Of(grid.Columns[index]); } }
		public GridViewColumn this[string name]
		{
			get
			{
				foreach (DataGridViewColumn c in grid.Columns) if (c.Name == name) return GridViewColumn.Of(c);
				return null;
			}
		}
		public IEnumerator<GridViewColumn> GetEnumerator() { foreach (DataGridViewColumn c in grid.Columns) yield return GridViewColumn.Of(c); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class GridViewTemplate : ISupportInitialize
	{
		readonly DataGridView g;
		internal GridViewTemplate(DataGridView grid) { g = grid; }
		public bool AllowAddNewRow { get { return g.AllowUserToAddRows; } set { g.AllowUserToAddRows = value; } }
		public bool AllowDeleteRow { get { return g.AllowUserToDeleteRows; } set { g.AllowUserToDeleteRows = value; } }
		public bool AllowEditRow { get { return !g.ReadOnly; } set { g.ReadOnly = !value; } }
		public bool AllowRowResize { get { return g.AllowUserToResizeRows; } set { g.AllowUserToResizeRows = value; } }
		public bool MultiSelect { get { return g.MultiSelect; } set { g.MultiSelect = value; } }
		public bool AllowColumnChooser { get; set; }
		public bool AllowDragToGroup { get; set; }
		public bool AllowRowReorder { get; set; }
		public bool ShowFilteringRow { get; set; }
		public void Refresh() { g.Refresh(); }
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class GridTableElement { public RadScrollBarElement VScrollBar { get; } = new RadScrollBarElement(); }
	public class RadGridViewElement { public GridTableElement TableElement { get; } = new GridTableElement(); }

	// DataBindingComplete follows every DataSource assignment; columns are generated from the table.
	public class RadGridView : DataGridView
	{
		bool bound, fit;
		public RadGridView()
		{
			AllowUserToAddRows = false;
			BackgroundColor = SystemColors.Window;
			SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			MultiSelect = false;
			MasterTemplate = new GridViewTemplate(this);
			Columns = new GridViewColumnCollection(this);
		}
		public GridViewTemplate MasterTemplate { get; }
		public new GridViewColumnCollection Columns { get; }
		public RadGridViewElement GridViewElement { get; } = new RadGridViewElement();
		public new object DataSource
		{
			get { return base.DataSource; }
			set
			{
				bound = false;
				if (BindingContext == null) BindingContext = new BindingContext();
				base.DataSource = value;
				if (!bound) OnDataBindingComplete(new DataGridViewBindingCompleteEventArgs(ListChangedType.Reset));
			}
		}
		public new IList<GridViewRowInfo> Rows
		{
			get
			{
				List<GridViewRowInfo> l = new List<GridViewRowInfo>();
				foreach (DataGridViewRow r in base.Rows) if (!r.IsNewRow) l.Add(GridViewRowInfo.Of(r));
				return l;
			}
		}
		public new IList<GridViewRowInfo> SelectedRows
		{
			get
			{
				List<GridViewRowInfo> l = new List<GridViewRowInfo>();
				foreach (DataGridViewRow r in base.Rows) if (r.Selected && !r.IsNewRow) l.Add(GridViewRowInfo.Of(r));
				return l;
			}
		}
		public bool AutoSizeRows { get { return AutoSizeRowsMode != DataGridViewAutoSizeRowsMode.None; } set { AutoSizeRowsMode = value ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None; } }
		public bool ShowGroupPanel { get; set; }
		public void DisableGesture(GestureType gesture) { }
		public void BestFitColumns()
		{
			fit = true;
			AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
			if (CellFormatting == null && ViewCellFormatting == null) return;
			// Mono measures without the font a formatting handler sets: widen columns to the formatted text.
			foreach (DataGridViewRow r in base.Rows)
				foreach (DataGridViewCell c in r.Cells) {
					if (!c.OwningColumn.Visible) continue;
					DataGridViewCellFormattingEventArgs e = new DataGridViewCellFormattingEventArgs(c.ColumnIndex, r.Index, c.Value, typeof(string), new DataGridViewCellStyle(c.InheritedStyle));
					OnCellFormatting(e);
					int w = TextRenderer.MeasureText(Convert.ToString(e.Value), e.CellStyle.Font ?? Font).Width + 8;
					if (c.OwningColumn.Width < w) c.OwningColumn.Width = w;
				}
		}
		public void BeginUpdate() { SuspendLayout(); }
		public void EndUpdate(bool performUpdate) { ResumeLayout(performUpdate); if (performUpdate) Refresh(); }

		public new event GridViewBindingCompleteEventHandler DataBindingComplete;
		public new event CellFormattingEventHandler CellFormatting;
		public event CellFormattingEventHandler ViewCellFormatting;
		public event RowFormattingEventHandler ViewRowFormatting;
		public new event GridViewCellEventHandler CellDoubleClick;

		protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
		{
			bound = true;
			base.OnDataBindingComplete(e);
			if (DataBindingComplete != null) DataBindingComplete(this, new GridViewBindingCompleteEventArgs());
			if (ViewRowFormatting != null)
				foreach (GridViewRowInfo r in Rows) ViewRowFormatting(this, new RowFormattingEventArgs(new GridRowElement(r)));
			if (fit) BestFitColumns();   // Mono binds again when the handle is made, at default widths
		}
		protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
		{
			Format(e);
			// Mono draws nothing in a cell whose font is taller than its row: grow the row to fit.
			if (e.RowIndex < 0 || e.RowIndex >= base.Rows.Count) return;
			DataGridViewRow row = base.Rows[e.RowIndex];
			int h = (e.CellStyle.Font ?? Font).Height + 8;
			if (row.Height < h) row.Height = h;
		}
		void Format(DataGridViewCellFormattingEventArgs e)
		{
			base.OnCellFormatting(e);
			if (e.RowIndex < 0 || e.ColumnIndex < 0 || (CellFormatting == null && ViewCellFormatting == null)) return;
			GridDataCellElement cell = new GridDataCellElement(this);
			string text = e.Value == null ? "" : Convert.ToString(e.Value);
			Font font = e.CellStyle.Font ?? Font;
			cell.Text = text;
			cell.Font = font;
			CellFormattingEventArgs args = new CellFormattingEventArgs(cell, GridViewColumn.Of(base.Columns[e.ColumnIndex]));
			if (CellFormatting != null) CellFormatting(this, args);
			if (ViewCellFormatting != null) ViewCellFormatting(this, args);
			if (cell.Font != font) e.CellStyle.Font = cell.Font;
			if (!cell.ForeColor.IsEmpty) e.CellStyle.ForeColor = cell.ForeColor;
			if (!cell.BackColor.IsEmpty) e.CellStyle.BackColor = cell.BackColor;
			if (cell.Text != text) { e.Value = cell.Text; e.FormattingApplied = true; }
		}
		protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
		{
			base.OnCellDoubleClick(e);
			if (e.RowIndex >= 0 && CellDoubleClick != null)
				CellDoubleClick(new GridDataCellElement(this), new GridViewCellEventArgs(GridViewRowInfo.Of(base.Rows[e.RowIndex])));
		}

		// Layout: order, width and visibility of each column, by name.
		public void SaveLayout(string fileName)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("GridLayout");
			doc.AppendChild(root);
			foreach (DataGridViewColumn c in base.Columns) {
				XmlElement x = doc.CreateElement("Column");
				x.SetAttribute("Name", c.Name);
				x.SetAttribute("Width", c.Width.ToString());
				x.SetAttribute("Visible", c.Visible.ToString());
				x.SetAttribute("DisplayIndex", c.DisplayIndex.ToString());
				root.AppendChild(x);
			}
			doc.Save(fileName);
		}
		public void LoadLayout(string fileName)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(fileName);
			foreach (XmlElement x in doc.DocumentElement.GetElementsByTagName("Column")) {
				GridViewColumn c = Columns[x.GetAttribute("Name")];
				if (c == null) continue;
				c.Column.Width = int.Parse(x.GetAttribute("Width"));
				c.Column.Visible = bool.Parse(x.GetAttribute("Visible"));
				c.Column.DisplayIndex = Math.Min(base.Columns.Count - 1, int.Parse(x.GetAttribute("DisplayIndex")));
			}
		}
	}
}

// Stand-in for Telerik UI for WinForms, written from the calls InventPak makes: drop-down lists,
// the multi-column combo box, page view, list view and the date and time pickers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Layouts;

namespace Telerik.WinControls.UI
{
	public delegate void VisualListItemFormattingEventHandler(object sender, VisualItemFormattingEventArgs args);
	public class VisualItemFormattingEventArgs : EventArgs
	{
		internal VisualItemFormattingEventArgs(RadListVisualItem item) { VisualItem = item; }
		public RadListVisualItem VisualItem { get; }
	}
	public class RadListVisualItem : RadElement { }

	public class RadListDataItem
	{
		RadDropDownList owner;
		bool selected;
		public RadListDataItem() : this("") { }
		public RadListDataItem(string text) { Text = text; }
		public string Text { get; set; }
		public bool TextWrap { get; set; }
		public bool Selected
		{
			get { return owner != null ? owner.SelectedItem == this : selected; }
			set { selected = value; if (owner != null && value) owner.SelectedItem = this; }
		}
		internal void Attach(RadDropDownList list) { owner = list; }
		public override string ToString() { return Text; }
	}

	public class RadListDataItemCollection : IEnumerable<RadListDataItem>
	{
		readonly RadDropDownList owner;
		internal RadListDataItemCollection(RadDropDownList owner) { this.owner = owner; }
		ComboBox.ObjectCollection Items { get { return ((ComboBox)owner).Items; } }
		public void Add(RadListDataItem item)
		{
			bool selected = item.Selected;
			item.Attach(owner);
			int i = Items.Add(item);
			if (selected) owner.SelectedIndex = i;
		}
		public void Add(string text) { Add(new RadListDataItem(text)); }
		public void AddRange(IEnumerable<string> texts) { foreach (string t in texts) Add(t); }
		public void Clear() { Items.Clear(); }
		public int Count { get { return Items.Count; } }
		public RadListDataItem this[int index] { get { return (RadListDataItem)Items[index]; } }
		public int IndexOf(string text)
		{
			for (int i = 0; i < Count; i++) if (this[i].Text == text) return i;
			return -1;
		}
		public IEnumerator<RadListDataItem> GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class RadDropDownListElement
	{
		readonly ComboBox owner;
		internal RadDropDownListElement(ComboBox owner) { this.owner = owner; }
		/// <summary>
		/// Only stored in this stub and never read, while in Telerik it sets the minimum width of
		/// the drop-down's arrow button.
		/// </summary>
		public int ArrowButtonMinWidth { get; set; }
		public int ItemHeight { get { return owner.ItemHeight; } set { owner.ItemHeight = value; } }
	}

	// A combo box of RadListDataItems, drawn by the owner so VisualListItemFormatting can set the font.
	public class RadDropDownList : ComboBox, ISupportInitialize
	{
		/// <summary>
		/// Unlike Telerik's RadDropDownList, which is a Telerik control and not a ComboBox, this
		/// one is a WinForms ComboBox, so its items and their drawing go through the ComboBox.
		/// </summary>
		public RadDropDownList()
		{
			DrawMode = DrawMode.OwnerDrawFixed;
			Items = new RadListDataItemCollection(this);
			DropDownListElement = new RadDropDownListElement(this);
		}
		public new RadListDataItemCollection Items { get; }
		public new RadDropDownStyle DropDownStyle
		{
			get { return base.DropDownStyle == ComboBoxStyle.DropDownList ? RadDropDownStyle.DropDownList : RadDropDownStyle.DropDown; }
			set { base.DropDownStyle = value == RadDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
		}
		/// <summary>
		/// Stored and never read here; in Telerik, AutoSizeItems lets each item take the height its
		/// content needs.
		/// </summary>
		public bool AutoSizeItems { get; set; }
		public RadDropDownListElement DropDownListElement { get; }
		public event VisualListItemFormattingEventHandler VisualListItemFormatting;
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0 && e.Index < base.Items.Count) {
				RadListVisualItem v = new RadListVisualItem { Font = Font, Text = GetItemText(base.Items[e.Index]) };
				if (VisualListItemFormatting != null) VisualListItemFormatting(this, new VisualItemFormattingEventArgs(v));
				TextRenderer.DrawText(e.Graphics, v.Text, v.Font ?? Font, e.Bounds,
					(e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : ForeColor,
					TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
			}
			e.DrawFocusRectangle();
		}
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class RadMultiColumnComboBoxElement { public int ArrowButtonMinWidth { get; set; } }

	// A combo box over a DataTable; the selected row is handed back as the grid row of EditorControl.
	public class RadMultiColumnComboBox : ComboBox, ISupportInitialize
	{
		public RadMultiColumnComboBox()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
			EditorControl.BindingContext = new BindingContext();
		}
		public RadGridView EditorControl { get; } = new RadGridView();
		public RadMultiColumnComboBoxElement MultiColumnComboBoxElement { get; } = new RadMultiColumnComboBoxElement();
		public new object DataSource
		{
			get { return base.DataSource; }
			set { EditorControl.DataSource = value; base.DataSource = value; }
		}
		public new object SelectedItem
		{
			get { int i = SelectedIndex; return i >= 0 && i < EditorControl.Rows.Count ? EditorControl.Rows[i] : null; }
		}
		public void BeginInit() { }
		public void EndInit() { }
		protected override void Dispose(bool disposing) { if (disposing) EditorControl.Dispose(); base.Dispose(disposing); }
	}

	[Flags]
	public enum StripViewButtons { None = 0 }

	public class RadPageViewStripElement : RadElement { public StripViewButtons StripButtons { get; set; } }
	public class RadPageViewItem : RadElement { public RadPageViewItem() { Font = Control.DefaultFont; } }

	public class RadPageViewPage : TabPage
	{
		public RadPageViewItem Item { get; } = new RadPageViewItem();
	}

	public class RadPageViewPageCollection
	{
		readonly TabControl owner;
		internal RadPageViewPageCollection(TabControl owner) { this.owner = owner; }
		public void Add(RadPageViewPage page) { owner.TabPages.Add(page); }
		public int Count { get { return owner.TabPages.Count; } }
		public RadPageViewPage this[int index] { get { return (RadPageViewPage)owner.TabPages[index]; } }
	}

	public class RadPageView : TabControl, ISupportInitialize
	{
		readonly RadPageViewStripElement strip = new RadPageViewStripElement();
		public RadPageView() { Pages = new RadPageViewPageCollection(this); }
		public RadPageViewPageCollection Pages { get; }
		public RadPageViewPage SelectedPage { get { return SelectedTab as RadPageViewPage; } set { SelectedTab = value; } }
		public RadElement GetChildAt(int index) { return index == 0 ? strip : null; }
		public void BeginInit() { }
		public void EndInit() { }
	}

	public enum ListViewType { IconsView }
	public delegate void ListViewItemEventHandler(object sender, ListViewItemEventArgs e);
	/// <summary>
	/// Carries no item in this stub, whereas Telerik's ListViewItemEventArgs gives the clicked item
	/// through its Item property.
	/// </summary>
	public class ListViewItemEventArgs : EventArgs { }
	public delegate void ListViewVisualItemEventHandler(object sender, ListViewVisualItemEventArgs e);
	public class ListViewVisualItemEventArgs : EventArgs
	{
		internal ListViewVisualItemEventArgs(BaseListViewVisualItem item) { VisualItem = item; }
		public BaseListViewVisualItem VisualItem { get; }
	}
	public class BaseListViewVisualItem : RadElement
	{
		public ListViewDataItem Data { get; internal set; }
		public Image Image { get; set; }
		public ImageAndTextLayoutPanel Layout { get; } = new ImageAndTextLayoutPanel();
	}

	public class ListViewDataItem
	{
		public ListViewDataItem(string text) { Text = text; }
		public string Text { get; set; }
		public Image Image { get; set; }
		public object Tag { get; set; }
	}

	public class ListViewDataItemCollection : IEnumerable<ListViewDataItem>
	{
		readonly List<ListViewDataItem> list = new List<ListViewDataItem>();
		readonly RadListView owner;
		internal ListViewDataItemCollection(RadListView owner) { this.owner = owner; }
		public void Add(ListViewDataItem item) { list.Add(item); owner.Show(item); }
		public void Clear() { list.Clear(); owner.ClearView(); }
		public int Count { get { return list.Count; } }
		public ListViewDataItem this[int index] { get { return list[index]; } }
		public IEnumerator<ListViewDataItem> GetEnumerator() { return list.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	// Items shown as large icons; VisualItemFormatting may replace each item's picture.
	public class RadListView : ListView, ISupportInitialize
	{
		readonly ImageList images = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
		int updates;
		public RadListView()
		{
			Items = new ListViewDataItemCollection(this);
			View = View.LargeIcon;
			MultiSelect = false;
			LargeImageList = images;
		}
		public new ListViewDataItemCollection Items { get; }
		public bool AllowColumnResize { get; set; }
		public bool AllowEdit { get { return LabelEdit; } set { LabelEdit = value; } }
		/// <summary>
		/// Each side is capped at 256 here because the WinForms ImageList refuses larger images;
		/// Telerik's ItemSize takes any size.
		/// </summary>
		public Size ItemSize { get { return images.ImageSize; } set { images.ImageSize = new Size(Math.Min(256, value.Width), Math.Min(256, value.Height)); } }
		/// <summary>
		/// Stored and never read: the stub always shows large icons whatever view is set, unlike
		/// Telerik, where ViewType switches the layout.
		/// </summary>
		public ListViewType ViewType { get; set; }
		public int SelectedIndex { get { return SelectedIndices.Count > 0 ? SelectedIndices[0] : -1; } }
		public ListViewDataItem SelectedItem { get { int i = SelectedIndex; return i >= 0 ? Items[i] : null; } }
		public event ListViewItemEventHandler ItemMouseClick;
		public event ListViewVisualItemEventHandler VisualItemFormatting;
		internal void Show(ListViewDataItem item)
		{
			BaseListViewVisualItem v = new BaseListViewVisualItem { Data = item, Image = item.Image };
			if (VisualItemFormatting != null) VisualItemFormatting(this, new ListViewVisualItemEventArgs(v));
			int i = -1;
			if (v.Image != null) { images.Images.Add(v.Image); i = images.Images.Count - 1; }
			// Mono lays out an item with empty text as wide as the whole view: a space keeps pictures side by side.
			base.Items.Add(new ListViewItem(string.IsNullOrEmpty(item.Text) ? " " : item.Text, i));
		}
		internal void ClearView() { base.Items.Clear(); images.Images.Clear(); }
		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			if (GetItemAt(e.X, e.Y) != null && ItemMouseClick != null) ItemMouseClick(this, new ListViewItemEventArgs());
		}
		public new void BeginUpdate() { if (updates++ == 0) base.BeginUpdate(); }
		public new void EndUpdate() { if (updates > 0 && --updates == 0) base.EndUpdate(); }
		public void BeginInit() { }
		public void EndInit() { }
		protected override void Dispose(bool disposing) { if (disposing) images.Dispose(); base.Dispose(disposing); }
	}

	public class RadArrowButtonElement : RadElement { }
	public class RadDateTimePickerElement : RadElement
	{
		public RadArrowButtonElement ArrowButton { get; } = new RadArrowButtonElement();
		public Size CalendarSize { get; set; }
	}

	// Shows NullText while a picker holds no value.
	static class NullPicker
	{
		internal static void Show(DateTimePicker p, bool isNull, string nullText, DateTimePickerFormat format, string custom)
		{
			p.Format = isNull ? DateTimePickerFormat.Custom : format;
			p.CustomFormat = isNull ? "'" + nullText.Replace("'", "") + "'" : custom;
		}
	}

	public class RadDateTimePicker : DateTimePicker, ISupportInitialize
	{
		bool isNull, setting;
		string nullText = "", custom;
		DateTimePickerFormat format;
		public RadDateTimePickerElement DateTimePickerElement { get; } = new RadDateTimePickerElement();
		public new DateTime Value { get { return base.Value; } set { SetNull(false); setting = true; try { base.Value = value; } finally { setting = false; } } }
		public DateTime? NullableValue
		{
			get { return isNull ? (DateTime?)null : base.Value; }
			set { if (value == null) SetNull(true); else Value = value.Value; }
		}
		public string NullText { get { return nullText; } set { nullText = value ?? ""; if (isNull) NullPicker.Show(this, true, nullText, format, custom); } }
		public event CancelEventHandler Opening;
		void SetNull(bool n)
		{
			if (n == isNull) return;
			if (n) { format = Format; custom = CustomFormat; }
			isNull = n;
			NullPicker.Show(this, n, nullText, format, custom);
		}
		// Designers set Text to the control's name; only text that reads as a date becomes the value.
		public override string Text { get { return base.Text; } set { DateTime d; if (DateTime.TryParse(value, out d)) Value = d; } }
		protected override void OnValueChanged(EventArgs e) { if (!setting) SetNull(false); base.OnValueChanged(e); }
		/// <summary>
		/// The handler's Cancel is never read, so it cannot stop the calendar from opening as it
		/// can in Telerik.
		/// </summary>
		protected override void OnDropDown(EventArgs e) { if (Opening != null) Opening(this, new CancelEventArgs()); base.OnDropDown(e); }
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class RadTimePicker : DateTimePicker, ISupportInitialize
	{
		bool isNull, setting;
		string nullText = "";
		public RadTimePicker() { Format = DateTimePickerFormat.Time; ShowUpDown = true; }
		public new DateTime? Value
		{
			get { return isNull ? (DateTime?)null : base.Value; }
			set
			{
				isNull = value == null;
				if (!isNull) { setting = true; try { base.Value = value.Value; } finally { setting = false; } }
				NullPicker.Show(this, isNull, nullText, DateTimePickerFormat.Time, null);
			}
		}
		public string NullText { get { return nullText; } set { nullText = value ?? ""; if (isNull) NullPicker.Show(this, true, nullText, DateTimePickerFormat.Time, null); } }
		public override string Text { get { return base.Text; } set { DateTime d; if (DateTime.TryParse(value, out d)) Value = d; } }
		protected override void OnValueChanged(EventArgs e)
		{
			if (isNull && !setting) { isNull = false; NullPicker.Show(this, false, nullText, DateTimePickerFormat.Time, null); }
			base.OnValueChanged(e);
		}
		public void BeginInit() { }
		public void EndInit() { }
	}
}

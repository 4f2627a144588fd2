// Stand-in for Telerik UI for WinForms, written from the calls InventPak makes: elements, items,
// themes and the message box. Not Telerik's code; only what the program uses.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls
{
	public enum ElementVisibility { Visible, Hidden, Collapsed }
	public enum RadDropDownStyle { DropDown, DropDownList }
	public enum GestureType { All }

	// Base of all elements: a plain object whose changes tell the hosting control to repaint.
	public class RadElement
	{
		internal readonly List<RadElement> Children = new List<RadElement>();
		internal Action Changed;
		string text = "";
		ElementVisibility visibility;
		protected void OnChanged() { if (Changed != null) Changed(); }
		public RadElement GetChildAt(int index) { return index < Children.Count ? Children[index] : null; }
		public Size MinSize { get; set; }
		public Size Size { get; set; }
		public Font Font { get; set; }
		public Color ForeColor { get; set; }
		public Color BackColor { get; set; }
		public Padding Padding { get; set; }
		public Padding Margin { get; set; }
		public string Text { get { return text; } set { text = value ?? ""; OnChanged(); } }
		public ElementVisibility Visibility { get { return visibility; } set { visibility = value; OnChanged(); } }
		// A local value reset leaves the colour to the hosting control.
		public void ResetValue(RadProperty property, ValueResetFlags flags) { if (property == UI.LightVisualElement.ForeColorProperty) ForeColor = Color.Empty; }
	}

	public class RadProperty { }
	public enum ValueResetFlags { Local }

	public class RootRadElement : RadElement
	{
		public bool ApplyShapeToControl { get; set; }
		public StringAlignment StringAlignment { get; set; }
		public bool StretchVertically { get; set; }
		public Rectangle ControlBounds { get; set; }
	}

	public class RadItem : RadElement
	{
		bool enabled = true;
		public string Name { get; set; }
		public string AccessibleName { get; set; }
		public string AccessibleDescription { get; set; }
		public bool AutoSize { get; set; }
		public Rectangle Bounds { get; set; }
		public bool Enabled { get { return enabled; } set { enabled = value; OnChanged(); } }
		public event EventHandler Click;
		public void PerformClick() { if (enabled && Click != null) Click(this, EventArgs.Empty); }
	}

	// The Items of a status strip, panorama or context menu; the owner builds its view per item.
	public class RadItemOwnerCollection : Collection<RadItem>
	{
		readonly Action<RadItem> added;
		internal RadItemOwnerCollection(Action<RadItem> added) { this.added = added; }
		public void AddRange(params RadItem[] items) { foreach (RadItem i in items) Add(i); }
		protected override void InsertItem(int index, RadItem item) { base.InsertItem(index, item); added(item); }
	}

	public static class RadMessageBox
	{
		public static DialogResult Show(string text) { return MessageBox.Show(text); }
	}

	// Themes: the stand-in has one empty theme; lookups succeed and find no settings.
	public static class ThemeRepository
	{
		static readonly Theme theme = new Theme();
		public static Theme FindTheme(string name) { return theme; }
	}

	public class Theme
	{
		readonly Dictionary<string, StyleGroup> groups = new Dictionary<string, StyleGroup>();
		public StyleGroup FindStyleGroup(string name)
		{
			StyleGroup g;
			if (!groups.TryGetValue(name, out g)) groups[name] = g = new StyleGroup();
			return g;
		}
	}

	public class StyleGroup { public List<PropertySettingGroup> PropertySettingGroups { get; } = new List<PropertySettingGroup>(); }
	public class ElementSelector { public string Value { get; set; } }
	public class PropertySettingGroup
	{
		public ElementSelector Selector { get; } = new ElementSelector();
		public List<StyleRepository> Repositories { get; } = new List<StyleRepository>();
	}
	public class StyleRepository
	{
		public string Name { get; set; }
		public List<PropertySetting> Settings { get; } = new List<PropertySetting>();
	}
	public class PropertySetting
	{
		public string Name { get; set; }
		public object EndValue { get; set; }
		public object Value { get; set; }
	}
}

namespace Telerik.WinControls.Enumerations
{
	public enum ToggleState { Off, On }
}

namespace Telerik.WinControls.Primitives
{
	// The four fill colours of a button, painted top to bottom.
	public class FillPrimitive : RadElement
	{
		Color c1 = Color.FromArgb(250, 250, 250), c2 = Color.FromArgb(236, 236, 236), c3 = Color.FromArgb(222, 222, 222), c4 = Color.FromArgb(236, 236, 236);
		public new Color BackColor { get { return c1; } set { c1 = value; OnChanged(); } }
		public Color BackColor2 { get { return c2; } set { c2 = value; OnChanged(); } }
		public Color BackColor3 { get { return c3; } set { c3 = value; OnChanged(); } }
		public Color BackColor4 { get { return c4; } set { c4 = value; OnChanged(); } }
	}
}

// Only imported by the program; each namespace needs one public type.
namespace Telerik.WinControls.Data { public static class DataNamespacePlaceholder { } }
namespace Telerik.WinControls.Styles { public static class StylesNamespacePlaceholder { } }
namespace Telerik.WinControls.Themes { public static class ThemesNamespacePlaceholder { } }
namespace Telerik.WinControls.Layouts
{
	public class ImageAndTextLayoutPanel : RadElement { public RadElement RightPart { get; } = new RadElement(); }
}

/*
 * Creates Telerik WinForms labels, text boxes, buttons, check/radio toggle buttons and group boxes
 * at given coordinates, sizing each from its measured text and naming it with a fixed prefix plus
 * its tab index. CreateChks fills a group box with toggle buttons made by newCheckRadio. The
 * static image list and the shared ToggleStateChanged handler then swap check or radio images, and
 * for radios they switch the other buttons in the group off. Sizes come from myGraphics, so its
 * shared factor should be current before these controls are built.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using NorleRio.Library;

namespace NorleRio.Library
{
	/// <summary>
	/// Telerik Controls library
	/// </summary>
	public class myControls
	{
		/// <summary>
		/// Each prefix is followed by the control's tab index, so the names stay distinct only
		/// while tab indexes are distinct.
		/// </summary>
		public const string LABEL_NAME_PFX = "rl_" + "auto_";
		public const string TEXTBOX_NAME_PFX = "rtxt_" + "auto_";
		public const string BUTTON_NAME_PFX = "rb_" + "auto_";
		public const string PANEL_NAME_PFX = "rpnl_" + "auto_";
		public const string TOGGLEBTN_NAME_PFX = "rtb_" + "auto_";
		public const string GROUPBOX_NAME_PFX = "rgb_" + "auto_";
		
		static myControls()
		{
			ChkRadImages = new ImageList();
			ChkRadImages.TransparentColor = Color.Transparent;
			// The four check/radio images are missing art: blank placeholders stand in for them.
			for (int i = 0; i < 4; i++) ChkRadImages.Images.Add(new Bitmap(16, 16));
			ChkRadImages.Images.SetKeyName(0, "rbutton_off.png");
			ChkRadImages.Images.SetKeyName(1, "rbutton_on.png");
			ChkRadImages.Images.SetKeyName(2, "checkbox_off.png");
			ChkRadImages.Images.SetKeyName(3, "checkbox_on.png");
		}
		
		public static string FixUpLbl(string Value)
		{
			// WinForms treats a single ampersand as a mnemonic marker, so doubling it shows the
			// character literally.
			return Value.Replace("&", "&&");
		}
		
		public static int getWidth(Control ctrl, string Text)
		{
			return getSize(ctrl, Text).Width;
		}
		public static Size getSize(Control ctrl, string Text)
		{
			// The text is measured in the control's current Font, so callers must assign Font
			// before asking for a size.
			using (Graphics g = ctrl.CreateGraphics()) {
				return g.MeasureString(Text, ctrl.Font).ToSize();
			}
		}
		
		public static RadLabel newLabel(int left, int top, string Text, string theme, int ti)
		{
			RadLabel rl = new RadLabel();
        	rl.BeginInit();
        	try {
				rl.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular,GraphicsUnit.Point, ((byte)(0)));
				rl.Name = LABEL_NAME_PFX + ti.ToString();
				rl.Text = Text;
				rl.Location = new Point(left, top);
				rl.ThemeName = theme;
				Size s = getSize(rl, Text);
				// The label is 5 pixels wider than its measured text, and its height is the
				// measured height.
				rl.Size = new Size(s.Width + (5), s.Height + (0));
				rl.TabIndex = ti;
				rl.TabStop = false;
			}
			finally {
				rl.EndInit();
			}
			return rl;
		}
		
		public static RadTextBox newTextBox(int left, int top, int width, bool multiLine, string theme, int ti)
		{
			RadTextBox rt = new RadTextBox();
        	rt.BeginInit();
        	try {
				rt.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular,GraphicsUnit.Point, ((byte)(0)));
				rt.Location = new Point(left, top);
				rt.Multiline = true;
				rt.Name = TEXTBOX_NAME_PFX + ti.ToString();
				rt.ThemeName = theme;
				rt.RootElement.StretchVertically = true;
				// The width is measured from width+1 'X' characters. For example, width 10
				// measures 11 X's and adds 8 pixels. A multiline box gets three times the line
				// height plus padding.
				Size s = getSize(rt, new string('X',width+1));
				rt.Size = new Size(s.Width + 8, (s.Height+3)*(multiLine?3:1));
				rt.Multiline = multiLine;
				rt.TabIndex = ti;
				rt.TabStop = true;
			}
			finally {
				rt.EndInit();
			}
			return rt;
		}

		public static RadButton newButton(int left, int top, int width, int height, string Text, string theme, int ti)
		{
			RadButton rb = new RadButton();
        	rb.BeginInit();
        	try {
				rb.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular,GraphicsUnit.Point, ((byte)(0)));
				rb.Name = BUTTON_NAME_PFX + ti.ToString();
				rb.Padding = new Padding(3, 8, 0, 8);
				rb.Location = new Point(left, top);
				rb.ThemeName = theme;
				rb.RootElement.Padding = new Padding(3, 8, 0, 8);
				Size s = getSize(rb, Text);
				// The requested width and height act as minimums and do not limit the size. Only
				// the height is then scaled for DPI. The caption is measured before its ampersands
				// are doubled.
				rb.Size = new Size(Math.Max(s.Width, width), Math.Max(s.Height,height));
				myGraphics.ScaleControl(rb, myGraphics.scaleMode.Height);
				rb.TabIndex = ti;
				rb.Text = FixUpLbl(Text);
			}
			finally {
				rb.EndInit();
			}
			return rb;
		}

		private static ImageList ChkRadImages;
		private static void rtbToggleButtons_ToggleStateChanged(object sender, StateChangedEventArgs args)
		{
			RadToggleButton tb = (RadToggleButton)sender;
			// Indexes 0 and 1 are the radio images, and 2 and 3 are the check images. The base
			// index picks the pair, and turning the button On adds one. For example, a radio at
			// index 0 switched On becomes 1.
			int n = (tb.ImageIndex <= 1 ? 0 : 2);
			if (tb.ToggleState == ToggleState.On) {
				++n;
				if (tb.ImageIndex <= 1) {
					// The parent must be a RadGroupBox whose children are all RadToggleButtons,
					// otherwise these casts throw. Switching a sibling Off raises this handler for
					// it, which resets that sibling to index 0.
					RadGroupBox gb = (RadGroupBox) tb.Parent;
					foreach (Control c in gb.Controls) {
						RadToggleButton otb = (RadToggleButton)c;
						if (otb.Name != tb.Name) otb.ToggleState = ToggleState.Off;
					}
				}
			}
			tb.ImageIndex = n;
		}

		public static RadToggleButton newCheckRadio(int left, int top, string label, bool radio, string theme, int ti)
		{
			RadToggleButton results = new RadToggleButton();
        	results.BeginInit();
        	try {
				results.BackColor = Color.Transparent;
				results.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular,GraphicsUnit.Point, ((byte)(0)));
				results.ImageList = ChkRadImages;
				if (radio) results.ImageIndex = 0;
				else results.ImageIndex = 2;
				results.Location = new Point(left, top);
				results.Name = myControls.TOGGLEBTN_NAME_PFX + ti.ToString();
				results.Padding = new Padding(3, 8, 0, 8);
				results.ThemeName = theme;
				results.RootElement.Padding = new Padding(3, 8, 0, 8);
				Size s = getSize(results, label);
				// There are 32 extra pixels for the image before the text. The height is at least
				// 40 scaled by the DPI factor.
				results.Size = new Size(s.Width + (32), Math.Max(s.Height, myGraphics.AdjustXY(40)));
				results.TabIndex = ti;
				results.Text = label;
				results.TextImageRelation = TextImageRelation.ImageBeforeText;
				results.ToggleStateChanged += new StateChangedEventHandler(rtbToggleButtons_ToggleStateChanged);
			}
			finally {
				results.EndInit();
			}
			return results;
		}

		/// <summary>
		/// Return a GroupBox with a list of checkboxes / radioboxes
		/// </summary>
		/// <param name="label"></param>
		/// <param name="items">The ;-separated items</param>
		/// <param name="multi">Multiple selections (checkboxes) - Defaults to single (radio buttons)</param>
		/// <param name="vertical">Arrange vertically - Defaults to horizontally</param>
		/// <param name="theme"></param>
		/// <param name="ti"></param>
		/// <returns></returns>
		public static RadGroupBox CreateChks(string label, string items, bool multi, bool vertical, string theme, ref int ti)
		{
			RadGroupBox results = new RadGroupBox();
			results.SuspendLayout();
			try {
				// This refreshes the shared DPI factor from this box before AdjustXY is used
				// below.
				myGraphics.ChkFactor(results);
				results.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
				results.AutoSize = false;
				results.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
				results.FooterImageIndex = -1;
				results.FooterImageKey = "";
				results.HeaderImageIndex = -1;
				results.HeaderImageKey = "";
				results.HeaderMargin = new Padding(0);
				results.HeaderText = label;
				results.Text = label;
				results.Name = myControls.GROUPBOX_NAME_PFX + ti.ToString();
				// ti is passed by reference. The box takes the current value and each item takes
				// the next one. For example, ti 5 with three items gives 5 to the box and 6, 7, 8
				// to the items, and ti ends at 9.
				results.TabIndex = ti++;
				results.Padding = new Padding(2, 18, 2, 2);
				results.RootElement.Padding = new Padding(2, 18, 2, 2);
				results.ThemeName = theme;

				int x, y;
				x = 0;
				y = 0;
				int sep = 8;
				int dec = myGraphics.AdjustXY(28);
				// Splitting an empty string, or a string with a trailing ';', gives an empty item,
				// which still becomes a button.
				string[] opts = items.Split(';');
				foreach (string opt in opts) {
					RadToggleButton tb = myControls.newCheckRadio(sep, dec, opt, !multi, theme, ti++);
					results.Controls.Add(tb);
					x = Math.Max(x, tb.Height);
					if (vertical) {
						dec += tb.Height + 8;
						y = Math.Max(y, tb.Width);
					} else {
						sep += tb.Width + 8;
					}
				}
				if (vertical) {
					sep = y + 12;
					x = dec+8;
				}
				else
					x += myGraphics.AdjustXY(40);
				// Horizontally, sep is the running width. Two items 100 and 120 wide advance it
				// 8→116→244, which gives width 249, and the height is the tallest item plus the
				// scaled 40. Vertically, the width is the widest item plus 17 and the height is
				// dec plus 8.
				results.Size = new Size(sep + 5, x);
			}
			finally {
				results.ResumeLayout();
			}
			return results;
		}

	}
}

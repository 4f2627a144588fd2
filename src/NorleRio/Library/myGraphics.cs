/*
 * Keeps one shared DPI scale factor, the DPI divided by 96 with 0.09 added above 96 DPI. It is
 * first read through a 1×1 bitmap and later refreshed from a real control by ChkFactor. AdjustXY
 * and ScaleControl multiply pixel sizes by it. For example, 144 DPI gives 1.59, so AdjustXY(40)
 * truncates 63.6 to 63.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace NorleRio.Library
{
	/// <summary>
	/// Graphics library
	/// </summary>
	public class myGraphics
	{
		public static double factor = 1.0;
		public enum scaleMode {Width,Height,Both};
		static myGraphics()
		{
			int iDPI = 0;
			using (Bitmap img = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(img)) {
				iDPI = (int)g.DpiX;
			}
			factor = iDPI/96.0;
            if (factor > 1.001)
            {
                factor += .09;
            }
		}
		
		public static double ChkFactor(Control ctrl)
		{
			int n = 0;
			return ChkFactor(ctrl, ref n);
		}
		public static double ChkFactor(Control ctrl, ref int adjN)
		{
			int iDPI;
			using (Graphics g = ctrl.CreateGraphics()) {
				iDPI = (int)g.DpiX;
			}
			factor = iDPI/96.0;
            if (factor > 1.001)
            {
                factor += .09;
                // adjN is scaled only when the factor exceeds 1.001 and adjN is nonzero.
                if (adjN != 0)
                {
	                adjN = AdjustXY(adjN);
                }
            }
			return factor;
		}
		
		public static int AdjustXY(int xy)
		{
			return (int)Math.Truncate(xy*factor);
		}
		
		public static void ScaleControl(Control ctrl)
		{
			ScaleControl(ctrl, scaleMode.Both);
		}
		public static void ScaleControl(Control ctrl, scaleMode sm)
		{
            // At or below 96 DPI, sizes are left unchanged here, although AdjustXY alone would
            // shrink them at a factor below 1.
            if (factor > 1.001)
            {
                if (sm == scaleMode.Both || sm == scaleMode.Width) ctrl.Width = AdjustXY(ctrl.Width);
                if (sm == scaleMode.Both || sm == scaleMode.Height) ctrl.Height = AdjustXY(ctrl.Height);
            }
		}
	}
}

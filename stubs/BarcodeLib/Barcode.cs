// Stand-in for the BarcodeLib package (Brad Barnhill's barcode image library), which is not served here.
// It holds what InventPak's Label.cs calls: Barcode with Alignment, IncludeLabel, LabelPosition,
// RotateFlipType and Encode(TYPE.CODE128, data, width, height). The CODE128 encoding itself is done
// by ZXing.Net; this class only draws the bars and the human-readable text into an image.
using System;
using System.Drawing;
using ZXing.OneD;

namespace BarcodeLib
{
  public enum TYPE { CODE128 }

  public enum AlignmentPositions { CENTER, LEFT, RIGHT }

  public enum LabelPositions { TOPLEFT, TOPCENTER, TOPRIGHT, BOTTOMLEFT, BOTTOMCENTER, BOTTOMRIGHT }

  public class Barcode
  {
    public AlignmentPositions Alignment = AlignmentPositions.CENTER;
    public bool IncludeLabel;
    public LabelPositions LabelPosition = LabelPositions.BOTTOMCENTER;
    public RotateFlipType RotateFlipType = RotateFlipType.RotateNoneFlipNone;
    public Font LabelFont = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold);

    /// <summary>
    /// A width x height image: the bars at a whole number of pixels a module, placed by Alignment,
    /// with the data as text above or below them when IncludeLabel is set.
    /// </summary>
    public Image Encode(TYPE type, string data, int width, int height)
    {
      bool[] modules = new Code128Writer().encode(data);
      Bitmap bmp = new Bitmap(width, height);
      using (Graphics g = Graphics.FromImage(bmp))
      {
        g.Clear(Color.White);
        int barTop = 0, barHeight = height;
        if (IncludeLabel)
        {
          int textHeight = (int)Math.Ceiling(LabelFont.GetHeight(g));
          bool top = LabelPosition <= LabelPositions.TOPRIGHT;
          StringFormat sf = new StringFormat();
          string pos = LabelPosition.ToString();
          sf.Alignment = pos.EndsWith("LEFT") ? StringAlignment.Near : pos.EndsWith("RIGHT") ? StringAlignment.Far : StringAlignment.Center;
          g.DrawString(data, LabelFont, Brushes.Black, new RectangleF(0, top ? 0 : height - textHeight, width, textHeight), sf);
          barHeight = height - textHeight;
          if (top)
            barTop = textHeight;
        }
        int module = Math.Max(1, width / modules.Length);
        int left = 0;
        if (Alignment == AlignmentPositions.CENTER)
          left = (width - module * modules.Length) / 2;
        else if (Alignment == AlignmentPositions.RIGHT)
          left = width - module * modules.Length;
        for (int i = 0; i < modules.Length; i++)
          if (modules[i])
            g.FillRectangle(Brushes.Black, left + i * module, barTop, module, barHeight);
      }
      bmp.RotateFlip(RotateFlipType);
      return bmp;
    }
  }
}

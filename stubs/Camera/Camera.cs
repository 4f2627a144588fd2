// Stand-in for the camera device that takes the lot pictures on the receiving dock. It yields one
// plain frame per call: a grey picture with the time written on it, delivered as a JPEG image the
// way a capture device hands it over.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Camera
{
  public static class CameraDevice
  {
    public static Bitmap GrabFrame()
    {
      MemoryStream ms = new MemoryStream();
      using (Bitmap b = new Bitmap(640, 480))
      {
        using (Graphics g = Graphics.FromImage(b))
        {
          g.Clear(Color.SlateGray);
          g.DrawString(DateTime.Now.ToString("HH:mm:ss.fff"), new Font(FontFamily.GenericSansSerif, 36), Brushes.White, 20, 20);
        }
        b.Save(ms, ImageFormat.Jpeg);
      }
      return new Bitmap(ms);
    }
  }
}

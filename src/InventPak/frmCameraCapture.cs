using System;
using System.Collections.Generic;
using System.Drawing;
using Telerik.WinControls.UI;

namespace InventPak
{
  /// <summary>
  /// Shows the lot's Pictures in lstPics, takes new ones from the camera and removes the one
  /// picked (picIndex, -1 when adding). lstPics holds the final set however the form closes.
  /// </summary>
  public partial class frmCameraCapture : RadForm
  {
    public int picIndex = -1;
    public List<Bitmap> Pictures = new List<Bitmap>();

    public frmCameraCapture()
    {
      InitializeComponent();
    }

    private void frmCameraCapture_Load(object sender, EventArgs e)
    {
      if (picIndex >= Pictures.Count)
        picIndex = -1;
      RefreshPics();
    }

    /// <summary>Rebuilds lstPics from Pictures and shows the picked picture or the camera.</summary>
    private void RefreshPics()
    {
      lstPics.BeginUpdate();
      lstPics.Items.Clear();
      foreach (Bitmap b in Pictures)
      {
        ListViewDataItem item = new ListViewDataItem(string.Empty);
        item.Image = b;
        item.Tag = b;
        lstPics.Items.Add(item);
      }
      lstPics.EndUpdate();
      ShowPic();
    }

    private void ShowPic()
    {
      picView.Image = picIndex >= 0 ? Pictures[picIndex] : Camera.CameraDevice.GrabFrame();
      btnRemove.Enabled = picIndex >= 0;
    }

    private void btnCapture_Click(object sender, EventArgs e)
    {
      Pictures.Add(Camera.CameraDevice.GrabFrame());
      picIndex = Pictures.Count - 1;
      RefreshPics();
    }

    private void btnRemove_Click(object sender, EventArgs e)
    {
      if (picIndex >= 0)
      {
        Pictures.RemoveAt(picIndex);
        picIndex = -1;
        RefreshPics();
      }
    }

    private void lstPics_ItemMouseClick(object sender, ListViewItemEventArgs e)
    {
      if (lstPics.SelectedItem != null)
      {
        picIndex = lstPics.SelectedIndex;
        ShowPic();
      }
    }
  }
}

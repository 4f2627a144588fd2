/*
 * Exposes the application's stored options as typed properties over the base settings class: each
 * getter passes a key name and a default value to GetKeyDefault, and each setter hands the key and
 * the new value to ChangeKey. A single shared instance, reached through Default, is bound to a
 * .config file under the common application data folder, so every caller that uses Default reads
 * and writes the same store.
 */
using System;
using System.IO;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Management;

namespace InventPak
{
  class Settings : NorleRio.BaseAppSettings
  {
    public Settings(): base() { }
    public Settings(string path): base(path) { }

    /// <summary>
    /// Returns the same instance on every call; it is built once, when the type's static fields are
    /// initialised.
    /// </summary>
    public static Settings Default
    {
      get
      {
        return defaultInstance;
      }
    }
    public String LabelPrinter
    {
      get
      {
        return GetKeyDefault(@"LabelPrinter", String.Empty);
      }
      set
      {
        ChangeKey(@"LabelPrinter", value);
      }
    }
    public Int32 LeftMargin
    {
        get
        {
            return GetKeyDefault(@"Left Margin", 0);
        }
        set
        {
            ChangeKey(@"Left Margin", value);
        }
    }
    public Int32 TopMargin
    {
        get
        {
            return GetKeyDefault(@"Top Margin", 0);
        }
        set
        {
            ChangeKey(@"Top Margin", value);
        }
    }
    public Int32 RecLabels
    {
        get
        {
            return GetKeyDefault(@"Rec Labels", 1);
        }
        set
        {
            ChangeKey(@"Rec Labels", value);
        }
    }
    /// <summary>
    /// A size is kept as two separate keys, one for width and one for height; the getter reads both
    /// and rebuilds the Size, passing 800 and 750 as the defaults.
    /// </summary>
    public Size RecScreenSize
    {
      get
      {
        Int32 w = GetKeyDefault(@"RecScreenWidth", 800);
        Int32 h = GetKeyDefault(@"RecScreenHeight", 750);
        return new Size(w, h);
      }
      set
      {
        ChangeKey(@"RecScreenWidth", value.Width);
        ChangeKey(@"RecScreenHeight", value.Height);
      }
    }
    public Size ProdTableScreenSize
    {
      get
      {
        Int32 w = GetKeyDefault(@"ProdTableScreenWidth", 800);
        Int32 h = GetKeyDefault(@"ProdTableScreenHeight", 750);
        return new Size(w, h);
      }
      set
      {
        ChangeKey(@"ProdTableScreenWidth", value.Width);
        ChangeKey(@"ProdTableScreenHeight", value.Height);
      }
    }
    public Size ToProdScreenSize
    {
      get
      {
        Int32 w = GetKeyDefault(@"ToPScreenWidth", 840);
        Int32 h = GetKeyDefault(@"ToPScreenHeight", 510);
        return new Size(w, h);
      }
      set
      {
        ChangeKey(@"ToPScreenWidth", value.Width);
        ChangeKey(@"ToPScreenHeight", value.Height);
      }
    }

    public String ScalePort
    {
      get
      {
        return GetKeyDefault(@"Scale Port", "(none)");
      }
      set
      {
        ChangeKey(@"Scale Port", value);
      }
    }
    public String ScannerPort
    {
      get
      {
        return GetKeyDefault(@"Scanner Port", "(none)");
      }
      set
      {
        ChangeKey(@"Scanner Port", value);
      }
    }
    public Int32 ScannerMesgDelay
    {
      get
      {
        Int32 w = GetKeyDefault(@"ScannerMesgDelay", 2000);
        return w;
      }
      set
      {
        ChangeKey(@"ScannerMesgDelay", value);
      }
    }

    /// <summary>
    /// This must stay declared above defaultInstance, because static field initialisers run in
    /// textual order and defaultInstance reads this path while it is being built.
    /// </summary>
    public static String DEFAULT_DATAPATH = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"DorviVan\InventPak");
    /// <summary>
    /// CodeBase is the file URI of the running assembly, and only its base name is kept, so an
    /// assembly InventPak.exe gives InventPak.config inside DEFAULT_DATAPATH.
    /// </summary>
    private static Settings defaultInstance =
        new Settings(Path.Combine(DEFAULT_DATAPATH, Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().GetName().CodeBase) + ".config"));
  }

}

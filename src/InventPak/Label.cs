/*
 * Prints warehouse labels and a product listing from database rows. Each public entry point stores
 * its arguments in static fields, and Setup builds a PrintDocument with printer settings and
 * fonts, attaches one page handler and calls Print. Each handler first stores its
 * PrintPageEventArgs in eArgs, so that Text and Barcode draw on that page's Graphics, offset by
 * the configured margins. The handlers read rows through statements from Global.GetStmt and close
 * them in finally. All state is static, so only one print job may run at a time, and it uses the
 * fields set just before Setup.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using BarcodeLib;
using NorleRio;

namespace InventPak
{
  /// <summary>
  /// Holds no instance state; every member is static and shared by whichever print job is running.
  /// </summary>
  class Label
  {
    /// <summary>
    /// Each Setup call replaces this document and disposes it once printing ends.
    /// </summary>
    private static PrintDocument pd;

    /// <summary>
    /// Setup creates these fonts for each job and disposes them after Print returns, so they are
    /// valid only inside a page handler.
    /// </summary>
    private static Font defaultFont;
    private static Font smallFont;
    private static Font smallFontBold;
    private static Font listFont;

    /// <summary>
    /// Each handler sets this before drawing, and Text and Barcode read it, so they work only while
    /// a handler is running.
    /// </summary>
    private static PrintPageEventArgs eArgs;

    // Mono's libgdiplus draws printed text 100/72 too large and too far out (as if the page's
    // 1/100 in units were points), so Text scales it back there; lines and images are right.
    private static readonly float textScale = Type.GetType("Mono.Runtime") != null ? 0.72f : 1f;

    /// <summary>
    /// Added to every x and y drawn; Setup reloads both from Settings for each job.
    /// </summary>
    private static int leftMargin = 0;
    private static int topMargin = 0;

    /// <summary>
    /// Read by SkidPrintEvent and FGPrintEvent as the id of the detail row.
    /// </summary>
    private static int ItemId;
    /// <summary>
    /// Read by QCPrintEvent, together with BarCodeLabel.
    /// </summary>
    private static int InventId;
    private static bool BarCodeLabel;
    /// <summary>
    /// Id of the last bom row printed; it carries the listing position from one FGListEvent page to
    /// the next.
    /// </summary>
    private static int LastRec;

    private static void Setup(String name, PrintPageEventHandler handler, short copies)
    {
      Label.Setup(name, handler, copies, Settings.Default.LabelPrinter, true);
    }
    /// <summary>
    /// Prints one copy, in landscape, on the LabelPrinter setting.
    /// </summary>
    private static void Setup(String name, PrintPageEventHandler handler)
    {
      Label.Setup(name, handler, 1, Settings.Default.LabelPrinter, true);
    }
    /// <summary>
    /// Print runs synchronously and raises handler once per page until a handler leaves
    /// HasMorePages false. Copies then repeats the whole document.
    /// </summary>
    private static void Setup(String name, PrintPageEventHandler handler, short copies, String printerName, bool landScape)
    {
      pd              = new PrintDocument();
      Label.leftMargin = Settings.Default.LeftMargin;
      Label.topMargin  = Settings.Default.TopMargin;
      // An empty setting means the default printer (Mono refuses an empty printer name).
      if (printerName != String.Empty) pd.PrinterSettings.PrinterName = printerName;
      pd.PrintPage                       += handler;
      pd.DefaultPageSettings.Landscape    = landScape;
      // A zero or negative count prints a single copy, so SkidLabel with copies 0 prints one
      // label.
      if (copies <= 0) copies = 1;
      pd.PrinterSettings.Copies           = copies;
      pd.DocumentName                     = name;
      Label.defaultFont    = new Font("Arial", 40, FontStyle.Regular);
      Label.smallFont      = new Font("Arial", 25, FontStyle.Regular);
      Label.smallFontBold  = new Font("Arial", 25, FontStyle.Bold);
      Label.listFont       = new Font("Arial", 12, FontStyle.Regular);
      try
      {
        pd.Print();
      }
      finally
      {
        // Print has drawn and sent every page by now, so the document and fonts can go.
        pd.Dispose();
        Label.defaultFont.Dispose();
        Label.smallFont.Dispose();
        Label.smallFontBold.Dispose();
        Label.listFont.Dispose();
      }
    }

    /// <summary>
    /// Resets LastRec to 0 so that the listing starts at the lowest bom id, and prints in portrait
    /// on the given printer.
    /// </summary>
    public static void FGListing(String name, String printerName)
    {



      try
      {

        Label.LastRec = 0;
        Label.Setup(name, Label.FGListEvent, 1, printerName, false);

      }
      catch (Exception Excp)
      {
        // Failures from Setup or Print are only logged; the caller gets no error back.
        Global.messLog.Flush("Excp FGListing(): {0}", Excp.Message);
      }

    }

    /// <summary>
    /// ItemId must be set before Setup, because the handler reads it while Print runs.
    /// </summary>
    public static void SkidLabel(String name, int itemId, int copies)
    {

      try
      {

        Label.ItemId  =  itemId;
        Setup(name, Label.SkidPrintEvent, (short) copies);

      }
      catch (Exception Excp)
      {
        Global.messLog.Flush("Excp SkidLabel(): {0}", Excp.Message);
      }

    }

    public static void FGLabel(String name, int itemId, int copies)
    {

      try
      {

        Label.ItemId  =  itemId;
        Setup(name, Label.FGPrintEvent, (short) copies);

      }
      catch (Exception Excp)
      {
        Global.messLog.Flush("Excp FGLabel(): {0}", Excp.Message);
      }

    }

    /// <summary>
    /// Prints one fixed sheet of command barcodes and reads no data.
    /// </summary>
    public static void CmdLabel(String name)
    {

      try
      {

        Setup(name, Label.CmdPrintEvent);

      }
      catch (Exception Excp)
      {
        Global.messLog.Flush("Excp CmdLabel(): {0}", Excp.Message);
      }

    }

    /// <summary>
    /// BarCodeLabel switches the heading and drops the product-of row.
    /// </summary>
    public static void QCLabel(String name, int inventId, bool barCodeLabel)
    {

      try
      {

        Label.InventId      = inventId;
        Label.BarCodeLabel  = barCodeLabel;
        Setup(name, Label.QCPrintEvent);

      }
      catch (Exception Excp)
      {
        Global.messLog.Flush("Excp QCLabel(): {0}", Excp.Message);
      }

    }

    /// <summary>
    /// Saves the graphics state, scales by textScale, draws, then restores the state, so the scale
    /// also moves the margin-offset position but never leaks into later lines or barcodes.
    /// String.Format runs only when args are passed, so a plain value holding braces prints as it
    /// is.
    /// </summary>
    private static void Text(int x, int y, String s, params Object[] args)
    {
      System.Drawing.Drawing2D.GraphicsState state = eArgs.Graphics.Save();
      eArgs.Graphics.ScaleTransform(textScale, textScale);
			eArgs.Graphics.DrawString(args.Length == 0 ? s : String.Format(s, args), defaultFont, Brushes.Black,
																(float) (leftMargin + x), (float) (topMargin + y), new StringFormat());
      eArgs.Graphics.Restore(state);
    }

    /// <summary>
    /// Works like the overload above, but draws in the given font instead of defaultFont.
    /// </summary>
    private static void Text(int x, int y, Font font, String s, params Object[] args)
    {
      System.Drawing.Drawing2D.GraphicsState state = eArgs.Graphics.Save();
      eArgs.Graphics.ScaleTransform(textScale, textScale);
      eArgs.Graphics.DrawString(args.Length == 0 ? s : String.Format(s, args), font, Brushes.Black,
                                (float) (leftMargin + x), (float) (topMargin + y), new StringFormat());
      eArgs.Graphics.Restore(state);
    }

    /// <summary>
    /// A 300 by 90 barcode with its text printed above it.
    /// </summary>
    private static void Barcode(int x, int y, String data)
    {
      Barcode(x, y, 300, 90, data, true);
    }

    /// <summary>
    /// Encodes data as Code 128 and draws it without textScale. If encoding or drawing fails, the
    /// error is logged and the rest of the label still prints.
    /// </summary>
    private static void Barcode(int x, int y, int width, int height, String data, bool includeLabel)
    {
      Barcode Bc   = new Barcode();

      try
      {

        Bc.Alignment          = BarcodeLib.AlignmentPositions.LEFT;
        Bc.IncludeLabel       = includeLabel;
        Bc.LabelPosition      = LabelPositions.TOPLEFT;
        Bc.RotateFlipType     = RotateFlipType.RotateNoneFlipNone;

        Image img    = Bc.Encode(BarcodeLib.TYPE.CODE128, data, width, height);
        eArgs.Graphics.DrawImage(img, new Point(Label.leftMargin + x, Label.topMargin + y));
        img.Dispose();

      }
      catch (Exception Excp)
      {
        Global.messLog.Flush("Excp AddBarcode(): {0}", Excp.Message);
      }
    }

    /// <summary>
    /// Each page fetches up to 15 bom rows with id above LastRec, draws them 70 units apart and
    /// advances LastRec. Another page is requested only when all 15 rows came back, so 32 rows give
    /// pages of 15, 15 and 2, while exactly 30 rows give a third page with no rows.
    /// </summary>
    private static void FGListEvent(object o,  PrintPageEventArgs e)
    {
      SqlStmt Qry = Global.GetStmt();

      try
      {

        Label.eArgs   = e;

        bool NotEof   = Qry.DoSQLFormat("SELECT TOP 15 * FROM bom WHERE id > {0} ORDER BY id", LastRec);
        int y         = 0;
        int c         = 0;

        while (NotEof)
        {

          Label.Text(  0, y + 10, Label.smallFont, Qry.fetch("fg_code"));
          Label.Text(110, y + 20, Label.listFont, Qry.fetch("descr"));

          int fgCode    = Qry.ifetch("fg_code");
          // The barcode is 3000000 plus the fg code, padded to seven digits: fg code 42 gives
          // "3000042".
          Label.Barcode(520, y, 250, 55, (3000000 + fgCode).ToString("0000000"), false);
          y = y + 70;

          LastRec       = Qry.ifetch("id");
          c             = c + 1;

          NotEof        = Qry.dbSkip();

        }

        e.HasMorePages  = (c == 15);

      }
      catch (Exception Excp)
      {

        Global.messLog.Flush("Excp FGListEvent() {0}", Excp.Message);

      }
      finally
      {

        Qry.Close();

      }

    }

    /// <summary>
    /// SubQry must run first, because the invent row is looked up by its invent_id. Both statements
    /// are closed in finally even if a query fails.
    /// </summary>
    private static void SkidPrintEvent(object o,  PrintPageEventArgs e)
    {
      SqlStmt  Qry       = Global.GetStmt();
      SqlStmt  SubQry    = Global.GetStmt();

      try
      {

        Label.eArgs  = e;

        SubQry.DoSQLFormat("SELECT * FROM invent_detail LEFT JOIN op_codes ON invent_detail.op_code = op_codes.code WHERE invent_detail.id = {0}", ItemId);
        Qry.DoSQLFormat("SELECT * FROM invent WHERE id = {0}", SubQry.ifetch("invent_id"));

        int opCode    = SubQry.ifetch("op_code");
        int skidNo    = SubQry.ifetch("skid_no");

        int y         = 0;

        //Line 1
        Label.Text(   0, y, SubQry.dtfetch("recvd_date").ToString("MMM dd,yyyy"));
        Label.Text(  335, y + 10, Label.smallFont, "SKID#");
        Label.Text(  450, y, skidNo.ToString());
        y             = y + 55;

        //Line 2 - PO
        Label.Text(  0, y + 10, Label.smallFont, "PO#"); 
        Label.Text(100, y, Qry.fetch("po_num"));
        y             = y + 50;

        //Line 3- Item Code, Lot #
        Label.Text(  0, y + 10, Label.smallFont, "ITEM#");
        Label.Text(100, y, Qry.fetch("item_code"));

        // lotNo also builds the barcode as ((1000000 + lot) * 100) + skid, padded to nine digits:
        // lot 123 and skid 4 give "100012304".
        int lotNo     = Qry.ifetch("lot_no");
        Label.Text(270, y + 10, Label.smallFont, "LOT#");
        Label.Text(355, y, "{0:000000}", lotNo);
        y             = y + 50;

        //Line 4 - Description
        String desc  = Qry.fetch("descr");
        // A positive op code puts the op code's short_name and a colon in front of the
        // description.
        if (opCode > 0) desc  = String.Format("{0}:{1}", SubQry.fetch("short_name"), desc);
        Label.Text(  0, y, Label.smallFontBold, desc);
        y             = y + 35;

        //Line 5 - Product Of
        Label.Text(  0, y, Label.smallFont, "PRODUCT OF ");
        Label.Text(240, y, Label.smallFontBold, Qry.fetch("product_of"));
        y             = y + 35;

        //Line 6 - Ship Date
        Label.Text(  0, y, Label.smallFont, "SHIP DATE");
        Label.Text(210, y, Label.smallFontBold, Qry.dtfetch("ship_date").ToString("MMM dd,yyyy"));
        y             = y + 35;

        //Line  - Grower
        Label.Text(  0, y, Label.smallFontBold, SubQry.fetch("skid_grower"));
        y             = y + 35;

        //Line 7 - Weight/quantity
        if (Qry.tfetch("weight_type"))
        {
          // weight_type chooses the last row: the net weight with no decimals, or the quantity as
          // fetched. The barcode is drawn on this same row at x 280.
          Label.Text(  0, y, Label.smallFont, "WGT");
          Label.Text( 80, y, Label.smallFontBold, SubQry.dfetch("net_weight").ToString("0"));
         }
        else
        {
          Label.Text(  0, y, Label.smallFont, "QTY");
          Label.Text( 80, y, Label.smallFontBold, SubQry.fetch("qty"));
        }
       
        //Barcode
        Label.Barcode(280, y, (((1000000 + lotNo) * 100) + skidNo).ToString("000000000"));

      }
      catch (Exception Excp)
      {
        Global.messLog.Flush("Excp SkidPrintEvent() {0}", Excp.Message);
      }
      finally
      {
        Qry.Close();
        SubQry.Close();
        // Always one page per copy, even after an error, so Print never loops.
        e.HasMorePages = false;
      }

    }

    /// <summary>
    /// Reads the fg_detail row by ItemId, then reads its fg_invent row joined to bom for the
    /// description.
    /// </summary>
    private static void FGPrintEvent(object o,  PrintPageEventArgs e)
    {
      SqlStmt  Qry       = Global.GetStmt();
      SqlStmt  SubQry    = Global.GetStmt();

      try
      {

        Label.eArgs  = e;

        SubQry.DoSQLFormat("SELECT * FROM fg_detail WHERE id = {0}", ItemId);
        Qry.DoSQLFormat("SELECT fg.line_no, fg.fg_code, fg.seq_no, bom.descr FROM fg_invent As fg LEFT JOIN bom ON fg.fg_code = bom.fg_code WHERE fg.id = {0}", SubQry.ifetch("fg_invent_id"));

        int skidNo    = SubQry.ifetch("skid_no");

        int y         = 0;

        //Line 1
        Label.Text(  0, y, SubQry.dtfetch("prod_date").ToString("MMM dd,yyyy"));
        Label.Text(  335, y + 10, Label.smallFont, "SKID#");
        Label.Text(  450, y, skidNo.ToString());
        y             = y + 55;

        //Line 2 - Line#
        Label.Text(  0, y + 10, Label.smallFont, "LINE#"); 
        Label.Text(120, y, Qry.fetch("line_no"));
        y             = y + 50;

        //Line 3- FG Code, Seq#
        Label.Text(  0, y + 10, Label.smallFont, "FG#");
        Label.Text(100, y, Qry.fetch("fg_code"));

        // seqNo also builds the barcode as ((4000000 + seq) * 100) + skid: seq 56 and skid 3 give
        // "400005603".
        int seqNo     = Qry.ifetch("seq_no");
        Label.Text(270, y + 10, Label.smallFont, "SEQ#");
        Label.Text(360, y, "{0:000000}", seqNo);
        y             = y + 50;

        //Line 4 - Description
        String desc  = Qry.fetch("descr");
        Label.Text(  0, y, Label.smallFontBold, desc);
        y             = y + 35;

        //Line 5 - Cases
        Label.Text(  0, y, Label.smallFont, "CASES");
        Label.Text(150, y, Label.smallFontBold, SubQry.dfetch("cases_left").ToString("0"));
        y             = y + 35;

        //Line 6 - Use By Date
        if (SubQry.dtfetch("use_by_date") != DateTime.MinValue)
        {
          // This row is skipped when the date equals DateTime.MinValue, and then the rows below
          // move up 50.
          Label.Text(  0, y, Label.smallFont, "UBD");
          Label.Text( 80, y, Label.smallFontBold, SubQry.dtfetch("use_by_date").ToString("MMM dd,yyyy"));
          y             = y + 50;
        }

        //Line 7 - Dole License
        string doleLicense  = SubQry.fetch("dole_license");

        // The licence lines go 30 and 60 below y at x 0, beside the barcode that starts at y at x
        // 280.
        if (doleLicense != "")
        {

          Label.Text(  0, y + 30, Label.smallFont, "DOLE LIC.");
          Label.Text(  0, y + 60, Label.smallFontBold, doleLicense);

        }

        //Barcode
        Label.Barcode(280, y, (((4000000 + seqNo) * 100) + skidNo).ToString("000000000"));

      }
      catch (Exception Excp)
      {
        Global.messLog.Flush("Excp SkidPrintEvent() {0}", Excp.Message);
      }
      finally
      {
        Qry.Close();
        SubQry.Close();
        e.HasMorePages = false;
      }

    }

    /// <summary>
    /// Prints one page from the invent row chosen by InventId. A barcode label leaves out the
    /// product-of row, which moves the lot and description rows up 35.
    /// </summary>
    private static void QCPrintEvent(object o,  PrintPageEventArgs e)
    {

      SqlStmt Qry = Global.GetStmt();

      try
      {

        Label.eArgs  = e;

        Qry.DoSQLFormat("SELECT * FROM invent WHERE id = {0}", Label.InventId);
        int y    = 0;

        //Line 1
        if (Label.BarCodeLabel)
        {
           Label.Text(  0, y, "BARCODE LABEL");
        }
        else
        {
          Label.Text(  0, y, "QC SAMPLE");
        }
        // The date row below is the day of printing from DateTime.Now, not a stored date.
        y = y + 55;

        //Line 2 - Date
        Label.Text(  0, y, DateTime.Now.ToString("MMM dd,yyyy"));
        y = y + 55;

        //Line 3 - PO
        Label.Text(  0, y + 10, Label.smallFont, "PO#"); 
        Label.Text(80, y + 10, Label.smallFontBold, Qry.fetch("po_num")); 
        Label.Text(280, y + 10, Label.smallFont, "ITEM#");
        Label.Text(385, y + 10, Label.smallFontBold, Qry.fetch("item_code"));
        y = y + 50;

        //Line 3 - Product Of
        if (!Label.BarCodeLabel)
        {
          Label.Text(  0, y, Label.smallFont, "PRODUCT OF ");
          Label.Text(240, y, Label.smallFontBold, Qry.fetch("product_of"));
          y = y + 35;
        }

        //Line 4 - Lot
        int lotNo  = Qry.ifetch("lot_no");
        // The barcode below is 2000000 plus the lot number; the six-digit format only pads, so lot
        // 123 gives "2000123".
        Label.Text(  0, y + 10, Label.smallFont, "LOT#");
        Label.Text(150, y, "{0:000000}", lotNo);
        y = y + 50;

        //Line 5 - Description
        Label.Text(0, y, Label.smallFontBold, Qry.fetch("descr"));
        y = y + 35;

        //Barcode
        Label.Barcode(200, y, (2000000 + lotNo).ToString("000000"));

      }
      catch (Exception Excp)
      {
        Global.messLog.Flush("Excp QCPrintEvent() {0}", Excp.Message);
      }
      finally
      {
        Qry.Close();
        e.HasMorePages = false;
      }

    }

    /// <summary>
    /// Uses no database and only fixed text. Each barcode starts 25 units above its text's y and
    /// carries its own printed text.
    /// </summary>
    private static void CmdPrintEvent(object o,  PrintPageEventArgs e)
    {

      try
      {

        Label.eArgs  = e;

        int y    = 0;

        //Line 1
        Label.Text(  0, y, "    COMMANDS");
        y    = y + 100;

        //Line 2
        Label.Text(  0, y, "Back");
        Label.Barcode(280, y - 25, 300, 100, "BACK", true);
        y    = y + 150;

        //Line 3 - Enter
        Label.Text(0, y, "Enter");
        Label.Barcode(280, y - 25, 300, 100, "ENTER", true);

      }
      catch (Exception Excp)
      {
        Global.messLog.Flush("Excp CmdPrintEvent() {0}", Excp.Message);
      }
      finally
      {

        // Set in finally so that the sheet is always a single page.
        e.HasMorePages = false;

      }

    }

  }

}

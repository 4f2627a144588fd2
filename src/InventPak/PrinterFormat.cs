namespace InventPak
{
  /// <summary>
  /// Label print settings: the number of copies printed of a new finished-goods skid label.
  /// </summary>
  public static class PrinterFormat
  {
    public const int FgProduct = 1;
  }
}

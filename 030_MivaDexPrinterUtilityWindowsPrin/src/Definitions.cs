namespace MivaDex.PrinterUtility.WindowsPrinterQueueFn
{
    /// <summary>
    /// Build-time switches of this page. ESCPOS_EXISTS_CODE false leaves ESC/POS connections out.
    /// </summary>
    static class Definitions
    {
        internal static readonly bool ESCPOS_EXISTS_CODE = false;
    }
}

/*
 * Creates the view and the text search settings for a printer model and emulation, and builds a
 * presenter from a view and a printer connection without returning it.
 */
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.TextSearchFn
{
    /// <summary>
    /// Factory クラスに実装する
    /// </summary>
    interface IFactory
    {
        IFunctionView New_FunctionView();
        ITextSearchSetting New_TextSearchSetting(PrinterModel model, PrinterEmulation emulation);
        void New_FunctionPresenter(IFunctionView view , IPrinterConnection printerSettings);
    }
}

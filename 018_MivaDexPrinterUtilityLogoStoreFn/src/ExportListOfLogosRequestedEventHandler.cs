/*
 * Parameterless callback signature for the store view's export-list-of-logos request.
 */
namespace MivaDex.PrinterUtility.LogoStoreFn
{
    internal delegate void ExportListOfLogosRequestedEventHandler();
}

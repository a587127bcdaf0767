/*
 * Callback carrying the file name that the editor's export request targets.
 */
namespace MivaDex.PrinterUtility.LogoStoreFn
{
    internal delegate void LogoExportRequestedEventHandler(string fileName);
}

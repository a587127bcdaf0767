/*
 * Parameterless callback signature for the editor view's test-print request.
 */
namespace MivaDex.PrinterUtility.LogoStoreFn
{
    internal delegate void LogoTestPrintRequestedEventHandler();
}

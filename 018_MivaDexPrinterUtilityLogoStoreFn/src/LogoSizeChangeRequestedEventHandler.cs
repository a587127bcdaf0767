/*
 * Callback carrying the requested logo size as an integer from the editor view.
 */
namespace MivaDex.PrinterUtility.LogoStoreFn
{
    internal delegate void LogoSizeChangeRequestedEventHandler(int requestedSize);
}

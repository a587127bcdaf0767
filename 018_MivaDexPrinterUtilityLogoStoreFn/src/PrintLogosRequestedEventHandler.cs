/*
 * Callback carrying an up-to count and a selected height for printing logos.
 */
namespace MivaDex.PrinterUtility.LogoStoreFn
{
    internal delegate void PrintLogosRequestedEventHandler(int upToNumber, int selectedIndexHeight);
}

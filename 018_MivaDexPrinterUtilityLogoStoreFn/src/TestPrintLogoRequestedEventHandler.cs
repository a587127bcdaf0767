/*
 * Callback carrying the list index of the logo to test print.
 */
namespace MivaDex.PrinterUtility.LogoStoreFn
{
    internal delegate void TestPrintLogoRequestedEventHandler(int index);
}

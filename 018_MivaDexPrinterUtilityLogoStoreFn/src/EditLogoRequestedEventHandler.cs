/*
 * Callback carrying the list index of the logo to open in the editor.
 */
namespace MivaDex.PrinterUtility.LogoStoreFn
{
    internal delegate void EditLogoRequestedEventHandler(int index);
}

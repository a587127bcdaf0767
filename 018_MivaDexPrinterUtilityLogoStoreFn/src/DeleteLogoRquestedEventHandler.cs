/*
 * Callback carrying the list index of the logo chosen for deletion in the store view.
 */
namespace MivaDex.PrinterUtility.LogoStoreFn
{
    internal delegate void DeleteLogoRequestedEventHandler(int index);
}

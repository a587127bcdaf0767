/*
 * Callback carrying the list index of the logo to move down.
 */
namespace MivaDex.PrinterUtility.LogoStoreFn
{
    internal delegate void MoveLogoDownRequestedEventHandler(int index);
}

/*
 * Callback carrying the list index of the logo to move up.
 */
namespace MivaDex.PrinterUtility.LogoStoreFn
{
    internal delegate void MoveLogoUpRequestedEventHandler(int index);
}

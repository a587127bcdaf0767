/*
 * Parameterless callback signature for the store view's import-list-of-logos request.
 */
namespace MivaDex.PrinterUtility.LogoStoreFn
{
    internal delegate void ImportListOfLogosRequestedEventHandler();
}

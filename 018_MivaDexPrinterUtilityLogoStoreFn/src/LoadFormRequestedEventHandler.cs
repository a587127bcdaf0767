/*
 * Parameterless callback signature for the store view's load-form request.
 */
namespace MivaDex.PrinterUtility.LogoStoreFn
{
    internal delegate void LoadFormRequestedEventHandler();
}

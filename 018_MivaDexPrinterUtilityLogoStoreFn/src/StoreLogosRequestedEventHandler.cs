/*
 * Parameterless callback signature for the store view's store-logos request.
 */
namespace MivaDex.PrinterUtility.LogoStoreFn
{
    internal delegate void StoreLogosRequestedEventHandler();
}

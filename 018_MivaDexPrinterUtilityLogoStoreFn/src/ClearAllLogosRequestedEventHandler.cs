/*
 * Parameterless callback signature for the store view's clear-all-logos request.
 */
namespace MivaDex.PrinterUtility.LogoStoreFn
{
    internal delegate void ClearAllLogosRequestedEventHandler();
}

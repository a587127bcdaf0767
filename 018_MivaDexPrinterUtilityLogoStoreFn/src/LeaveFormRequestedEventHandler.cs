/*
 * Parameterless callback signature for the store view's leave-form request.
 */
namespace MivaDex.PrinterUtility.LogoStoreFn
{
    internal delegate void LeaveFormRequestedEventHandler();
}

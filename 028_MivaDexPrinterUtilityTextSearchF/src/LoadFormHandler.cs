/*
 * Callback with no arguments, used by IFunctionView.SubscribeLoadForm for form loading.
 */
namespace MivaDex.PrinterUtility.TextSearchFn
{
    delegate void LoadFormHandler();
}

/*
 * Callback with no arguments, used when the user leaves the form.
 */
namespace MivaDex.PrinterUtility.TextSearchFn
{
    delegate void LeaveFormHandler();
}

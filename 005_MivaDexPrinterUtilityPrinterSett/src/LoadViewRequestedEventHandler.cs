/*
 * Parameterless callback for a request to load the view.
 */
namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    internal delegate void LoadViewRequestedEventHandler();
}

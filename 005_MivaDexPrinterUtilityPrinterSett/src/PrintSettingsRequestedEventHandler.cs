/*
 * Parameterless callback for a request to print settings.
 */
namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    internal delegate void PrintSettingsRequestedEventHandler();
}

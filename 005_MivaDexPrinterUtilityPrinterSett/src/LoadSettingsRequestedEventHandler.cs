/*
 * Parameterless callback for a request to load settings.
 */
namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    internal delegate void LoadSettingsRequestedEventHandler();
}

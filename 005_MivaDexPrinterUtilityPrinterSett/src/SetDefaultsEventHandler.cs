/*
 * Parameterless callback for a request to set settings to defaults.
 */
namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    internal delegate void SetDefaultsEventHandler();
}

/*
 * Callback carrying the filename to which settings should be serialized.
 */
namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    internal delegate void SerializeSettingsRequestedEventHandler(string filename);
}

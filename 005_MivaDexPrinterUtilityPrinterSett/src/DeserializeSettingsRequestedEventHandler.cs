/*
 * Callback carrying the filename from which settings should be deserialized.
 */
namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    internal delegate void DeserializeSettingsRequestedEventHandler(string filename);
}

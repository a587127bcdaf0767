/*
 * Callback for a store request, carrying the StarCommandBuilder.MswCmdType to use.
 */
using MivaDex.Helpers.CommandBuilders;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    internal delegate void StoreSettingsRequestedEventHandler(
        StarCommandBuilder.MswCmdType commandType);
}

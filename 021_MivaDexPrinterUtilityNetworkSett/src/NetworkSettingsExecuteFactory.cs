using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.NetworkSettingsFn
{
    /// <summary>
    /// Picks the printer I/O for the connection; the command-block (legacy) executor is the only
    /// one there is.
    /// </summary>
    internal static class NetworkSettingsExecuteFactory
    {
        internal static INetworkSettingsExecute Create(IPrinterConnection printerConnection)
        {
            return new NetworkSettingsExecuteByLegacy(printerConnection);
        }
    }
}

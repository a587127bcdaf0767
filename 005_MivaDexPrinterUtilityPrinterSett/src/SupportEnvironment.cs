/*
 * Looks up the supported-setting list for the connection. For each listed setting found in the
 * given data, it passes the connection to that setting's SetEnvironment.
 */
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// Marks the settings of the connected model's supported-setting list as used in this
    /// connection.
    /// </summary>
    internal class SupportEnvironment : ISupportEnvironment
    {
        private readonly IPrinterConnection printerConnection;

        public SupportEnvironment(IPrinterConnection printerConnection)
        {
            this.printerConnection = printerConnection;
        }

        public void SetEnvironment(ISettingData settings)
        {
            PrinterSupportedSettingInfo supported = PrinterSupportedSettingInfo.For(printerConnection);
            // With no list for this connection, no setting is touched.
            if (supported == null) return;
            foreach (SettingBaseInfo info in supported.SupportedSettings)
            {
                // A listed setting that is absent from the data is skipped by the null-conditional
                // call.
                settings.Find(info)?.SetEnvironment(printerConnection);
            }
        }
    }
}

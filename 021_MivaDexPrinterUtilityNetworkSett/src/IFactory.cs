/*
 * Declares a factory that builds the settings view and a presenter for a given view and printer
 * connection.
 */
namespace MivaDex.PrinterUtility.NetworkSettingsFn
{
    interface IFactory
    {
        INetworkSettingsView New_NetworkSettingsView();
        void New_NetworkSettingsPresenter(INetworkSettingsView view,
            MivaDex.PrinterUtility.PrinterUtilityFn.IPrinterConnection printerConnection);
    }
}

using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.NetworkSettingsFn
{
    internal class Factory : IFactory
    {
        private Factory()
        {
        }

        public static IFactory I = new Factory();

        INetworkSettingsView IFactory.New_NetworkSettingsView()
        {
            return new NetworkSettingsView();
        }

        void IFactory.New_NetworkSettingsPresenter(INetworkSettingsView view, IPrinterConnection printerConnection)
        {
            // The new presenter is not stored or returned here.
            new NetworkSettingsPresenter(view, printerConnection);
        }
    }
}

/*
 * Builds the maintenance view and its presenter through one shared instance; the presenter is not
 * stored and stays reachable only through the handlers it registers on the view.
 */
namespace MivaDex.PrinterUtility.PrinterUtilityFn
{
    internal class Factory : IFactory
    {
        private Factory() { }

        IMaintenanceView IFactory.New_MaintenanceView(IPrinterConnection printerConnection)
        {
            return new MaintenanceView(printerConnection);
        }

        void IFactory.New_MaintenancePresenter(IMaintenanceView view, IPrinterConnection printerConnection)
        {
            MaintenancePresenter presenter = new MaintenancePresenter(view, printerConnection);
        }

        public static IFactory I = new Factory();
    }
}

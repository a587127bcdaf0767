/*
 * The single shared instance I, reachable only through IFactory, creates the view and presenter
 * that BarcodeReaderFn.Initialize wires together.
 */
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.BarcodeReaderSettings
{
    internal class Factory : IFactory
    {
        public static IFactory I = new Factory();

        private Factory()
        {
        }

        IBarcodeReaderSettingsView IFactory.New_BarcodeReaderSettingsView()
        {
            return new BarcodeReaderSettingsView();
        }

        void IFactory.New_BarcodeReaderSettingsPresenter(IBarcodeReaderSettingsView view, 
            IPrinterConnection printerConnection)
        {
            // The new presenter is neither returned nor kept by the factory.
            new BarcodeReaderSettingsPresenter(view, printerConnection);
        }
    }
}

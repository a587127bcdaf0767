/*
 * Supplies the firmware-update view and presenter through the shared instance I. Creating a
 * presenter hands it the view and the printer connection but returns nothing, so callers keep only
 * the view.
 */
namespace MivaDex.PrinterUtility.PrinterUtilityFn
{
    class Factory : IFactory
    {
        /// <summary>
        /// Pointer to IFactory interface
        /// </summary>
        public static IFactory I = new Factory();

        /// <summary>
        /// Instantiates the Factory singleton.
        /// </summary>
        private Factory()
        {
        }

        IFirmwareUpdateView IFactory.New_FirmwareUpdateView()
        {
            return new FirmwareUpdateView();
        }

        void IFactory.New_FirmwareUpdatePresenter(IFirmwareUpdateView view, IPrinterConnection printerConnection)
        {
            new FirmwareUpdatePresenter(view, printerConnection);
        }
    }
}

using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.StarConfigurationSettingsFn
{
    /// <summary>
    /// Creates the page's view and its presenter; the presenter keeps itself alive through the
    /// view's event subscriptions.
    /// </summary>
    internal class Factory : IFactory
    {
        private Factory()
        {
        }

        IStarConfigurationView IFactory.New_StarConfigurationView()
        {
            return new StarConfigurationView();
        }

        void IFactory.New_StarConfigurationPresenter(IStarConfigurationView view, IPrinterConnection printerConnection)
        {
            new StarConfigurationPresenter(view, printerConnection);
        }

        public static IFactory I = new Factory();
    }
}

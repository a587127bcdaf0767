using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
    internal class Factory : IFactory
    {
        private Factory()
        {
        }

        IOPOSRegistryView IFactory.New_OPOSRegistryView()
        {
            return new OPOSRegistryView();
        }

        /// <summary>
        /// Argument order differs between interface and constructor: isAddRequest and
        /// overwriteExisting come first here but last in the constructor call. The same swap is
        /// repeated in the four registration methods below, so keep both orders in step when adding
        /// a parameter.
        /// </summary>
        IPOSPrinterRegistration IFactory.New_POSPrinterRegistration(bool isAddRequest, bool overwriteExisting, string deviceName, IPrinterConnection printerConnection)
        {
            return new POSPrinterRegistration(deviceName, printerConnection, isAddRequest, overwriteExisting);
        }

        ICashDrawerRegistration IFactory.New_CashDrawerRegistration(bool isAddRequest, bool overwriteExisting, string deviceName, IPrinterConnection printerConnection)
        {
            return new CashDrawerRegistration(deviceName, printerConnection, isAddRequest, overwriteExisting);
        }

        IScannerRegistration IFactory.New_ScannerRegistration(bool isAddRequest, bool overwriteExisting, string deviceName, IPrinterConnection printerConnection)
        {
            return new ScannerRegistration(deviceName, printerConnection, isAddRequest, overwriteExisting);
        }

        ILineDisplayRegistration IFactory.New_LineDisplayRegistration(bool isAddRequest, bool overwriteExisting, string deviceName, IPrinterConnection printerConnection)
        {
            return new LineDisplayRegistration(deviceName, printerConnection, isAddRequest, overwriteExisting);
        }

        IToneIndicatorRegistration IFactory.New_ToneIndicatorRegistration(bool isAddRequest, bool overwriteExisting, string deviceName, IPrinterConnection printerConnection)
        {
            return new ToneIndicatorRegistration(deviceName, printerConnection, isAddRequest, overwriteExisting);
        }

        IOPOSRegistry IFactory.New_OPOSRegistry(IPrinterConnection printerConnection)
        {
            return new OPOSRegistry(printerConnection);
        }

        IOPOSCORegistry IFactory.New_OPOSCORegistry()
        {
            return new OPOSCORegistry();
        }

        IOPOSSORegistry IFactory.New_OPOSSORegistry()
        {
            return new OPOSSORegistry();
        }

        /// <summary>
        /// The new presenter is neither stored nor returned, so it only lives on through whatever
        /// its constructor attaches it to, such as handlers on the view.
        /// </summary>
        void IFactory.New_OPOSRegistryPresenter(IOPOSRegistryView view, IPrinterConnection printerConnection)
        {
            new OPOSRegistryPresenter(view, printerConnection);
        }

        IPOSPrinterConfigurationView IFactory.New_POSPrinterConfigurationView()
        {
            return new POSPrinterConfigurationView();
        }

        void IFactory.New_POSPrinterConfigurationPresenter(IPOSPrinterConfigurationView view, IPOSPrinterRegistration posPrinterRegistration, PrinterModel printerModel)
        {
            new POSPrinterConfigurationPresenter(view, posPrinterRegistration, printerModel);
        }

        ICashDrawerConfigurationView IFactory.New_CashDrawerConfigurationView()
        {
            return new CashDrawerConfigurationView();
        }

        /// <summary>
        /// This overload hands the two pulse-width arrays to the view constructor, while the
        /// overload above passes none.
        /// </summary>
        ICashDrawerConfigurationView IFactory.New_CashDrawerConfigurationView(int[] onPulseWidth, int[] offPulseWidth)
        {
            return new CashDrawerConfigurationView(onPulseWidth, offPulseWidth);
        }

        IScannerConfigurationView IFactory.New_ScannerConfigurationView()
        {
            return new ScannerConfigurationView();
        }

        ILineDisplayConfigurationView IFactory.New_LineDisplayConfigurationView()
        {
            return new LineDisplayConfigurationView();
        }

        IToneIndicatorConfigurationView IFactory.New_ToneIndicatorConfigurationView()
        {
            return new ToneIndicatorConfigurationView();
        }

        void IFactory.New_CashDrawerConfigurationPresenter(ICashDrawerConfigurationView view, ICashDrawerRegistration cashDrawerRegistration, IPrinterConnection printerConnection)
        {
            new CashDrawerConfigurationPresenter(view, cashDrawerRegistration, printerConnection);
        }

        void IFactory.New_ScannerConfigurationPresenter(IScannerConfigurationView view, IScannerRegistration scannerRegistration, IPrinterConnection printerConnection)
        {
            new ScannerConfigurationPresenter(view, scannerRegistration, printerConnection);
        }

        /// <summary>
        /// The line display presenter's constructor subscribes to the view, fills it and then shows
        /// it as a modal dialog, so this call returns only after that dialog has closed.
        /// </summary>
        void IFactory.New_LineDisplayConfigurationPresenter(ILineDisplayConfigurationView view, ILineDisplayRegistration linedisplayRegistration, IPrinterConnection printerConnection)
        {
            new LineDisplayConfigurationPresenter(view, linedisplayRegistration, printerConnection);
        }

        void IFactory.New_ToneIndicatorConfigurationPresenter(IToneIndicatorConfigurationView view, IToneIndicatorRegistration toneIndicatorRegistration, IPrinterConnection printerConnection)
        {
            new ToneIndicatorConfigurationPresenter(view, toneIndicatorRegistration, printerConnection);
        }

        /// <summary>
        /// Each All…ListPresenter method takes a parent window plus the list view and registry. The
        /// view can come from New_AllPOSPrinterListView, which is the only list-view builder here
        /// and returns the AllDeviceListView type.
        /// </summary>
        void IFactory.New_AllPOSPrinterListPresenter(IWin32Window parent, IAllDeviceListView view, IOPOSRegistry oposRegistry)
        { 
            new AllPOSPrinterListPresenter(parent, view, oposRegistry);
        }

        IAllDeviceListView IFactory.New_AllPOSPrinterListView()
        {
            return new AllDeviceListView();
        }

        void IFactory.New_AllCashDrawerListPresenter(IWin32Window parent, IAllDeviceListView view, IOPOSRegistry oposRegistry)
        { 
            new AllCashDrawerListPresenter(parent, view, oposRegistry);
        }

        void IFactory.New_AllScannerListPresenter(IWin32Window parent, IAllDeviceListView view, IOPOSRegistry oposRegistry)
        { 
            new AllScannerListPresenter(parent, view, oposRegistry);
        }

        void IFactory.New_AllLineDisplayListPresenter(IWin32Window parent, IAllDeviceListView view, IOPOSRegistry oposRegistry)
        { 
            new AllLineDisplayListPresenter(parent, view, oposRegistry);
        }

        void IFactory.New_AllToneIndicatorListPresenter(IWin32Window parent, IAllDeviceListView view, IOPOSRegistry oposRegistry)
        { 
            new AllToneIndicatorListPresenter(parent, view, oposRegistry);
        }

        /// <summary>
        /// This is the single shared entry point, set by the static initializer and typed as
        /// IFactory so only the interface members are reachable.
        /// </summary>
        public static IFactory I = new Factory();
    }
}

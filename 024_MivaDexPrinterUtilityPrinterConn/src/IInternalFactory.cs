/*
 * Gathers the construction of the printer connection wizard in one place. Pane methods create
 * IWizardPane steps, view methods create WinForms views, and presenter methods bind a view to the
 * IPrinterConnection they are given. Every presenter method returns void, so the caller keeps only
 * the view and the pane, not the presenter. Each pane method except New_PrinterModelPane takes a
 * previous pane, so the steps are built one after another, each from the one before it.
 */
using System.Net.NetworkInformation;
using System.Windows.Forms;
using MivaDex.Helpers.WizardControl;
using MivaDex.PrinterUtility.NetworkPrinterDiscovery;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// Defines the PCSoftware internal factory.
    /// </summary>
    internal interface IInternalFactory
    {
        /// <summary>
        /// The only pane method with no previousWizardPane argument, so it begins the chain. The
        /// presentHelp and allowCancellation flags mean the same as in IFactory and are taken by
        /// every pane method.
        /// </summary>
        IWizardPane New_PrinterModelPane(bool presentHelp, bool allowCancellation, IPrinterConnection printerConnection);

        IPrinterModelView New_PrinterModelView();

        /// <summary>
        /// Presenter methods take a view that already exists, so each New_…View call must come
        /// before its New_…Presenter call.
        /// </summary>
        void New_PrinterModelPresenter(IPrinterModelView view, IPrinterConnection printerConnection);

        /// <summary>
        /// Takes the pane it follows. Every later pane method has the same previousWizardPane
        /// parameter.
        /// </summary>
        IWizardPane New_InterfaceTypePane(bool presentHelp, bool allowCancellation, IWizardPane previousWizardPane,
            IPrinterConnection printerConnection);

        IInterfaceTypeView New_InterfaceTypeView();

        void New_InterfaceTypePresenter(IInterfaceTypeView view, IPrinterConnection printerConnection);
        
        /// <summary>
        /// The parallel, serial, network, Bluetooth, USB and USB CDC port views come only as view
        /// and presenter pairs, with no pane method of their own. Each exposes a Control View, the
        /// type that IInterfaceTypeView.DisplaySelectedInterfaceType accepts as
        /// configurationDisplay.
        /// </summary>
        IParallelPortView New_ParallelPortView();

        void New_ParallelPortPresenter(IParallelPortView view, IPrinterConnection printerConnection);

        ISerialPortView New_SerialPortView();

        void New_SerialPortPresenter(ISerialPortView view, IPrinterConnection printerConnection);

        /// <summary>
        /// The only view method that takes the printer connection at construction. Its presenter is
        /// given the connection as well.
        /// </summary>
        INetworkPortView New_NetworkPortView(IPrinterConnection printerConnection);

        void New_NetworkPortPresenter(INetworkPortView view, IPrinterConnection printerConnection);

        IBluetoothPortView New_BluetoothPortView();

        void New_BluetoothPortPresenter(IBluetoothPortView view, IPrinterConnection printerConnection);

        /// <summary>
        /// Builds the temporary IP address dialog on top of an existing network port view.
        /// printerdata carries INetworkPrinterData entries, isExtensionMode and extensionMessage go
        /// along with them, and macAddressVendorId is passed through as raw bytes.
        /// </summary>
        ITemporaryIPAddressInput New_TemporaryIPAddressInput(bool isExtensionMode, string extensionMessage, INetworkPrinterData[] printerdata, INetworkPortView view, byte[] macAddressVendorId);

        /// <summary>
        /// Unlike every other presenter method, this one takes an owner window and only a
        /// PrinterModel rather than the whole connection.
        /// </summary>
        void New_TemporaryIPAddressInputPresenter(IWin32Window parent, ITemporaryIPAddressInput view, PrinterModel printerModel);

        IUSBPortView New_USBPortView();

        void New_USBPortPresenter(IUSBPortView view, IPrinterConnection printerConnection);

        IUSBCDCPortView New_USBCDCPortView();

        void New_USBCDCPortPresenter(IUSBCDCPortView view, IPrinterConnection printerConnection);

        /// <summary>
        /// From here every media step has a pane, view and presenter method: paper type, sensor
        /// type, paper guide, set paper, sensor position, close cover, after adjustment, test
        /// printing and completion.
        /// </summary>
        IWizardPane New_PaperTypePane(bool presentHelp, bool allowCancellation, IWizardPane previousWizardPane, IPrinterConnection printerConnection);

        IPaperTypeView New_PaperTypeView();

        void New_PaperTypePresenter(IPaperTypeView view, IPrinterConnection printerConnection);
        
        IWizardPane New_SensorTypePane(bool presentHelp, bool allowCancellation, IWizardPane previousWizardPane, IPrinterConnection printerConnection);

        ISensorTypeView New_SensorTypeView();

        void New_SensorTypePresenter(ISensorTypeView view, IPrinterConnection printerConnection);

        IWizardPane New_AdjustPaperGuidePane(bool presentHelp, bool allowCancellation, IWizardPane previousWizardPane, IPrinterConnection printerConnection);

        IAdjustPaperGuideView New_AdjustPaperGuideView();

        void New_AdjustPaperGuidePresenter(IAdjustPaperGuideView view, IPrinterConnection printerConnection);

        IWizardPane New_SetPaperPane(bool presentHelp, bool allowCancellation, IWizardPane previousWizardPane, IPrinterConnection printerConnection);

        ISetPaperView New_SetPaperView();

        void New_SetPaperPresenter(ISetPaperView view, IPrinterConnection printerConnection);

        IWizardPane New_AdjustSensorPositionPane(bool presentHelp, bool allowCancellation, IWizardPane previousWizardPane, IPrinterConnection printerConnection);

        IAdjustSensorPositionView New_AdjustSensorPositionView();

        void New_AdjustSensorPositionPresenter(IAdjustSensorPositionView view, IPrinterConnection printerConnection);

        IWizardPane New_CloseCoverPane(bool presentHelp, bool allowCancellation, IWizardPane previousWizardPane, IPrinterConnection printerConnection);

        ICloseCoverView New_CloseCoverView();

        void New_CloseCoverPresenter(ICloseCoverView view, IPrinterConnection printerConnection);

        IWizardPane New_AfterAdjustSensorPane(bool presentHelp, bool allowCancellation, IWizardPane previousWizardPane, IPrinterConnection printerConnection);

        IAfterAdjustSensorView New_AfterAdjustSensorView();

        void New_AfterAdjustSensorPresenter(IAfterAdjustSensorView view, IPrinterConnection printerConnection);

        IWizardPane New_TestPrintingPane(bool presentHelp, bool allowCancellation, IWizardPane previousWizardPane, IPrinterConnection printerConnection);

        ITestPrintingView New_TestPrintingView();

        void New_TestPrintingPresenter(ITestPrintingView view, IPrinterConnection printerConnection);

        IWizardPane New_CompleteMediaSettingPane(bool presentHelp, bool allowCancellation, IWizardPane previousWizardPane, IPrinterConnection printerConnection);

        ICompleteMediaSettingView New_CompleteMediaSettingView();

        void New_CompleteMediaSettingPresenter(ICompleteMediaSettingView view, IPrinterConnection printerConnection);
    }
}

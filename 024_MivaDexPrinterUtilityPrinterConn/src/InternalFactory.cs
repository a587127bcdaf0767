/*
 * Central creation point for the wizard's panes, views and presenters, where each method is a
 * direct constructor call. Pane and view creators return their object. Presenter creators return
 * nothing, so callers create a view first, pass it in, and keep only the view. In the code shown,
 * Factory uses the pane creators, InterfaceTypePane uses the interface-type view and presenter,
 * and InterfaceTypePresenter uses the port view and presenter pairs.
 */
using System.Windows.Forms;
using MivaDex.Helpers.WizardControl;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.NetworkPrinterDiscovery;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
	internal class InternalFactory : IInternalFactory
	{
		/// <summary>
		/// Same singleton pattern as Factory. The field is typed as the interface because every
		/// member below is an explicit interface implementation and can only be called through
		/// IInternalFactory.
		/// </summary>
		public static IInternalFactory I = new InternalFactory();
		private InternalFactory() {}

		Helpers.WizardControl.IWizardPane IInternalFactory.
		New_PrinterModelPane(	bool presentHelp,
								bool allowCancellation,
								PrinterUtilityFn.IPrinterConnection printerConnection )
		{
			// Unlike the other pane creators, this one takes no previous pane; Factory uses it
			// only as a starting pane.
			return new PrinterModelPane( presentHelp, allowCancellation, printerConnection );
		}

		IPrinterModelView IInternalFactory.
		New_PrinterModelView()
		{
			return new PrinterModelView();
		}

		void IInternalFactory.
		New_PrinterModelPresenter(	IPrinterModelView view,
									PrinterUtilityFn.IPrinterConnection printerConnection )
		{
			// The presenter reference is discarded. As InterfaceTypePresenter shows, presenters
			// attach to their view's events in the constructor, and that subscription is what
			// links them to the view.
			new PrinterModelPresenter( view, printerConnection );
		}

		Helpers.WizardControl.IWizardPane IInternalFactory.
		New_InterfaceTypePane(	bool presentHelp,
								bool allowCancellation,
								Helpers.WizardControl.IWizardPane previousWizardPane,
								PrinterUtilityFn.IPrinterConnection printerConnection )
		{
			// previousWizardPane may be null, as Factory passes it. InterfaceTypePane hands this
			// value back unchanged as its PreviousWizardPane.
			return new InterfaceTypePane( presentHelp, allowCancellation, previousWizardPane, printerConnection );
		}

		IInterfaceTypeView IInternalFactory.
		New_InterfaceTypeView()
		{
			return new InterfaceTypeView();
		}

		void IInternalFactory.
		New_InterfaceTypePresenter(	IInterfaceTypeView view,
									PrinterUtilityFn.IPrinterConnection printerConnection )
		{
			// Constructing InterfaceTypePresenter fills the view, may set a default interface type
			// on the connection, and builds the first port subview, so the view must already exist
			// when this is called.
			new InterfaceTypePresenter( view, printerConnection );
		}

		IParallelPortView IInternalFactory.
		New_ParallelPortView()
		{
			return new ParallelPortView();
		}

		void IInternalFactory.
		New_ParallelPortPresenter(	IParallelPortView view,
									PrinterUtilityFn.IPrinterConnection printerConnection )
		{
			// Like the other port presenter creators, this one receives a view already made by the
			// matching New_ method and the same connection the interface-type presenter holds.
			new ParallelPortPresenter( view, printerConnection );
		}

		ISerialPortView IInternalFactory.
		New_SerialPortView()
		{
			return new SerialPortView();
		}

		void IInternalFactory.
		New_SerialPortPresenter(	ISerialPortView view,
									PrinterUtilityFn.IPrinterConnection printerConnection )
		{
			new SerialPortPresenter( view, printerConnection );
		}

		INetworkPortView IInternalFactory.
		New_NetworkPortView( PrinterUtilityFn.IPrinterConnection printerConnection )
		{
			// This is the only view creator that takes the connection. InterfaceTypePresenter
			// passes the same connection again to New_NetworkPortPresenter right after.
			return new NetworkPortView( printerConnection );
		}

		IBluetoothPortView IInternalFactory.
		New_BluetoothPortView()
		{
			return new BluetoothPortView();
		}

		void IInternalFactory.
		New_BluetoothPortPresenter(	IBluetoothPortView view,
									PrinterUtilityFn.IPrinterConnection printerConnection )
		{
			new BluetoothPortPresenter( view, printerConnection );
		}

		void IInternalFactory.
		New_NetworkPortPresenter(	INetworkPortView view,
									PrinterUtilityFn.IPrinterConnection printerConnection )
		{
			// Called after New_NetworkPortView with the same connection, so the view and the
			// presenter both refer to one connection object.
			new NetworkPortPresenter( view, printerConnection );
		}

		ITemporaryIPAddressInput IInternalFactory.
		New_TemporaryIPAddressInput(	bool isExtensionMode,
										string extensionMessage,
										INetworkPrinterData[] printerdata,
										INetworkPortView view, byte[] macAddressVendorId )
		{
			// All arguments are passed through unchanged; this method does not interpret the
			// printer data, extension flag or vendor id bytes.
			return new TemporaryIPAddressInput(	isExtensionMode, extensionMessage, printerdata, view, macAddressVendorId );
		}

		void IInternalFactory.
		New_TemporaryIPAddressInputPresenter(	IWin32Window parent,
												ITemporaryIPAddressInput view,
												PrinterModel printerModel )
		{
			// Takes the parent window and the printer model instead of a connection, unlike the
			// other presenter creators.
			new TemporaryIPAddressInputPresenter( parent, view, printerModel );
		}

		IUSBPortView IInternalFactory.
		New_USBPortView()
		{
			return new USBPortView();
		}

		void IInternalFactory.
		New_USBPortPresenter(	IUSBPortView view,
								PrinterUtilityFn.IPrinterConnection printerConnection )
		{
			new USBPortPresenter( view, printerConnection );
		}

		IUSBCDCPortView IInternalFactory.
		New_USBCDCPortView()
		{
			return new USBCDCPortView();
		}

		void IInternalFactory.
		New_USBCDCPortPresenter(	IUSBCDCPortView view,
									PrinterUtilityFn.IPrinterConnection printerConnection )
		{
			// InterfaceTypePresenter reaches this pair for the UsbCdc type, which includes USB
			// selections remapped for SM_T300iWW.
			new USBCDCPortPresenter( view, printerConnection );
		}

		Helpers.WizardControl.IWizardPane IInternalFactory.
		New_PaperTypePane(	bool presentHelp,
			bool allowCancellation,
			Helpers.WizardControl.IWizardPane previousWizardPane,
			PrinterUtilityFn.IPrinterConnection printerConnection )
		{
			// The media-setting pane creators from here on share the same four-argument shape.
			// Factory passes null as the previous pane when it starts a wizard on one of them,
			// such as this pane for SensorType_ExtensionMode.
			return new PaperTypePane( presentHelp, allowCancellation, previousWizardPane, printerConnection );
		}

		IPaperTypeView IInternalFactory.
		New_PaperTypeView()
		{
			return new PaperTypeView();
		}

		void IInternalFactory.
		New_PaperTypePresenter(	IPaperTypeView view,
			PrinterUtilityFn.IPrinterConnection printerConnection )
		{
			new PaperTypePresenter( view, printerConnection );
		}

		Helpers.WizardControl.IWizardPane IInternalFactory.
		New_SensorTypePane(	bool presentHelp,
			bool allowCancellation,
			Helpers.WizardControl.IWizardPane previousWizardPane,
			PrinterUtilityFn.IPrinterConnection printerConnection )
		{
			// The sensor-type pane, view and presenter follow the same pane, view and presenter
			// pattern as the other media-setting steps.
			return new SensorTypePane( presentHelp, allowCancellation, previousWizardPane, printerConnection );
		}

		ISensorTypeView IInternalFactory.
		New_SensorTypeView()
		{
			return new SensorTypeView();
		}

		void IInternalFactory.
		New_SensorTypePresenter(	ISensorTypeView view,
			PrinterUtilityFn.IPrinterConnection printerConnection )
		{
			new SensorTypePresenter( view, printerConnection );
		}

		Helpers.WizardControl.IWizardPane IInternalFactory.
		New_AdjustPaperGuidePane(	bool presentHelp,
			bool allowCancellation,
			Helpers.WizardControl.IWizardPane previousWizardPane,
			PrinterUtilityFn.IPrinterConnection printerConnection )
		{
			return new AdjustPaperGuidePane( presentHelp, allowCancellation, previousWizardPane, printerConnection );
		}

		IAdjustPaperGuideView IInternalFactory.
		New_AdjustPaperGuideView()
		{
			return new AdjustPaperGuideView();
		}

		void IInternalFactory.
		New_AdjustPaperGuidePresenter(	IAdjustPaperGuideView view, PrinterUtilityFn.IPrinterConnection printerConnection )
		{
			new AdjustPaperGuidePresenter( view, printerConnection );
		}

		Helpers.WizardControl.IWizardPane IInternalFactory.
		New_SetPaperPane(	bool presentHelp,
			bool allowCancellation,
			Helpers.WizardControl.IWizardPane previousWizardPane,
			PrinterUtilityFn.IPrinterConnection printerConnection )
		{
			return new SetPaperPane( presentHelp, allowCancellation, previousWizardPane, printerConnection );
		}

		ISetPaperView IInternalFactory.
		New_SetPaperView()
		{
			return new SetPaperView();
		}

		void IInternalFactory.
		New_SetPaperPresenter(	ISetPaperView view,
			PrinterUtilityFn.IPrinterConnection printerConnection )
		{
			new SetPaperPresenter( view, printerConnection );
		}

		Helpers.WizardControl.IWizardPane IInternalFactory.
		New_AdjustSensorPositionPane(	bool presentHelp,
			bool allowCancellation,
			Helpers.WizardControl.IWizardPane previousWizardPane,
			PrinterUtilityFn.IPrinterConnection printerConnection )
		{
			// Factory opens the media-setting wizard on this pane when the result is probablyM220.
			return new AdjustSensorPositionPane( presentHelp, allowCancellation, previousWizardPane, printerConnection );
		}

		IAdjustSensorPositionView IInternalFactory.
		New_AdjustSensorPositionView()
		{
			return new AdjustSensorPositionView();
		}

		void IInternalFactory.
		New_AdjustSensorPositionPresenter(	IAdjustSensorPositionView view,
			PrinterUtilityFn.IPrinterConnection printerConnection )
		{
			new AdjustSensorPositionPresenter( view, printerConnection );
		}

		Helpers.WizardControl.IWizardPane IInternalFactory.
		New_CloseCoverPane(	bool presentHelp,
			bool allowCancellation,
			Helpers.WizardControl.IWizardPane previousWizardPane,
			PrinterUtilityFn.IPrinterConnection printerConnection )
		{
			return new CloseCoverPane( presentHelp, allowCancellation, previousWizardPane, printerConnection );
		}

		ICloseCoverView IInternalFactory.
		New_CloseCoverView()
		{
			return new CloseCoverView();
		}

		void IInternalFactory.
		New_CloseCoverPresenter(	ICloseCoverView view, PrinterUtilityFn.IPrinterConnection printerConnection )
		{
			new CloseCoverPresenter( view, printerConnection );
		}

		Helpers.WizardControl.IWizardPane IInternalFactory.
		New_AfterAdjustSensorPane(	bool presentHelp,
			bool allowCancellation,
			Helpers.WizardControl.IWizardPane previousWizardPane,
			PrinterUtilityFn.IPrinterConnection printerConnection )
		{
			// Factory opens the media-setting wizard on this pane when the result is probablyM200.
			return new AfterAdjustSensorPane( presentHelp, allowCancellation, previousWizardPane, printerConnection );
		}

		IAfterAdjustSensorView IInternalFactory.
		New_AfterAdjustSensorView()
		{
			return new AfterAdjustSensorView();
		}

		void IInternalFactory.
		New_AfterAdjustSensorPresenter(	IAfterAdjustSensorView view,
			PrinterUtilityFn.IPrinterConnection printerConnection )
		{
			new AfterAdjustSensorPresenter( view, printerConnection );
		}

		Helpers.WizardControl.IWizardPane IInternalFactory.
		New_TestPrintingPane(	bool presentHelp,
			bool allowCancellation,
			Helpers.WizardControl.IWizardPane previousWizardPane,
			PrinterUtilityFn.IPrinterConnection printerConnection )
		{
			// The test-printing pane follows the same construction pattern, with the previous pane
			// passed through for back navigation.
			return new TestPrintingPane( presentHelp, allowCancellation, previousWizardPane, printerConnection );
		}

		ITestPrintingView IInternalFactory.
		New_TestPrintingView()
		{
			return new TestPrintingView();
		}

		void IInternalFactory.
		New_TestPrintingPresenter(	ITestPrintingView view,
			PrinterUtilityFn.IPrinterConnection printerConnection )
		{
			new TestPrintingPresenter( view, printerConnection );
		}

		Helpers.WizardControl.IWizardPane IInternalFactory.
		New_CompleteMediaSettingPane(	bool presentHelp,
			bool allowCancellation,
			Helpers.WizardControl.IWizardPane previousWizardPane,
			PrinterUtilityFn.IPrinterConnection printerConnection )
		{
			// Factory opens on this pane for both PaperType_ExtensionMode and
			// AdjustSensorPosition, with a null previous pane.
			return new CompleteMediaSettingPane( presentHelp, allowCancellation, previousWizardPane, printerConnection );
		}

		ICompleteMediaSettingView IInternalFactory.
		New_CompleteMediaSettingView()
		{
			return new CompleteMediaSettingView();
		}

		void IInternalFactory.
		New_CompleteMediaSettingPresenter(	ICompleteMediaSettingView view,
			PrinterUtilityFn.IPrinterConnection printerConnection )
		{
			new CompleteMediaSettingPresenter( view, printerConnection );
		}
	}
}

/*
 * Central creation point for the OPOS registry screens: it builds views, a registration object for
 * each device kind, the device registry and the CO and SO registries, and starts presenters on
 * given views. Each device kind follows the same pattern: a configuration view, a registration
 * built from a device name and printer connection, a configuration presenter that joins those two,
 * and a list presenter over an IOPOSRegistry. Every presenter builder returns void, so callers
 * keep no reference to the presenter they start.
 */
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
	internal interface IFactory
	{
		IOPOSRegistryView             New_OPOSRegistryView            ();
		IPOSPrinterConfigurationView  New_POSPrinterConfigurationView ();
		ICashDrawerConfigurationView  New_CashDrawerConfigurationView (                                          );
		/// <summary>
		/// Overload that takes the on and off pulse-width values as int arrays, while the view
		/// itself displays each width as a single uint.
		/// </summary>
		ICashDrawerConfigurationView New_CashDrawerConfigurationView(
			int[] onPulseWidth, int[] offPulseWidth);
		IScannerConfigurationView New_ScannerConfigurationView();
		ILineDisplayConfigurationView New_LineDisplayConfigurationView();
		IToneIndicatorConfigurationView New_ToneIndicatorConfigurationView();
		IAllDeviceListView            New_AllPOSPrinterListView       ();

		IPOSPrinterRegistration New_POSPrinterRegistration (
			bool               isAddRequest,
			bool               overwriteExisting,
			string             deviceName,
			IPrinterConnection printerConnection);

		/// <summary>
		/// Like the other registration builders, it takes isAddRequest and overwriteExisting
		/// alongside the device name, matching the overwriteExisting flag on
		/// IOPOSRegistry.AddCashDrawer.
		/// </summary>
		ICashDrawerRegistration New_CashDrawerRegistration (
			bool               isAddRequest,
			bool               overwriteExisting,
			string             deviceName,
			IPrinterConnection printerConnection);

		IScannerRegistration New_ScannerRegistration (
			bool isAddRequest,
			bool overwriteExisting,
			string deviceName,
			IPrinterConnection printerConnection);

		ILineDisplayRegistration New_LineDisplayRegistration (
			bool isAddRequest,
			bool overwriteExisting,
			string deviceName,
			IPrinterConnection printerConnection);

		IToneIndicatorRegistration New_ToneIndicatorRegistration (
			bool isAddRequest,
			bool overwriteExisting,
			string deviceName,
			IPrinterConnection printerConnection);

		/// <summary>
		/// Only the device registry needs a printer connection; the CO and SO registries are built
		/// with no arguments.
		/// </summary>
		IOPOSRegistry  New_OPOSRegistry    (IPrinterConnection printerConnection);
		IOPOSCORegistry New_OPOSCORegistry ();
		IOPOSSORegistry New_OPOSSORegistry ();

		void New_OPOSRegistryPresenter (
			IOPOSRegistryView  view,
			IPrinterConnection printerConnection);

		/// <summary>
		/// The POS printer presenter takes a PrinterModel where the other configuration presenters
		/// take the printer connection.
		/// </summary>
		void New_POSPrinterConfigurationPresenter (
			IPOSPrinterConfigurationView  view,
			IPOSPrinterRegistration       posPrinterRegistration,
			PrinterModel printerModel);

		void New_CashDrawerConfigurationPresenter (
			ICashDrawerConfigurationView view,
			ICashDrawerRegistration      cashDrawerRegistration,
			IPrinterConnection           printerConnection);

		void New_ScannerConfigurationPresenter (
			IScannerConfigurationView view,
			IScannerRegistration scannerRegistration,
			IPrinterConnection printerConnection);

		void New_LineDisplayConfigurationPresenter (
			ILineDisplayConfigurationView view,
			ILineDisplayRegistration linedisplayRegistration,
			IPrinterConnection printerConnection);

		void New_ToneIndicatorConfigurationPresenter (
			IToneIndicatorConfigurationView view,
			IToneIndicatorRegistration ToneIndicatorRegistration,
			IPrinterConnection printerConnection);

		/// <summary>
		/// List presenters take a parent window, the list view and the shared registry;
		/// New_AllPOSPrinterListView is the only builder here that returns IAllDeviceListView, the
		/// type that every list presenter accepts.
		/// </summary>
		void New_AllPOSPrinterListPresenter (
			IWin32Window    parent,
			IAllDeviceListView view,
			IOPOSRegistry      oposRegistry);

		void New_AllCashDrawerListPresenter (
			IWin32Window    parent,
			IAllDeviceListView view,
			IOPOSRegistry      oposRegistry);

		void New_AllScannerListPresenter(
			IWin32Window parent,
			IAllDeviceListView view,
			IOPOSRegistry oposRegistry);

		void New_AllLineDisplayListPresenter(
			IWin32Window parent,
			IAllDeviceListView view,
			IOPOSRegistry oposRegistry);

		void New_AllToneIndicatorListPresenter(
			IWin32Window parent,
			IAllDeviceListView view,
			IOPOSRegistry oposRegistry);
	}
}

/*
 * Declares the main registry window, which has one section for each of five device kinds: POS
 * printer, cash drawer, scanner, line display and tone indicator. The caller subscribes 45 request
 * delegates, nine per kind. In return it drives each section through visibility and enable flags,
 * CO and SO info text, installed flags and a device list with a selected entry. Many of these
 * flags are write-only, so a caller that needs their current value has to track it itself.
 */
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
	internal interface IOPOSRegistryView
	{
		/// <summary>
		/// Parameters are grouped by device kind in a fixed order: POS printer, cash drawer,
		/// scanner, line display, tone indicator. Within each kind the order is install and
		/// uninstall CO, install and uninstall SO, add, test, configure, delete, see all. Any new
		/// request means changing this signature and every implementer.
		/// </summary>
		void SubscribeRequests(
			InstallPOSPrinterCORequestHandler   installPOSPrinterCORequestHandler,
			UninstallPOSPrinterCORequestHandler uninstallPOSPrinterCORequestHandler,
			InstallPOSPrinterSORequestHandler installPOSPrinterSORequestHandler,
			UninstallPOSPrinterSORequestHandler uninstallPOSPrinterSORequestHandler,
			AddNewPOSPrinterRequestHandler     addNewPOSPrinterRequestHandler,
			TestPOSPrinterRequestHandler       testPOSPrinterRequestHandler,
			ConfigurePOSPrinterRequestHandler  configurePOSPrinterRequestHandler,
			DeletePOSPrinterRequestHandler     deletePOSPrinterRequestHandler,
			SeeAllPOSPrintersRequestHandler   seeAllPOSPrintersRequestHandler,

			InstallCashDrawerCORequestHandler   installCashDrawerCORequestHandler,
			UninstallCashDrawerCORequestHandler uninstallCashDrawerCORequestHandler,
			InstallCashDrawerSORequestHandler installCashDrawerSORequestHandler,
			UninstallCashDrawerSORequestHandler uninstallCashDrawerSORequestHandler,
			AddNewCashDrawerRequestHandler     addNewCashDrawerRequestHandler,
			TestCashDrawerRequestHandler       testCashDrawerRequestHandler,
			ConfigureCashDrawerRequestHandler  configureCashDrawerRequestHandler,
			DeleteCashDrawerRequestHandler     deleteCashDrawerRequestHandler,
			SeeAllCashDrawersRequestHandler   seeAllCashDrawersRequestHandler,

			InstallScannerCORequestHandler installScannerCORequestHandler,
			UninstallScannerCORequestHandler uninstallScannerCORequestHandler,
			InstallScannerSORequestHandler installScannerSORequestHandler,
			UninstallScannerSORequestHandler uninstallScannerSORequestHandler,
			AddNewScannerRequestHandler addNewScannerRequestHandler,
			TestScannerRequestHandler testScannerRequestHandler,
			ConfigureScannerRequestHandler configureScannerRequestHandler,
			DeleteScannerRequestHandler deleteScannerRequestHandler,
			SeeAllScannersRequestHandler seeAllScannersRequestHandler,

			InstallLineDisplayCORequestHandler installLineDisplayCORequestHandler,
			UninstallLineDisplayCORequestHandler uninstallLineDisplayCORequestHandler,
			InstallLineDisplaySORequestHandler installLineDisplaySORequestHandler,
			UninstallLineDisplaySORequestHandler uninstallLineDisplaySORequestHandler,
			AddNewLineDisplayRequestHandler addNewLineDisplayRequestHandler,
			TestLineDisplayRequestHandler testLineDisplayRequestHandler,
			ConfigureLineDisplayRequestHandler configureLineDisplayRequestHandler,
			DeleteLineDisplayRequestHandler deleteLineDisplayRequestHandler,
			SeeAllLineDisplaysRequestHandler seeAllLineDisplaysRequestHandler,

			InstallToneIndicatorCORequestHandler installToneIndicatorCORequestHandler,
			UninstallToneIndicatorCORequestHandler uninstallToneIndicatorCORequestHandler,
			InstallToneIndicatorSORequestHandler installToneIndicatorSORequestHandler,
			UninstallToneIndicatorSORequestHandler uninstallToneIndicatorSORequestHandler,
			AddNewToneIndicatorRequestHandler addNewToneIndicatorRequestHandler,
			TestToneIndicatorRequestHandler testToneIndicatorRequestHandler,
			ConfigureToneIndicatorRequestHandler configureToneIndicatorRequestHandler,
			DeleteToneIndicatorRequestHandler deleteToneIndicatorRequestHandler,
			SeeAllToneIndicatorsRequestHandler seeAllToneIndicatorsRequestHandler);

		/// <summary>
		/// Exposes the window as a WinForms Control instead of offering a Show method like the
		/// configuration views do, leaving placement to the caller.
		/// </summary>
		Control View { get; }

		DialogResult ShowMessageBox(
			string text,
			string caption,
			MessageBoxButtons buttons,
			MessageBoxIcon icon);

		/// <summary>
		/// response is an out parameter, so an implementer must assign it on every path, including
		/// cancel.
		/// </summary>
		DialogResult ShowInputBox(
			string text,
			string caption,
			string defaultValue,
			bool acceptsBlankResponse,
			MessageBoxButtons buttons,
			out string response);

		/// <summary>
		/// Write-only: the caller can show or hide the USB note but cannot read its state back.
		/// </summary>
		bool LabelUsbNoteDisplayVisible
		{
			set;
		}

		/// <summary>
		/// Section state for the POS printer: visibility can be read back, the CO and SO enable
		/// flags are write-only, and the info strings can be read and written.
		/// </summary>
		bool          POSPrinterDisplayVisible    { get; set; }
		bool          POSPrinterCCODisplayEnable  { set; }
		string        POSPrinterCOInfo            { get; set; }
		bool          POSPrinterSODisplayEnable  { set; }
		string        POSPrinterSOInfo            { get; set; }

		/// <summary>
		/// Fills the POS printer list with the given names and marks selectedPOSPrinterDevice as
		/// the chosen entry.
		/// </summary>
		void ListPOSPrinterDevices(
			string[] posPrinterDevices,
			string   selectedPOSPrinterDevice);

		/// <summary>
		/// Readable as well as settable, so code can check whether the device buttons are currently
		/// enabled before acting on a request.
		/// </summary>
		bool POSPrinterDeviceActionsEnabled
		{
			get; set;
		}

		/// <summary>
		/// The installed flags are write-only, so the view receives installed state but never
		/// reports it; the actual state is read from IsPOSPrinterCORegistered and
		/// IsPOSPrinterSORegistered on the CO and SO registries.
		/// </summary>
		bool InstalledPOSPrinterCO
		{
			set;
		}
		bool InstalledPOSPrinterSO
		{
			set;
		}

		/// <summary>
		/// The cash drawer section follows the POS printer pattern, but its enable flags end in
		/// Enabled rather than Enable.
		/// </summary>
		bool CashDrawerDisplayVisible { get; set; }
		bool CashDrawerCCODisplayEnabled { set; }
		string CashDrawerCOInfo { get; set; }
		bool CashDrawerSODisplayEnabled { set; }
		string CashDrawerSOInfo { get; set; }

		void ListCashDrawerDevices(
			string[] cashDrawerDevices,
			string selectedCashDrawerDevice);

		bool CashDrawerDeviceActionsEnabled
		{
			get; set;
		}

		/// <summary>
		/// As with the POS printer, these installed flags only push state into the view; reading it
		/// back means asking the CO and SO registries.
		/// </summary>
		bool InstalledCashDrawerCO
		{
			set;
		}
		bool InstalledCashDrawerSO
		{
			set;
		}

		/// <summary>
		/// The scanner section adds a DisplayEnabled flag that can be read and set, next to
		/// visibility; the POS printer, cash drawer and tone indicator sections have no such flag.
		/// </summary>
		bool ScannerDisplayVisible { get; set; }
		bool ScannerDisplayEnabled { get; set; }
		bool ScannerCCODisplayEnabled { set; }
		string ScannerCOInfo { get; set; }
		bool ScannerSODisplayEnabled { set; }
		string ScannerSOInfo { get; set; }

		/// <summary>
		/// Fills the scanner list and selects selectedScannerDevice, in the same way as the other
		/// device sections.
		/// </summary>
		void ListScannerDevices(
			string[] scannerDevices,
			string selectedScannerDevice);

		bool ScannerDeviceActionsEnabled
		{
			get; set;
		}

		bool InstalledScannerCO
		{
			set;
		}
		bool InstalledScannerSO
		{
			set;
		}

		/// <summary>
		/// The line display section has the same extra DisplayEnabled flag as the scanner section.
		/// </summary>
		bool LineDisplayDisplayVisible { get; set; }
		bool LineDisplayDisplayEnabled { get; set; }
		bool LineDisplayCCODisplayEnabled { set; }
		string LineDisplayCOInfo { get; set; }
		bool LineDisplaySODisplayEnabled { set; }
		string LineDisplaySOInfo { get; set; }

		void ListLineDisplayDevices(
			string[] linedisplayDevices,
			string selectedLineDisplayDevice);

		bool LineDisplayDeviceActionsEnabled
		{
			get; set;
		}

		bool InstalledLineDisplayCO
		{
			set;
		}
		bool InstalledLineDisplaySO
		{
			set;
		}

		/// <summary>
		/// The tone indicator section matches the cash drawer pattern: visibility, write-only CO
		/// and SO enable flags, and no separate DisplayEnabled flag.
		/// </summary>
		bool ToneIndicatorDisplayVisible { get; set; }
		bool ToneIndicatorCCODisplayEnabled { set; }
		string ToneIndicatorCOInfo { get; set; }
		bool ToneIndicatorSODisplayEnabled { set; }
		string ToneIndicatorSOInfo { get; set; }

		void ListToneIndicatorDevices(
			string[] toneIndicatorDevices,
			string selectedToneIndicatorDevice);

		bool ToneIndicatorDeviceActionsEnabled
		{
			get; set;
		}

		bool InstalledToneIndicatorCO
		{
			set;
		}
		bool InstalledToneIndicatorSO
		{
			set;
		}
	}

	/// <summary>
	/// Install and uninstall requests carry no arguments, so a handler knows which component to act
	/// on only by which delegate fired.
	/// </summary>
	internal delegate void InstallPOSPrinterCORequestHandler();
	internal delegate void UninstallPOSPrinterCORequestHandler();
	internal delegate void InstallPOSPrinterSORequestHandler();
	internal delegate void UninstallPOSPrinterSORequestHandler();
	/// <summary>
	/// Test requests carry the name of the device to test, as supplied by the view when it raises
	/// the request.
	/// </summary>
	internal delegate void TestPOSPrinterRequestHandler(string posPrinter);
	/// <summary>
	/// See-all requests take no arguments; the list presenters built by IFactory get the registry
	/// directly instead.
	/// </summary>
	internal delegate void SeeAllPOSPrintersRequestHandler();

	internal delegate void InstallCashDrawerCORequestHandler();
	internal delegate void UninstallCashDrawerCORequestHandler();
	internal delegate void InstallCashDrawerSORequestHandler();
	internal delegate void UninstallCashDrawerSORequestHandler();
	internal delegate void TestCashDrawerRequestHandler(string cashDrawer);
	internal delegate void SeeAllCashDrawersRequestHandler();

	internal delegate void InstallScannerCORequestHandler();
	internal delegate void UninstallScannerCORequestHandler();
	internal delegate void InstallScannerSORequestHandler();
	internal delegate void UninstallScannerSORequestHandler();
	internal delegate void TestScannerRequestHandler(string scanner);
	internal delegate void SeeAllScannersRequestHandler();

	internal delegate void InstallLineDisplayCORequestHandler();
	internal delegate void UninstallLineDisplayCORequestHandler();
	internal delegate void InstallLineDisplaySORequestHandler();
	internal delegate void UninstallLineDisplaySORequestHandler();
	internal delegate void TestLineDisplayRequestHandler(string linedisplay);
	internal delegate void SeeAllLineDisplaysRequestHandler();

	/// <summary>
	/// Tone indicator delegates repeat the six-type set used for each kind above: install and
	/// uninstall for CO and SO, test with a name, and see all.
	/// </summary>
	internal delegate void InstallToneIndicatorCORequestHandler();
	internal delegate void UninstallToneIndicatorCORequestHandler();
	internal delegate void InstallToneIndicatorSORequestHandler();
	internal delegate void UninstallToneIndicatorSORequestHandler();
	internal delegate void TestToneIndicatorRequestHandler(string toneIndicator);
	internal delegate void SeeAllToneIndicatorsRequestHandler();
}

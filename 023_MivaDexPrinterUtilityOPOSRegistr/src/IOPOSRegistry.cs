/*
 * Declares the device registry for five device kinds, each with the same five-part set: registered
 * names, an existence check, enumeration, lookup by name, add and delete. Names come back as plain
 * string arrays. Enumeration, lookup and add return registration interfaces that expose logical
 * names, settings and SaveRegistration.
 */
namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
	internal interface IOPOSRegistry
	{
		string[] RegisteredPOSPrinters { get; }

		bool                    IsPOSPrinterDeviceRegistered(string deviceName);
		IPOSPrinterRegistration[] EnumeratePOSPrinters();
		IPOSPrinterRegistration          GetPOSPrinter           (string deviceName);
		/// <summary>
		/// Add takes an overwriteExisting flag and returns the registration object, so a caller can
		/// edit and save settings on the result without a separate GetPOSPrinter call.
		/// </summary>
		IPOSPrinterRegistration AddPOSPrinter           (string deviceName, bool overwriteExisting);
		/// <summary>
		/// Delete returns nothing, so success is not reported through a return value;
		/// IsPOSPrinterDeviceRegistered can be checked afterwards.
		/// </summary>
		void                   DeletePOSPrinter        (string deviceName);

		string[] RegisteredCashDrawers { get; }

		bool                  IsCashDrawerDeviceRegistered(string deviceName);
		ICashDrawerRegistration[] EnumerateCashDrawers       ();
		ICashDrawerRegistration          GetCashDrawer           (string deviceName);
		ICashDrawerRegistration AddCashDrawer           (string deviceName, bool overwriteExisting);
		void                 DeleteCashDrawer        (string deviceName);

		string[] RegisteredScanners { get; }

		bool IsScannerDeviceRegistered(string deviceName);
		IScannerRegistration[] EnumerateScanners();
		IScannerRegistration GetScanner(string deviceName);
		IScannerRegistration AddScanner(string deviceName, bool overwriteExisting);
		void DeleteScanner(string deviceName);

		string[] RegisteredLineDisplays { get; }

		bool IsLineDisplayDeviceRegistered(string deviceName);
		ILineDisplayRegistration[] EnumerateLineDisplays();
		ILineDisplayRegistration GetLineDisplay(string deviceName);
		ILineDisplayRegistration AddLineDisplay(string deviceName, bool overwriteExisting);
		void DeleteLineDisplay(string deviceName);

		string[] RegisteredToneIndicators { get; }

		bool IsToneIndicatorDeviceRegistered(string deviceName);
		IToneIndicatorRegistration[] EnumerateToneIndicators();
		IToneIndicatorRegistration GetToneIndicator(string deviceName);
		IToneIndicatorRegistration AddToneIndicator(string deviceName, bool overwriteExisting);
		void DeleteToneIndicator(string deviceName);
	}
}

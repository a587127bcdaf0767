/*
 * Declares the SO registration state for the five device kinds as a read-only flag plus an add and
 * delete pair per kind, mirroring IOPOSCORegistry except that it has no LoadRegistration call.
 */
namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
	internal interface IOPOSSORegistry
	{
		bool IsPOSPrinterSORegistered    { get; }
		bool IsCashDrawerSORegistered    { get; }
		bool IsScannerSORegistered    { get; }
		bool IsLineDisplaySORegistered    { get; }
		bool IsToneIndicatorSORegistered { get; }

		void AddPOSPrinterSO    ();
		void DeletePOSPrinterSO ();
		void AddCashDrawerSO    ();
		void DeleteCashDrawerSO ();
		void AddScannerSO    ();
		void DeleteScannerSO    ();
		void AddLineDisplaySO    ();
		void DeleteLineDisplaySO    ();
		void AddToneIndicatorSO    ();
		void DeleteToneIndicatorSO    ();
	}
}

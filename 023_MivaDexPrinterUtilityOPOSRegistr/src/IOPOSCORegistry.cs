/*
 * Declares the CO registration state for all five device kinds, giving each kind a read-only flag
 * plus an add and delete pair. LoadRegistration, which IOPOSSORegistry lacks, is the only member
 * not tied to one device kind.
 */
namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
	internal interface IOPOSCORegistry
	{
		bool IsPOSPrinterCORegistered    { get; }
		bool IsCashDrawerCORegistered    { get; }
		bool IsScannerCORegistered    { get; }
		bool IsLineDisplayCORegistered    { get; }
		bool IsToneIndicatorCORegistered { get; }

		void AddPOSPrinterCO    ();
		void DeletePOSPrinterCO ();
		void AddCashDrawerCO    ();
		void DeleteCashDrawerCO ();
		void AddScannerCO    ();
		void DeleteScannerCO    ();
		void AddLineDisplayCO    ();
		void DeleteLineDisplayCO    ();
		void AddToneIndicatorCO    ();
		void DeleteToneIndicatorCO    ();
		void LoadRegistration   ();
	}
}

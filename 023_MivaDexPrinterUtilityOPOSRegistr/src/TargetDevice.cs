/*
 * Lists six target device kinds, numbered 0 for POSPrinter through 5 for EPOS.
 */
namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
	internal enum TargetDevice
	{
		POSPrinter,
		CashDrawer,
		Scanner,
		LineDisplay,
		ToneIndicator,
		EPOS,
	}
}

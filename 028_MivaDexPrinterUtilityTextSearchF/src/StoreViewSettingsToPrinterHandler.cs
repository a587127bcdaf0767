/*
 * Callback with no arguments for storing the view's settings to the printer.
 */
namespace MivaDex.PrinterUtility.TextSearchFn {
	delegate void StoreViewSettingsToPrinterHandler ();
}

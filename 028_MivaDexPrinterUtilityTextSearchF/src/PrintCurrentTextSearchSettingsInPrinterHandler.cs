/*
 * Callback with no arguments for printing the printer's current text search settings.
 */
namespace MivaDex.PrinterUtility.TextSearchFn {
	delegate void PrintCurrentTextSearchSettingsInPrinterHandler ();
}

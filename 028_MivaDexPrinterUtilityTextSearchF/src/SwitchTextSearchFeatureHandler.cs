/*
 * Callback given a flag telling whether text search should be enabled.
 */
namespace MivaDex.PrinterUtility.TextSearchFn {
	delegate void SwitchTextSearchFeatureHandler (bool enabled);
}

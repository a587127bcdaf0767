/*
 * Callback given the file name to save text search settings to.
 */
using System;

namespace MivaDex.PrinterUtility.TextSearchFn
{
    delegate void SaveTextSearchSettingsHandler(String fileName);
}

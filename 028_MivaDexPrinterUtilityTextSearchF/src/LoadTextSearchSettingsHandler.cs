/*
 * Callback given the file name to load text search settings from.
 */
using System;

namespace MivaDex.PrinterUtility.TextSearchFn
{
    delegate void LoadTextSearchSettingsHandler(String fileName);
}

/*
 * Callback given the grid rows whose macro data is sent to the printer.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.TextSearchFn
{
    delegate void SendTextSearchMacroDataToPrinterHandler(List<DataGridViewRow> rows);
}

/*
 * Signature for reacting when a grid cell's action type changes, given the cell, its earlier value
 * and the new type name.
 */
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.TextSearchFn
{
    delegate void ChangeActionTypeHandler(DataGridViewCell cell , string beforeValue , string actionTypeName);
}

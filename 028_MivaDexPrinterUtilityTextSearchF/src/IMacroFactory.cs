/*
 * Builds an IMacro either from a grid row or from an explicit enabled flag, trigger text and
 * IAction; both overloads also take the model, emulation, macro number and code page.
 */
using System;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using System.Windows.Forms;
using MivaDex.PrinterUtility.TextSearchFn.CommandClass;

namespace MivaDex.PrinterUtility.TextSearchFn
{
    /// <summary>
    /// MacroFactoryに実装する
    /// </summary>
    interface IMacroFactory
    {
        IMacro New_Macro(DataGridViewRow macroData , PrinterModel model ,PrinterEmulation emulation,int no, Language codepage);

        IMacro New_Macro(PrinterModel model, PrinterEmulation emulation, Boolean enabled, string triggerText, IAction action, int no, Language codepage);

    }
}

/*
 * Lists the action names offered for an emulation and creates an IAction from one such name,
 * model, emulation and code page.
 */
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.TextSearchFn
{
    /// <summary>
    /// ActionFactoryに実装する
    /// </summary>
    interface IActionFactory
    {

        string[] GetActionList(PrinterEmulation emulation);


        IAction New_Action(PrinterModel model, PrinterEmulation emulation, string actionName , Language codepage);
    }
}

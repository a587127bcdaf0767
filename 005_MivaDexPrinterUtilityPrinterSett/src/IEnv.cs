/*
 * Matches an environment against either a printer connection or a printer model.
 */
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    internal interface IEnv
    {
        bool IsMatchFor(IPrinterConnection applicationSettings);
        bool IsMatchFor(PrinterModel model);
    }

}

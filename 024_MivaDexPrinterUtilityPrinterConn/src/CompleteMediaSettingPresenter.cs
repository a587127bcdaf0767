using System;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The presenter of the complete media setting step; not written yet ([F6]).
    /// </summary>
    internal class CompleteMediaSettingPresenter
    {
        public CompleteMediaSettingPresenter(ICompleteMediaSettingView view, IPrinterConnection printerConnection)
        {
            throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet.");
        }
    }
}

using System;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The presenter of the after adjust sensor step; not written yet ([F6]).
    /// </summary>
    internal class AfterAdjustSensorPresenter
    {
        public AfterAdjustSensorPresenter(IAfterAdjustSensorView view, IPrinterConnection printerConnection)
        {
            throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet.");
        }
    }
}

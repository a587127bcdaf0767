using System;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The presenter of the close cover step; not written yet ([F6]).
    /// </summary>
    internal class CloseCoverPresenter
    {
        public CloseCoverPresenter(ICloseCoverView view, IPrinterConnection printerConnection)
        {
            throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet.");
        }
    }
}

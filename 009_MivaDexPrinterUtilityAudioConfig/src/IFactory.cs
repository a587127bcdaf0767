/*
 * Creates the view, the printer, the progress box and the presenter. The printer is built on a
 * connection, and the progress box on a view. The presenter takes both a view and a connection and
 * is not returned.
 */
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.AudioConfigurationFn
{
    interface IFactory
    {
        IAudioConfigurationFnView AudioConfigurationView();

        IPrinter New_Printer(IPrinterConnection printerConnection);
        IProgressBox New_ProgressBox(IAudioConfigurationFnView view);

        void New_AudioConfigurationPresenter(IAudioConfigurationFnView view, IPrinterConnection printerConnection);
    }
}

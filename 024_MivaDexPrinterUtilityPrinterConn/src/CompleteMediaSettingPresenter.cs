using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// Shows the result of the media setting. A successful one is registered in the printer
    /// (media init state) once the pane is on screen, so that it is not asked for again; if the
    /// user cancels that, the result becomes Failure.
    /// </summary>
    internal class CompleteMediaSettingPresenter
    {
        private readonly ICompleteMediaSettingView view;
        private readonly IPrinterConnection printerConnection;

        public CompleteMediaSettingPresenter(ICompleteMediaSettingView _view, IPrinterConnection _printerConnection)
        {
            view = _view;
            printerConnection = _printerConnection;

            view.DisplayDescription(printerConnection.MediaSettingResult);
            if (printerConnection.MediaSettingResult == MediaSettingResult.Success)
            {
                MediaSettingPages.OnFirstPaint(view.View, RegisterMediaSetting);
            }
        }

        private void RegisterMediaSetting()
        {
            DialogResult dialogResult;
            printerConnection.SetMediaInitState(view.View, true, out dialogResult);
            if (dialogResult == DialogResult.Cancel)
            {
                printerConnection.MediaSettingResult = MediaSettingResult.Failure;
                view.DisplayDescription(printerConnection.MediaSettingResult);
            }
        }
    }
}

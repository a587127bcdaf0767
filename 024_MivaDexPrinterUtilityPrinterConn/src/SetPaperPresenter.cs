using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// Shows how to load the chosen paper, and once the step is on screen writes the media type
    /// and sensor to the printer's star configuration (the printer restarts to take them).
    /// Until the write is done the result is Failure, which keeps Next disabled; then None, or
    /// UserCanceled when the user gave up.
    /// </summary>
    internal class SetPaperPresenter
    {
        private readonly ISetPaperView view;
        private readonly IPrinterConnection printerConnection;

        public SetPaperPresenter(ISetPaperView _view, IPrinterConnection _printerConnection)
        {
            view = _view;
            printerConnection = _printerConnection;
            printerConnection.MediaSettingResult = MediaSettingResult.Failure;

            view.SubscribeLoadViewEvent(WhenLoadView);
            view.DisplaySupportedPaper(printerConnection.PaperType);
            view.DisplayImageAndDescription(printerConnection);
            view.DisplayPageCount(printerConnection.SensorType, MediaSettingPages.SetPaper, MediaSettingPages.Total(printerConnection.SensorType));
        }

        private void WhenLoadView()
        {
            MediaSettingPages.OnFirstPaint(view.View, WriteMediaSetting);
        }

        private void WriteMediaSetting()
        {
            string json = Util.GetMediaSettingJson(printerConnection.PrinterModel, printerConnection.PaperType, printerConnection.SensorType);
            DialogResult dialogResult;
            printerConnection.SetStarConfigurationAsync(view.View, json, out dialogResult);
            printerConnection.MediaSettingResult = dialogResult == DialogResult.Cancel ? MediaSettingResult.UserCanceled : MediaSettingResult.None;
        }
    }
}

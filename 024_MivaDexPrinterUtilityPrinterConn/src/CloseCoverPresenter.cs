using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// Once the step is on screen, waits for the printer to report its cover closed. Until then
    /// the result is Failure, which keeps Next disabled; a cover still open when the wait ends is
    /// asked about with Retry or Cancel. Closed, the result is None when the sensor is adjusted
    /// next, or Success when this was the last step (no sensor).
    /// </summary>
    internal class CloseCoverPresenter
    {
        /// <summary>
        /// How long the printer is asked for its cover before the user is asked again.
        /// </summary>
        private const int CoverPollingTimeout = 30000;

        private readonly ICloseCoverView view;
        private readonly IPrinterConnection printerConnection;

        public CloseCoverPresenter(ICloseCoverView _view, IPrinterConnection _printerConnection)
        {
            view = _view;
            printerConnection = _printerConnection;
            printerConnection.MediaSettingResult = MediaSettingResult.Failure;

            view.SubscribeCloseCoverLoadEventHandler(WhenCloseCoverLoad);
            view.DisplayImage(printerConnection);
            view.DisplayPageCount(printerConnection, printerConnection.SensorType, MediaSettingPages.CloseCover(printerConnection.SensorType), MediaSettingPages.Total(printerConnection.SensorType));
        }

        private void WhenCloseCoverLoad()
        {
            MediaSettingPages.OnFirstPaint(view.View, WaitForCoverClosed);
        }

        private void WaitForCoverClosed()
        {
            while (true)
            {
                bool isCoverClosed;
                bool isPaperSeparatorError;
                DialogResult dialogResult;
                printerConnection.DetectCoverClosedStatus(view.View, CoverPollingTimeout, out isCoverClosed, out isPaperSeparatorError, out dialogResult);
                if (dialogResult == DialogResult.Cancel)
                {
                    printerConnection.MediaSettingResult = MediaSettingResult.UserCanceled;
                    return;
                }
                if (isCoverClosed)
                {
                    printerConnection.MediaSettingResult = MediaSettingPages.AdjustsSensor(printerConnection.SensorType) ? MediaSettingResult.None : MediaSettingResult.Success;
                    return;
                }
                DialogResult answer = MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(view.View, "The printer cover is still open. Close it, then click Retry.", Properties.Resources.String_MessageBoxCaption_Error, MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning);
                if (answer != DialogResult.Retry)
                {
                    return;
                }
            }
        }
    }
}

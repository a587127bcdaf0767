using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.StarCommandManager.Command;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// Once the step is on screen, sends the automatic sensor adjustment for the connection's
    /// sensor type (the gap sensor for Gap, else the black mark sensor). Until it has run the
    /// result is Failure (Next disabled); then None when the sensor found its mark,
    /// NeedToAdjustSensorPosition when not, UserCanceled when the user gave up.
    /// </summary>
    internal class AfterAdjustSensorPresenter
    {
        private readonly IAfterAdjustSensorView view;
        private readonly IPrinterConnection printerConnection;

        public AfterAdjustSensorPresenter(IAfterAdjustSensorView _view, IPrinterConnection _printerConnection)
        {
            view = _view;
            printerConnection = _printerConnection;
            printerConnection.MediaSettingResult = MediaSettingResult.Failure;

            view.SubscribeAfterAdjustSensorExecuteEvent(WhenAfterAdjustSensorExecute);
            view.DisplayImage(printerConnection);
            view.DisplayPageCount(printerConnection, printerConnection.SensorType, MediaSettingPages.AfterAdjustSensor, MediaSettingPages.Total(printerConnection.SensorType));
        }

        private void WhenAfterAdjustSensorExecute()
        {
            MediaSettingPages.OnFirstPaint(view.View, AdjustSensor);
        }

        private void AdjustSensor()
        {
            AutoAjustSensorType sensor = printerConnection.SensorType == SensorType.Gap ? AutoAjustSensorType.Gap : AutoAjustSensorType.PaperEndOrBlackMark;
            bool isSensorAdjusted;
            DialogResult dialogResult;
            printerConnection.AutoAdjustSensor(view.View, AutoAdjustSensorCommand.CreateAutoAdjustSensorCommand(sensor), out isSensorAdjusted, out dialogResult);
            if (dialogResult == DialogResult.Cancel)
                printerConnection.MediaSettingResult = MediaSettingResult.UserCanceled;
            else if (isSensorAdjusted)
                printerConnection.MediaSettingResult = MediaSettingResult.None;
            else
                printerConnection.MediaSettingResult = MediaSettingResult.NeedToAdjustSensorPosition;
        }
    }
}

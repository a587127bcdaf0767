using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// Shows the sensor position for the connection's sensor type and printer model.
    /// </summary>
    internal class AdjustSensorPositionPresenter
    {
        public AdjustSensorPositionPresenter(IAdjustSensorPositionView view, IPrinterConnection printerConnection)
        {
            printerConnection.MediaSettingResult = MediaSettingResult.None;
            view.DisplaySupportedSensor(printerConnection.SensorType, printerConnection);
            view.DisplayPageCount(printerConnection.SensorType, MediaSettingPages.AdjustSensorPosition, MediaSettingPages.Total(printerConnection.SensorType));
        }
    }
}

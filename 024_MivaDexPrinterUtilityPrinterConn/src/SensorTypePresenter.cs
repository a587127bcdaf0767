using System;
using System.Linq;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// Offers the sensors the chosen paper type can use, keeps the connection's sensor type when it
    /// is one of them (else the first), and records the user's choice; the page count follows it.
    /// </summary>
    internal class SensorTypePresenter
    {
        private readonly ISensorTypeView view;
        private readonly IPrinterConnection printerConnection;

        public SensorTypePresenter(ISensorTypeView _view, IPrinterConnection _printerConnection)
        {
            view = _view;
            printerConnection = _printerConnection;
            // A result left from a later step (the user came back) no longer holds.
            printerConnection.MediaSettingResult = MediaSettingResult.None;

            view.SubscribeSensorTypeSelectedEvent(WhenSensorTypeSelected);
            view.SubscribeSensorTypeLoadFormEventEvent(WhenSensorTypeLoad);
            view.DisplaySupportedSensor(printerConnection.PaperType, printerConnection);
        }

        private void WhenSensorTypeLoad(PaperType paperType)
        {
            SensorType[] supported = MediaSettingPages.SupportedSensors(paperType);
            if (!supported.Contains(printerConnection.SensorType))
            {
                printerConnection.SensorType = supported[0];
            }
            view.DisplayPageCount(printerConnection.SensorType, MediaSettingPages.SensorType, MediaSettingPages.Total(printerConnection.SensorType));
        }

        /// <summary>
        /// name is the SensorType member name ("BlackMark", "Gap", "None").
        /// </summary>
        private void WhenSensorTypeSelected(String name)
        {
            printerConnection.SensorType = (SensorType)Enum.Parse(typeof(SensorType), name);
            view.DisplayPageCount(printerConnection.SensorType, MediaSettingPages.SensorType, MediaSettingPages.Total(printerConnection.SensorType));
        }
    }
}

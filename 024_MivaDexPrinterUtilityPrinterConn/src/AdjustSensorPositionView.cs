/*
 * The sensor position step's view. Unlike the other steps, it sets no instruction in its
 * constructor, because picture and text both depend on the sensor type and arrive together in
 * DisplaySupportedSensor.
 */
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The sensor position step: a picture of moving the sensor over the black mark or the gap,
    /// and what to do.
    /// </summary>
    internal class AdjustSensorPositionView : MediaSettingStepView, IAdjustSensorPositionView
    {
        public AdjustSensorPositionView() : base("AdjustSensorPositionView", "Adjust the sensor position")
        {
        }

        Control IAdjustSensorPositionView.View { get { return this; } }

        void IAdjustSensorPositionView.DisplayPageCount(SensorType sensorType, int currentPageCount, int totalPageCount)
        {
            // The sensor type is ignored here; only the counts are shown.
            ShowPageCount(currentPageCount, totalPageCount);
        }

        void IAdjustSensorPositionView.DisplaySupportedSensor(SensorType sensorType, IPrinterConnection printerConnection)
        {
            bool mcl21 = MediaSettingPages.IsMCL21(printerConnection);
            // Gap gets the gap sensor picture and text; any other sensor type, not only black
            // mark, falls to the black mark pair.
            if (sensorType == SensorType.Gap)
            {
                // Within either branch, MCL21 changes only the picture; the description is the
                // same for all models.
                ShowPicture(mcl21 ? Properties.Resources.Gif_Adjust_gap_sensor_position_mcl21 : Properties.Resources.Gif_Adjust_gap_sensor_position);
                ShowDescription(Properties.Resources.String_Adjust_gap_sensor_position_description);
            }
            else
            {
                ShowPicture(mcl21 ? Properties.Resources.Gif_Adjust_black_mark_sensor_position_mcl21 : Properties.Resources.Gif_Adjust_black_mark_sensor_position);
                ShowDescription(Properties.Resources.String_Adjust_blackmark_sensor_position_description);
            }
        }
    }
}

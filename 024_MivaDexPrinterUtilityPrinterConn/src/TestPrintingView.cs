/*
 * Shows the test print step: a fixed printing picture, a bordered result picture in the base
 * class's choices panel, and a description that depends on the sensor type. DisplayPageCount sets
 * both the page count and the sensor-specific result. OnLoad then raises the load event that
 * starts the test print.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The test print step: a picture of the printing, and below it how the printed labels should
    /// look for the sensor type.
    /// </summary>
    internal class TestPrintingView : MediaSettingStepView, ITestPrintingView
    {
        /// <summary>
        /// Zoom keeps the whole result image visible in the 200 by 150 box without distorting it.
        /// </summary>
        private readonly PictureBox pictureBox_Result = new PictureBox();

        private event TestPrintingLoadEventHandler testPrintingLoadEvent;

        public TestPrintingView() : base("TestPrintingView", "Test print")
        {
            ShowPicture(Properties.Resources.Gif_Test_Printing);
            this.pictureBox_Result.Name = "pictureBox_Result";
            this.pictureBox_Result.Location = new Point(0, 0);
            this.pictureBox_Result.Size = new Size(200, 150);
            this.pictureBox_Result.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox_Result.BorderStyle = BorderStyle.FixedSingle;
            this.panel_Choices.Controls.Add(this.pictureBox_Result);
        }

        Control ITestPrintingView.View { get { return this; } }

        void ITestPrintingView.SubscribeTestPrintingLoadEvent(TestPrintingLoadEventHandler handler) { this.testPrintingLoadEvent += handler; }

        void ITestPrintingView.DisplayPageCount(SensorType sensorType, int currentPageCount, int totalPageCount)
        {
            ShowPageCount(currentPageCount, totalPageCount);
            // Only Gap selects the gap-mark picture and text; every other sensor type gets the
            // black mark versions. Either description is followed by a blank line and the text
            // about paper that is not cut where intended.
            bool gap = sensorType == SensorType.Gap;
            this.pictureBox_Result.Image = gap ? Properties.Resources.Image_result_gap_mark_printing : Properties.Resources.Image_result_black_marik_printing;
            ShowDescription((gap ? Properties.Resources.String_PrintResult_gap_mark_description : Properties.Resources.String_PrintResult_black_mark_description)
                + "\n\n" + Properties.Resources.String_If_Paper_Not_Cut_At_Intended_Location);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Raised after base.OnLoad, and only when a handler has subscribed.
            if (this.testPrintingLoadEvent != null) this.testPrintingLoadEvent();
        }
    }
}

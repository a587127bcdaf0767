/*
 * Builds one choice per sensor the paper type can use and shows the picture and description of the
 * chosen sensor. The texts depend on the paper type and on whether the printer has no cutter.
 * DisplaySupportedSensor must run first: it stores the paper type and cutter flag and creates the
 * choices, and the load event later passes that stored paper type. The presenter answers the load
 * and each user pick with DisplayPageCount, which checks the matching choice and updates page
 * count, picture and description. A click therefore changes the picture only through that round
 * trip.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The sensor type step: one choice per sensor the paper type can use (named
    /// "radioButton_" + the SensorType member), with the picture and description of the chosen
    /// one. DisplayPageCount also shows which sensor is chosen.
    /// </summary>
    internal class SensorTypeView : MediaSettingStepView, ISensorTypeView
    {
        /// <summary>
        /// Set by DisplaySupportedSensor and read by ChoiceText, Picture and the load event; before
        /// that call it holds the enum default.
        /// </summary>
        private PaperType paperType;
        /// <summary>
        /// Picks the no-cut variant of each description.
        /// </summary>
        private bool noCutter;
        private bool displayInProgress;

        private event SensorTypeSelectedEventHandler sensorTypeSelectedEvent;
        private event SensorTypeLoadFormEventHandler sensorTypeLoadFormEvent;

        public SensorTypeView() : base("SensorTypeView", "Select the sensor type")
        {
        }

        Control ISensorTypeView.View { get { return this; } }

        void ISensorTypeView.SubscribeSensorTypeSelectedEvent(SensorTypeSelectedEventHandler handler) { this.sensorTypeSelectedEvent += handler; }

        void ISensorTypeView.SubscribeSensorTypeLoadFormEventEvent(SensorTypeLoadFormEventHandler handler) { this.sensorTypeLoadFormEvent += handler; }

        void ISensorTypeView.DisplaySupportedSensor(PaperType _paperType, IPrinterConnection printerConnection)
        {
            this.paperType = _paperType;
            this.noCutter = MediaSettingPages.HasNoCutter(printerConnection);
            // Removing earlier choices lets a repeated call rebuild the list for a new paper type.
            this.panel_Choices.Controls.Clear();
            int row = 0;
            foreach (SensorType sensorType in MediaSettingPages.SupportedSensors(_paperType))
            {
                // Any sensor other than BlackMark and Gap is named radioButton_None; the Tag keeps
                // the actual SensorType for matching and reporting. row++ spaces the choices 28
                // pixels apart: y = 8, 36, 64.
                var choice = new RadioButton
                {
                    Name = sensorType == SensorType.BlackMark ? "radioButton_BlackMark" : sensorType == SensorType.Gap ? "radioButton_Gap" : "radioButton_None",
                    Text = ChoiceText(sensorType),
                    Tag = sensorType,
                    Location = new Point(8, 8 + row++ * 28),
                    Size = new Size(420, 24),
                };
                choice.CheckedChanged += this.radioButton_CheckedChanged;
                this.panel_Choices.Controls.Add(choice);
            }
        }

        void ISensorTypeView.DisplayPageCount(SensorType sensorType, int currentPageCount, int totalPageCount)
        {
            ShowPageCount(currentPageCount, totalPageCount);
            this.displayInProgress = true;
            foreach (RadioButton choice in this.panel_Choices.Controls.OfType<RadioButton>())
            {
                // Checks the choice whose Tag matches and clears the rest; if none matches, none
                // stays checked.
                choice.Checked = (SensorType)choice.Tag == sensorType;
            }
            this.displayInProgress = false;
            ShowPicture(Picture(sensorType));
            ShowDescription(Description(sensorType));
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (this.sensorTypeLoadFormEvent != null) this.sensorTypeLoadFormEvent(this.paperType);
        }

        private string ChoiceText(SensorType sensorType)
        {
            switch (sensorType)
            {
                case SensorType.BlackMark:
                    // Only the black mark text changes for die-cut labels.
                    return paperType == PaperType.DieCutLabel ? Properties.Resources.String_Sensor_Type_With_BM_for_DiecutLabel : Properties.Resources.String_Sensor_Type_With_BM;
                case SensorType.Gap:
                    return Properties.Resources.String_Sensor_Type_Gap;
                default:
                    return Properties.Resources.String_Sensor_Type_Without_BM;
            }
        }

        private Image Picture(SensorType sensorType)
        {
            bool dieCut = paperType == PaperType.DieCutLabel;
            switch (sensorType)
            {
                case SensorType.BlackMark:
                    return dieCut ? Properties.Resources.Image_paper_type_diecut_black_mark : Properties.Resources.Image_paper_type_black_mark;
                case SensorType.Gap:
                    // Gap uses the same picture for every paper type.
                    return Properties.Resources.Image_paper_type_diecut_no_black_mark;
                default:
                    return Properties.Resources.Image_paper_type_no_black_mark;
            }
        }

        private string Description(SensorType sensorType)
        {
            switch (sensorType)
            {
                case SensorType.BlackMark:
                    return noCutter ? Properties.Resources.String_Sensor_Type_BM_No_Cut_Description : Properties.Resources.String_Sensor_Type_BM_Description;
                case SensorType.Gap:
                    return noCutter ? Properties.Resources.String_Sensor_Type_Gap_No_Cut_Description : Properties.Resources.String_Sensor_Type_Gap_Description;
                default:
                    return noCutter ? Properties.Resources.String_Sensor_Type_Without_BM_No_Cut_Description : Properties.Resources.String_Sensor_Type_Without_BM_Description;
            }
        }

        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            var choice = (RadioButton)sender;
            // Checks set by DisplayPageCount and the clearing of the previous choice are both
            // ignored.
            if (this.displayInProgress || !choice.Checked) return;
            // Tag.ToString() of an enum gives its member name, such as "Gap", which the presenter
            // parses back with Enum.Parse.
            if (this.sensorTypeSelectedEvent != null) this.sensorTypeSelectedEvent(choice.Tag.ToString());
        }
    }
}

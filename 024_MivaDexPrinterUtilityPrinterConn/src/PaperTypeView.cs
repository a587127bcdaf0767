/*
 * Shows four paper type choices, a picture of the checked one and a Skip button, and turns user
 * actions into events for the presenter. The presenter subscribes through the IPaperTypeView
 * methods. It then drives the view with ChangeSelectedMediaType and SetSupportPaperType, which
 * both make their control changes inside OnUIThread. A user click on a choice raises the selected
 * event with that choice's Name. A choice checked by ChangeSelectedMediaType only updates the
 * picture, because displayInProgress is set around it.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The paper type step: one choice per paper type, the picture of the chosen one, and a button
    /// that skips the media setting. The choices are named after the words PaperTypePresenter looks
    /// for in the selected name ("linerless", "deicut", "continuous", "thermal"). The presenter
    /// calls SetSupportPaperType and ChangeSelectedMediaType from its worker.
    /// </summary>
    internal class PaperTypeView : MediaSettingStepView, IPaperTypeView
    {
        /// <summary>
        /// Rows 0 to 3 place the choices at y = 8, 36, 64 and 92. Each Name is the string sent to
        /// the presenter when the user picks that choice, so renaming one changes what the
        /// presenter receives.
        /// </summary>
        private readonly RadioButton radioButton_linerless = NewChoice("radioButton_linerless", "Linerless label", 0);
        private readonly RadioButton radioButton_deicut = NewChoice("radioButton_deicut", "Die-cut label", 1);
        private readonly RadioButton radioButton_continuous = NewChoice("radioButton_continuous", "Continuous label", 2);
        private readonly RadioButton radioButton_thermal = NewChoice("radioButton_thermal", "Receipt (thermal paper)", 3);
        private readonly Button button_SkipSetting = new Button();

        /// <summary>
        /// True only while ChangeSelectedMediaType checks a choice, so that CheckedChanged shows
        /// the picture but does not report the change as the user's choice.
        /// </summary>
        private bool displayInProgress;

        private event MediaTypeSelectedEventHandler mediaTypeSelectedEvent;
        private event MediaTypeLoadEventHandler mediaTypeLoadEvent;
        private event SkipSettingsEventHandler skipSettingsEvent;

        public PaperTypeView() : base("PaperTypeView", "Select the paper type")
        {
            ShowDescription("Choose the paper that is loaded in the printer. The following steps set the printer up for it.\n\nSkip keeps the printer's current media setting and ends the media setting.");
            foreach (RadioButton choice in Choices)
            {
                // All four choices share one handler, which tells them apart by the sender.
                choice.CheckedChanged += this.radioButton_CheckedChanged;
                this.panel_Choices.Controls.Add(choice);
            }
            this.button_SkipSetting.Name = "button_SkipSetting";
            this.button_SkipSetting.Text = "Skip";
            this.button_SkipSetting.Location = new Point(420, 160);
            this.button_SkipSetting.Size = new Size(120, 26);
            // Skip raises the event with no arguments and does nothing when no handler has
            // subscribed.
            this.button_SkipSetting.Click += (s, e) => { if (this.skipSettingsEvent != null) this.skipSettingsEvent(); };
            this.panel_Choices.Controls.Add(this.button_SkipSetting);
        }

        private RadioButton[] Choices { get { return new[] { radioButton_linerless, radioButton_deicut, radioButton_continuous, radioButton_thermal }; } }

        private static RadioButton NewChoice(string name, string text, int row)
        {
            return new RadioButton { Name = name, Text = text, Location = new Point(8, 8 + row * 28), Size = new Size(300, 24) };
        }

        Control IPaperTypeView.View { get { return this; } }

        void IPaperTypeView.SubscribeMediaTypeSelectedEvent(MediaTypeSelectedEventHandler handler) { this.mediaTypeSelectedEvent += handler; }

        void IPaperTypeView.SubscribeMediaTypeLoadEvent(MediaTypeLoadEventHandler handler) { this.mediaTypeLoadEvent += handler; }

        void IPaperTypeView.SubscribeSkipSettingsEvent(SkipSettingsEventHandler handler) { this.skipSettingsEvent += handler; }

        /// <summary>
        /// media is the printer's media_type setting; a value this view does not know (or none)
        /// shows linerless, as the presenter then records.
        /// </summary>
        void IPaperTypeView.ChangeSelectedMediaType(String media)
        {
            OnUIThread(() =>
            {
                RadioButton choice;
                switch (media)
                {
                    case "die_cut_label": choice = radioButton_deicut; break;
                    case "continuous_label": choice = radioButton_continuous; break;
                    case "receipt": choice = radioButton_thermal; break;
                    // A switch on a null string takes the default branch, so null and unknown
                    // values both check linerless.
                    default: choice = radioButton_linerless; break;
                }
                this.displayInProgress = true;
                choice.Checked = true;
                this.displayInProgress = false;
                // Checking a choice that is already checked raises no CheckedChanged, so the
                // picture is also set here; for any other choice the handler has already set it.
                ShowPicture(Picture(choice));
            });
        }

        void IPaperTypeView.SetSupportPaperType(bool linerless, bool deicut, bool continuous, bool thermal)
        {
            OnUIThread(() =>
            {
                // Disabling a choice does not uncheck it, so a disabled choice can still be the
                // checked one shown by ChangeSelectedMediaType.
                radioButton_linerless.Enabled = linerless;
                radioButton_deicut.Enabled = deicut;
                radioButton_continuous.Enabled = continuous;
                radioButton_thermal.Enabled = thermal;
            });
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Raised when the control loads, so handlers must be subscribed before the view is
            // shown to receive it.
            if (this.mediaTypeLoadEvent != null) this.mediaTypeLoadEvent();
        }

        private Image Picture(RadioButton choice)
        {
            if (choice == radioButton_deicut) return Properties.Resources.Image_paper_type_diecut_label;
            if (choice == radioButton_continuous) return Properties.Resources.Image_paper_type_continuous_label;
            if (choice == radioButton_thermal) return Properties.Resources.Image_paper_type_receipt;
            // Choices are matched by reference; any choice other than the three above falls back
            // to the linerless picture.
            return Properties.Resources.Image_paper_type_linerless_label;
        }

        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            var choice = (RadioButton)sender;
            // CheckedChanged fires both for the choice being cleared and for the one being
            // checked; only the newly checked one goes on.
            if (!choice.Checked) return;
            ShowPicture(Picture(choice));
            // The picture follows every check, but a check made by ChangeSelectedMediaType is not
            // reported back.
            if (this.displayInProgress) return;
            if (this.mediaTypeSelectedEvent != null) this.mediaTypeSelectedEvent(choice.Name);
        }
    }
}

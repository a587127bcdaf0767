/*
 * Lays out the interface type pane in code and reports the user's radio button choice through
 * interfaceTypeSelectedEvent, passing the button text. The presenter fills in the buttons with
 * DisplaySelectableInterfaceTypes and marks the current one with DisplaySelectedInterfaceType.
 * Both methods set displayInProgress, so the Checked changes they make themselves are not reported
 * as user selections. Because a selection is matched by button text, the names act as keys.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The interface type pane: one choice per interface type along the top, and below it the port
    /// view of the selected type.
    /// </summary>
    internal class InterfaceTypeView : UserControl, IInterfaceTypeView
    {
        private readonly Label label_InterfaceType = new Label();
        private readonly FlowLayoutPanel flowLayoutPanel_InterfaceTypes = new FlowLayoutPanel();
        private readonly Panel panel_PortConfiguration = new Panel();

        /// <summary>
        /// While true, radioButton_CheckedChanged ignores events, so showing a selection does not
        /// come back to the presenter as a new one.
        /// </summary>
        private bool displayInProgress;

        private event InterfaceTypeSelectedEventHandler interfaceTypeSelectedEvent;

        public InterfaceTypeView()
        {
            this.SuspendLayout();
            this.label_InterfaceType.Text = "Select the interface of the printer:";
            this.label_InterfaceType.Dock = DockStyle.Top;
            this.label_InterfaceType.Height = 24;
            this.label_InterfaceType.Padding = new Padding(8, 6, 0, 0);
            this.flowLayoutPanel_InterfaceTypes.Name = "flowLayoutPanel_InterfaceTypes";
            this.flowLayoutPanel_InterfaceTypes.Dock = DockStyle.Top;
            this.flowLayoutPanel_InterfaceTypes.Height = 64;
            this.flowLayoutPanel_InterfaceTypes.Padding = new Padding(8, 0, 0, 0);
            // Keeps every type on one row within the fixed 64-pixel height.
            this.flowLayoutPanel_InterfaceTypes.WrapContents = false;
            this.panel_PortConfiguration.Name = "panel_PortConfiguration";
            this.panel_PortConfiguration.Dock = DockStyle.Fill;
            this.panel_PortConfiguration.AutoScroll = true;
            // Docked controls are laid out from the last added, so the fill panel comes first.
            this.Controls.Add(this.panel_PortConfiguration);
            this.Controls.Add(this.flowLayoutPanel_InterfaceTypes);
            this.Controls.Add(this.label_InterfaceType);
            this.Name = "InterfaceTypeView";
            this.Size = new Size(560, 380);
            this.ResumeLayout(false);
        }

        Control IInterfaceTypeView.View { get { return this; } }

        void IInterfaceTypeView.SubscribeInterfaceTypeSelectedEvent(InterfaceTypeSelectedEventHandler handler)
        { this.interfaceTypeSelectedEvent += handler; }

        void IInterfaceTypeView.DisplaySelectableInterfaceTypes(string[] names, Bitmap[] pictures)
        {
            this.displayInProgress = true;
            // The old buttons are removed; until DisplaySelectedInterfaceType runs, no button is
            // checked.
            this.flowLayoutPanel_InterfaceTypes.Controls.Clear();
            // Uses the same index into pictures, so pictures needs at least as many entries as
            // names, or this throws IndexOutOfRangeException.
            for (int i = 0; i < names.Length; i++)
            {
                var radioButton = new RadioButton();
                radioButton.Name = "radioButton_" + i;
                radioButton.Text = names[i];
                radioButton.Image = pictures[i];
                radioButton.TextImageRelation = TextImageRelation.ImageAboveText;
                radioButton.AutoSize = true;
                // All buttons share one container and so form one radio group: checking one
                // unchecks the others, and both buttons raise CheckedChanged.
                radioButton.CheckedChanged += this.radioButton_CheckedChanged;
                this.flowLayoutPanel_InterfaceTypes.Controls.Add(radioButton);
            }
            this.displayInProgress = false;
        }

        /// <summary>
        /// A type without a port view (a null configuration display) leaves the port area empty.
        /// </summary>
        void IInterfaceTypeView.DisplaySelectedInterfaceType(string name, Control configurationDisplay)
        {
            this.displayInProgress = true;
            // The cast holds because the panel only contains the buttons added above. A name that
            // matches no text leaves every button unchecked.
            foreach (RadioButton radioButton in this.flowLayoutPanel_InterfaceTypes.Controls)
            {
                radioButton.Checked = (radioButton.Text == name);
            }
            // The previous port view is removed from the panel but not disposed here.
            this.panel_PortConfiguration.Controls.Clear();
            if (configurationDisplay != null)
            {
                configurationDisplay.Dock = DockStyle.Fill;
                this.panel_PortConfiguration.Controls.Add(configurationDisplay);
            }
            this.displayInProgress = false;
        }

        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            var radioButton = (RadioButton)sender;
            // The flag test comes before everything else, so changes the view makes itself are
            // never reported.
            if (this.displayInProgress) return;
            // Moving from the first button to the second raises this twice, once for the button
            // being unchecked and once for the one being checked; only the second is reported.
            if (!radioButton.Checked) return;
            // A click that arrives before anyone has subscribed is dropped.
            if (this.interfaceTypeSelectedEvent == null) return;
            this.interfaceTypeSelectedEvent(radioButton.Text);
        }
    }
}

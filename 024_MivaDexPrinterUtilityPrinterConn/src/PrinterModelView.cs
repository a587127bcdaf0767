/*
 * Shows the list of printer models and, for the selected one, its picture, description and
 * emulation drop-down. It reports the user's model and emulation choices through two events. The
 * presenter fills the list with DisplaySelectablePrinterModels, then calls
 * DisplaySelectedPrinterModel for the current model and again after each model the user picks.
 * Both methods set displayInProgress, so selections they make are not sent back as events; only
 * choices the user makes in the list or the drop-down are.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The printer model pane: the model list on the left; the picture, description and emulation
    /// choice of the selected model on the right.
    /// </summary>
    internal class PrinterModelView : UserControl, IPrinterModelView
    {
        private readonly Label label_PrinterModel = new Label();
        private readonly ListBox listBox_PrinterModels = new ListBox();
        private readonly PictureBox pictureBox_PrinterModel = new PictureBox();
        private readonly Label label_Description = new Label();
        private readonly Label label_Emulation = new Label();
        private readonly ComboBox comboBox_Emulations = new ComboBox();

        /// <summary>
        /// Set while the view changes its own controls, so those changes are not reported back as
        /// user choices.
        /// </summary>
        private bool displayInProgress;

        /// <summary>
        /// Raised with the selected item's text, the model or emulation name as the presenter
        /// supplied it.
        /// </summary>
        private event PrinterModelSelectedEventHandler printerModelSelectedEvent;
        private event PrinterEmulationSelectedEventHandler printerEmulationSelectedEvent;

        public PrinterModelView()
        {
            this.SuspendLayout();
            this.label_PrinterModel.Text = "Select the printer model:";
            this.label_PrinterModel.Location = new Point(12, 12);
            this.label_PrinterModel.Size = new Size(220, 20);
            this.listBox_PrinterModels.Name = "listBox_PrinterModels";
            this.listBox_PrinterModels.Location = new Point(12, 36);
            this.listBox_PrinterModels.Size = new Size(220, 290);
            // Anchored top and bottom, the model list grows and shrinks with the control's height.
            this.listBox_PrinterModels.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.listBox_PrinterModels.SelectedIndexChanged += this.listBox_PrinterModels_SelectedIndexChanged;
            this.pictureBox_PrinterModel.Location = new Point(250, 36);
            this.pictureBox_PrinterModel.Size = new Size(160, 120);
            // Zoom scales each model picture to fit the box while keeping its proportions.
            this.pictureBox_PrinterModel.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox_PrinterModel.BorderStyle = BorderStyle.FixedSingle;
            this.label_Description.Location = new Point(250, 164);
            this.label_Description.Size = new Size(300, 90);
            this.label_Emulation.Text = "Emulation:";
            this.label_Emulation.Location = new Point(250, 262);
            this.label_Emulation.Size = new Size(300, 20);
            this.comboBox_Emulations.Name = "comboBox_Emulations";
            // The user can only pick an offered emulation, never type one.
            this.comboBox_Emulations.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Emulations.Location = new Point(250, 286);
            this.comboBox_Emulations.Size = new Size(220, 24);
            this.comboBox_Emulations.SelectedIndexChanged += this.comboBox_Emulations_SelectedIndexChanged;
            this.Controls.AddRange(new Control[] { this.label_PrinterModel, this.listBox_PrinterModels, this.pictureBox_PrinterModel, this.label_Description, this.label_Emulation, this.comboBox_Emulations });
            this.Name = "PrinterModelView";
            this.Size = new Size(560, 340);
            this.ResumeLayout(false);
        }

        Control IPrinterModelView.View { get { return this; } }

        void IPrinterModelView.SubscribePrinterModelSelectedEvent(PrinterModelSelectedEventHandler handler)
        { this.printerModelSelectedEvent += handler; }

        void IPrinterModelView.SubscribePrinterEmulationSelectedEvent(PrinterEmulationSelectedEventHandler handler)
        { this.printerEmulationSelectedEvent += handler; }

        void IPrinterModelView.DisplaySelectablePrinterModels(string[] names)
        {
            this.displayInProgress = true;
            this.listBox_PrinterModels.BeginUpdate();
            this.listBox_PrinterModels.Items.Clear();
            this.listBox_PrinterModels.Items.AddRange(names);
            this.listBox_PrinterModels.EndUpdate();
            this.displayInProgress = false;
        }

        void IPrinterModelView.DisplaySelectedPrinterModel(string name, string description, string[] supportedPrinterEmulations, string selectedPrinterEmulation)
        {
            this.displayInProgress = true;
            // Selecting the model here raises SelectedIndexChanged; the guard flag keeps that from
            // being reported as a new user choice and looping back to the presenter.
            this.listBox_PrinterModels.SelectedItem = name;
            this.label_Description.Text = description;
            this.pictureBox_PrinterModel.Image = GetPicture(name);
            // The emulation list is rebuilt for every displayed model, because each model offers
            // its own set, and the given emulation is then selected.
            this.comboBox_Emulations.Items.Clear();
            this.comboBox_Emulations.Items.AddRange(supportedPrinterEmulations);
            this.comboBox_Emulations.SelectedItem = selectedPrinterEmulation;
            this.displayInProgress = false;
        }

        /// <summary>
        /// A model this library has no picture for is shown without one.
        /// </summary>
        private static Image GetPicture(string name)
        {
            // The name is mapped back to a PrinterModel to look up its picture. A model without a
            // picture throws ArgumentOutOfRangeException, and the null returned then clears the
            // picture box.
            try
            {
                return ResourcesMapper.GetPrinterModelPicture(PrinterModelEnumMapper.MapValue(name));
            }
            catch (ArgumentOutOfRangeException)
            {
                return null;
            }
        }

        private void listBox_PrinterModels_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.displayInProgress) return;
            // A -1 index, with nothing selected, is not reported.
            if (this.listBox_PrinterModels.SelectedIndex == -1) return;
            if (this.printerModelSelectedEvent == null) return;
            // The presenter answers with DisplaySelectedPrinterModel, which refreshes the picture,
            // description and emulations.
            this.printerModelSelectedEvent((string)this.listBox_PrinterModels.SelectedItem);
        }

        private void comboBox_Emulations_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.displayInProgress) return;
            // Same checks as the model list: ignore the view's own changes, an empty selection and
            // a missing handler.
            if (this.comboBox_Emulations.SelectedIndex == -1) return;
            if (this.printerEmulationSelectedEvent == null) return;
            this.printerEmulationSelectedEvent((string)this.comboBox_Emulations.SelectedItem);
        }
    }
}

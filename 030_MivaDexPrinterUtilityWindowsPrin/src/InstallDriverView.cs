/*
 * A user control with two label-and-button pairs, one for a missing driver and one for COM port
 * settings, whose visibility is set through IInstallDriverView. Button clicks are forwarded as the
 * interface's events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.WindowsPrinterQueueFn
{
    /// <summary>
    /// Shown instead of the queue list when the printer's driver is not installed or the COM
    /// port's settings differ from the connection's: one button installs the driver, the other
    /// configures the COM port.
    /// </summary>
    internal class InstallDriverView : UserControl, IInstallDriverView
    {
        /// <summary>
        /// The driver pair sits at y 12 and 36 and the COM pair at y 76 and 100, so both pairs can
        /// be shown at once without overlapping.
        /// </summary>
        private readonly Label label_Driver = new Label { Name = "label_Driver", Location = new Point(12, 12), Size = new Size(420, 20), Text = "The printer driver is not installed." };
        private readonly Button button_InstallDriver = new Button { Name = "button_InstallDriver", Location = new Point(12, 36), Size = new Size(160, 27), Text = "Install Driver" };
        private readonly Label label_ComSettings = new Label { Name = "label_ComSettings", Location = new Point(12, 76), Size = new Size(420, 20), Text = "The COM port settings do not match the printer connection." };
        private readonly Button button_ConfigureCom = new Button { Name = "button_ConfigureCom", Location = new Point(12, 100), Size = new Size(160, 27), Text = "Configure COM Port" };

        private event ConfigureComSettingsEventHandler configureComSettingsEvent;
        private event InstallDriverEventHandler installDriverEvent;

        /// <summary>
        /// Ends by hiding every control, so a new view shows nothing until one of the Show methods
        /// runs.
        /// </summary>
        public InstallDriverView()
        {
            Name = "InstallDriverView";
            Controls.AddRange(new Control[] { label_Driver, button_InstallDriver, label_ComSettings, button_ConfigureCom });
            // The lambdas raise the events without a null check, so a handler must be subscribed
            // to each event before its button can be clicked.
            button_InstallDriver.Click += (s, e) => installDriverEvent();
            button_ConfigureCom.Click += (s, e) => configureComSettingsEvent();
            ((IInstallDriverView)this).InvisibleDisplay();
        }

        void IInstallDriverView.ShowDriverInstalledDisplay(bool installed)
        {
            // The argument is inverted: true means the driver is installed, which hides the driver
            // pair, and false shows it.
            label_Driver.Visible = !installed;
            button_InstallDriver.Visible = !installed;
        }

        void IInstallDriverView.ShowComPortSettingsMismatchDisplay(bool mismatched)
        {
            // Not inverted, unlike the driver call: true shows the COM pair. The two pairs are set
            // independently of each other.
            label_ComSettings.Visible = mismatched;
            button_ConfigureCom.Visible = mismatched;
        }

        void IInstallDriverView.InvisibleDisplay()
        {
            // Chained assignment hides both controls of each pair.
            label_Driver.Visible = button_InstallDriver.Visible = false;
            label_ComSettings.Visible = button_ConfigureCom.Visible = false;
        }

        Control IInstallDriverView.View
        {
            get { return this; }
        }

        /// <summary>
        /// Explicit event accessors forward subscriptions to the private events that the click
        /// lambdas raise.
        /// </summary>
        event ConfigureComSettingsEventHandler IInstallDriverView.configureComSettingsEvent
        {
            add { configureComSettingsEvent += value; }
            remove { configureComSettingsEvent -= value; }
        }

        event InstallDriverEventHandler IInstallDriverView.installDriverEvent
        {
            add { installDriverEvent += value; }
            remove { installDriverEvent -= value; }
        }
    }
}

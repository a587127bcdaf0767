/*
 * Runs the scanner configuration dialog. It binds the view's five request callbacks to handlers
 * that edit the scanner registration, fills in the logical device names and the timeout, and only
 * then shows the view. With ScannerConfigurationView, Show calls ShowDialog, so the constructor
 * returns only after the dialog closes, and every edit happens inside the handlers while it is
 * open. Each handler changes the scanner, rereads the scanner's values into the view, and turns
 * any exception into an error message box, so no failure escapes into the form's event code.
 */
using System.Linq;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
    class ScannerConfigurationPresenter
    {
        IScannerConfigurationView view;
        IScannerRegistration scanner;
        PrinterEmulation printerEmulation;
        InterfaceType interfaceType;
        IPrinterConnection printerConnection;

        /// <summary>
        /// The order is required: the subscriptions and the initial display must happen before
        /// Show, because a modal Show does not return until the user closes the dialog.
        /// </summary>
        public ScannerConfigurationPresenter(IScannerConfigurationView _view,
                                            IScannerRegistration _scanner,
                                            IPrinterConnection _printerConnection)
        {
            view = _view;
            scanner = _scanner;
            printerEmulation = _printerConnection.PrinterEmulation;
            interfaceType = _printerConnection.InterfaceType;
            printerConnection = _printerConnection;

            view.SubscribeRequests(WhenAddNewLDNRequested,
                                    WhenDeleteLDNRequested,
                                    WhenTimeoutChangeRequested,
                                    WhenSaveRegistrationRequested,
                                    WhenRestoreDefaultsRequested);

            this.DisplayLDNList();
            this.DisplaySettings();

            this.view.Show(this.scanner.DeviceName + " " + Properties.Resources.String_Configuration);
        }

        void WhenAddNewLDNRequested()
        {
            string inputText;
            // Only Cancel aborts. Any other result goes on to the checks below with the entered
            // text.
            if (view.ShowInputBox(Properties.Resources.String_LDNQuery_InputText,
                                    Properties.Resources.String_LDNQuery_InputTitle,
                                    string.Empty,
                                    false,
                                    System.Windows.Forms.MessageBoxButtons.OKCancel,
                                    out inputText) == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }

            // A name containing a backslash is rejected here and never reaches the scanner. For
            // example, "A\B" gets the bad-name message.
            if (inputText.Contains("\\"))
            {
                view.ShowMessageBox(Properties.Resources.String_BadLogicalPOSName,
                            Properties.Resources.String_FailureTitle,
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Error);
            }
            else
            {
                try
                {
                    scanner.AddLogicalName(inputText);
                    // The list is rebuilt from the scanner rather than by appending the input.
                    // That way it shows whatever the registration actually holds, and the new last
                    // name becomes the selection.
                    this.DisplayLDNList();
                }
                catch
                {
                    view.ShowMessageBox(Properties.Resources.String_AddLDN_FailureText,
                                        Properties.Resources.String_FailureTitle,
                                        System.Windows.Forms.MessageBoxButtons.OK,
                                        System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }

        void WhenDeleteLDNRequested(string name)
        {
            // Only an explicit No cancels. The name is the list selection that the view passes in.
            if (view.ShowMessageBox(Properties.Resources.String_DeleteLogicalDevice_Confirmation,
                                            Properties.Resources.String_ConfirmationTitle,
                                            System.Windows.Forms.MessageBoxButtons.YesNo,
                                            System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }

            try
            {
                scanner.DeleteLogicalName(name);
                this.DisplayLDNList();
            }
            catch
            {
                view.ShowMessageBox(Properties.Resources.String_DeleteLDN_FailureText,
                                    Properties.Resources.String_FailureTitle,
                                    System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// The timeout comes from the view's numeric control, whose designer range is 200 to 30000.
        /// </summary>
        void WhenTimeoutChangeRequested(uint timeout)
        {
            try
            {
                scanner.TimeOut = timeout;
                // The timeout is read back from the scanner so the control shows the stored value.
                // The view sets its updating flag while doing so, which keeps this refresh from
                // raising another change request.
                this.DisplaySettings();
            }
            catch
            {
                view.ShowMessageBox(Properties.Resources.String_SettingRegistration_FailureText,
                                    Properties.Resources.String_FailureTitle,
                                    System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        void WhenSaveRegistrationRequested()
        {
            try
            {
                // This is raised by the OK button. The view closes right after this returns, even
                // when the catch below has shown a failure.
                scanner.SaveRegistration();
            }
            catch
            {
                view.ShowMessageBox(Properties.Resources.String_SettingRegistration_FailureText,
                                    Properties.Resources.String_FailureTitle,
                                    System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        void WhenRestoreDefaultsRequested()
        {
            try
            {
                // Only the timeout is redisplayed after the reset. The logical name list is left
                // as it was shown.
                this.scanner.ResetDefaults();
                this.DisplaySettings();
            }
            catch
            {
                view.ShowMessageBox(Properties.Resources.String_RestoreDefaults_FailureText,
                                    Properties.Resources.String_FailureTitle,
                                    System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// An empty name array clears the list and disables the delete button, so delete can't be
        /// asked for without a selection. Otherwise the last name is selected; for { "A", "B", "C"
        /// } that is "C".
        /// </summary>
        void DisplayLDNList()
        {
            string[] names = this.scanner.GetLogicalNames();
            if (names.Length == 0)
            {
                this.view.ListLogicalDeviceNames(null, null);
                this.view.LogicalDeviceActionsEnabled = false;
            }
            else
            {
                this.view.ListLogicalDeviceNames(names, names[names.Length - 1]);
                this.view.LogicalDeviceActionsEnabled = true;
            }
        }

        void DisplaySettings()
        {
            this.view.DisplayTimeoutSetting(this.scanner.TimeOut);
        }
    }
}

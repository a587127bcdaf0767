/*
 * Runs the tone indicator configuration dialog, following the same steps as the scanner presenter
 * but against IToneIndicatorRegistration. The constructor subscribes the five request handlers,
 * shows the current logical names and timeout, and then calls Show, which for a modal view blocks
 * until the dialog closes. Every handler changes the tone indicator registration, rereads the
 * stored values into the view, and reports any exception in an error message box instead of
 * letting it propagate.
 */
using System.Linq;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
    class ToneIndicatorConfigurationPresenter
    {
        IToneIndicatorConfigurationView view;
        IToneIndicatorRegistration toneindicator;
        PrinterEmulation printerEmulation;
        InterfaceType interfaceType;
        IPrinterConnection printerConnection;

        /// <summary>
        /// The handlers must be subscribed and the view filled before Show, because nothing after a
        /// modal Show runs until the dialog is closed.
        /// </summary>
        public ToneIndicatorConfigurationPresenter(IToneIndicatorConfigurationView _view,
                                            IToneIndicatorRegistration _toneindicator,
                                            IPrinterConnection _printerConnection)
        {
            view = _view;
            toneindicator = _toneindicator;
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

            this.view.Show(this.toneindicator.DeviceName + " " + Properties.Resources.String_Configuration);
        }

        void WhenAddNewLDNRequested()
        {
            string inputText;
            // Only Cancel returns early. Every other result takes the entered text on to
            // validation.
            if (view.ShowInputBox(Properties.Resources.String_LDNQuery_InputText,
                                    Properties.Resources.String_LDNQuery_InputTitle,
                                    string.Empty,
                                    false,
                                    System.Windows.Forms.MessageBoxButtons.OKCancel,
                                    out inputText) == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }

            // A name containing a backslash, such as "X\Y", gets the bad-name message and is never
            // passed to AddLogicalName.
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
                    toneindicator.AddLogicalName(inputText);
                    // The list is reloaded from the registration after the add, so the selection
                    // lands on its last name.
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
            // The deletion goes ahead unless the user answers No. The name is whatever the view
            // passed as the current selection.
            if (view.ShowMessageBox(Properties.Resources.String_DeleteLogicalDevice_Confirmation,
                                            Properties.Resources.String_ConfirmationTitle,
                                            System.Windows.Forms.MessageBoxButtons.YesNo,
                                            System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }

            try
            {
                toneindicator.DeleteLogicalName(name);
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
        /// The value comes from the timeout control, which the view limits to 200 through 30000.
        /// </summary>
        void WhenTimeoutChangeRequested(uint timeout)
        {
            try
            {
                toneindicator.TimeOut = timeout;
                // The stored timeout is redisplayed from the registration. The view's updating
                // flag keeps that write from firing another change request.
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
                // This is called on OK, before the view closes. If it fails, the message is shown
                // but the dialog still closes.
                toneindicator.SaveRegistration();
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
                // Only the timeout is refreshed after the reset. The name list is not reloaded
                // here.
                this.toneindicator.ResetDefaults();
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
        /// With no names, the list is cleared and delete is disabled. Otherwise the last entry is
        /// selected; for { "T1", "T2" } that is "T2".
        /// </summary>
        void DisplayLDNList()
        {
            string[] names = this.toneindicator.GetLogicalNames();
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
            // Both the initial display and each refresh take the timeout from the registration,
            // not from the control.
            this.view.DisplayTimeoutSetting(this.toneindicator.TimeOut);
        }
    }
}

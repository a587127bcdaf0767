/*
 * Drives the line display configuration dialog against one line display registration. The
 * constructor subscribes five request handlers, fills the logical name list and the timeout, then
 * shows the view, returning once the dialog closes. Each handler changes the registration and then
 * redraws what it affected; it catches any exception and reports it in a message box, leaving the
 * dialog open. Saving happens only when the view raises its save request.
 */
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
    internal class LineDisplayConfigurationPresenter
    {
        private ILineDisplayConfigurationView view;
        private ILineDisplayRegistration linedisplay;
        private PrinterEmulation printerEmulation;
        private InterfaceType interfaceType;
        private IPrinterConnection printerConnection;

            public LineDisplayConfigurationPresenter(ILineDisplayConfigurationView _view, ILineDisplayRegistration _linedisplay, IPrinterConnection _printerConnection)
        {
            view = _view;
            linedisplay = _linedisplay;
            // Reading the emulation and interface type dereferences the connection, so a null
            // connection throws here before the view is touched.
            printerEmulation = _printerConnection.PrinterEmulation;
            interfaceType = _printerConnection.InterfaceType;
            printerConnection = _printerConnection;

            // Handlers must be in place before the view is filled and shown, because Show blocks
            // and any later lines would only run after the dialog closes.
            view.SubscribeRequests(
                new AddNewLineDisplayLDNRequestHandler(WhenAddNewLDNRequested),
                new DeleteLineDisplayLDNRequestHandler(WhenDeleteLDNRequested),
                new LineDisplayTimeoutChangeRequestHandler(WhenTimeoutChangeRequested),
                new SaveLineDisplayRegistrationRequestHandler(WhenSaveRegistrationRequested),
                new RestoreLineDisplayDefaultsRequestHandler(WhenRestoreDefaultsRequested)
                );

            DisplayLDNList();
            DisplaySettings();

            view.Show(linedisplay.DeviceName + " " + Properties.Resources.String_Configuration);
        }

        private void WhenAddNewLDNRequested()
        {
            string name;
            if (view.ShowInputBox(Properties.Resources.String_LDNQuery_InputText, Properties.Resources.String_LDNQuery_InputTitle, string.Empty, false, MessageBoxButtons.OKCancel, out name)== DialogResult.Cancel)
                return;

            // Names holding a backslash are turned away before the registration sees them.
            if (name.Contains("\\"))
            {
                view.ShowMessageBox(Properties.Resources.String_BadLogicalPOSName, Properties.Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                // If adding fails, the list is not redrawn and a generic error is shown; the
                // exception itself is dropped.
                linedisplay.AddLogicalName(name);
                DisplayLDNList();
            }
            catch
            {
                view.ShowMessageBox(Properties.Resources.String_AddLDN_FailureText, Properties.Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void WhenDeleteLDNRequested(string name)
        {
            // Only a No answer cancels. The name comes from the list's selected item in the view.
            if (view.ShowMessageBox(Properties.Resources.String_DeleteLogicalDevice_Confirmation, Properties.Resources.String_ConfirmationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                return;

            try
            {
                linedisplay.DeleteLogicalName(name);
                DisplayLDNList();
            }
            catch
            {
                view.ShowMessageBox(Properties.Resources.String_DeleteLDN_FailureText, Properties.Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void WhenTimeoutChangeRequested(uint timeout)
        {
            try
            {
                // The new value goes straight to the registration object and is then read back for
                // display, so the control shows what the registration kept. It is not saved until
                // the save request.
                linedisplay.TimeOut = timeout;
                DisplaySettings();
            }
            catch
            {
                view.ShowMessageBox(Properties.Resources.String_SettingRegistration_FailureText, Properties.Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void WhenSaveRegistrationRequested()
        {
            try
            {
                linedisplay.SaveRegistration();
            }
            catch
            {
                view.ShowMessageBox(Properties.Resources.String_SettingRegistration_FailureText, Properties.Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void WhenRestoreDefaultsRequested()
        {
            try
            {
                // Only the timeout is redrawn after a reset; the logical name list is left as
                // shown.
                linedisplay.ResetDefaults();
                DisplaySettings();
            }
            catch
            {
                view.ShowMessageBox(Properties.Resources.String_RestoreDefaults_FailureText, Properties.Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// With names {A, B}, the list shows both, B (the last entry) is selected and Delete is
        /// enabled. With no names, the list is cleared and Delete is disabled, so Delete cannot be
        /// pressed on an empty list.
        /// </summary>
        private void DisplayLDNList()
        {
            string[] names = linedisplay.GetLogicalNames();
            
            if (names.Length == 0)
            {
                view.ListLogicalDeviceNames(null, null);
                view.LogicalDeviceActionsEnabled = false;
            }
            else
            {
                view.ListLogicalDeviceNames(names, names[names.Length - 1]);
                view.LogicalDeviceActionsEnabled = true;
            }
        }

        private void DisplaySettings()
        {
            view.DisplayTimeoutSetting(linedisplay.TimeOut);
        }
    }
}

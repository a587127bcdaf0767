/*
 * Edits one cash drawer's registration through a configuration view. The constructor hands the
 * view ten callbacks, renders the logical names and settings, then shows the view titled with the
 * device name. Each setting callback writes one registration property and re-renders every
 * setting, because the circuit and status values decide which other controls are enabled. A
 * failure in any call is caught and reported in a message box. Printer emulation and interface
 * type are copied once at construction, while the printer model is read from the connection on
 * every render.
 */
using System;
using System.Windows.Forms;

using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.OPOSRegistryFn.Properties;

namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
    class CashDrawerConfigurationPresenter
    {
        ICashDrawerConfigurationView view;
        ICashDrawerRegistration cashDrawer;

        /// <summary>
        /// Taken once in the constructor; later changes on the connection are not seen by
        /// DisplaySettings.
        /// </summary>
        readonly PrinterEmulation printerEmulation;
        readonly InterfaceType interfaceType;
        readonly IPrinterConnection printerConnection;

        public CashDrawerConfigurationPresenter(ICashDrawerConfigurationView _view, ICashDrawerRegistration _cashDrawer, IPrinterConnection _printerConnection)
        {
            view            = _view;
            cashDrawer      = _cashDrawer;

            printerEmulation = _printerConnection.PrinterEmulation;
            interfaceType    = _printerConnection.InterfaceType;
            printerConnection = _printerConnection;

            // Subscribing before the first render and Show means no request from the view arrives
            // without a handler.
            view.SubscribeRequests(WhenAddNewLDNRequested,
                                   WhenDeleteLDNRequested,
                                   WhenCircuitChangeRequested,
                                   WhenOnPulseWidthChangeRequested,
                                   WhenOffPulseWidthChangeRequested,
                                   WhenStatusSupportChangeRequested,
                                   WhenStatusSignalTypeChangeRequested,
                                   WhenTimeoutChangeRequested,
                                   WhenSaveRegistrationRequested,
                                   WhenRestoreDefaultsRequested);

            DisplayLDNList();
            DisplaySettings();

            view.Show(cashDrawer.DeviceName + " " + Resources.String_Configuration);
        }

        void WhenAddNewLDNRequested()
        {
            // Only Cancel aborts; an empty entry is not rejected here and is passed on to
            // AddLogicalName.
            if (view.ShowInputBox(Resources.String_LDNQuery_InputText, Resources.String_LDNQuery_InputTitle, string.Empty, false, MessageBoxButtons.OKCancel, out var name) == DialogResult.Cancel)
                return;

            // A name containing a backslash is refused with an error before the registration is
            // touched.
            if (name.Contains("\\"))
            {
                view.ShowMessageBox(Resources.String_BadLogicalPOSName, Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                cashDrawer.AddLogicalName(name);
                // The list is refreshed only on success; any exception is swallowed and shown as a
                // generic add failure.
                DisplayLDNList();
            }
            catch
            {
                view.ShowMessageBox(Resources.String_AddLDN_FailureText, Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void WhenDeleteLDNRequested(string name)
        {
            // Only an explicit No cancels; a failed delete leaves the list as it was and shows an
            // error.
            if (view.ShowMessageBox(Resources.String_DeleteLogicalDevice_Confirmation, Resources.String_ConfirmationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                return;

            try
            {
                cashDrawer.DeleteLogicalName(name);
                DisplayLDNList();
            }
            catch
            {
                view.ShowMessageBox(Resources.String_DeleteLDN_FailureText, Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void WhenCircuitChangeRequested(bool primaryCircuit)
        {
            try
            {
                cashDrawer.Channel1 = primaryCircuit;
                // Re-rendering matters here because the circuit choice decides whether the
                // pulse-width controls are enabled; if the setter throws, the view is not
                // refreshed.
                DisplaySettings();
            }
            catch
            {
                view.ShowMessageBox(Resources.String_SettingRegistration_FailureText, Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void WhenOnPulseWidthChangeRequested(uint onPulseWidth)
        {
            try
            {
                // The value is stored as given, with no range check in this presenter.
                cashDrawer.OnPulseWidth = onPulseWidth;
                DisplaySettings();
            }
            catch
            {
                view.ShowMessageBox(Resources.String_SettingRegistration_FailureText, Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void WhenOffPulseWidthChangeRequested(uint offPulseWidth)
        {
            try
            {
                cashDrawer.OffPulseWidth = offPulseWidth;
                DisplaySettings();
            }
            catch
            {
                view.ShowMessageBox(Resources.String_SettingRegistration_FailureText, Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void WhenStatusSupportChangeRequested(bool supported)
        {
            try
            {
                // Toggling status support changes whether the signal-type control is enabled,
                // hence the full re-render.
                cashDrawer.CapStatus = supported;
                DisplaySettings();
            }
            catch
            {
                view.ShowMessageBox(Resources.String_SettingRegistration_FailureText, Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }           
        }

        void WhenStatusSignalTypeChangeRequested(bool normalSignal)
        {
            try
            {
                cashDrawer.ActiveHigh = normalSignal;
                DisplaySettings();
            }
            catch
            {
                view.ShowMessageBox(Resources.String_SettingRegistration_FailureText, Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }            
        }

        void WhenTimeoutChangeRequested(uint timeout)
        {
            try
            {
                cashDrawer.TimeOut = timeout;
                DisplaySettings(); 
            }
            catch
            {
                view.ShowMessageBox(Resources.String_SettingRegistration_FailureText, Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }                        
        }
        
        void WhenSaveRegistrationRequested()
        {
            try
            {
               // Saving does not re-render the view; only a failure gives visible feedback.
               cashDrawer.SaveRegistration();
            }
            catch
            {
                view.ShowMessageBox(Resources.String_SettingRegistration_FailureText, Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }         
        }

        void WhenRestoreDefaultsRequested()
        {
            try
            {
                // Restoring defaults re-renders the settings but does not re-read the logical-name
                // list.
                cashDrawer.ResetDefaults();
                DisplaySettings();                
            }
            catch
            {
                view.ShowMessageBox(Resources.String_RestoreDefaults_FailureText, Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }            
        }
        void DisplayLDNList()
        {
            String[] ldnList = cashDrawer.GetLogicalNames();
            // With no names, both the list and the selection are null, and the logical-device
            // actions are switched off.
            if (ldnList.Length == 0)
            {
                view.ListLogicalDeviceNames(null, null);
                view.LogicalDeviceActionsEnabled = false;
            }
            else
            {
                // Otherwise the last array element is selected; for example, with names A, B and C
                // the view highlights C.
                view.ListLogicalDeviceNames(ldnList, ldnList[ldnList.Length - 1]);
                view.LogicalDeviceActionsEnabled = true;
            }
        }

        void DisplaySettings()
        {
            // Pulse widths are displayed in every branch; only whether they can be edited varies.
            if (cashDrawer.Channel1)
            {
                view.DisplayCircuit(true);
                view.PulseWidthSettingsEnabled = true;
                view.DisplayOnPulseWidth(cashDrawer.OnPulseWidth);
                view.DisplayOffPulseWidth(cashDrawer.OffPulseWidth);
            }
            else if (printerConnection.PrinterModel == PrinterModel.TSP143IVBI)
            {
                // The TSP143IVBI model keeps pulse widths editable even on the secondary circuit.
                view.DisplayCircuit(false);
                view.PulseWidthSettingsEnabled = true;
                view.DisplayOnPulseWidth(cashDrawer.OnPulseWidth);
                view.DisplayOffPulseWidth(cashDrawer.OffPulseWidth);
            }
            else
            {
                view.DisplayCircuit(false);
                // Any other model on the secondary circuit allows editing only under Line
                // emulation; under any other emulation the widths are shown but disabled.
                view.PulseWidthSettingsEnabled = printerEmulation == PrinterEmulation.Line;
                view.DisplayOnPulseWidth(cashDrawer.OnPulseWidth);
                view.DisplayOffPulseWidth(cashDrawer.OffPulseWidth);
            }

            // Signal type is editable only while status is supported, unless the next rule
            // overrides it.
            view.StatusSignalTypeSettingEnabled = cashDrawer.CapStatus;

            // Line emulation with any interface other than Unset disables both status controls,
            // whatever CapStatus says; their values are still displayed below.
            if (printerEmulation == PrinterEmulation.Line && interfaceType != InterfaceType.Unset)
            {
                view.StatusSettingEnabled = false;
                view.StatusSignalTypeSettingEnabled = false;
            }

            view.DisplayStatusSupport(cashDrawer.CapStatus);
            view.DisplayStatusSignalType(cashDrawer.ActiveHigh);
            view.DisplayTimeoutSetting(cashDrawer.TimeOut);
        }
    }
}

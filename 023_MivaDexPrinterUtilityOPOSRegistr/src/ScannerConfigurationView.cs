/*
 * A WinForms dialog that implements IScannerConfigurationView and holds no device settings itself.
 * User actions are forwarded to delegates that the presenter registers, and values the presenter
 * pushes are shown in the controls. The updating flag is set around every programmatic change to a
 * control, so the control events it triggers are ignored instead of coming back to the presenter
 * as new requests. Message and input boxes come from helper providers. OK raises the save request
 * and then closes, while Cancel closes without it.
 */
using System;
using System.Windows.Forms;
using MivaDex.Helpers.MsgBox;
using MivaDex.Helpers.InputBox;

namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
    public partial class ScannerConfigurationView : Form, IScannerConfigurationView
    {
        /// <summary>
        /// Created once in the constructor and reused for every message box. The input box
        /// provider, by contrast, is created anew on each call.
        /// </summary>
        IMsgBoxProvider msgBoxProvider;

        /// <summary>
        /// True only while the presenter is writing into the controls. Every event handler except
        /// OK and Cancel returns early while it is set.
        /// </summary>
        bool updating;

        /// <summary>
        /// Each field is null until SubscribeRequests runs, which is why every handler checks it
        /// before invoking.
        /// </summary>
        AddNewScannerLDNRequestHandler addNewScannerLDNRequestHandlers;
        DeleteScannerLDNRequestHandler deleteScannerLDNRequestHandlers;
        ScannerTimeoutChangeRequestHandler ScannerTimeoutChangeRequestHandlers;
        SaveScannerRegistrationRequestHandler saveScannerRegistrationRequestHandlers;
        RestoreScannerDefaultsRequestHandler restoreScannerDefaultsRequestHandlers;

        public ScannerConfigurationView()
        {
            InitializeComponent();

            this.Icon = MivaDex.PrinterUtility.OPOSRegistryFn.Properties.Resources.AppIcon;
            this.msgBoxProvider = MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider();
        }

        /// <summary>
        /// The handlers are combined with +=, so subscribing twice would make each request run
        /// twice.
        /// </summary>
        void IScannerConfigurationView.SubscribeRequests(AddNewScannerLDNRequestHandler addNewScannerLDNRequestHandler,
                                                            DeleteScannerLDNRequestHandler deleteScannerLDNRequestHandler,                                                            
                                                            ScannerTimeoutChangeRequestHandler scannerTimeoutChangeRequestHandler,
                                                            SaveScannerRegistrationRequestHandler saveScannerRegistrationRequestHandler,
                                                            RestoreScannerDefaultsRequestHandler restoreScannerDefaultsRequestHandler)
        {
            this.addNewScannerLDNRequestHandlers += addNewScannerLDNRequestHandler;
            this.deleteScannerLDNRequestHandlers += deleteScannerLDNRequestHandler;
            this.ScannerTimeoutChangeRequestHandlers += scannerTimeoutChangeRequestHandler;
            this.saveScannerRegistrationRequestHandlers += saveScannerRegistrationRequestHandler;
            this.restoreScannerDefaultsRequestHandlers += restoreScannerDefaultsRequestHandler;
        }

        void IScannerConfigurationView.Show(string windowTitle)
        {
            this.Text = windowTitle;
            // ShowDialog is modal, so this returns only once a button handler calls Close.
            this.ShowDialog();
        }

        DialogResult IScannerConfigurationView.ShowMessageBox(string text,
                                                    string caption,
                                                    MessageBoxButtons buttons,
                                                    MessageBoxIcon icon)
        {
            return this.msgBoxProvider.Show(text, caption, buttons, icon);
        }

        DialogResult IScannerConfigurationView.ShowInputBox(string text,
                                                    string caption,
                                                    string defaultValue,
                                                    bool acceptsBlackResponse,
                                                    MessageBoxButtons buttons,
                                                    out string response)
        {
            // A new provider is made for each prompt. Both the dialog result and the response come
            // straight from it.
            MivaDex.Helpers.InputBox.IInputBoxProvider p = MivaDex.Helpers.InputBox.Factory.I.New_InputBoxProvider();
            return p.ShowInputBox(text, caption, defaultValue, acceptsBlackResponse, buttons, out response);
        }

        /// <summary>
        /// Only the delete button is toggled. The add button stays enabled so that a first name can
        /// be added to an empty list.
        /// </summary>
        bool IScannerConfigurationView.LogicalDeviceActionsEnabled
        {
            get
            {
                return this.button_DeleteLDN.Enabled;
            }
            set
            {
                this.button_DeleteLDN.Enabled = value;
            }
        }

        void IScannerConfigurationView.ListLogicalDeviceNames(string[] names, string selectedName)
        {
            this.updating = true;

            this.listBox_LogicalDeviceNames.Items.Clear();
            if (names != null)
            {
                this.listBox_LogicalDeviceNames.Items.AddRange(names);
                // The selection is set only when names are given. A null array just leaves the
                // list empty.
                this.listBox_LogicalDeviceNames.SelectedItem = selectedName;
            }

            this.updating = false;
        }

        void IScannerConfigurationView.DisplayTimeoutSetting(uint milliseconds)
        {
            this.updating = true;

            // NumericUpDown throws ArgumentOutOfRangeException for a value outside its Minimum and
            // Maximum, which the designer sets to 200 and 30000. Any timeout pushed here must
            // therefore lie in that range.
            this.numericUpDown_Timeout.Value = (decimal)milliseconds;

            this.updating = false;
        }

        void button_AddNewLDN_Click(object sender, EventArgs e)
        {
            if (this.updating) return;
            if (this.addNewScannerLDNRequestHandlers == null) return;
            this.addNewScannerLDNRequestHandlers();
        }

        void button_DeleteLDN_Click(object sender, EventArgs e)
        {
            if (this.updating) return;
            if (this.deleteScannerLDNRequestHandlers == null) return;
            // SelectedItem is null when nothing is selected, and it is passed on to the presenter
            // as is.
            this.deleteScannerLDNRequestHandlers((string)this.listBox_LogicalDeviceNames.SelectedItem);
        }

        private void numericUpDown_Timeout_ValueChanged(object sender, EventArgs e)
        {
            if (this.updating) return;
            if (this.ScannerTimeoutChangeRequestHandlers == null) return;
            // The control's minimum of 200 keeps this decimal positive, so the cast to uint cannot
            // go negative.
            this.ScannerTimeoutChangeRequestHandlers((uint)this.numericUpDown_Timeout.Value);
        }

        private void button_RestoreDefaults_Click(object sender, EventArgs e)
        {
            if (this.updating) return;
            if (this.restoreScannerDefaultsRequestHandlers == null) return;
            this.restoreScannerDefaultsRequestHandlers();
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // The save request runs before Close. Any failure it reports is handled by the
            // presenter, so the dialog closes either way.
            if (this.saveScannerRegistrationRequestHandlers != null)
            {
                this.saveScannerRegistrationRequestHandlers();
            }
            Close();
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // This closes without raising the save request. Changes already sent through the other
            // requests are not undone here.
            Close();
        }
    }
}

/*
 * Works as a passive view for cash drawer settings. A presenter registers its callbacks through
 * SubscribeRequests and pushes state in through the Display and List methods. Each Display or List
 * method raises the `updating` flag so the control events it triggers are not sent back as change
 * requests. When the user edits a control, its event handler calls the matching delegate with a
 * bool, a uint or a string taken from that control. OK calls the save handler and then closes the
 * dialog, while Cancel and Escape only close it.
 */
using MivaDex.Helpers.InputBox;
using System;
using System.Drawing;
using System.Windows.Forms;
using MivaDex.Helpers.MsgBox;

namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
    public partial class CashDrawerConfigurationView : Form, ICashDrawerConfigurationView
    {
        /// <summary>
        /// Created by the factory in both constructors and used only by ShowMessageBox.
        /// </summary>
        IMsgBoxProvider msgBoxProvider;
        /// <summary>
        /// Guards against re-entrant change requests. Control events such as SelectedIndexChanged
        /// fire synchronously while a Display method sets a property, so every user-event handler
        /// below still sees this flag set and returns at once.
        /// </summary>
        bool updating;

        /// <summary>
        /// Multicast delegates that stay null until SubscribeRequests adds to them. For this reason
        /// every event handler checks for null before invoking.
        /// </summary>
        AddNewCashDrawerLDNRequestHandler addNewCashDrawerLDNRequestHandlers;
        DeleteCashDrawerLDNRequestHandler deleteCashDrawerLDNRequestHandlers;
        CashDrawerCircuitChangeRequestHandler cashDrawerCircuitChangeRequestHandlers;
        CashDrawerOnPulseWidthChangeRequestHandler cashDrawerOnPulseWidthChangeRequestHandlers;
        CashDrawerOffPulseWidthChangeRequestHandler cashDrawerOffPulseWidthChangeRequestHandlers;
        CashDrawerStatusSupportChangeRequestHandler cashDrawerStatusSupportChangeRequestHandlers;
        CashDrawerStatusSignalTypeChangeRequestHandler cashDrawerStatusSignalTypeChangeRequestHandlers;
        CashDrawerTimeoutChangeRequestHandler cashDrawerTimeoutChangeRequestHandlers;
        SaveCashDrawerRegistrationRequestHandler saveCashDrawerRegistrationRequestHandlers;
        RestoreCashDrawerDefaultsRequestHandler restoreCashDrawerDefaultsRequestHandlers;

        public CashDrawerConfigurationView()
        {
            InitializeComponent();
            Icon = Properties.Resources.AppIcon;
            msgBoxProvider = Helpers.MsgBox.Factory.I.New_MsgBoxProvider();
        }

        /// <summary>
        /// Replaces the designer's pulse-width items with the supplied integers, stored as their
        /// ToString text. For example, onPulseWidth {100, 200} gives the items "100" and "200". The
        /// Display methods select by that exact text and the change handlers parse it back with
        /// uint.Parse, so the items must stay plain numeric strings.
        /// </summary>
        public CashDrawerConfigurationView(int[] onPulseWidth, int[] offPulseWidth)
        {
            InitializeComponent();
            Icon = Properties.Resources.AppIcon;
            msgBoxProvider = Helpers.MsgBox.Factory.I.New_MsgBoxProvider();
            comboBox_OnPulseWidth.Items.Clear();
            comboBox_OffPulseWidth.Items.Clear();

            for (int i = 0; i < onPulseWidth.Length; i++)
            {
                comboBox_OnPulseWidth.Items.Add(onPulseWidth[i].ToString());
            }

            for (int i = 0; i < offPulseWidth.Length; i++)
            {
                comboBox_OffPulseWidth.Items.Add(offPulseWidth[i].ToString());
            }
        }

        /// <summary>
        /// Uses += on each delegate, so calling this twice registers each callback twice and every
        /// request then reaches both. Passing a null argument leaves the matching delegate
        /// unchanged.
        /// </summary>
        void ICashDrawerConfigurationView.SubscribeRequests(
            AddNewCashDrawerLDNRequestHandler addNewCashDrawerLDNRequestHandler,
            DeleteCashDrawerLDNRequestHandler deleteCashDrawerLDNRequestHandler,
            CashDrawerCircuitChangeRequestHandler cashDrawerCircuitChangeRequestHandler,
            CashDrawerOnPulseWidthChangeRequestHandler cashDrawerOnPulseWidthChangeRequestHandler,
            CashDrawerOffPulseWidthChangeRequestHandler cashDrawerOffPulseWidthChangeRequestHandler,
            CashDrawerStatusSupportChangeRequestHandler cashDrawerStatusSupportChangeRequestHandler,
            CashDrawerStatusSignalTypeChangeRequestHandler cashDrawerStatusSignalTypeChangeRequestHandler,
            CashDrawerTimeoutChangeRequestHandler cashDrawerTimeoutChangeRequestHandler,
            SaveCashDrawerRegistrationRequestHandler saveCashDrawerRegistrationRequestHandler,
            RestoreCashDrawerDefaultsRequestHandler restoreCashDrawerDefaultsRequestHandler)
        {
            addNewCashDrawerLDNRequestHandlers += addNewCashDrawerLDNRequestHandler;
            deleteCashDrawerLDNRequestHandlers += deleteCashDrawerLDNRequestHandler;
            cashDrawerCircuitChangeRequestHandlers += cashDrawerCircuitChangeRequestHandler;
            cashDrawerOnPulseWidthChangeRequestHandlers += cashDrawerOnPulseWidthChangeRequestHandler;
            cashDrawerOffPulseWidthChangeRequestHandlers += cashDrawerOffPulseWidthChangeRequestHandler;
            cashDrawerStatusSupportChangeRequestHandlers += cashDrawerStatusSupportChangeRequestHandler;
            cashDrawerStatusSignalTypeChangeRequestHandlers += cashDrawerStatusSignalTypeChangeRequestHandler;
            cashDrawerTimeoutChangeRequestHandlers += cashDrawerTimeoutChangeRequestHandler;
            saveCashDrawerRegistrationRequestHandlers += saveCashDrawerRegistrationRequestHandler;
            restoreCashDrawerDefaultsRequestHandlers += restoreCashDrawerDefaultsRequestHandler;
        }

        /// <summary>
        /// ShowDialog blocks until the form is closed by OK, Cancel or Escape.
        /// </summary>
        void ICashDrawerConfigurationView.Show(string windowTitle)
        {
            Text = windowTitle;
            ShowDialog();
        }

        DialogResult ICashDrawerConfigurationView.ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return msgBoxProvider.Show(text, caption, buttons, icon);
        }

        /// <summary>
        /// Creates a new input box provider on every call and forwards the arguments and the out
        /// response unchanged.
        /// </summary>
        DialogResult ICashDrawerConfigurationView.ShowInputBox(
            string text, string caption, string defaultValue, bool acceptsBlackResponse, MessageBoxButtons buttons, out string response)
        {
            return Helpers.InputBox.Factory.I.New_InputBoxProvider().ShowInputBox(text, caption, defaultValue, acceptsBlackResponse, buttons, out response);
        }

        /// <summary>
        /// Affects only the delete button, so the add button stays usable whatever this is set to.
        /// </summary>
        bool ICashDrawerConfigurationView.LogicalDeviceActionsEnabled
        {
            get { return button_DeleteLDN.Enabled; }
            set { button_DeleteLDN.Enabled = value; }
        }

        /// <summary>
        /// The list is cleared first, so a null names array leaves it empty and selectedName is
        /// then ignored.
        /// </summary>
        void ICashDrawerConfigurationView.ListLogicalDeviceNames(string[] names, string selectedName)
        {
            updating = true;
            listBox_LogicalDeviceNames.Items.Clear();

            if (names != null)
            {
                listBox_LogicalDeviceNames.Items.AddRange(names);
                listBox_LogicalDeviceNames.SelectedItem = selectedName;
            }

            updating = false;
        }

        /// <summary>
        /// Index 0 stands for the primary circuit and index 1 for the other.
        /// comboBox_Circuit_SelectedIndexChanged reads this mapping back the same way.
        /// </summary>
        void ICashDrawerConfigurationView.DisplayCircuit(bool primaryCircuit)
        {
            updating = true;

            if (primaryCircuit)
            {
                comboBox_Circuit.SelectedIndex = 0;
            }
            else
            {
                comboBox_Circuit.SelectedIndex = 1;
            }

            updating = false;
        }

        /// <summary>
        /// The getter reports only the on-pulse combo, while the setter changes both pulse-width
        /// combos together.
        /// </summary>
        bool ICashDrawerConfigurationView.PulseWidthSettingsEnabled
        {
            get { return comboBox_OnPulseWidth.Enabled; }
            set { comboBox_OnPulseWidth.Enabled = value; comboBox_OffPulseWidth.Enabled = value; }
        }

        /// <summary>
        /// Selection works by text match, so a value of 200 selects the item "200" only if that
        /// exact string is in the list.
        /// </summary>
        void ICashDrawerConfigurationView.DisplayOnPulseWidth(uint milliseconds)
        {
            updating = true;

            comboBox_OnPulseWidth.SelectedItem = milliseconds.ToString();

            updating = false;
        }

        void ICashDrawerConfigurationView.DisplayOffPulseWidth(uint milliseconds)
        {
            updating = true;

            comboBox_OffPulseWidth.SelectedItem = milliseconds.ToString();

            updating = false;
        }

        bool ICashDrawerConfigurationView.StatusSettingEnabled
        {
            get { return comboBox_DrawerStatus.Enabled; }
            set { comboBox_DrawerStatus.Enabled = value; }
        }

        /// <summary>
        /// Index 0 means status is supported and index 1 means it is not, matching
        /// comboBox_DrawerStatus_SelectedIndexChanged.
        /// </summary>
        void ICashDrawerConfigurationView.DisplayStatusSupport(bool supported)
        {
            updating = true;

            if (supported)
            {
                comboBox_DrawerStatus.SelectedIndex = 0;
            }
            else
            {
                comboBox_DrawerStatus.SelectedIndex = 1;
            }

            updating = false;
        }

        bool ICashDrawerConfigurationView.StatusSignalTypeSettingEnabled
        {
            get { return comboBox_StatusSignal.Enabled; }
            set { comboBox_StatusSignal.Enabled = value; }
        }

        /// <summary>
        /// Index 0 means the normal signal type and index 1 the other, matching
        /// comboBox_StatusSignal_SelectedIndexChanged.
        /// </summary>
        void ICashDrawerConfigurationView.DisplayStatusSignalType(bool normalSignal)
        {
            updating = true;

            if (normalSignal)
            {
                comboBox_StatusSignal.SelectedIndex = 0;
            }
            else
            {
                comboBox_StatusSignal.SelectedIndex = 1;
            }

            updating = false;
        }

        /// <summary>
        /// The uint converts implicitly to decimal. NumericUpDown throws
        /// ArgumentOutOfRangeException for a value outside its designer range of 200 to 30000.
        /// </summary>
        void ICashDrawerConfigurationView.DisplayTimeoutSetting(uint milliseconds)
        {
            updating = true;

            numericUpDown_Timeout.Value = milliseconds;

            updating = false;
        }

        void ICashDrawerConfigurationView.EnableComboBox_Circuit(bool isEnable)
        {
            comboBox_Circuit.Enabled = isEnable;
        }

        /// <summary>
        /// Unlike the PulseWidthSettingsEnabled setter, this touches only the on-pulse combo.
        /// </summary>
        void ICashDrawerConfigurationView.EnableOnPulseWidth(bool isEnable)
        {
            comboBox_OnPulseWidth.Enabled = isEnable;
        }

        void ICashDrawerConfigurationView.EnableOffPulseWidth(bool isEnable)
        {
            comboBox_OffPulseWidth.Enabled = isEnable;
        }

        void button_AddNewLDN_Click(object sender, EventArgs e)
        {
            if (updating)
            {
                return;
            }

            if (addNewCashDrawerLDNRequestHandlers == null)
            {
                return;
            }

            addNewCashDrawerLDNRequestHandlers();
        }

        void button_DeleteLDN_Click(object sender, EventArgs e)
        {
            if (updating)
            {
                return;
            }

            if (deleteCashDrawerLDNRequestHandlers == null)
            {
                return;
            }

            // Sends the list's selected item as a string, which is null when nothing is selected.
            deleteCashDrawerLDNRequestHandlers((string)listBox_LogicalDeviceNames.SelectedItem);
        }

        void comboBox_Circuit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (updating)
            {
                return;
            }

            if (cashDrawerCircuitChangeRequestHandlers == null)
            {
                return;
            }

            // Index 0 yields true, the same mapping DisplayCircuit uses when it sets the index.
            cashDrawerCircuitChangeRequestHandlers(comboBox_Circuit.SelectedIndex == 0);
        }

        void comboBox_OnPulseWidth_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (updating)
            {
                return;
            }

            if (cashDrawerOnPulseWidthChangeRequestHandlers == null)
            {
                return;
            }

            // Parses the selected item's text back into a number. This depends on every item being
            // a numeric string, as the pulse-width constructor guarantees.
            cashDrawerOnPulseWidthChangeRequestHandlers(uint.Parse((string)comboBox_OnPulseWidth.SelectedItem));
        }

        void comboBox_OffPulseWidth_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (updating)
            {
                return;
            }

            if (cashDrawerOffPulseWidthChangeRequestHandlers == null)
            {
                return;
            }

            // Same parse as the on-pulse handler, applied to the off-pulse combo's selected text.
            cashDrawerOffPulseWidthChangeRequestHandlers(uint.Parse((string)comboBox_OffPulseWidth.SelectedItem));
        }

        void comboBox_DrawerStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (updating)
            {
                return;
            }

            if (cashDrawerStatusSupportChangeRequestHandlers == null)
            {
                return;
            }

            cashDrawerStatusSupportChangeRequestHandlers(comboBox_DrawerStatus.SelectedIndex == 0);
        }

        void comboBox_StatusSignal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (updating)
            {
                return;
            }

            if (cashDrawerStatusSignalTypeChangeRequestHandlers == null)
            {
                return;
            }

            cashDrawerStatusSignalTypeChangeRequestHandlers(comboBox_StatusSignal.SelectedIndex == 0);
        }

        void numericUpDown_Timeout_ValueChanged(object sender, EventArgs e)
        {
            if (updating)
            {
                return;
            }

            if (cashDrawerTimeoutChangeRequestHandlers == null)
            {
                return;
            }

            // The control is limited to 200 to 30000 in the designer, so the decimal always fits a
            // uint.
            cashDrawerTimeoutChangeRequestHandlers((uint)numericUpDown_Timeout.Value);
        }

        void button_RestoreDefaults_Click(object sender, EventArgs e)
        {
            if (updating)
            {
                return;
            }

            if (restoreCashDrawerDefaultsRequestHandlers == null)
            {
                return;
            }

            restoreCashDrawerDefaultsRequestHandlers();
        }

        /// <summary>
        /// KeyPreview is set in the designer, so the form sees Escape before the focused control
        /// does. Escape is honoured only without modifiers, and it closes the dialog without
        /// calling the save handler.
        /// </summary>
        void CashDrawerConfigurationView_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && e.Modifiers == Keys.None)
            {
                e.Handled = true;
                Close();
            }
        }

        /// <summary>
        /// Save runs before Close, so any message box the handler shows appears while the dialog is
        /// still open. With no save handler the dialog simply closes.
        /// </summary>
        void button_OK_Click(object sender, EventArgs e)
        {
            if (saveCashDrawerRegistrationRequestHandlers != null)
            {
                saveCashDrawerRegistrationRequestHandlers();
            }

            Close();
        }

        void button_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Widens the drop-down list so the widest item fits, and never narrows it below the
        /// current DropDownWidth. Each item is measured as text, then the scroll bar width is added
        /// when there are more items than MaxDropDownItems, plus 30 pixels of padding. For example,
        /// with the designer width of 125, an item measuring 140 in a list needing no scroll bar
        /// gives 140 + 0 + 30 = 170, so the width becomes 170.
        /// </summary>
        void AdjustWidthComboBox_DropDown(object sender, EventArgs e)
        {
            var senderComboBox = (ComboBox)sender;
            var width = senderComboBox.DropDownWidth;
            var g = senderComboBox.CreateGraphics();
            var font = senderComboBox.Font;
            var vertScrollBarWidth = (senderComboBox.Items.Count > senderComboBox.MaxDropDownItems)
                ? SystemInformation.VerticalScrollBarWidth : 0;
            int newWidth;

            // The foreach casts each item to string, which holds here because the items come from
            // resource strings.
            foreach (string s in senderComboBox.Items)
            {
                newWidth = (int)g.MeasureString(s, font).Width
                    + vertScrollBarWidth + 30;
                if (width < newWidth)
                {
                    width = newWidth;
                }
            }

            senderComboBox.DropDownWidth = width;
        }

        /// <summary>
        /// Of the combos, only this one and the drawer status combo have their DropDown event wired
        /// to the width adjustment in the designer.
        /// </summary>
        void comboBox_Circuit_DropDown(object sender, EventArgs e)
        {
            AdjustWidthComboBox_DropDown(sender, e);
        }

        private void comboBox_DrawerStatus_DropDown(object sender, EventArgs e)
        {
            AdjustWidthComboBox_DropDown(sender, e);
        }
    }
}

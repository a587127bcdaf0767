/*
 * Implements a WinForms user control that manages five OPOS device categories: POS printers, cash
 * drawers, scanners, line displays and tone indicators. Each category has its own group box with
 * CO and SO check boxes and labels, a device list, and Add New, Test, Configure, Delete and See
 * All controls. The caller first hands over one delegate per user action through
 * SubscribeRequests. After that, each click or check-box toggle invokes the matching delegate, and
 * the per-device actions also pass the selected device name. The caller drives the display back
 * through the IOPOSRegistryView setters (check states, label texts, device lists, visibility and
 * enablement) and shows message and input boxes through helper providers, so it never touches a
 * control directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
    /// <summary>
    /// Passive view: it holds no device data of its own. Everything it shows comes in through
    /// interface setters, and everything the user does goes out through the stored request
    /// delegates. The interface is implemented explicitly, so its members can only be reached
    /// through an IOPOSRegistryView reference, not through an OPOSRegistryView variable.
    /// </summary>
    internal class OPOSRegistryView : UserControl, IOPOSRegistryView
    {
        /// <summary>
        /// Created once in the constructor and reused for every ShowMessageBox call, so
        /// ShowMessageBox depends on the constructor having run to completion.
        /// </summary>
        private MivaDex.Helpers.MsgBox.IMsgBoxProvider msgBoxProvider;
        /// <summary>
        /// Each of these fields holds a possibly multicast delegate, one per user action across the
        /// five device categories. They stay null until SubscribeRequests adds to them. Every UI
        /// event handler below checks for null before invoking, so an action with no subscriber
        /// does nothing.
        /// </summary>
        private InstallPOSPrinterCORequestHandler installPOSPrinterCORequestHandlers;
        private UninstallPOSPrinterCORequestHandler uninstallPOSPrinterCORequestHandlers;
        private InstallPOSPrinterSORequestHandler installPOSPrinterSORequestHandlers;
        private UninstallPOSPrinterSORequestHandler uninstallPOSPrinterSORequestHandlers;
        private AddNewPOSPrinterRequestHandler addNewPOSPrinterRequestHandlers;
        private TestPOSPrinterRequestHandler testPOSPrinterRequestHandlers;
        private ConfigurePOSPrinterRequestHandler configurePOSPrinterRequestHandlers;
        private DeletePOSPrinterRequestHandler deletePOSPrinterRequestHandlers;
        private SeeAllPOSPrintersRequestHandler seeAllPOSPrintersRequestHandlers;
        /// <summary>
        /// Cash drawer slots, filled in the same order and way as the POS printer ones above.
        /// </summary>
        private InstallCashDrawerCORequestHandler installCashDrawerCORequestHandlers;
        private UninstallCashDrawerCORequestHandler uninstallCashDrawerCORequestHandlers;
        private InstallCashDrawerSORequestHandler installCashDrawerSORequestHandlers;
        private UninstallCashDrawerSORequestHandler uninstallCashDrawerSORequestHandlers;
        private AddNewCashDrawerRequestHandler addNewCashDrawerRequestHandlers;
        private TestCashDrawerRequestHandler testCashDrawerRequestHandlers;
        private ConfigureCashDrawerRequestHandler configureCashDrawerRequestHandlers;
        private DeleteCashDrawerRequestHandler deleteCashDrawerRequestHandlers;
        private SeeAllCashDrawersRequestHandler seeAllCashDrawersRequestHandlers;
        /// <summary>
        /// Scanner slots, filled in the same way.
        /// </summary>
        private InstallScannerCORequestHandler installScannerCORequestHandlers;
        private UninstallScannerCORequestHandler uninstallScannerCORequestHandlers;
        private InstallScannerSORequestHandler installScannerSORequestHandlers;
        private UninstallScannerSORequestHandler uninstallScannerSORequestHandlers;
        private AddNewScannerRequestHandler addNewScannerRequestHandlers;
        private TestScannerRequestHandler testScannerRequestHandlers;
        private ConfigureScannerRequestHandler configureScannerRequestHandlers;
        private DeleteScannerRequestHandler deleteScannerRequestHandlers;
        private SeeAllScannersRequestHandler seeAllScannersRequestHandlers;
        /// <summary>
        /// Line display slots, filled in the same way.
        /// </summary>
        private InstallLineDisplayCORequestHandler installLineDisplayCORequestHandlers;
        private UninstallLineDisplayCORequestHandler uninstallLineDisplayCORequestHandlers;
        private InstallLineDisplaySORequestHandler installLineDisplaySORequestHandlers;
        private UninstallLineDisplaySORequestHandler uninstallLineDisplaySORequestHandlers;
        private AddNewLineDisplayRequestHandler addNewLineDisplayRequestHandlers;
        private TestLineDisplayRequestHandler testLineDisplayRequestHandlers;
        private ConfigureLineDisplayRequestHandler configureLineDisplayRequestHandlers;
        private DeleteLineDisplayRequestHandler deleteLineDisplayRequestHandlers;
        private SeeAllLineDisplaysRequestHandler seeAllLineDisplaysRequestHandlers;
        /// <summary>
        /// Tone indicator slots, filled in the same way.
        /// </summary>
        private InstallToneIndicatorCORequestHandler installToneIndicatorCORequestHandlers;
        private UninstallToneIndicatorCORequestHandler uninstallToneIndicatorCORequestHandlers;
        private InstallToneIndicatorSORequestHandler installToneIndicatorSORequestHandlers;
        private UninstallToneIndicatorSORequestHandler uninstallToneIndicatorSORequestHandlers;
        private AddNewToneIndicatorRequestHandler addNewToneIndicatorRequestHandlers;
        private TestToneIndicatorRequestHandler testToneIndicatorRequestHandlers;
        private ConfigureToneIndicatorRequestHandler configureToneIndicatorRequestHandlers;
        private DeleteToneIndicatorRequestHandler deleteToneIndicatorRequestHandlers;
        private SeeAllToneIndicatorsRequestHandler seeAllToneIndicatorsRequestHandlers;
        /// <summary>
        /// Container passed to Dispose; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// UI controls created, wired to the event handlers and laid out by InitializeComponent.
        /// Each stays null until the constructor has called InitializeComponent.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_POSPrinters;
        private System.Windows.Forms.Button button_AddNewPOSPrinter;
        private System.Windows.Forms.GroupBox groupBox_CashDrawers;
        private System.Windows.Forms.Button button_TestCashDrawer;
        private System.Windows.Forms.Button button_DeleteCashDrawer;
        private System.Windows.Forms.Button button_ConfigureCashDrawer;
        private System.Windows.Forms.Button button_AddNewCashDrawer;
        private System.Windows.Forms.ListBox listBox_CashDrawers;
        private System.Windows.Forms.ListBox listBox_POSPrinters;
        private System.Windows.Forms.Button button_TestPOSPrinter;
        private System.Windows.Forms.Button button_ConfigurePOSPrinter;
        private System.Windows.Forms.Button button_DeletePOSPrinter;
        private System.Windows.Forms.Label label_POSPrinterCO;
        private System.Windows.Forms.Label label_CashDrawerCO;
        private System.Windows.Forms.LinkLabel linkLabel_SeeAllPOSPrinters;
        private System.Windows.Forms.LinkLabel linkLabel_SeeAllCashDrawers;
        private System.Windows.Forms.CheckBox checkBox_CashDrawerCO;
        private System.Windows.Forms.CheckBox checkBox_POSPrinterCO;
        private System.Windows.Forms.CheckBox checkBox_CashDrawerSO;
        private System.Windows.Forms.Label label_POSPrinterSO;
        private System.Windows.Forms.CheckBox checkBox_POSPrinterSO;
        private System.Windows.Forms.Label label_CashDrawerSO;
        private System.Windows.Forms.GroupBox groupBox_Scanners;
        private System.Windows.Forms.Label label_ScannerSO;
        private System.Windows.Forms.CheckBox checkBox_ScannerSO;
        private System.Windows.Forms.CheckBox checkBox_ScannerCO;
        private System.Windows.Forms.LinkLabel linkLabel_SeeAllScanners;
        private System.Windows.Forms.Label label_ScannerCO;
        private System.Windows.Forms.Button button_DeleteScanner;
        private System.Windows.Forms.Button button_ConfigureScanner;
        private System.Windows.Forms.Button button_TestScanner;
        private System.Windows.Forms.ListBox listBox_Scanners;
        private System.Windows.Forms.Button button_AddNewScanner;
        private System.Windows.Forms.GroupBox groupBox_LineDisplays;
        private System.Windows.Forms.CheckBox checkBox_LineDisplayCO;
        private System.Windows.Forms.Label label_LineDisplaySO;
        private System.Windows.Forms.CheckBox checkBox_LineDisplaySO;
        private System.Windows.Forms.Label label_LineDisplayCO;
        private System.Windows.Forms.LinkLabel linkLabel_SeeAllLineDisplays;
        private System.Windows.Forms.Button button_DeleteLineDisplay;
        private System.Windows.Forms.Button button_AddNewLineDisplay;
        private System.Windows.Forms.Button button_ConfigureLineDisplay;
        private System.Windows.Forms.Button button_TestLineDisplay;
        private System.Windows.Forms.ListBox listBox_LineDisplays;
        /// <summary>
        /// Added directly to this control rather than to flowLayoutPanel1, with red text. Its
        /// visibility is switched through LabelUsbNoteDisplayVisible, which is write-only.
        /// </summary>
        private System.Windows.Forms.Label label_UsbNote;
        private System.Windows.Forms.GroupBox groupBox_ToneIndicators;
        private System.Windows.Forms.LinkLabel linkLabel_SeeAllToneIndicators;
        private System.Windows.Forms.Button button_DeleteToneIndicator;
        private System.Windows.Forms.Button button_AddNewToneIndicator;
        private System.Windows.Forms.Button button_ConfigureToneIndicator;
        private System.Windows.Forms.Button button_TestToneIndicator;
        private System.Windows.Forms.ListBox listBox_ToneIndicators;
        private System.Windows.Forms.Label label_ToneIndicatorSO;
        private System.Windows.Forms.CheckBox checkBox_ToneIndicatorSO;
        private System.Windows.Forms.Label label_ToneIndicatorCO;
        private System.Windows.Forms.CheckBox checkBox_ToneIndicatorCO;
        /// <summary>
        /// Holds the five group boxes in the order POS printers, cash drawers, scanners, line
        /// displays, tone indicators. A FlowLayoutPanel reserves no space for hidden children, so
        /// hiding one group box through a DisplayVisible setter moves the following ones up.
        /// </summary>
        private FlowLayoutPanel flowLayoutPanel1;


        /// <summary>
        /// Builds the controls and then creates the message-box provider; the caller still has to
        /// call SubscribeRequests before any user action reaches it.
        /// </summary>
        public OPOSRegistryView()
        {
            // Must run first because it creates every control field; any interface setter used
            // before it would throw a NullReferenceException.
            InitializeComponent();

            // Provider comes from the MsgBox helper factory. Only ShowMessageBox uses it;
            // ShowInputBox asks its own factory for a fresh provider on each call.
            msgBoxProvider = MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider();
        }


        #region IRegistryView Members

        /// <summary>
        /// Adds each argument to its matching delegate field with += rather than replacing it.
        /// Calling this twice with the same delegates makes every action run them twice. A null
        /// argument leaves that slot unchanged, because combining with null yields the other
        /// operand. There is no matching unsubscribe method in this class.
        /// </summary>
        void IOPOSRegistryView.SubscribeRequests(
            InstallPOSPrinterCORequestHandler installPOSPrinterCORequestHandler,
            UninstallPOSPrinterCORequestHandler uninstallPOSPrinterCORequestHandler,
            InstallPOSPrinterSORequestHandler installPOSPrinterSORequestHandler,
            UninstallPOSPrinterSORequestHandler uninstallPOSPrinterSORequestHandler,
            AddNewPOSPrinterRequestHandler addNewPOSPrinterRequestHandler,
            TestPOSPrinterRequestHandler testPOSPrinterRequestHandler,
            ConfigurePOSPrinterRequestHandler configurePOSPrinterRequestHandler,
            DeletePOSPrinterRequestHandler deletePOSPrinterRequestHandler,
            SeeAllPOSPrintersRequestHandler seeAllPOSPrintersRequestHandler,
            InstallCashDrawerCORequestHandler installCashDrawerCORequestHandler,
            UninstallCashDrawerCORequestHandler uninstallCashDrawerCORequestHandler,
            InstallCashDrawerSORequestHandler installCashDrawerSORequestHandler,
            UninstallCashDrawerSORequestHandler uninstallCashDrawerSORequestHandler,
            AddNewCashDrawerRequestHandler addNewCashDrawerRequestHandler,
            TestCashDrawerRequestHandler testCashDrawerRequestHandler,
            ConfigureCashDrawerRequestHandler configureCashDrawerRequestHandler,
            DeleteCashDrawerRequestHandler deleteCashDrawerRequestHandler,
            SeeAllCashDrawersRequestHandler seeAllCashDrawersRequestHandler,
            InstallScannerCORequestHandler installScannerCORequestHandler,
            UninstallScannerCORequestHandler uninstallScannerCORequestHandler,
            InstallScannerSORequestHandler installScannerSORequestHandler,
            UninstallScannerSORequestHandler uninstallScannerSORequestHandler,
            AddNewScannerRequestHandler addNewScannerRequestHandler,
            TestScannerRequestHandler testScannerRequestHandler,
            ConfigureScannerRequestHandler configureScannerRequestHandler,
            DeleteScannerRequestHandler deleteScannerRequestHandler,
            SeeAllScannersRequestHandler seeAllScannersRequestHandler,
            InstallLineDisplayCORequestHandler installLineDisplayCORequestHandler,
            UninstallLineDisplayCORequestHandler uninstallLineDisplayCORequestHandler,
            InstallLineDisplaySORequestHandler installLineDisplaySORequestHandler,
            UninstallLineDisplaySORequestHandler uninstallLineDisplaySORequestHandler,
            AddNewLineDisplayRequestHandler addNewLineDisplayRequestHandler,
            TestLineDisplayRequestHandler testLineDisplayRequestHandler,
            ConfigureLineDisplayRequestHandler configureLineDisplayRequestHandler,
            DeleteLineDisplayRequestHandler deleteLineDisplayRequestHandler,
            SeeAllLineDisplaysRequestHandler seeAllLineDisplaysRequestHandler,
            InstallToneIndicatorCORequestHandler installToneIndicatorCORequestHandler,
            UninstallToneIndicatorCORequestHandler uninstallToneIndicatorCORequestHandler,
            InstallToneIndicatorSORequestHandler installToneIndicatorSORequestHandler,
            UninstallToneIndicatorSORequestHandler uninstallToneIndicatorSORequestHandler,
            AddNewToneIndicatorRequestHandler addNewToneIndicatorRequestHandler,
            TestToneIndicatorRequestHandler testToneIndicatorRequestHandler,
            ConfigureToneIndicatorRequestHandler configureToneIndicatorRequestHandler,
            DeleteToneIndicatorRequestHandler deleteToneIndicatorRequestHandler,
            SeeAllToneIndicatorsRequestHandler seeAllToneIndicatorsRequestHandler)
        {
            // Example: if the slot is null and handler A is passed, the field becomes A; a second
            // call passing A makes it A+A, and one checkbox tick then invokes A twice.
            this.installPOSPrinterCORequestHandlers += installPOSPrinterCORequestHandler;
            this.uninstallPOSPrinterCORequestHandlers += uninstallPOSPrinterCORequestHandler;
            this.installPOSPrinterSORequestHandlers += installPOSPrinterSORequestHandler;
            this.uninstallPOSPrinterSORequestHandlers += uninstallPOSPrinterSORequestHandler;
            this.addNewPOSPrinterRequestHandlers += addNewPOSPrinterRequestHandler;
            this.testPOSPrinterRequestHandlers += testPOSPrinterRequestHandler;
            this.configurePOSPrinterRequestHandlers += configurePOSPrinterRequestHandler;
            this.deletePOSPrinterRequestHandlers += deletePOSPrinterRequestHandler;
            this.seeAllPOSPrintersRequestHandlers += seeAllPOSPrintersRequestHandler;

            // Same pattern for cash drawers; argument order must follow the interface signature
            // exactly, because every parameter type differs and is matched by position.
            this.installCashDrawerCORequestHandlers += installCashDrawerCORequestHandler;
            this.uninstallCashDrawerCORequestHandlers += uninstallCashDrawerCORequestHandler;
            this.installCashDrawerSORequestHandlers += installCashDrawerSORequestHandler;
            this.uninstallCashDrawerSORequestHandlers += uninstallCashDrawerSORequestHandler;
            this.addNewCashDrawerRequestHandlers += addNewCashDrawerRequestHandler;
            this.testCashDrawerRequestHandlers += testCashDrawerRequestHandler;
            this.configureCashDrawerRequestHandlers += configureCashDrawerRequestHandler;
            this.deleteCashDrawerRequestHandlers += deleteCashDrawerRequestHandler;
            this.seeAllCashDrawersRequestHandlers += seeAllCashDrawersRequestHandler;

            // Scanner delegates, combined the same way.
            this.installScannerCORequestHandlers += installScannerCORequestHandler;
            this.uninstallScannerCORequestHandlers += uninstallScannerCORequestHandler;
            this.installScannerSORequestHandlers += installScannerSORequestHandler;
            this.uninstallScannerSORequestHandlers += uninstallScannerSORequestHandler;
            this.addNewScannerRequestHandlers += addNewScannerRequestHandler;
            this.testScannerRequestHandlers += testScannerRequestHandler;
            this.configureScannerRequestHandlers += configureScannerRequestHandler;
            this.deleteScannerRequestHandlers += deleteScannerRequestHandler;
            this.seeAllScannersRequestHandlers += seeAllScannersRequestHandler;

            // Line display delegates, combined the same way.
            this.installLineDisplayCORequestHandlers += installLineDisplayCORequestHandler;
            this.uninstallLineDisplayCORequestHandlers += uninstallLineDisplayCORequestHandler;
            this.installLineDisplaySORequestHandlers += installLineDisplaySORequestHandler;
            this.uninstallLineDisplaySORequestHandlers += uninstallLineDisplaySORequestHandler;
            this.addNewLineDisplayRequestHandlers += addNewLineDisplayRequestHandler;
            this.testLineDisplayRequestHandlers += testLineDisplayRequestHandler;
            this.configureLineDisplayRequestHandlers += configureLineDisplayRequestHandler;
            this.deleteLineDisplayRequestHandlers += deleteLineDisplayRequestHandler;
            this.seeAllLineDisplaysRequestHandlers += seeAllLineDisplaysRequestHandler;

            // Tone indicator delegates, combined the same way.
            this.installToneIndicatorCORequestHandlers += installToneIndicatorCORequestHandler;
            this.uninstallToneIndicatorCORequestHandlers += uninstallToneIndicatorCORequestHandler;
            this.installToneIndicatorSORequestHandlers += installToneIndicatorSORequestHandler;
            this.uninstallToneIndicatorSORequestHandlers += uninstallToneIndicatorSORequestHandler;
            this.addNewToneIndicatorRequestHandlers += addNewToneIndicatorRequestHandler;
            this.testToneIndicatorRequestHandlers += testToneIndicatorRequestHandler;
            this.configureToneIndicatorRequestHandlers += configureToneIndicatorRequestHandler;
            this.deleteToneIndicatorRequestHandlers += deleteToneIndicatorRequestHandler;
            this.seeAllToneIndicatorsRequestHandlers += seeAllToneIndicatorsRequestHandler;
        }

        /// <summary>
        /// Write-only: the caller cannot read back whether the note is shown.
        /// </summary>
        bool IOPOSRegistryView.LabelUsbNoteDisplayVisible
        {
            set
            {
                this.label_UsbNote.Visible = value;
            }
        }
        /// <summary>
        /// Delegates to the shared provider and returns whichever DialogResult it reports, so the
        /// caller can branch on the user's choice without depending on Windows Forms MessageBox
        /// directly.
        /// </summary>
        DialogResult IOPOSRegistryView.ShowMessageBox(
            string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return this.msgBoxProvider.Show(text, caption, buttons, icon);
        }

        /// <summary>
        /// Shows a prompt with a default value and returns the provider's DialogResult. The text
        /// entered is passed back through response. Whether a blank answer is allowed is decided by
        /// the provider from acceptsBlankResponse, not by this method.
        /// </summary>
        DialogResult IOPOSRegistryView.ShowInputBox(
            string text, string caption, string defaultValue,
            bool acceptsBlankResponse, MessageBoxButtons buttons,
            out string response)
        {
            // A new provider is requested on every call, unlike the message-box provider, which is
            // cached in a field.
            var inputBoxProvider = MivaDex.Helpers.InputBox.Factory.I.New_InputBoxProvider();

            // Both the DialogResult and the out value come straight from the provider with no
            // checking here, so the caller should inspect the DialogResult before trusting
            // response.
            return inputBoxProvider.ShowInputBox(text, caption, defaultValue, acceptsBlankResponse, buttons, out response);
        }


        /// <summary>
        /// Lets the caller place this control in a form or panel without casting the interface back
        /// to a concrete type.
        /// </summary>
        Control IOPOSRegistryView.View { get { return this; } }


        #region POSPrinter Members

        /// <summary>
        /// Setting Checked to a different value raises CheckedChanged, which invokes the install or
        /// uninstall CO request. So when the caller uses this setter to show the current state, it
        /// also triggers that request. Setting the same value again raises no event.
        /// </summary>
        bool IOPOSRegistryView.InstalledPOSPrinterCO
        {
            set { checkBox_POSPrinterCO.Checked = value; }
        }


        /// <summary>
        /// Same side effect as the CO setter: a changed value raises
        /// checkBox_POSPrinterSO_CheckedChanged, which sends the install or uninstall SO request.
        /// </summary>
        bool IOPOSRegistryView.InstalledPOSPrinterSO
        {
            set { checkBox_POSPrinterSO.Checked = value; }
        }

        /// <summary>
        /// The getter returns Control.Visible, which is false whenever any parent is hidden. Before
        /// the view is shown it can therefore read false even right after being set to true.
        /// </summary>
        bool IOPOSRegistryView.POSPrinterDisplayVisible
        {
            get
            {
                return this.groupBox_POSPrinters.Visible;
            }
            set
            {
                this.groupBox_POSPrinters.Visible = value;
            }
        }


        /// <summary>
        /// Only stops the user from toggling the CO check box. InstalledPOSPrinterCO can still
        /// change Checked while the box is disabled, and that still raises CheckedChanged.
        /// </summary>
        bool IOPOSRegistryView.POSPrinterCCODisplayEnable
        {
            set
            {
                this.checkBox_POSPrinterCO.Enabled = value;
            }
        }

        /// <summary>
        /// The label has AutoEllipsis set, so long text may be cut short on screen. The getter
        /// still returns the full string last assigned.
        /// </summary>
        string IOPOSRegistryView.POSPrinterCOInfo
        {
            get
            {
                return this.label_POSPrinterCO.Text;
            }
            set
            {
                this.label_POSPrinterCO.Text = value;
            }
        }

        /// <summary>
        /// Enables or disables only the SO check box; the rest of the POS printer group stays as it
        /// is.
        /// </summary>
        bool IOPOSRegistryView.POSPrinterSODisplayEnable
        {
            set
            {
                this.checkBox_POSPrinterSO.Enabled = value;
            }
        }

        /// <summary>
        /// Round-trips the SO label text; as with the CO label, AutoEllipsis affects only how it is
        /// drawn.
        /// </summary>
        string IOPOSRegistryView.POSPrinterSOInfo
        {
            set
            {
                this.label_POSPrinterSO.Text = value;
            }
            get
            {
                return this.label_POSPrinterSO.Text;
            }
        }

        /// <summary>
        /// Replaces the whole list instead of merging, then sets the selection. Items appear in
        /// array order, and duplicates show up as separate entries. This is the only way the list
        /// changes: the Add New and Delete actions do not update it, so the caller must call this
        /// again afterwards.
        /// </summary>
        void IOPOSRegistryView.ListPOSPrinterDevices(string[] posPrinterDevices, string selectedPOSPrinterDevice)
        {
            // A null array is treated like an empty one, leaving the list empty rather than
            // throwing.
            if (posPrinterDevices == null)
            {
                listBox_POSPrinters.Items.Clear();
            }
            else
            {
                listBox_POSPrinters.Items.Clear();
                // The items added are strings, which is what lets the Test, Configure and Delete
                // handlers cast SelectedItem back to string.
                this.listBox_POSPrinters.Items.AddRange(posPrinterDevices);
            }
            // Null means no selection. SelectedIndex -1 makes the Test, Configure and Delete
            // buttons do nothing until the user picks an entry.
            if (selectedPOSPrinterDevice == null)
            {
                listBox_POSPrinters.SelectedIndex = -1;
            }
            else
            {
                // Selection is by value, not position, so the caller does not need to know where
                // the name ended up in the list.
                this.listBox_POSPrinters.SelectedItem = selectedPOSPrinterDevice;
            }
        }

        /// <summary>
        /// The setter keeps the Test, Configure and Delete buttons in step. The getter reads only
        /// the Test button, which matches the other two as long as nothing else changes them
        /// separately. Add New is not affected by this property.
        /// </summary>
        bool IOPOSRegistryView.POSPrinterDeviceActionsEnabled
        {
            set
            {
                button_TestPOSPrinter.Enabled = value;
                button_ConfigurePOSPrinter.Enabled = value;
                button_DeletePOSPrinter.Enabled = value;
            }
            get
            {
                return button_TestPOSPrinter.Enabled;
            }
        }


        #endregion // POSPrinter Members


        #region CashDrawer Members

        /// <summary>
        /// Changing the value raises the cash drawer CO CheckedChanged handler, so the matching
        /// install or uninstall request is sent.
        /// </summary>
        bool IOPOSRegistryView.InstalledCashDrawerCO
        {
            set { checkBox_CashDrawerCO.Checked = value; }
        }

        /// <summary>
        /// Changing the value raises the cash drawer SO CheckedChanged handler, so the matching
        /// install or uninstall request is sent.
        /// </summary>
        bool IOPOSRegistryView.InstalledCashDrawerSO
        {
            set { checkBox_CashDrawerSO.Checked = value; }
        }

        /// <summary>
        /// The getter reports effective visibility, which is false while any parent is hidden;
        /// hiding the box also collapses its slot in the flow panel.
        /// </summary>
        bool IOPOSRegistryView.CashDrawerDisplayVisible
        {
            get
            {
                return this.groupBox_CashDrawers.Visible;
            }
            set
            {
                this.groupBox_CashDrawers.Visible = value;
            }
        }

        /// <summary>
        /// Disables only user input on the CO check box; a programmatic change through
        /// InstalledCashDrawerCO still raises its event.
        /// </summary>
        bool IOPOSRegistryView.CashDrawerCCODisplayEnabled
        {
            set
            {
                this.checkBox_CashDrawerCO.Enabled = value;
            }
        }

        /// <summary>
        /// Holds the CO label text; the value read back is the one last set, even if it is shown
        /// truncated.
        /// </summary>
        string IOPOSRegistryView.CashDrawerCOInfo
        {
            get
            {
                return this.label_CashDrawerCO.Text;
            }
            set
            {
                this.label_CashDrawerCO.Text = value;
            }
        }


        /// <summary>
        /// Affects only the SO check box of the cash drawer group.
        /// </summary>
        bool IOPOSRegistryView.CashDrawerSODisplayEnabled
        {
            set
            {
                this.checkBox_CashDrawerSO.Enabled = value;
            }
        }

        /// <summary>
        /// Holds the SO label text for cash drawers.
        /// </summary>
        string IOPOSRegistryView.CashDrawerSOInfo
        {
            set
            {
                this.label_CashDrawerSO.Text = value;
            }
            get
            {
                return this.label_CashDrawerSO.Text;
            }
        }

        /// <summary>
        /// Same replace-then-select steps as the POS printer list: null clears it, and a null
        /// selection leaves nothing selected, which disables the per-device actions in practice.
        /// </summary>
        void IOPOSRegistryView.ListCashDrawerDevices(string[] cashDrawerDevices, string selectedCashDrawerDevice)
        {
            if (cashDrawerDevices == null)
            {
                this.listBox_CashDrawers.Items.Clear();
            }
            else
            {
                this.listBox_CashDrawers.Items.Clear();
                this.listBox_CashDrawers.Items.AddRange(cashDrawerDevices);
            }
            if (selectedCashDrawerDevice == null)
            {
                this.listBox_CashDrawers.SelectedIndex = -1;
            }
            else
            {
                this.listBox_CashDrawers.SelectedItem = selectedCashDrawerDevice;
            }
        }

        /// <summary>
        /// Sets Test, Configure and Delete together; the getter reports the Test button's state.
        /// </summary>
        bool IOPOSRegistryView.CashDrawerDeviceActionsEnabled
        {
            set
            {
                this.button_TestCashDrawer.Enabled = value;
                this.button_ConfigureCashDrawer.Enabled = value;
                this.button_DeleteCashDrawer.Enabled = value;
            }
            get
            {
                return this.button_TestCashDrawer.Enabled;
            }
        }


        #endregion // CashDrawer Members


        #region IOPOSRegistryView Scanner Members

        /// <summary>
        /// Changing the value raises the scanner CO CheckedChanged handler and so sends the install
        /// or uninstall request.
        /// </summary>
        bool IOPOSRegistryView.InstalledScannerCO
        {
            set
            {
                this.checkBox_ScannerCO.Checked = value;
            }
        }

        /// <summary>
        /// Changing the value raises the scanner SO CheckedChanged handler and so sends the install
        /// or uninstall request.
        /// </summary>
        bool IOPOSRegistryView.InstalledScannerSO
        {
            set
            {
                this.checkBox_ScannerSO.Checked = value;
            }
        }

        /// <summary>
        /// Hides or shows the whole scanner group; the getter is false while any parent is hidden.
        /// </summary>
        bool IOPOSRegistryView.ScannerDisplayVisible
        {
            set
            {
                this.groupBox_Scanners.Visible = value;
            }
            get
            {
                return this.groupBox_Scanners.Visible;
            }
        }

        /// <summary>
        /// Disabling the group box disables every control inside it: check boxes, list, buttons and
        /// link. The getter also reads false if a parent is disabled. In this class only the
        /// scanner and line display groups expose this switch.
        /// </summary>
        bool IOPOSRegistryView.ScannerDisplayEnabled
        {
            set
            {
                this.groupBox_Scanners.Enabled = value;
            }
            get
            {
                return this.groupBox_Scanners.Enabled;
            }
        }

        /// <summary>
        /// Affects the scanner CO check box alone; if ScannerDisplayEnabled is false, the box stays
        /// unusable whatever is set here.
        /// </summary>
        bool IOPOSRegistryView.ScannerCCODisplayEnabled
        {
            set
            {
                this.checkBox_ScannerCO.Enabled = value;
            }
        }

        /// <summary>
        /// Holds the scanner CO label text.
        /// </summary>
        string IOPOSRegistryView.ScannerCOInfo
        {
            get
            {
                return this.label_ScannerCO.Text;
            }
            set
            {
                this.label_ScannerCO.Text = value;
            }
        }

        /// <summary>
        /// Affects the scanner SO check box alone, and is likewise overridden by a disabled group
        /// box.
        /// </summary>
        bool IOPOSRegistryView.ScannerSODisplayEnabled
        {
            set
            {
                this.checkBox_ScannerSO.Enabled = value;
            }
        }
        /// <summary>
        /// Holds the scanner SO label text.
        /// </summary>
        string IOPOSRegistryView.ScannerSOInfo
        {
            set
            {
                this.label_ScannerSO.Text = value;
            }
            get
            {
                return this.label_ScannerSO.Text;
            }
        }

        /// <summary>
        /// Same replace-then-select steps as the other device lists; the names passed here are the
        /// strings the scanner action handlers send back.
        /// </summary>
        void IOPOSRegistryView.ListScannerDevices(string[] scannerDevices, string selectedScannerDevice)
        {
            if (scannerDevices == null)
            {
                this.listBox_Scanners.Items.Clear();
            }
            else
            {
                this.listBox_Scanners.Items.Clear();
                this.listBox_Scanners.Items.AddRange(scannerDevices);
            }
            if (selectedScannerDevice == null)
            {
                this.listBox_Scanners.SelectedIndex = -1;
            }
            else
            {
                this.listBox_Scanners.SelectedItem = selectedScannerDevice;
            }
        }

        /// <summary>
        /// Sets the three scanner action buttons together; the getter reads the Test button.
        /// </summary>
        bool IOPOSRegistryView.ScannerDeviceActionsEnabled
        {
            set
            {
                this.button_TestScanner.Enabled = value;
                this.button_ConfigureScanner.Enabled = value;
                this.button_DeleteScanner.Enabled = value;
            }
            get
            {
                return this.button_TestScanner.Enabled;
            }
        }

        #endregion // Scanner Members


        #region LineDisplay Members

        /// <summary>
        /// Changing the value raises the line display CO handler and sends the matching request.
        /// </summary>
        bool IOPOSRegistryView.InstalledLineDisplayCO
        {
            set { this.checkBox_LineDisplayCO.Checked = value; }
        }

        /// <summary>
        /// Changing the value raises the line display SO handler and sends the matching request.
        /// </summary>
        bool IOPOSRegistryView.InstalledLineDisplaySO
        {
            set { this.checkBox_LineDisplaySO.Checked = value; }
        }

        /// <summary>
        /// Shows or hides the line display group within the flow panel.
        /// </summary>
        bool IOPOSRegistryView.LineDisplayDisplayVisible
        {
            set
            {
                this.groupBox_LineDisplays.Visible = value;
            }
            get
            {
                return this.groupBox_LineDisplays.Visible;
            }
        }

        /// <summary>
        /// Enables or disables the whole line display group including its children; the getter
        /// reflects parent state too.
        /// </summary>
        bool IOPOSRegistryView.LineDisplayDisplayEnabled
        {
            set
            {
                this.groupBox_LineDisplays.Enabled = value;
            }
            get
            {
                return this.groupBox_LineDisplays.Enabled;
            }
        }

        /// <summary>
        /// Affects only the line display CO check box.
        /// </summary>
        bool IOPOSRegistryView.LineDisplayCCODisplayEnabled
        {
            set
            {
                this.checkBox_LineDisplayCO.Enabled = value;
            }
        }

        /// <summary>
        /// Holds the line display CO label text.
        /// </summary>
        string IOPOSRegistryView.LineDisplayCOInfo
        {
            get
            {
                return this.label_LineDisplayCO.Text;
            }
            set
            {
                this.label_LineDisplayCO.Text = value;
            }
        }

        /// <summary>
        /// Affects only the line display SO check box.
        /// </summary>
        bool IOPOSRegistryView.LineDisplaySODisplayEnabled
        {
            set
            {
                this.checkBox_LineDisplaySO.Enabled = value;
            }
        }

        /// <summary>
        /// Holds the line display SO label text.
        /// </summary>
        string IOPOSRegistryView.LineDisplaySOInfo
        {
            set
            {
                this.label_LineDisplaySO.Text = value;
            }
            get
            {
                return this.label_LineDisplaySO.Text;
            }
        }

        /// <summary>
        /// Same replace-then-select steps as the other lists; null clears, and a null selection
        /// leaves nothing selected.
        /// </summary>
        void IOPOSRegistryView.ListLineDisplayDevices(string[] linedisplayDevices, string selectedLineDisplayDevice)
        {
            if (linedisplayDevices == null)
            {
                this.listBox_LineDisplays.Items.Clear();
            }
            else
            {
                this.listBox_LineDisplays.Items.Clear();
                this.listBox_LineDisplays.Items.AddRange(linedisplayDevices);
            }
            if (selectedLineDisplayDevice == null)
            {
                this.listBox_LineDisplays.SelectedIndex = -1;
            }
            else
            {
                this.listBox_LineDisplays.SelectedItem = selectedLineDisplayDevice;
            }
        }

        /// <summary>
        /// Sets the three line display action buttons together; the getter reads the Test button.
        /// </summary>
        bool IOPOSRegistryView.LineDisplayDeviceActionsEnabled
        {
            set
            {
                this.button_TestLineDisplay.Enabled = value;
                this.button_ConfigureLineDisplay.Enabled = value;
                this.button_DeleteLineDisplay.Enabled = value;
            }
            get
            {
                return this.button_TestLineDisplay.Enabled;
            }
        }

        #endregion // LineDisplay Members


        #region IOPOSRegistryView ToneIndicator Members

        /// <summary>
        /// Changing the value raises the tone indicator CO handler and sends the matching request.
        /// </summary>
        bool IOPOSRegistryView.InstalledToneIndicatorCO
        {
            set { this.checkBox_ToneIndicatorCO.Checked = value; }
        }

        /// <summary>
        /// Changing the value raises the tone indicator SO handler and sends the matching request.
        /// </summary>
        bool IOPOSRegistryView.InstalledToneIndicatorSO
        {
            set { this.checkBox_ToneIndicatorSO.Checked = value; }
        }

        /// <summary>
        /// Shows or hides the tone indicator group, the last box in the flow panel.
        /// </summary>
        bool IOPOSRegistryView.ToneIndicatorDisplayVisible
        {
            set
            {
                this.groupBox_ToneIndicators.Visible = value;
            }
            get
            {
                return this.groupBox_ToneIndicators.Visible;
            }
        }

        /// <summary>
        /// Affects only the tone indicator CO check box.
        /// </summary>
        bool IOPOSRegistryView.ToneIndicatorCCODisplayEnabled
        {
            set
            {
                this.checkBox_ToneIndicatorCO.Enabled = value;
            }
        }

        /// <summary>
        /// Holds the tone indicator CO label text.
        /// </summary>
        string IOPOSRegistryView.ToneIndicatorCOInfo
        {
            get
            {
                return this.label_ToneIndicatorCO.Text;
            }
            set
            {
                this.label_ToneIndicatorCO.Text = value;
            }
        }

        /// <summary>
        /// Affects only the tone indicator SO check box.
        /// </summary>
        bool IOPOSRegistryView.ToneIndicatorSODisplayEnabled
        {
            set
            {
                this.checkBox_ToneIndicatorSO.Enabled = value;
            }
        }

        /// <summary>
        /// Holds the tone indicator SO label text.
        /// </summary>
        string IOPOSRegistryView.ToneIndicatorSOInfo
        {
            set
            {
                this.label_ToneIndicatorSO.Text = value;
            }
            get
            {
                return this.label_ToneIndicatorSO.Text;
            }
        }

        /// <summary>
        /// Same replace-then-select steps as the other lists.
        /// </summary>
        void IOPOSRegistryView.ListToneIndicatorDevices(string[] toneindicatorDevices, string selectedToneIndicatorDevice)
        {
            if (toneindicatorDevices == null)
            {
                this.listBox_ToneIndicators.Items.Clear();
            }
            else
            {
                this.listBox_ToneIndicators.Items.Clear();
                this.listBox_ToneIndicators.Items.AddRange(toneindicatorDevices);
            }
            if (selectedToneIndicatorDevice == null)
            {
                this.listBox_ToneIndicators.SelectedIndex = -1;
            }
            else
            {
                this.listBox_ToneIndicators.SelectedItem = selectedToneIndicatorDevice;
            }
        }

        /// <summary>
        /// Sets the three tone indicator action buttons together; the getter reads the Test button.
        /// </summary>
        bool IOPOSRegistryView.ToneIndicatorDeviceActionsEnabled
        {
            set
            {
                this.button_TestToneIndicator.Enabled = value;
                this.button_ConfigureToneIndicator.Enabled = value;
                this.button_DeleteToneIndicator.Enabled = value;
            }
            get
            {
                return this.button_TestToneIndicator.Enabled;
            }
        }

        #endregion // ToneIndicator Members


        #endregion //(End:) IRegistryView Members


        #region POSPrinter Event Handlers

        /// <summary>
        /// Runs for user clicks and for programmatic changes through InstalledPOSPrinterCO alike.
        /// Checked true sends the install request and false sends the uninstall request. With no
        /// subscriber for that direction, the toggle only changes the check box.
        /// </summary>
        private void checkBox_POSPrinterCO_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_POSPrinterCO.Checked &&
                this.installPOSPrinterCORequestHandlers != null)
            {
                // If a subscriber sets InstalledPOSPrinterCO back to false during this call,
                // CheckedChanged fires again before this call returns and sends the uninstall
                // request. An exception from a subscriber stops the rest of the invocation list
                // and leaves the event handler.
                this.installPOSPrinterCORequestHandlers();
            }
            if (!this.checkBox_POSPrinterCO.Checked &&
                this.uninstallPOSPrinterCORequestHandlers != null)
            {
                this.uninstallPOSPrinterCORequestHandlers();
            }
        }


        /// <summary>
        /// Same two-way mapping for the SO check box: checked sends install SO, unchecked sends
        /// uninstall SO.
        /// </summary>
        private void checkBox_POSPrinterSO_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_POSPrinterSO.Checked &&
                this.installPOSPrinterSORequestHandlers != null)
            {
                this.installPOSPrinterSORequestHandlers();
            }
            if (!this.checkBox_POSPrinterSO.Checked &&
                this.uninstallPOSPrinterSORequestHandlers != null)
            {
                this.uninstallPOSPrinterSORequestHandlers();
            }
        }


        /// <summary>
        /// Needs no selection, so it runs even when the list is empty; the list is not refreshed
        /// here.
        /// </summary>
        private void button_AddNewPOSPrinter_Click(object sender, EventArgs e)
        {
            if (this.addNewPOSPrinterRequestHandlers != null)
            {
                this.addNewPOSPrinterRequestHandlers();
            }
        }


        /// <summary>
        /// Returns early when nothing is selected, so subscribers never receive a null device name.
        /// </summary>
        private void button_TestPOSPrinter_Click(object sender, EventArgs e)
        {
            if (this.listBox_POSPrinters.SelectedIndex == -1)
            {
                return;
            }
            if (this.testPOSPrinterRequestHandlers != null)
            {
                // The cast holds because ListPOSPrinterDevices adds only strings. Example: with
                // entries "A" and "B" and "B" selected, subscribers receive "B".
                this.testPOSPrinterRequestHandlers((string)this.listBox_POSPrinters.SelectedItem);
            }
        }


        /// <summary>
        /// Same selection guard as Test; the selected name is passed to the configure request.
        /// </summary>
        private void button_ConfigurePOSPrinter_Click(object sender, EventArgs e)
        {
            if (this.listBox_POSPrinters.SelectedIndex == -1)
            {
                return;
            }
            if (this.configurePOSPrinterRequestHandlers != null)
            {
                this.configurePOSPrinterRequestHandlers((string)this.listBox_POSPrinters.SelectedItem);
            }
        }


        /// <summary>
        /// Passes the selected name to the delete request but leaves the list unchanged; removal
        /// shows only once the caller relists the devices.
        /// </summary>
        private void button_DeletePOSPrinter_Click(object sender, EventArgs e)
        {
            if (this.listBox_POSPrinters.SelectedIndex == -1)
            {
                return;
            }
            if (this.deletePOSPrinterRequestHandlers != null)
            {
                this.deletePOSPrinterRequestHandlers((string)this.listBox_POSPrinters.SelectedItem);
            }
        }

        #endregion // POSPrinter Event Handlers


        #region CashDrawer Event Handlers

        /// <summary>
        /// Cash drawer CO toggle: checked sends install CO, unchecked sends uninstall CO, including
        /// changes made through InstalledCashDrawerCO.
        /// </summary>
        private void checkBox_CashDrawerCO_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_CashDrawerCO.Checked &&
                this.installCashDrawerCORequestHandlers != null)
            {
                this.installCashDrawerCORequestHandlers();
            }
            if (!this.checkBox_CashDrawerCO.Checked &&
                this.uninstallCashDrawerCORequestHandlers != null)
            {
                this.uninstallCashDrawerCORequestHandlers();
            }
        }



        /// <summary>
        /// Cash drawer SO toggle, with the same mapping and programmatic trigger.
        /// </summary>
        private void checkBox_CashDrawerSO_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_CashDrawerSO.Checked &&
                this.installCashDrawerSORequestHandlers != null)
            {
                this.installCashDrawerSORequestHandlers();
            }
            if (!this.checkBox_CashDrawerSO.Checked &&
                this.uninstallCashDrawerSORequestHandlers != null)
            {
                this.uninstallCashDrawerSORequestHandlers();
            }
        }


        /// <summary>
        /// Needs no selection; runs the add-new request for cash drawers.
        /// </summary>
        private void button_AddNewCashDrawer_Click(object sender, EventArgs e)
        {
            if (this.addNewCashDrawerRequestHandlers != null)
            {
                this.addNewCashDrawerRequestHandlers();
            }
        }


        /// <summary>
        /// Wired in InitializeComponent to button_TestCashDrawer.Click despite the differing name,
        /// so renaming it means updating that wiring too. Nothing selected means nothing is sent.
        /// </summary>
        private void buttonTest_CashDrawer_Click(object sender, EventArgs e)
        {
            if (this.listBox_CashDrawers.SelectedIndex == -1)
            {
                return;
            }
            if (this.testCashDrawerRequestHandlers != null)
            {
                this.testCashDrawerRequestHandlers((string)this.listBox_CashDrawers.SelectedItem);
            }
        }


        /// <summary>
        /// Sends the selected cash drawer name to the configure request after the same guard.
        /// </summary>
        private void button_ConfigureCashDrawer_Click(object sender, EventArgs e)
        {
            if (this.listBox_CashDrawers.SelectedIndex == -1)
            {
                return;
            }
            if (this.configureCashDrawerRequestHandlers != null)
            {
                this.configureCashDrawerRequestHandlers((string)this.listBox_CashDrawers.SelectedItem);
            }
        }


        /// <summary>
        /// Sends the selected cash drawer name to the delete request; the list stays as it is until
        /// relisted.
        /// </summary>
        private void button_DeleteCashDrawer_Click(object sender, EventArgs e)
        {
            if (this.listBox_CashDrawers.SelectedIndex == -1)
            {
                return;
            }
            if (this.deleteCashDrawerRequestHandlers != null)
            {
                this.deleteCashDrawerRequestHandlers((string)this.listBox_CashDrawers.SelectedItem);
            }
        }

        #endregion // CashDrawer Event Handlers


        #region Scanner Event Handlers

        /// <summary>
        /// Scanner CO toggle: checked sends install, unchecked sends uninstall. It does not fire
        /// from the user while the scanner group is disabled.
        /// </summary>
        private void checkBox_ScannerCO_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_ScannerCO.Checked &&
                this.installScannerCORequestHandlers != null)
            {
                this.installScannerCORequestHandlers();
            }
            if (!this.checkBox_ScannerCO.Checked &&
                this.uninstallScannerCORequestHandlers != null)
            {
                this.uninstallScannerCORequestHandlers();
            }
        }



        /// <summary>
        /// Scanner SO toggle with the same mapping.
        /// </summary>
        private void checkBox_ScannerSO_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_ScannerSO.Checked &&
                this.installScannerSORequestHandlers != null)
            {
                this.installScannerSORequestHandlers();
            }
            if (!this.checkBox_ScannerSO.Checked &&
                this.uninstallScannerSORequestHandlers != null)
            {
                this.uninstallScannerSORequestHandlers();
            }
        }


        /// <summary>
        /// Runs the scanner add-new request whether or not a scanner is selected.
        /// </summary>
        private void button_AddNewScanner_Click(object sender, EventArgs e)
        {
            if (this.addNewScannerRequestHandlers != null)
            {
                this.addNewScannerRequestHandlers();
            }
        }


        /// <summary>
        /// Guarded by the selection check; sends the selected scanner name to the test request.
        /// </summary>
        private void button_TestScanner_Click(object sender, EventArgs e)
        {
            if (this.listBox_Scanners.SelectedIndex == -1)
            {
                return;
            }
            if (this.testScannerRequestHandlers != null)
            {
                this.testScannerRequestHandlers((string)this.listBox_Scanners.SelectedItem);
            }
        }


        /// <summary>
        /// Sends the selected scanner name to the configure request.
        /// </summary>
        private void button_ConfigureScanner_Click(object sender, EventArgs e)
        {
            if (this.listBox_Scanners.SelectedIndex == -1)
            {
                return;
            }
            if (this.configureScannerRequestHandlers != null)
            {
                this.configureScannerRequestHandlers((string)this.listBox_Scanners.SelectedItem);
            }
        }


        /// <summary>
        /// Sends the selected scanner name to the delete request without changing the list.
        /// </summary>
        private void button_DeleteScanner_Click(object sender, EventArgs e)
        {
            if (this.listBox_Scanners.SelectedIndex == -1)
            {
                return;
            }
            if (this.deleteScannerRequestHandlers != null)
            {
                this.deleteScannerRequestHandlers((string)this.listBox_Scanners.SelectedItem);
            }
        }

        #endregion // Scanner Event Handlers


        #region LineDisplay Event Handlers

        /// <summary>
        /// Line display CO toggle: checked sends install, unchecked sends uninstall.
        /// </summary>
        private void checkBox_LineDisplayCO_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_LineDisplayCO.Checked &&
                this.installLineDisplayCORequestHandlers != null)
            {
                this.installLineDisplayCORequestHandlers();
            }
            if (!this.checkBox_LineDisplayCO.Checked &&
                this.uninstallLineDisplayCORequestHandlers != null)
            {
                this.uninstallLineDisplayCORequestHandlers();
            }
        }

        /// <summary>
        /// Line display SO toggle with the same mapping.
        /// </summary>
        private void checkBox_LineDisplaySO_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_LineDisplaySO.Checked &&
                this.installLineDisplaySORequestHandlers != null)
            {
                this.installLineDisplaySORequestHandlers();
            }
            if (!this.checkBox_LineDisplaySO.Checked &&
                this.uninstallLineDisplaySORequestHandlers != null)
            {
                this.uninstallLineDisplaySORequestHandlers();
            }
        }

        /// <summary>
        /// Runs the line display add-new request with no selection needed.
        /// </summary>
        private void button_AddNewLineDisplay_Click(object sender, EventArgs e)
        {
            if (this.addNewLineDisplayRequestHandlers != null)
            {
                this.addNewLineDisplayRequestHandlers();
            }
        }

        /// <summary>
        /// Sends the selected line display name to the test request; does nothing without a
        /// selection.
        /// </summary>
        private void button_TestLineDisplay_Click(object sender, EventArgs e)
        {
            if (this.listBox_LineDisplays.SelectedIndex == -1)
            {
                return;
            }
            if (this.testLineDisplayRequestHandlers != null)
            {
                this.testLineDisplayRequestHandlers((string)this.listBox_LineDisplays.SelectedItem);
            }
        }

        /// <summary>
        /// Sends the selected line display name to the configure request.
        /// </summary>
        private void button_ConfigureLineDisplay_Click(object sender, EventArgs e)
        {
            if (this.listBox_LineDisplays.SelectedIndex == -1)
            {
                return;
            }
            if (this.configureLineDisplayRequestHandlers != null)
            {
                this.configureLineDisplayRequestHandlers((string)this.listBox_LineDisplays.SelectedItem);
            }
        }

        /// <summary>
        /// Sends the selected line display name to the delete request; the list refreshes only
        /// through ListLineDisplayDevices.
        /// </summary>
        private void button_DeleteLineDisplay_Click(object sender, EventArgs e)
        {
            if (this.listBox_LineDisplays.SelectedIndex == -1)
            {
                return;
            }
            if (this.deleteLineDisplayRequestHandlers != null)
            {
                this.deleteLineDisplayRequestHandlers((string)this.listBox_LineDisplays.SelectedItem);
            }
        }

        #endregion // LineDisplay Event Handlers


        #region Event Handlers

        /// <summary>
        /// The See All links take no selection and pass no argument; each just sends its category's
        /// request if one is subscribed.
        /// </summary>
        private void linkLabel_SeeAllPOSPrinters_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.seeAllPOSPrintersRequestHandlers != null)
            {
                this.seeAllPOSPrintersRequestHandlers();
            }
        }


        /// <summary>
        /// See All request for cash drawers.
        /// </summary>
        private void linkLabel_SeeAllCashDrawers_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.seeAllCashDrawersRequestHandlers != null)
            {
                this.seeAllCashDrawersRequestHandlers();
            }
        }


        /// <summary>
        /// See All request for scanners.
        /// </summary>
        private void linkLabel_SeeAllScanners_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.seeAllScannersRequestHandlers != null)
            {
                this.seeAllScannersRequestHandlers();
            }
        }


        /// <summary>
        /// See All request for line displays; the tone indicator equivalent sits in its own region
        /// below.
        /// </summary>
        private void linkLabel_SeeAllLineDisplays_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.seeAllLineDisplaysRequestHandlers != null)
            {
                this.seeAllLineDisplaysRequestHandlers();
            }
        }

        #endregion // Event Handlers


        #region ToneIndicator Event Handlers

        /// <summary>
        /// Tone indicator CO toggle: checked sends install, unchecked sends uninstall.
        /// </summary>
        private void checkBox_ToneIndicatorCO_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_ToneIndicatorCO.Checked &&
                this.installToneIndicatorCORequestHandlers != null)
            {
                this.installToneIndicatorCORequestHandlers();
            }
            if (!this.checkBox_ToneIndicatorCO.Checked &&
                this.uninstallToneIndicatorCORequestHandlers != null)
            {
                this.uninstallToneIndicatorCORequestHandlers();
            }
        }

        /// <summary>
        /// Tone indicator SO toggle with the same mapping.
        /// </summary>
        private void checkBox_ToneIndicatorSO_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_ToneIndicatorSO.Checked &&
                this.installToneIndicatorSORequestHandlers != null)
            {
                this.installToneIndicatorSORequestHandlers();
            }
            if (!this.checkBox_ToneIndicatorSO.Checked &&
                this.uninstallToneIndicatorSORequestHandlers != null)
            {
                this.uninstallToneIndicatorSORequestHandlers();
            }
        }

        /// <summary>
        /// Sends the selected tone indicator name to the test request; does nothing without a
        /// selection.
        /// </summary>
        private void button_TestToneIndicator_Click(object sender, EventArgs e)
        {
            if (this.listBox_ToneIndicators.SelectedIndex == -1)
            {
                return;
            }
            if (this.testToneIndicatorRequestHandlers != null)
            {
                this.testToneIndicatorRequestHandlers((string)this.listBox_ToneIndicators.SelectedItem);
            }
        }

        /// <summary>
        /// Sends the selected tone indicator name to the configure request.
        /// </summary>
        private void button_ConfigureToneIndicator_Click(object sender, EventArgs e)
        {
            if (this.listBox_ToneIndicators.SelectedIndex == -1)
            {
                return;
            }
            if (this.configureToneIndicatorRequestHandlers != null)
            {
                this.configureToneIndicatorRequestHandlers((string)this.listBox_ToneIndicators.SelectedItem);
            }
        }

        /// <summary>
        /// Runs the tone indicator add-new request with no selection needed.
        /// </summary>
        private void button_AddNewToneIndicator_Click(object sender, EventArgs e)
        {
            if (this.addNewToneIndicatorRequestHandlers != null)
            {
                this.addNewToneIndicatorRequestHandlers();
            }
        }

        /// <summary>
        /// Sends the selected tone indicator name to the delete request; the list is left
        /// unchanged.
        /// </summary>
        private void button_DeleteToneIndicator_Click(object sender, EventArgs e)
        {
            if (this.listBox_ToneIndicators.SelectedIndex == -1)
            {
                return;
            }
            if (this.deleteToneIndicatorRequestHandlers != null)
            {
                this.deleteToneIndicatorRequestHandlers((string)this.listBox_ToneIndicators.SelectedItem);
            }
        }

        /// <summary>
        /// See All request for tone indicators.
        /// </summary>
        private void linkLabel_SeeAllToneIndicators_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.seeAllToneIndicatorsRequestHandlers != null)
            {
                this.seeAllToneIndicatorsRequestHandlers();
            }
        }

        #endregion // ToneIndicator Event Handlers


        #region Code generated by Designer


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call, not from a finalizer,
            // and only if it was created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base class disposes the child controls added through Controls, including the
            // flow panel and the group boxes inside it.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OPOSRegistryView));
            this.groupBox_CashDrawers = new System.Windows.Forms.GroupBox();
            this.label_CashDrawerSO = new System.Windows.Forms.Label();
            this.checkBox_CashDrawerSO = new System.Windows.Forms.CheckBox();
            this.checkBox_CashDrawerCO = new System.Windows.Forms.CheckBox();
            this.linkLabel_SeeAllCashDrawers = new System.Windows.Forms.LinkLabel();
            this.label_CashDrawerCO = new System.Windows.Forms.Label();
            this.button_DeleteCashDrawer = new System.Windows.Forms.Button();
            this.button_ConfigureCashDrawer = new System.Windows.Forms.Button();
            this.button_TestCashDrawer = new System.Windows.Forms.Button();
            this.listBox_CashDrawers = new System.Windows.Forms.ListBox();
            this.button_AddNewCashDrawer = new System.Windows.Forms.Button();
            this.groupBox_POSPrinters = new System.Windows.Forms.GroupBox();
            this.label_POSPrinterSO = new System.Windows.Forms.Label();
            this.checkBox_POSPrinterSO = new System.Windows.Forms.CheckBox();
            this.checkBox_POSPrinterCO = new System.Windows.Forms.CheckBox();
            this.linkLabel_SeeAllPOSPrinters = new System.Windows.Forms.LinkLabel();
            this.label_POSPrinterCO = new System.Windows.Forms.Label();
            this.button_AddNewPOSPrinter = new System.Windows.Forms.Button();
            this.button_DeletePOSPrinter = new System.Windows.Forms.Button();
            this.button_ConfigurePOSPrinter = new System.Windows.Forms.Button();
            this.button_TestPOSPrinter = new System.Windows.Forms.Button();
            this.listBox_POSPrinters = new System.Windows.Forms.ListBox();
            this.groupBox_Scanners = new System.Windows.Forms.GroupBox();
            this.label_ScannerSO = new System.Windows.Forms.Label();
            this.checkBox_ScannerSO = new System.Windows.Forms.CheckBox();
            this.checkBox_ScannerCO = new System.Windows.Forms.CheckBox();
            this.linkLabel_SeeAllScanners = new System.Windows.Forms.LinkLabel();
            this.label_ScannerCO = new System.Windows.Forms.Label();
            this.button_DeleteScanner = new System.Windows.Forms.Button();
            this.button_ConfigureScanner = new System.Windows.Forms.Button();
            this.button_TestScanner = new System.Windows.Forms.Button();
            this.listBox_Scanners = new System.Windows.Forms.ListBox();
            this.button_AddNewScanner = new System.Windows.Forms.Button();
            this.groupBox_LineDisplays = new System.Windows.Forms.GroupBox();
            this.linkLabel_SeeAllLineDisplays = new System.Windows.Forms.LinkLabel();
            this.button_DeleteLineDisplay = new System.Windows.Forms.Button();
            this.button_AddNewLineDisplay = new System.Windows.Forms.Button();
            this.button_ConfigureLineDisplay = new System.Windows.Forms.Button();
            this.button_TestLineDisplay = new System.Windows.Forms.Button();
            this.listBox_LineDisplays = new System.Windows.Forms.ListBox();
            this.label_LineDisplaySO = new System.Windows.Forms.Label();
            this.checkBox_LineDisplaySO = new System.Windows.Forms.CheckBox();
            this.label_LineDisplayCO = new System.Windows.Forms.Label();
            this.checkBox_LineDisplayCO = new System.Windows.Forms.CheckBox();
            this.label_UsbNote = new System.Windows.Forms.Label();
            this.groupBox_ToneIndicators = new System.Windows.Forms.GroupBox();
            this.linkLabel_SeeAllToneIndicators = new System.Windows.Forms.LinkLabel();
            this.button_DeleteToneIndicator = new System.Windows.Forms.Button();
            this.button_AddNewToneIndicator = new System.Windows.Forms.Button();
            this.button_ConfigureToneIndicator = new System.Windows.Forms.Button();
            this.button_TestToneIndicator = new System.Windows.Forms.Button();
            this.listBox_ToneIndicators = new System.Windows.Forms.ListBox();
            this.label_ToneIndicatorSO = new System.Windows.Forms.Label();
            this.checkBox_ToneIndicatorSO = new System.Windows.Forms.CheckBox();
            this.label_ToneIndicatorCO = new System.Windows.Forms.Label();
            this.checkBox_ToneIndicatorCO = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox_CashDrawers.SuspendLayout();
            this.groupBox_POSPrinters.SuspendLayout();
            this.groupBox_Scanners.SuspendLayout();
            this.groupBox_LineDisplays.SuspendLayout();
            this.groupBox_ToneIndicators.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_CashDrawers
            // 
            this.groupBox_CashDrawers.Controls.Add(this.label_CashDrawerSO);
            this.groupBox_CashDrawers.Controls.Add(this.checkBox_CashDrawerSO);
            this.groupBox_CashDrawers.Controls.Add(this.checkBox_CashDrawerCO);
            this.groupBox_CashDrawers.Controls.Add(this.linkLabel_SeeAllCashDrawers);
            this.groupBox_CashDrawers.Controls.Add(this.label_CashDrawerCO);
            this.groupBox_CashDrawers.Controls.Add(this.button_DeleteCashDrawer);
            this.groupBox_CashDrawers.Controls.Add(this.button_ConfigureCashDrawer);
            this.groupBox_CashDrawers.Controls.Add(this.button_TestCashDrawer);
            this.groupBox_CashDrawers.Controls.Add(this.listBox_CashDrawers);
            this.groupBox_CashDrawers.Controls.Add(this.button_AddNewCashDrawer);
            resources.ApplyResources(this.groupBox_CashDrawers, "groupBox_CashDrawers");
            this.groupBox_CashDrawers.Name = "groupBox_CashDrawers";
            this.groupBox_CashDrawers.TabStop = false;
            // 
            // label_CashDrawerSO
            // 
            this.label_CashDrawerSO.AutoEllipsis = true;
            resources.ApplyResources(this.label_CashDrawerSO, "label_CashDrawerSO");
            this.label_CashDrawerSO.Name = "label_CashDrawerSO";
            // 
            // checkBox_CashDrawerSO
            // 
            resources.ApplyResources(this.checkBox_CashDrawerSO, "checkBox_CashDrawerSO");
            this.checkBox_CashDrawerSO.Name = "checkBox_CashDrawerSO";
            this.checkBox_CashDrawerSO.UseVisualStyleBackColor = true;
            this.checkBox_CashDrawerSO.CheckedChanged += new System.EventHandler(this.checkBox_CashDrawerSO_CheckedChanged);
            // 
            // checkBox_CashDrawerCO
            // 
            resources.ApplyResources(this.checkBox_CashDrawerCO, "checkBox_CashDrawerCO");
            this.checkBox_CashDrawerCO.Name = "checkBox_CashDrawerCO";
            this.checkBox_CashDrawerCO.UseVisualStyleBackColor = true;
            this.checkBox_CashDrawerCO.CheckedChanged += new System.EventHandler(this.checkBox_CashDrawerCO_CheckedChanged);
            // 
            // linkLabel_SeeAllCashDrawers
            // 
            resources.ApplyResources(this.linkLabel_SeeAllCashDrawers, "linkLabel_SeeAllCashDrawers");
            this.linkLabel_SeeAllCashDrawers.Name = "linkLabel_SeeAllCashDrawers";
            this.linkLabel_SeeAllCashDrawers.TabStop = true;
            this.linkLabel_SeeAllCashDrawers.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_SeeAllCashDrawers_LinkClicked);
            // 
            // label_CashDrawerCO
            // 
            this.label_CashDrawerCO.AutoEllipsis = true;
            resources.ApplyResources(this.label_CashDrawerCO, "label_CashDrawerCO");
            this.label_CashDrawerCO.Name = "label_CashDrawerCO";
            // 
            // button_DeleteCashDrawer
            // 
            resources.ApplyResources(this.button_DeleteCashDrawer, "button_DeleteCashDrawer");
            this.button_DeleteCashDrawer.Name = "button_DeleteCashDrawer";
            this.button_DeleteCashDrawer.UseVisualStyleBackColor = true;
            this.button_DeleteCashDrawer.Click += new System.EventHandler(this.button_DeleteCashDrawer_Click);
            // 
            // button_ConfigureCashDrawer
            // 
            resources.ApplyResources(this.button_ConfigureCashDrawer, "button_ConfigureCashDrawer");
            this.button_ConfigureCashDrawer.Name = "button_ConfigureCashDrawer";
            this.button_ConfigureCashDrawer.UseVisualStyleBackColor = true;
            this.button_ConfigureCashDrawer.Click += new System.EventHandler(this.button_ConfigureCashDrawer_Click);
            // 
            // button_TestCashDrawer
            // 
            resources.ApplyResources(this.button_TestCashDrawer, "button_TestCashDrawer");
            this.button_TestCashDrawer.Name = "button_TestCashDrawer";
            this.button_TestCashDrawer.UseVisualStyleBackColor = true;
            this.button_TestCashDrawer.Click += new System.EventHandler(this.buttonTest_CashDrawer_Click);
            // 
            // listBox_CashDrawers
            // 
            resources.ApplyResources(this.listBox_CashDrawers, "listBox_CashDrawers");
            this.listBox_CashDrawers.FormattingEnabled = true;
            this.listBox_CashDrawers.Name = "listBox_CashDrawers";
            // 
            // button_AddNewCashDrawer
            // 
            resources.ApplyResources(this.button_AddNewCashDrawer, "button_AddNewCashDrawer");
            this.button_AddNewCashDrawer.Name = "button_AddNewCashDrawer";
            this.button_AddNewCashDrawer.UseVisualStyleBackColor = true;
            this.button_AddNewCashDrawer.Click += new System.EventHandler(this.button_AddNewCashDrawer_Click);
            // 
            // groupBox_POSPrinters
            // 
            this.groupBox_POSPrinters.Controls.Add(this.label_POSPrinterSO);
            this.groupBox_POSPrinters.Controls.Add(this.checkBox_POSPrinterSO);
            this.groupBox_POSPrinters.Controls.Add(this.checkBox_POSPrinterCO);
            this.groupBox_POSPrinters.Controls.Add(this.linkLabel_SeeAllPOSPrinters);
            this.groupBox_POSPrinters.Controls.Add(this.label_POSPrinterCO);
            this.groupBox_POSPrinters.Controls.Add(this.button_AddNewPOSPrinter);
            this.groupBox_POSPrinters.Controls.Add(this.button_DeletePOSPrinter);
            this.groupBox_POSPrinters.Controls.Add(this.button_ConfigurePOSPrinter);
            this.groupBox_POSPrinters.Controls.Add(this.button_TestPOSPrinter);
            this.groupBox_POSPrinters.Controls.Add(this.listBox_POSPrinters);
            resources.ApplyResources(this.groupBox_POSPrinters, "groupBox_POSPrinters");
            this.groupBox_POSPrinters.Name = "groupBox_POSPrinters";
            this.groupBox_POSPrinters.TabStop = false;
            // 
            // label_POSPrinterSO
            // 
            this.label_POSPrinterSO.AutoEllipsis = true;
            resources.ApplyResources(this.label_POSPrinterSO, "label_POSPrinterSO");
            this.label_POSPrinterSO.Name = "label_POSPrinterSO";
            // 
            // checkBox_POSPrinterSO
            // 
            resources.ApplyResources(this.checkBox_POSPrinterSO, "checkBox_POSPrinterSO");
            this.checkBox_POSPrinterSO.Name = "checkBox_POSPrinterSO";
            this.checkBox_POSPrinterSO.UseVisualStyleBackColor = true;
            this.checkBox_POSPrinterSO.CheckedChanged += new System.EventHandler(this.checkBox_POSPrinterSO_CheckedChanged);
            // 
            // checkBox_POSPrinterCO
            // 
            resources.ApplyResources(this.checkBox_POSPrinterCO, "checkBox_POSPrinterCO");
            this.checkBox_POSPrinterCO.Name = "checkBox_POSPrinterCO";
            this.checkBox_POSPrinterCO.UseVisualStyleBackColor = true;
            this.checkBox_POSPrinterCO.CheckedChanged += new System.EventHandler(this.checkBox_POSPrinterCO_CheckedChanged);
            // 
            // linkLabel_SeeAllPOSPrinters
            // 
            resources.ApplyResources(this.linkLabel_SeeAllPOSPrinters, "linkLabel_SeeAllPOSPrinters");
            this.linkLabel_SeeAllPOSPrinters.Name = "linkLabel_SeeAllPOSPrinters";
            this.linkLabel_SeeAllPOSPrinters.TabStop = true;
            this.linkLabel_SeeAllPOSPrinters.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_SeeAllPOSPrinters_LinkClicked);
            // 
            // label_POSPrinterCO
            // 
            this.label_POSPrinterCO.AutoEllipsis = true;
            resources.ApplyResources(this.label_POSPrinterCO, "label_POSPrinterCO");
            this.label_POSPrinterCO.Name = "label_POSPrinterCO";
            // 
            // button_AddNewPOSPrinter
            // 
            resources.ApplyResources(this.button_AddNewPOSPrinter, "button_AddNewPOSPrinter");
            this.button_AddNewPOSPrinter.Name = "button_AddNewPOSPrinter";
            this.button_AddNewPOSPrinter.UseVisualStyleBackColor = true;
            this.button_AddNewPOSPrinter.Click += new System.EventHandler(this.button_AddNewPOSPrinter_Click);
            // 
            // button_DeletePOSPrinter
            // 
            resources.ApplyResources(this.button_DeletePOSPrinter, "button_DeletePOSPrinter");
            this.button_DeletePOSPrinter.Name = "button_DeletePOSPrinter";
            this.button_DeletePOSPrinter.UseVisualStyleBackColor = true;
            this.button_DeletePOSPrinter.Click += new System.EventHandler(this.button_DeletePOSPrinter_Click);
            // 
            // button_ConfigurePOSPrinter
            // 
            resources.ApplyResources(this.button_ConfigurePOSPrinter, "button_ConfigurePOSPrinter");
            this.button_ConfigurePOSPrinter.Name = "button_ConfigurePOSPrinter";
            this.button_ConfigurePOSPrinter.UseVisualStyleBackColor = true;
            this.button_ConfigurePOSPrinter.Click += new System.EventHandler(this.button_ConfigurePOSPrinter_Click);
            // 
            // button_TestPOSPrinter
            // 
            resources.ApplyResources(this.button_TestPOSPrinter, "button_TestPOSPrinter");
            this.button_TestPOSPrinter.Name = "button_TestPOSPrinter";
            this.button_TestPOSPrinter.UseVisualStyleBackColor = true;
            this.button_TestPOSPrinter.Click += new System.EventHandler(this.button_TestPOSPrinter_Click);
            // 
            // listBox_POSPrinters
            // 
            resources.ApplyResources(this.listBox_POSPrinters, "listBox_POSPrinters");
            this.listBox_POSPrinters.FormattingEnabled = true;
            this.listBox_POSPrinters.Name = "listBox_POSPrinters";
            // 
            // groupBox_Scanners
            // 
            this.groupBox_Scanners.Controls.Add(this.label_ScannerSO);
            this.groupBox_Scanners.Controls.Add(this.checkBox_ScannerSO);
            this.groupBox_Scanners.Controls.Add(this.checkBox_ScannerCO);
            this.groupBox_Scanners.Controls.Add(this.linkLabel_SeeAllScanners);
            this.groupBox_Scanners.Controls.Add(this.label_ScannerCO);
            this.groupBox_Scanners.Controls.Add(this.button_DeleteScanner);
            this.groupBox_Scanners.Controls.Add(this.button_ConfigureScanner);
            this.groupBox_Scanners.Controls.Add(this.button_TestScanner);
            this.groupBox_Scanners.Controls.Add(this.listBox_Scanners);
            this.groupBox_Scanners.Controls.Add(this.button_AddNewScanner);
            resources.ApplyResources(this.groupBox_Scanners, "groupBox_Scanners");
            this.groupBox_Scanners.Name = "groupBox_Scanners";
            this.groupBox_Scanners.TabStop = false;
            // 
            // label_ScannerSO
            // 
            this.label_ScannerSO.AutoEllipsis = true;
            resources.ApplyResources(this.label_ScannerSO, "label_ScannerSO");
            this.label_ScannerSO.Name = "label_ScannerSO";
            // 
            // checkBox_ScannerSO
            // 
            resources.ApplyResources(this.checkBox_ScannerSO, "checkBox_ScannerSO");
            this.checkBox_ScannerSO.Name = "checkBox_ScannerSO";
            this.checkBox_ScannerSO.UseVisualStyleBackColor = true;
            this.checkBox_ScannerSO.CheckedChanged += new System.EventHandler(this.checkBox_ScannerSO_CheckedChanged);
            // 
            // checkBox_ScannerCO
            // 
            resources.ApplyResources(this.checkBox_ScannerCO, "checkBox_ScannerCO");
            this.checkBox_ScannerCO.Name = "checkBox_ScannerCO";
            this.checkBox_ScannerCO.UseVisualStyleBackColor = true;
            this.checkBox_ScannerCO.CheckedChanged += new System.EventHandler(this.checkBox_ScannerCO_CheckedChanged);
            // 
            // linkLabel_SeeAllScanners
            // 
            resources.ApplyResources(this.linkLabel_SeeAllScanners, "linkLabel_SeeAllScanners");
            this.linkLabel_SeeAllScanners.Name = "linkLabel_SeeAllScanners";
            this.linkLabel_SeeAllScanners.TabStop = true;
            this.linkLabel_SeeAllScanners.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_SeeAllScanners_LinkClicked);
            // 
            // label_ScannerCO
            // 
            this.label_ScannerCO.AutoEllipsis = true;
            resources.ApplyResources(this.label_ScannerCO, "label_ScannerCO");
            this.label_ScannerCO.Name = "label_ScannerCO";
            // 
            // button_DeleteScanner
            // 
            resources.ApplyResources(this.button_DeleteScanner, "button_DeleteScanner");
            this.button_DeleteScanner.Name = "button_DeleteScanner";
            this.button_DeleteScanner.UseVisualStyleBackColor = true;
            this.button_DeleteScanner.Click += new System.EventHandler(this.button_DeleteScanner_Click);
            // 
            // button_ConfigureScanner
            // 
            resources.ApplyResources(this.button_ConfigureScanner, "button_ConfigureScanner");
            this.button_ConfigureScanner.Name = "button_ConfigureScanner";
            this.button_ConfigureScanner.UseVisualStyleBackColor = true;
            this.button_ConfigureScanner.Click += new System.EventHandler(this.button_ConfigureScanner_Click);
            // 
            // button_TestScanner
            // 
            resources.ApplyResources(this.button_TestScanner, "button_TestScanner");
            this.button_TestScanner.Name = "button_TestScanner";
            this.button_TestScanner.UseVisualStyleBackColor = true;
            this.button_TestScanner.Click += new System.EventHandler(this.button_TestScanner_Click);
            // 
            // listBox_Scanners
            // 
            resources.ApplyResources(this.listBox_Scanners, "listBox_Scanners");
            this.listBox_Scanners.FormattingEnabled = true;
            this.listBox_Scanners.Name = "listBox_Scanners";
            // 
            // button_AddNewScanner
            // 
            resources.ApplyResources(this.button_AddNewScanner, "button_AddNewScanner");
            this.button_AddNewScanner.Name = "button_AddNewScanner";
            this.button_AddNewScanner.UseVisualStyleBackColor = true;
            this.button_AddNewScanner.Click += new System.EventHandler(this.button_AddNewScanner_Click);
            // 
            // groupBox_LineDisplays
            // 
            this.groupBox_LineDisplays.Controls.Add(this.linkLabel_SeeAllLineDisplays);
            this.groupBox_LineDisplays.Controls.Add(this.button_DeleteLineDisplay);
            this.groupBox_LineDisplays.Controls.Add(this.button_AddNewLineDisplay);
            this.groupBox_LineDisplays.Controls.Add(this.button_ConfigureLineDisplay);
            this.groupBox_LineDisplays.Controls.Add(this.button_TestLineDisplay);
            this.groupBox_LineDisplays.Controls.Add(this.listBox_LineDisplays);
            this.groupBox_LineDisplays.Controls.Add(this.label_LineDisplaySO);
            this.groupBox_LineDisplays.Controls.Add(this.checkBox_LineDisplaySO);
            this.groupBox_LineDisplays.Controls.Add(this.label_LineDisplayCO);
            this.groupBox_LineDisplays.Controls.Add(this.checkBox_LineDisplayCO);
            resources.ApplyResources(this.groupBox_LineDisplays, "groupBox_LineDisplays");
            this.groupBox_LineDisplays.Name = "groupBox_LineDisplays";
            this.groupBox_LineDisplays.TabStop = false;
            // 
            // linkLabel_SeeAllLineDisplays
            // 
            resources.ApplyResources(this.linkLabel_SeeAllLineDisplays, "linkLabel_SeeAllLineDisplays");
            this.linkLabel_SeeAllLineDisplays.Name = "linkLabel_SeeAllLineDisplays";
            this.linkLabel_SeeAllLineDisplays.TabStop = true;
            this.linkLabel_SeeAllLineDisplays.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_SeeAllLineDisplays_LinkClicked);
            // 
            // button_DeleteLineDisplay
            // 
            resources.ApplyResources(this.button_DeleteLineDisplay, "button_DeleteLineDisplay");
            this.button_DeleteLineDisplay.Name = "button_DeleteLineDisplay";
            this.button_DeleteLineDisplay.UseVisualStyleBackColor = true;
            this.button_DeleteLineDisplay.Click += new System.EventHandler(this.button_DeleteLineDisplay_Click);
            // 
            // button_AddNewLineDisplay
            // 
            resources.ApplyResources(this.button_AddNewLineDisplay, "button_AddNewLineDisplay");
            this.button_AddNewLineDisplay.Name = "button_AddNewLineDisplay";
            this.button_AddNewLineDisplay.UseVisualStyleBackColor = true;
            this.button_AddNewLineDisplay.Click += new System.EventHandler(this.button_AddNewLineDisplay_Click);
            // 
            // button_ConfigureLineDisplay
            // 
            resources.ApplyResources(this.button_ConfigureLineDisplay, "button_ConfigureLineDisplay");
            this.button_ConfigureLineDisplay.Name = "button_ConfigureLineDisplay";
            this.button_ConfigureLineDisplay.UseVisualStyleBackColor = true;
            this.button_ConfigureLineDisplay.Click += new System.EventHandler(this.button_ConfigureLineDisplay_Click);
            // 
            // button_TestLineDisplay
            // 
            resources.ApplyResources(this.button_TestLineDisplay, "button_TestLineDisplay");
            this.button_TestLineDisplay.Name = "button_TestLineDisplay";
            this.button_TestLineDisplay.UseVisualStyleBackColor = true;
            this.button_TestLineDisplay.Click += new System.EventHandler(this.button_TestLineDisplay_Click);
            // 
            // listBox_LineDisplays
            // 
            resources.ApplyResources(this.listBox_LineDisplays, "listBox_LineDisplays");
            this.listBox_LineDisplays.FormattingEnabled = true;
            this.listBox_LineDisplays.Name = "listBox_LineDisplays";
            // 
            // label_LineDisplaySO
            // 
            this.label_LineDisplaySO.AutoEllipsis = true;
            resources.ApplyResources(this.label_LineDisplaySO, "label_LineDisplaySO");
            this.label_LineDisplaySO.Name = "label_LineDisplaySO";
            // 
            // checkBox_LineDisplaySO
            // 
            resources.ApplyResources(this.checkBox_LineDisplaySO, "checkBox_LineDisplaySO");
            this.checkBox_LineDisplaySO.Name = "checkBox_LineDisplaySO";
            this.checkBox_LineDisplaySO.UseVisualStyleBackColor = true;
            this.checkBox_LineDisplaySO.CheckedChanged += new System.EventHandler(this.checkBox_LineDisplaySO_CheckedChanged);
            // 
            // label_LineDisplayCO
            // 
            this.label_LineDisplayCO.AutoEllipsis = true;
            resources.ApplyResources(this.label_LineDisplayCO, "label_LineDisplayCO");
            this.label_LineDisplayCO.Name = "label_LineDisplayCO";
            // 
            // checkBox_LineDisplayCO
            // 
            resources.ApplyResources(this.checkBox_LineDisplayCO, "checkBox_LineDisplayCO");
            this.checkBox_LineDisplayCO.Name = "checkBox_LineDisplayCO";
            this.checkBox_LineDisplayCO.UseVisualStyleBackColor = true;
            this.checkBox_LineDisplayCO.CheckedChanged += new System.EventHandler(this.checkBox_LineDisplayCO_CheckedChanged);
            // 
            // label_UsbNote
            // 
            resources.ApplyResources(this.label_UsbNote, "label_UsbNote");
            this.label_UsbNote.ForeColor = System.Drawing.Color.Red;
            this.label_UsbNote.Name = "label_UsbNote";
            // 
            // groupBox_ToneIndicators
            // 
            this.groupBox_ToneIndicators.Controls.Add(this.linkLabel_SeeAllToneIndicators);
            this.groupBox_ToneIndicators.Controls.Add(this.button_DeleteToneIndicator);
            this.groupBox_ToneIndicators.Controls.Add(this.button_AddNewToneIndicator);
            this.groupBox_ToneIndicators.Controls.Add(this.button_ConfigureToneIndicator);
            this.groupBox_ToneIndicators.Controls.Add(this.button_TestToneIndicator);
            this.groupBox_ToneIndicators.Controls.Add(this.listBox_ToneIndicators);
            this.groupBox_ToneIndicators.Controls.Add(this.label_ToneIndicatorSO);
            this.groupBox_ToneIndicators.Controls.Add(this.checkBox_ToneIndicatorSO);
            this.groupBox_ToneIndicators.Controls.Add(this.label_ToneIndicatorCO);
            this.groupBox_ToneIndicators.Controls.Add(this.checkBox_ToneIndicatorCO);
            resources.ApplyResources(this.groupBox_ToneIndicators, "groupBox_ToneIndicators");
            this.groupBox_ToneIndicators.Name = "groupBox_ToneIndicators";
            this.groupBox_ToneIndicators.TabStop = false;
            // 
            // linkLabel_SeeAllToneIndicators
            // 
            resources.ApplyResources(this.linkLabel_SeeAllToneIndicators, "linkLabel_SeeAllToneIndicators");
            this.linkLabel_SeeAllToneIndicators.Name = "linkLabel_SeeAllToneIndicators";
            this.linkLabel_SeeAllToneIndicators.TabStop = true;
            this.linkLabel_SeeAllToneIndicators.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_SeeAllToneIndicators_LinkClicked);
            // 
            // button_DeleteToneIndicator
            // 
            resources.ApplyResources(this.button_DeleteToneIndicator, "button_DeleteToneIndicator");
            this.button_DeleteToneIndicator.Name = "button_DeleteToneIndicator";
            this.button_DeleteToneIndicator.UseVisualStyleBackColor = true;
            this.button_DeleteToneIndicator.Click += new System.EventHandler(this.button_DeleteToneIndicator_Click);
            // 
            // button_AddNewToneIndicator
            // 
            resources.ApplyResources(this.button_AddNewToneIndicator, "button_AddNewToneIndicator");
            this.button_AddNewToneIndicator.Name = "button_AddNewToneIndicator";
            this.button_AddNewToneIndicator.UseVisualStyleBackColor = true;
            this.button_AddNewToneIndicator.Click += new System.EventHandler(this.button_AddNewToneIndicator_Click);
            // 
            // button_ConfigureToneIndicator
            // 
            resources.ApplyResources(this.button_ConfigureToneIndicator, "button_ConfigureToneIndicator");
            this.button_ConfigureToneIndicator.Name = "button_ConfigureToneIndicator";
            this.button_ConfigureToneIndicator.UseVisualStyleBackColor = true;
            this.button_ConfigureToneIndicator.Click += new System.EventHandler(this.button_ConfigureToneIndicator_Click);
            // 
            // button_TestToneIndicator
            // 
            resources.ApplyResources(this.button_TestToneIndicator, "button_TestToneIndicator");
            this.button_TestToneIndicator.Name = "button_TestToneIndicator";
            this.button_TestToneIndicator.UseVisualStyleBackColor = true;
            this.button_TestToneIndicator.Click += new System.EventHandler(this.button_TestToneIndicator_Click);
            // 
            // listBox_ToneIndicators
            // 
            resources.ApplyResources(this.listBox_ToneIndicators, "listBox_ToneIndicators");
            this.listBox_ToneIndicators.FormattingEnabled = true;
            this.listBox_ToneIndicators.Name = "listBox_ToneIndicators";
            // 
            // label_ToneIndicatorSO
            // 
            this.label_ToneIndicatorSO.AutoEllipsis = true;
            resources.ApplyResources(this.label_ToneIndicatorSO, "label_ToneIndicatorSO");
            this.label_ToneIndicatorSO.Name = "label_ToneIndicatorSO";
            // 
            // checkBox_ToneIndicatorSO
            // 
            resources.ApplyResources(this.checkBox_ToneIndicatorSO, "checkBox_ToneIndicatorSO");
            this.checkBox_ToneIndicatorSO.Name = "checkBox_ToneIndicatorSO";
            this.checkBox_ToneIndicatorSO.UseVisualStyleBackColor = true;
            this.checkBox_ToneIndicatorSO.CheckedChanged += new System.EventHandler(this.checkBox_ToneIndicatorSO_CheckedChanged);
            // 
            // label_ToneIndicatorCO
            // 
            this.label_ToneIndicatorCO.AutoEllipsis = true;
            resources.ApplyResources(this.label_ToneIndicatorCO, "label_ToneIndicatorCO");
            this.label_ToneIndicatorCO.Name = "label_ToneIndicatorCO";
            // 
            // checkBox_ToneIndicatorCO
            // 
            resources.ApplyResources(this.checkBox_ToneIndicatorCO, "checkBox_ToneIndicatorCO");
            this.checkBox_ToneIndicatorCO.Name = "checkBox_ToneIndicatorCO";
            this.checkBox_ToneIndicatorCO.UseVisualStyleBackColor = true;
            this.checkBox_ToneIndicatorCO.CheckedChanged += new System.EventHandler(this.checkBox_ToneIndicatorCO_CheckedChanged);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.groupBox_POSPrinters);
            this.flowLayoutPanel1.Controls.Add(this.groupBox_CashDrawers);
            this.flowLayoutPanel1.Controls.Add(this.groupBox_Scanners);
            this.flowLayoutPanel1.Controls.Add(this.groupBox_LineDisplays);
            this.flowLayoutPanel1.Controls.Add(this.groupBox_ToneIndicators);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // OPOSRegistryView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.label_UsbNote);
            this.Name = "OPOSRegistryView";
            this.groupBox_CashDrawers.ResumeLayout(false);
            this.groupBox_CashDrawers.PerformLayout();
            this.groupBox_POSPrinters.ResumeLayout(false);
            this.groupBox_POSPrinters.PerformLayout();
            this.groupBox_Scanners.ResumeLayout(false);
            this.groupBox_Scanners.PerformLayout();
            this.groupBox_LineDisplays.ResumeLayout(false);
            this.groupBox_LineDisplays.PerformLayout();
            this.groupBox_ToneIndicators.ResumeLayout(false);
            this.groupBox_ToneIndicators.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion // Code generated by Designer
    }
}

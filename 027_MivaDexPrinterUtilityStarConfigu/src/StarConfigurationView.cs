/*
 * A WinForms user control that acts as a passive view for a presenter. Each user action (control
 * load, the six buttons, combo box selection change and drop-down close, flow panel layout and
 * click) is forwarded to a matching private delegate, which a presenter fills through the
 * Subscribe methods. The presenter drives the screen through the interface properties: the file
 * dialogs, combo box and flow panel themselves, plus the store button's enabled state, the print
 * button's visibility and the two message labels. Handlers must be subscribed before the control
 * loads to receive the load request, and ShowMessageBox can be called from any thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MivaDex.PrinterUtility.StarConfigurationSettingsFn.Properties;
using MivaDex.Helpers.MsgBox;

namespace MivaDex.PrinterUtility.StarConfigurationSettingsFn
{
    public class StarConfigurationView : UserControl, IStarConfigurationView
    {
        /// <summary>
        /// Each delegate field starts null and grows with each Subscribe call, so every raiser
        /// checks for null before invoking.
        /// </summary>
        private LoadSettingsRequestedEventHandler loadSettingsRequestedEvent;
        private ExportButtonClickEventHandler exportButtonClickEvent;
        private ImportButtonClickEventHandler importButtonClickEvent;
        private ResetDefaultsButtonClickEventHandler resetDefaultsButtonClickEvent;
        private StoreButtonClickEventHandler storeButtonClickEvent;
        private ReloadButtonClickEventHandler reloadButtonClickEvent;
        private PrintSettingButtonClickEventHandler printSettingButtonClickEvent;
        private FlowLayoutPanelLayoutEventHandler flowLayoutPanelLayoutEvent;
        private SelectFunctionChangedEventHandler selectFunctionChangedEvent;
        private SelectFunctionDropDownClosedEventHandler selectFunctionDropDownClosedEvent;
        /// <summary>
        /// Declared as an event rather than a plain field, but inside this class it is read and
        /// invoked the same way as the fields above.
        /// </summary>
        private event FlowLayoutPanelClickEventHandler flowLayoutPanelClickEvent;

        private IContainer components;
        private FlowLayoutPanel flowLayoutPanel;
        private Label label1;
        private ComboBox comboBoxSelectFunction;
        private GroupBox groupBox_PrinterSettings;
        private Button buttonReload;
        private Button buttonStore;
        private Button buttonPrintSettings;
        private Button buttonResetDefaults;
        private TableLayoutPanel tableLayoutPanelPrinterOptions;
        private OpenFileDialog openFileDialog_Config;
        private SaveFileDialog saveFileDialog_Config;
        private Label label_Setting_Warning_Message;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel1;
        private Button buttonImport;
        private Button buttonExport;
        private Label label_Import_Message;
        private TableLayoutPanel tableLayoutPanel2;

        public StarConfigurationView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The control itself, so the host can place it in its own layout.
        /// </summary>
        Control IStarConfigurationView.View => this;

        OpenFileDialog IStarConfigurationView.OpenConfigFileDialog => openFileDialog_Config;

        SaveFileDialog IStarConfigurationView.SaveConfigFileDialog => saveFileDialog_Config;

        ComboBox IStarConfigurationView.ComboBoxSelectFunction => comboBoxSelectFunction;

        FlowLayoutPanel IStarConfigurationView.FlowLayoutPanelCommandView => flowLayoutPanel;

        /// <summary>
        /// Passes straight through to the button with no extra logic.
        /// </summary>
        bool IStarConfigurationView.ButtonStoreEnabled
        {
            get { return this.buttonStore.Enabled; }
            set { this.buttonStore.Enabled = value; }
        }

        bool IStarConfigurationView.ButtonPrintSettingsVisible
        {
            get { return this.buttonPrintSettings.Visible; }
            set { this.buttonPrintSettings.Visible = value; }
        }

        string IStarConfigurationView.WarningMessage
        {
            get { return this.label_Setting_Warning_Message.Text; }
            set { this.label_Setting_Warning_Message.Text = value; }
        }

        string IStarConfigurationView.ImportMessage
        {
            get { return this.label_Import_Message.Text; }
            set { this.label_Import_Message.Text = value; }
        }


        /// <summary>
        /// Handlers accumulate with +=: subscribing the same handler twice runs it twice, and
        /// nothing here removes a handler.
        /// </summary>
        void IStarConfigurationView.SubscribeLoadSettingsRequestedEvent(LoadSettingsRequestedEventHandler handler)
        {
            this.loadSettingsRequestedEvent += handler;
        }

        void IStarConfigurationView.SubscribeImportButtonClickEvent(ImportButtonClickEventHandler handler)
        {
            this.importButtonClickEvent += handler;
        }

        void IStarConfigurationView.SubscribeExportButtonClickEvent(ExportButtonClickEventHandler handler)
        {
            this.exportButtonClickEvent += handler;
        }

        void IStarConfigurationView.SubscribeResetDefaultsButtonClickEvent(ResetDefaultsButtonClickEventHandler handler)
        {
            this.resetDefaultsButtonClickEvent += handler;
        }

        void IStarConfigurationView.SubscribeStoreButtonClickEvent(StoreButtonClickEventHandler handler)
        {
            this.storeButtonClickEvent += handler;
        }

        void IStarConfigurationView.SubscribeReloadButtonClickEvent(ReloadButtonClickEventHandler handler)
        {
            this.reloadButtonClickEvent += handler;
        }

        void IStarConfigurationView.SubscribePrintSettingButtonClickEvent(PrintSettingButtonClickEventHandler handler)
        {
            this.printSettingButtonClickEvent += handler;
        }

        void IStarConfigurationView.SubscribeFlowLayoutPanelLayoutEvent(FlowLayoutPanelLayoutEventHandler handler)
        {
            this.flowLayoutPanelLayoutEvent += handler;
        }

        void IStarConfigurationView.SubscribeSelectFunctionChangedEvent(SelectFunctionChangedEventHandler handler)
        {
            this.selectFunctionChangedEvent += handler;
        }

        void IStarConfigurationView.SubscribeSelectFunctionDropDownClosedEvent(SelectFunctionDropDownClosedEventHandler handler)
        {
            this.selectFunctionDropDownClosedEvent += handler;
        }

        void IStarConfigurationView.SubscribeFlowLayoutPanelClickEvent(FlowLayoutPanelClickEventHandler handler)
        {
            this.flowLayoutPanelClickEvent += handler;
        }

        /// <summary>
        /// Off the UI thread, Invoke runs the message box on the UI thread and blocks until it
        /// closes. On the UI thread it is shown directly, with this control as owner.
        /// </summary>
        DialogResult IStarConfigurationView.ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            DialogResult result;
            if(InvokeRequired)
            {
                // Gives result a definite value; because Invoke waits for the lambda to finish,
                // the box's answer replaces it before the return.
                result = DialogResult.Ignore;
                this.Invoke((MethodInvoker)(() => { result = MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(this, text, caption, buttons, icon); }));
                return result;

            }
            else
            {
                return MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(this, text, caption, buttons, icon);
            }
        }


        /// <summary>
        /// Runs once, when the control first loads, so only handlers subscribed before that moment
        /// see it.
        /// </summary>
        private void StarConfigurationView_Load(object sender, EventArgs e)
        {
            if (this.loadSettingsRequestedEvent != null)
            {
                this.loadSettingsRequestedEvent();
            }
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            if (this.exportButtonClickEvent != null)
            {
                this.exportButtonClickEvent();
            }
        }

        private void buttonImport_Click(object sender, EventArgs e)
        {
            if (this.importButtonClickEvent != null)
            {
                this.importButtonClickEvent();
            }
        }

        private void buttonResetDefaults_Click(object sender, EventArgs e)
        {
            if (this.resetDefaultsButtonClickEvent != null)
            {
                this.resetDefaultsButtonClickEvent();
            }
        }

        private void buttonPrintSettings_Click(object sender, EventArgs e)
        {
            if (this.printSettingButtonClickEvent != null)
            {
                this.printSettingButtonClickEvent();
            }
        }

        private void buttonStore_Click(object sender, EventArgs e)
        {
            if (this.storeButtonClickEvent != null)
            {
                this.storeButtonClickEvent();
            }
        }

        private void buttonReload_Click(object sender, EventArgs e)
        {
            if (this.reloadButtonClickEvent != null)
            {
                this.reloadButtonClickEvent();
            }
        }

        /// <summary>
        /// Layout fires on every relayout of the panel, for example on a resize or when a child is
        /// added, so subscribers can run many times.
        /// </summary>
        private void flowLayoutPanel_Layout(object sender, LayoutEventArgs e)
        {
            if (this.flowLayoutPanelLayoutEvent != null)
            {
                this.flowLayoutPanelLayoutEvent();
            }
        }

        /// <summary>
        /// SelectedValueChanged also fires when the selection or item list is changed in code, not
        /// only when the user picks an item. DropDownClosed fires only after the list closes.
        /// </summary>
        private void comboBoxSelectFunction_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.selectFunctionChangedEvent != null)
            {
                this.selectFunctionChangedEvent();
            }
        }

        private void comboBoxSelectFunction_DropDownClosed(object sender, EventArgs e)
        {
            if (this.selectFunctionDropDownClosedEvent != null)
            {
                this.selectFunctionDropDownClosedEvent();
            }
        }

        private void flowLayoutPanel_Click(object sender, EventArgs e)
        {
            if (flowLayoutPanelClickEvent != null) 
            { 
                flowLayoutPanelClickEvent(); 
            }
        }

        /// <summary>
        /// Disposes the designer components container, if one exists, before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every child control and suspends layout. It applies localized resources (text,
        /// size, position) by resource name and hooks each control event to its raiser. In the
        /// settings table, the warning label spans four columns of row 0, and reset, store, reload
        /// and print occupy columns 0 to 3 of row 1. In the import/export table, export, import and
        /// the import message sit in row 0, with the message spanning two columns. Finally it adds
        /// the top-level controls and resumes layout.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(StarConfigurationView));
            this.flowLayoutPanel = new FlowLayoutPanel();
            this.label1 = new Label();
            this.comboBoxSelectFunction = new ComboBox();
            this.groupBox_PrinterSettings = new GroupBox();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.label_Setting_Warning_Message = new Label();
            this.buttonResetDefaults = new Button();
            this.buttonPrintSettings = new Button();
            this.buttonReload = new Button();
            this.buttonStore = new Button();
            this.tableLayoutPanelPrinterOptions = new TableLayoutPanel();
            this.groupBox1 = new GroupBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.buttonImport = new Button();
            this.label_Import_Message = new Label();
            this.buttonExport = new Button();
            this.openFileDialog_Config = new OpenFileDialog();
            this.saveFileDialog_Config = new SaveFileDialog();
            this.groupBox_PrinterSettings.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel
            // 
            resources.ApplyResources(this.flowLayoutPanel, "flowLayoutPanel");
            this.flowLayoutPanel.BorderStyle = BorderStyle.FixedSingle;
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Click += new EventHandler(this.flowLayoutPanel_Click);
            this.flowLayoutPanel.Layout += new LayoutEventHandler(this.flowLayoutPanel_Layout);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // comboBoxSelectFunction
            // 
            resources.ApplyResources(this.comboBoxSelectFunction, "comboBoxSelectFunction");
            this.comboBoxSelectFunction.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxSelectFunction.FormattingEnabled = true;
            this.comboBoxSelectFunction.Name = "comboBoxSelectFunction";
            this.comboBoxSelectFunction.DropDownClosed += new EventHandler(this.comboBoxSelectFunction_DropDownClosed);
            this.comboBoxSelectFunction.SelectedValueChanged += new EventHandler(this.comboBoxSelectFunction_SelectedValueChanged);
            // 
            // groupBox_PrinterSettings
            // 
            resources.ApplyResources(this.groupBox_PrinterSettings, "groupBox_PrinterSettings");
            this.groupBox_PrinterSettings.Controls.Add(this.tableLayoutPanel2);
            this.groupBox_PrinterSettings.Name = "groupBox_PrinterSettings";
            this.groupBox_PrinterSettings.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.label_Setting_Warning_Message, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.buttonResetDefaults, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.buttonPrintSettings, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.buttonReload, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.buttonStore, 1, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // label_Setting_Warning_Message
            // 
            resources.ApplyResources(this.label_Setting_Warning_Message, "label_Setting_Warning_Message");
            this.label_Setting_Warning_Message.BackColor = SystemColors.Window;
            this.tableLayoutPanel2.SetColumnSpan(this.label_Setting_Warning_Message, 4);
            this.label_Setting_Warning_Message.ForeColor = Color.Red;
            this.label_Setting_Warning_Message.Name = "label_Setting_Warning_Message";
            // 
            // buttonResetDefaults
            // 
            resources.ApplyResources(this.buttonResetDefaults, "buttonResetDefaults");
            this.buttonResetDefaults.Name = "buttonResetDefaults";
            this.buttonResetDefaults.UseVisualStyleBackColor = true;
            this.buttonResetDefaults.Click += new EventHandler(this.buttonResetDefaults_Click);
            // 
            // buttonPrintSettings
            // 
            resources.ApplyResources(this.buttonPrintSettings, "buttonPrintSettings");
            this.buttonPrintSettings.Name = "buttonPrintSettings";
            this.buttonPrintSettings.UseVisualStyleBackColor = true;
            this.buttonPrintSettings.Click += new EventHandler(this.buttonPrintSettings_Click);
            // 
            // buttonReload
            // 
            resources.ApplyResources(this.buttonReload, "buttonReload");
            this.buttonReload.Name = "buttonReload";
            this.buttonReload.UseVisualStyleBackColor = true;
            this.buttonReload.Click += new EventHandler(this.buttonReload_Click);
            // 
            // buttonStore
            // 
            resources.ApplyResources(this.buttonStore, "buttonStore");
            this.buttonStore.Name = "buttonStore";
            this.buttonStore.UseVisualStyleBackColor = true;
            this.buttonStore.Click += new EventHandler(this.buttonStore_Click);
            // 
            // tableLayoutPanelPrinterOptions
            // 
            resources.ApplyResources(this.tableLayoutPanelPrinterOptions, "tableLayoutPanelPrinterOptions");
            this.tableLayoutPanelPrinterOptions.Name = "tableLayoutPanelPrinterOptions";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.buttonImport, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_Import_Message, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonExport, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // buttonImport
            // 
            resources.ApplyResources(this.buttonImport, "buttonImport");
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.UseVisualStyleBackColor = true;
            this.buttonImport.Click += new EventHandler(this.buttonImport_Click);
            // 
            // label_Import_Message
            // 
            resources.ApplyResources(this.label_Import_Message, "label_Import_Message");
            this.label_Import_Message.BackColor = SystemColors.Window;
            this.tableLayoutPanel1.SetColumnSpan(this.label_Import_Message, 2);
            this.label_Import_Message.ForeColor = Color.Red;
            this.label_Import_Message.Name = "label_Import_Message";
            // 
            // buttonExport
            // 
            resources.ApplyResources(this.buttonExport, "buttonExport");
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new EventHandler(this.buttonExport_Click);
            // 
            // openFileDialog_Config
            // 
            resources.ApplyResources(this.openFileDialog_Config, "openFileDialog_Config");
            // 
            // saveFileDialog_Config
            // 
            resources.ApplyResources(this.saveFileDialog_Config, "saveFileDialog_Config");
            // 
            // StarConfigurationView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox_PrinterSettings);
            this.Controls.Add(this.tableLayoutPanelPrinterOptions);
            this.Controls.Add(this.comboBoxSelectFunction);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.flowLayoutPanel);
            this.Name = "StarConfigurationView";
            this.Load += new EventHandler(this.StarConfigurationView_Load);
            this.groupBox_PrinterSettings.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

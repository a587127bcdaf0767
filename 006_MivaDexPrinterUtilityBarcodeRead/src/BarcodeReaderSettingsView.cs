using MivaDex.Helpers.MsgBox;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.BarcodeReaderSettings
{
    /// <summary>
    /// Class providing view for form control.
    /// </summary>
    internal class BarcodeReaderSettingsView
        : UserControl 
        , IBarcodeReaderSettingsView
    {
        #region Events

        /// <summary>
        /// These events stay private; the presenter attaches handlers only through the Subscribe
        /// methods of the interface. None of them carries arguments, so handlers read the current
        /// state back through the interface properties.
        /// </summary>
        private event LoadFormRequestedEventHandler loadFormEvent;
        private event LeaveFormRequestedEventHandler leaveFormEvent;
        private event SelectFunctionChangedEventHandler selectFunctionChangedEvent;
        private event SelectFunctionDropDownClosedEventHandler selectFunctionDropDownClosedEvent;
        private event ResetButtonClickEventHandler resetButtonClickEvent;
        private event FlowLayoutPanelLayoutEventHandler flowLayoutPanelLayoutEvent;
        private event FlowLayoutPanelScrollEventHandler flowLayoutPanelScrollEvent;
        private event FlowLayoutPanelClickEventHandler flowLayoutPanelClickEvent;
        private event ExportButtonClickEventHandler exportButtonClickEvent;
        private event ImportButtonClickEventHandler importButtonClickEvent;
        private event ResetDefaultsButtonClickEventHandler resetDefaultsButtonClickEvent;
        private event StoreButtonClickEventHandler storeButtonClickEvent;
        private event ReloadButtonClickEventHandler reloadButtonClickEvent;

        #endregion Events

        #region Constructor

        /// <summary>
        /// Constructor of the view part for MVP.
        /// </summary>
        public BarcodeReaderSettingsView()
        {
            // InitializeComponent wires each control event to the handlers below. With no
            // subscriber attached, those handlers do nothing because of the null-conditional
            // invoke.
            InitializeComponent();
        }

        #endregion Constructor

        #region IForm interface functions

        /// <summary>
        /// Subscribe form load requested event.
        /// </summary>
        /// <param name="handler">EventHandler</param>
        void IBarcodeReaderSettingsView.SubscribeLoadFormRequestedEvent(LoadFormRequestedEventHandler handler)
        {
            this.loadFormEvent += handler;
        }

        /// <summary>
        /// Subscribe form leave requested event.
        /// </summary>
        /// <param name="handler">EventHandler</param>
        void IBarcodeReaderSettingsView.SubscribeLeaveFormRequestedEvent(LeaveFormRequestedEventHandler handler)
        {
            this.leaveFormEvent += handler;
        }

        /// <summary>
        /// Subscribe combobox select function changed event.
        /// </summary>
        /// <param name="handler">EventHandler</param>
        void IBarcodeReaderSettingsView.SubscribeSelectFunctionChangedEvent(SelectFunctionChangedEventHandler handler)
        {
            this.selectFunctionChangedEvent += handler;
        }

        /// <summary>
        /// Subscribe combobox select function closed event.
        /// </summary>
        /// <param name="handler">EventHandler</param>
        void IBarcodeReaderSettingsView.SubscribeSelectFunctionDropDownClosedEvent(SelectFunctionDropDownClosedEventHandler handler)
        {
            this.selectFunctionDropDownClosedEvent += handler;
        }

        /// <summary>
        /// Subscribe flow layout panel layout event.
        /// </summary>
        /// <param name="handler">EventHandler</param>
        void IBarcodeReaderSettingsView.SubscribeFlowLayoutPanelLayoutEvent(FlowLayoutPanelLayoutEventHandler handler)
        {
            this.flowLayoutPanelLayoutEvent += handler;
        }

        /// <summary>
        /// Subscribe flow layout panel scroll event.
        /// </summary>
        /// <param name="handler">EventHandler</param>
        void IBarcodeReaderSettingsView.SubscribeFlowLayoutPanelScrollEvent(FlowLayoutPanelScrollEventHandler handler)
        {
            this.flowLayoutPanelScrollEvent += handler;
        }

        /// <summary>
        /// Subscribe flow layout panel click event.
        /// </summary>
        /// <param name="handler">EventHandler</param>
        void IBarcodeReaderSettingsView.SubscribeFlowLayoutPanelClickEvent(FlowLayoutPanelClickEventHandler handler)
        {
            this.flowLayoutPanelClickEvent += handler;
        }

        /// <summary>
        /// Subscribe import button click event.
        /// </summary>
        /// <param name="handler">EventHandler</param>
        void IBarcodeReaderSettingsView.SubscribeImportButtonClickEvent(ImportButtonClickEventHandler handler)
        {
            this.importButtonClickEvent += handler;
        }

        /// <summary>
        /// Subscribe export button click event.
        /// </summary>
        /// <param name="handler">EventHandler</param>
        void IBarcodeReaderSettingsView.SubscribeExportButtonClickEvent(ExportButtonClickEventHandler handler)
        {
            this.exportButtonClickEvent += handler;
        }

        /// <summary>
        /// Subscribe reset button click event.
        /// </summary>
        /// <param name="handler">EventHandler</param>
        void IBarcodeReaderSettingsView.SubscribeResetButtonClickEvent(ResetButtonClickEventHandler handler)
        {
            this.resetButtonClickEvent += handler;
        }

        /// <summary>
        /// Subscribe reset defaults button click event.
        /// </summary>
        /// <param name="handler">EventHandler</param>
        void IBarcodeReaderSettingsView.SubscribeResetDefaultsButtonClickEvent(ResetDefaultsButtonClickEventHandler handler)
        {
            this.resetDefaultsButtonClickEvent += handler;
        }

        /// <summary>
        /// Subscribe store button click event.
        /// </summary>
        /// <param name="handler">EventHandler</param>
        void IBarcodeReaderSettingsView.SubscribeStoreButtonClickEvent(StoreButtonClickEventHandler handler)
        {
            this.storeButtonClickEvent += handler;
        }

        /// <summary>
        /// Subscribe reload button click event.
        /// </summary>
        /// <param name="handler">EventHandler</param>
        void IBarcodeReaderSettingsView.SubscribeReloadButtonClickEvent(ReloadButtonClickEventHandler handler)
        {
            this.reloadButtonClickEvent += handler;
        }

        #endregion IForm interface functions

        #region Interface properties

        /// <summary>
        /// View control.
        /// </summary>
        Control IBarcodeReaderSettingsView.View
        {
            // Returns the control itself so the presenter can place it in a parent container.
            get
            {
                return this;
            }
        }

        /// <summary>
        /// ComboBoxSelectFunction.
        /// </summary>
        ComboBox IBarcodeReaderSettingsView.ComboBoxSelectFunction
        {
            get
            {
                // The combo box is handed out as is. Changing its selection from the presenter
                // also raises SelectedIndexChanged and so selectFunctionChangedEvent. Clearing its
                // items while one is selected does the same.
                return this.comboBoxSelectFunction;
            }
        }

        /// <summary>
        /// FlowLayoutPanelCommandView.
        /// </summary>
        FlowLayoutPanel IBarcodeReaderSettingsView.FlowLayoutPanelCommandView
        {
            get
            {
                return this.flowLayoutPanel;
            }
        }

        /// <summary>
        /// OpenConfigFileDialog.
        /// </summary>
        OpenFileDialog IBarcodeReaderSettingsView.OpenConfigFileDialog
        {
            get
            {
                // This dialog allows several files to be picked at once, so its FileNames can hold
                // more than one path.
                return this.openFileDialog_Config;
            }
        }

        /// <summary>
        /// SaveConfigFileDialog.
        /// </summary>
        SaveFileDialog IBarcodeReaderSettingsView.SaveConfigFileDialog
        {
            get
            {
                return this.saveFileDialog_Config;
            }
        }

        /// <summary>
        /// ButtonStore Enabled.
        /// </summary>
        bool IBarcodeReaderSettingsView.ButtonStoreEnabled
        {
            get
            {
                return this.buttonStore.Enabled;
            }
            set
            {
                this.buttonStore.Enabled = value;
            }
        }

        /// <summary>
        /// Show Message Box.
        /// </summary>
        /// <param name="text">message box text</param>
        /// <param name="caption">message box caption</param>
        /// <param name="buttons">button type</param>
        /// <param name="icon">icon type</param>
        /// <returns>DialogResult</returns>
        DialogResult IBarcodeReaderSettingsView.ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // A message box must be shown on the thread that created the control. From another
            // thread the call is marshalled with Invoke, which waits for the delegate to finish,
            // so dialogResult holds the answer by the time it is returned.
            if (this.InvokeRequired)
            {
                DialogResult dialogResult = DialogResult.Ignore;
                Invoke(new MethodInvoker(delegate ()
                {
                    // Passing this as owner keeps the box modal to the window that hosts the
                    // control.
                    dialogResult = MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(this, text, caption, buttons, icon);
                }));
                return dialogResult;
            }
            return MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(this, text, caption, buttons, icon);
        }

        #endregion Interface properties

        #region View events

        /// <summary>
        /// This event is fired when the control was launched.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void BarcodeReaderSettingsView_Load(object sender, EventArgs e)
        {
            // Raised from UserControl.Load, which happens before the control becomes visible for
            // the first time.
            this.loadFormEvent?.Invoke();
        }

        /// <summary>
        /// This event is fired when leaving the form.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void BarcodeReaderSettingsView_Leave(object sender, EventArgs e)
        {
            // This handler is wired to both Leave and Disposed, so leaveFormEvent fires when focus
            // moves out of the control and again when it is disposed. Subscribers must cope with
            // being called twice.
            this.leaveFormEvent?.Invoke();
        }

        /// <summary>
        /// This event is fired when SIF selction combo box state is changed.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void comboBoxSelectFunction_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndexChanged fires for changes made in code as well as by the user, so this
            // event alone does not mean the user made a choice.
            this.selectFunctionChangedEvent?.Invoke();
        }

        /// <summary>
        /// This event is fired when the drop-down list close on SIF selction combo box.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void comboBoxSelectFunction_DropDownClosed(object sender, EventArgs e)
        {
            // DropDownClosed fires every time the list closes, even when the same item is kept or
            // the list is dismissed without a choice.
            this.selectFunctionDropDownClosedEvent?.Invoke();
        }

        /// <summary>
        /// This event is fired when reset button pressed.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            this.resetButtonClickEvent?.Invoke();
        }

        /// <summary>
        /// This event is fired when the items in the commands list are laid out.
        /// This event is necessary when the sub control and the parent control are generated.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">LayoutEventArgs</param>
        private void flowLayoutPanel_Layout(object sender, LayoutEventArgs e)
        {
            // Layout runs on every layout pass of the panel, such as when children are added,
            // removed or resized, so handlers may be called many times in a row.
            this.flowLayoutPanelLayoutEvent?.Invoke();
        }

        /// <summary>
        /// This event is fired when command list is scrolled (drag).
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">ScrollEventArgs</param>
        private void flowLayoutPanel_Scroll(object sender, ScrollEventArgs e)
        {
            this.flowLayoutPanelScrollEvent?.Invoke();
        }

        /// <summary>
        /// This event is fired when command list in command display area.
        /// (Scroll bar left click. Empty space of scroll area (or scroll bar) left click. etc...)
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void flowLayoutPanel_Click(object sender, EventArgs e)
        {
            // Clicks on child controls inside the panel are raised on those children and do not
            // reach this handler.
            this.flowLayoutPanelClickEvent?.Invoke();
        }

        /// <summary>
        /// This event is fired when import button pressed.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void buttonImport_Click(object sender, EventArgs e)
        {
            this.importButtonClickEvent?.Invoke();
        }

        /// <summary>
        /// This event is fired when export button pressed.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void buttonExport_Click(object sender, EventArgs e)
        {
            this.exportButtonClickEvent?.Invoke();
        }

        /// <summary>
        /// This event is fired when the reset defaults button is pressed.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void buttonResetDefaults_Click(object sender, EventArgs e)
        {
            this.resetDefaultsButtonClickEvent?.Invoke();
        }

        /// <summary>
        /// This event is fired when the store button is pressed.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void buttonStore_Click(object sender, EventArgs e)
        {
            this.storeButtonClickEvent?.Invoke();
        }

        /// <summary>
        /// This event is fired when the reload button is pressed.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void buttonReload_Click(object sender, EventArgs e)
        {
            this.reloadButtonClickEvent?.Invoke();
        }
        #endregion View events

        #region Component Designer generated code

        private IContainer components;
        private OpenFileDialog openFileDialog_Config;
        private Label label1;
        private FlowLayoutPanel flowLayoutPanel;
        private GroupBox groupBox_BarcodeReaderSettings;
        private Button buttonReset;
        private ComboBox comboBoxSelectFunction;
        private Button buttonResetDefaults;
        private Button buttonReload;
        private Button buttonStore;
        private TableLayoutPanel tableLayoutPanelBarcodeReaderOptions;
        private GroupBox groupBox_FileOperations;
        private Button buttonImport;
        private Button buttonExport;
        private SaveFileDialog saveFileDialog_Config;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call and not from the finalizer;
            // base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on the containers until all children are added, then resumed once.
        /// Text, position and size of most controls come from the resource file through
        /// ApplyResources, so visible layout values live there rather than in this method.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BarcodeReaderSettingsView));
            this.openFileDialog_Config = new OpenFileDialog();
            this.label1 = new Label();
            this.comboBoxSelectFunction = new ComboBox();
            this.flowLayoutPanel = new FlowLayoutPanel();
            this.groupBox_BarcodeReaderSettings = new GroupBox();
            this.tableLayoutPanelBarcodeReaderOptions = new TableLayoutPanel();
            this.buttonResetDefaults = new Button();
            this.buttonReload = new Button();
            this.buttonStore = new Button();
            this.buttonReset = new Button();
            this.groupBox_FileOperations = new GroupBox();
            this.buttonImport = new Button();
            this.buttonExport = new Button();
            this.saveFileDialog_Config = new SaveFileDialog();
            this.groupBox_BarcodeReaderSettings.SuspendLayout();
            this.tableLayoutPanelBarcodeReaderOptions.SuspendLayout();
            this.groupBox_FileOperations.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog_Config
            // 
            this.openFileDialog_Config.Multiselect = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // comboBoxSelectFunction
            // 
            this.comboBoxSelectFunction.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxSelectFunction.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxSelectFunction, "comboBoxSelectFunction");
            this.comboBoxSelectFunction.Name = "comboBoxSelectFunction";
            this.comboBoxSelectFunction.SelectedIndexChanged += new EventHandler(this.comboBoxSelectFunction_SelectedIndexChanged);
            this.comboBoxSelectFunction.DropDownClosed += new EventHandler(this.comboBoxSelectFunction_DropDownClosed);
            // 
            // flowLayoutPanel
            // 
            resources.ApplyResources(this.flowLayoutPanel, "flowLayoutPanel");
            this.flowLayoutPanel.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel.BorderStyle = BorderStyle.FixedSingle;
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Layout += new LayoutEventHandler(this.flowLayoutPanel_Layout);
            this.flowLayoutPanel.Click += new EventHandler(this.flowLayoutPanel_Click);
            this.flowLayoutPanel.Scroll += new ScrollEventHandler(this.flowLayoutPanel_Scroll);
            // 
            // groupBox_BarcodeReaderSettings
            // 
            resources.ApplyResources(this.groupBox_BarcodeReaderSettings, "groupBox_BarcodeReaderSettings");
            this.groupBox_BarcodeReaderSettings.Controls.Add(this.tableLayoutPanelBarcodeReaderOptions);
            this.groupBox_BarcodeReaderSettings.Name = "groupBox_BarcodeReaderSettings";
            this.groupBox_BarcodeReaderSettings.TabStop = false;
            // 
            // tableLayoutPanelBarcodeReaderOptions
            // 
            resources.ApplyResources(this.tableLayoutPanelBarcodeReaderOptions, "tableLayoutPanelBarcodeReaderOptions");
            this.tableLayoutPanelBarcodeReaderOptions.Controls.Add(this.buttonResetDefaults, 0, 0);
            this.tableLayoutPanelBarcodeReaderOptions.Controls.Add(this.buttonReload, 2, 0);
            this.tableLayoutPanelBarcodeReaderOptions.Controls.Add(this.buttonStore, 1, 0);
            this.tableLayoutPanelBarcodeReaderOptions.Name = "tableLayoutPanelBarcodeReaderOptions";
            // 
            // buttonResetDefaults
            // 
            resources.ApplyResources(this.buttonResetDefaults, "buttonResetDefaults");
            this.buttonResetDefaults.Name = "buttonResetDefaults";
            this.buttonResetDefaults.UseVisualStyleBackColor = true;
            this.buttonResetDefaults.Click += new EventHandler(this.buttonResetDefaults_Click);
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
            // buttonReset
            // 
            resources.ApplyResources(this.buttonReset, "buttonReset");
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new EventHandler(this.buttonReset_Click);
            // 
            // groupBox_FileOperations
            // 
            resources.ApplyResources(this.groupBox_FileOperations, "groupBox_FileOperations");
            this.groupBox_FileOperations.Controls.Add(this.buttonImport);
            this.groupBox_FileOperations.Controls.Add(this.buttonExport);
            this.groupBox_FileOperations.Name = "groupBox_FileOperations";
            this.groupBox_FileOperations.TabStop = false;
            // 
            // buttonImport
            // 
            resources.ApplyResources(this.buttonImport, "buttonImport");
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.UseVisualStyleBackColor = true;
            this.buttonImport.Click += new EventHandler(this.buttonImport_Click);
            // 
            // buttonExport
            // 
            resources.ApplyResources(this.buttonExport, "buttonExport");
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new EventHandler(this.buttonExport_Click);
            // 
            // BarcodeReaderSettingsView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBox_FileOperations);
            this.Controls.Add(this.buttonReset);
            this.Controls.Add(this.groupBox_BarcodeReaderSettings);
            this.Controls.Add(this.flowLayoutPanel);
            this.Controls.Add(this.comboBoxSelectFunction);
            this.Controls.Add(this.label1);
            this.Name = "BarcodeReaderSettingsView";
            this.Load += new EventHandler(this.BarcodeReaderSettingsView_Load);
            this.Disposed += new EventHandler(this.BarcodeReaderSettingsView_Leave);
            this.Leave += new EventHandler(this.BarcodeReaderSettingsView_Leave);
            this.groupBox_BarcodeReaderSettings.ResumeLayout(false);
            this.tableLayoutPanelBarcodeReaderOptions.ResumeLayout(false);
            this.groupBox_FileOperations.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Component Designer generated code
    }
}

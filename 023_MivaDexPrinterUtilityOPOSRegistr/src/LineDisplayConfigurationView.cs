/*
 * Windows Forms dialog that shows and edits a line display's logical device names and timeout on
 * behalf of a presenter. The presenter registers one delegate per request through
 * SubscribeRequests, pushes data in through the list and timeout methods, and opens the form with
 * Show. Control events forward to those delegates. The updating flag is raised while data is
 * pushed in, so the timeout control's ValueChanged does not echo the presenter's own value back as
 * a change request. OK raises the save request before closing; Cancel closes without it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MivaDex.Helpers.MsgBox;
using MivaDex.Helpers.InputBox;

namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
    public class LineDisplayConfigurationView : Form, ILineDisplayConfigurationView
    {
        private IMsgBoxProvider msgBoxProvider;
        /// <summary>
        /// True only while the presenter is writing into the controls; every request-raising
        /// handler except OK returns early while it is set.
        /// </summary>
        private bool updating;

        /// <summary>
        /// The delegate fields stay null until SubscribeRequests runs, and each event handler
        /// checks for null before invoking.
        /// </summary>
        private AddNewLineDisplayLDNRequestHandler addNewLineDisplayLDNRequestHandlers;
        private DeleteLineDisplayLDNRequestHandler deleteLineDisplayLDNRequestHandlers;
        private LineDisplayTimeoutChangeRequestHandler LineDisplayTimeoutChangeRequestHandlers;
        private SaveLineDisplayRegistrationRequestHandler saveLineDisplayRegistrationRequestHandlers;
        private RestoreLineDisplayDefaultsRequestHandler restoreLineDisplayDefaultsRequestHandlers;

        #region Designer defined members
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox_LDN;
        private Button button_DeleteLDN;
        private Button button_AddNewLDN;
        private ListBox listBox_LogicalDeviceNames;
        private GroupBox groupBox_Settings;
        private TableLayoutPanel tableLayoutPanel1;
        private NumericUpDown numericUpDown_Timeout;
        private Button button_RestoreDefaults;
        private Button button_OK;
        private Button button_Cancel;
        private Label label_Timeout;
        private Label label1;
        #endregion

        public LineDisplayConfigurationView()
	    {
		    InitializeComponent();
            Icon = Properties.Resources.AppIcon;

            // One message box provider serves the form for its lifetime, while ShowInputBox below
            // asks for a fresh input box provider on each call.
            msgBoxProvider = Helpers.MsgBox.Factory.I.New_MsgBoxProvider();
	    }

        #region ILineDisplayConfigurationView
        void ILineDisplayConfigurationView.SubscribeRequests(AddNewLineDisplayLDNRequestHandler addNewLineDisplayLDNRequestHandler, DeleteLineDisplayLDNRequestHandler deleteLineDisplayLDNRequestHandler, LineDisplayTimeoutChangeRequestHandler linedisplayTimeoutChangeRequestHandler, SaveLineDisplayRegistrationRequestHandler saveLineDisplayRegistrationRequestHandler, RestoreLineDisplayDefaultsRequestHandler restoreLineDisplayDefaultsRequestHandler)
        {
            // Handlers are combined with +=, so subscribing twice makes each request run twice.
            addNewLineDisplayLDNRequestHandlers += addNewLineDisplayLDNRequestHandler;
            deleteLineDisplayLDNRequestHandlers += deleteLineDisplayLDNRequestHandler;
            LineDisplayTimeoutChangeRequestHandlers += linedisplayTimeoutChangeRequestHandler;
            saveLineDisplayRegistrationRequestHandlers += saveLineDisplayRegistrationRequestHandler;
            restoreLineDisplayDefaultsRequestHandlers += restoreLineDisplayDefaultsRequestHandler;
        }

        void ILineDisplayConfigurationView.Show(string windowTitle)
        {
            Text = windowTitle;
            // ShowDialog blocks, so this returns only after the form closes.
            ShowDialog();
        }

        DialogResult ILineDisplayConfigurationView.ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return msgBoxProvider.Show(text, caption, buttons, icon);
        }

        DialogResult ILineDisplayConfigurationView.ShowInputBox(string text, string caption, string defaultValue, bool acceptsBlackResponse, MessageBoxButtons buttons, out string response)
        {
            return Helpers.InputBox.Factory.I.New_InputBoxProvider().ShowInputBox(text, caption, defaultValue, acceptsBlackResponse, buttons, out response);
        }

        /// <summary>
        /// Only the Delete button follows this flag; Add is not affected by it.
        /// </summary>
        bool ILineDisplayConfigurationView.LogicalDeviceActionsEnabled
        {
            get
            {
                return button_DeleteLDN.Enabled;
            }
            set
            {
                button_DeleteLDN.Enabled = value;
            }
        }

        void ILineDisplayConfigurationView.ListLogicalDeviceNames(string[] names, string selectedName)
        {
            updating = true;

            listBox_LogicalDeviceNames.Items.Clear();
            if (names != null)
            {
                listBox_LogicalDeviceNames.Items.AddRange(names);
                // Selection is set after the items are added, so the presenter's chosen name can
                // be found in the list.
                listBox_LogicalDeviceNames.SelectedItem = selectedName;
            }
            
            updating = false;
        }

        void ILineDisplayConfigurationView.DisplayTimeoutSetting(uint milliseconds)
        {
            updating = true;
            // The uint becomes a decimal. The designer code limits the control to 200 through
            // 30000 with 2000 as the start value, and NumericUpDown throws
            // ArgumentOutOfRangeException for a value outside that range.
            numericUpDown_Timeout.Value = milliseconds;
            updating = false;
        }

        #endregion

        private void button_AddNewLDN_Click(object sender, EventArgs e)
        {
            if (updating) return;
            if (addNewLineDisplayLDNRequestHandlers == null) return;
            
            addNewLineDisplayLDNRequestHandlers();
        }

        private void button_DeleteLDN_Click(object sender, EventArgs e)
        {
            if (updating) return;
            if (deleteLineDisplayLDNRequestHandlers == null) return;

            // The selected item is cast to string and passed as is; with nothing selected, the
            // handler receives null.
            deleteLineDisplayLDNRequestHandlers((string)listBox_LogicalDeviceNames.SelectedItem); 
        }

        private void numericUpDown_Timeout_ValueChanged(object sender, EventArgs e)
        {
            if (updating) return;
            if (LineDisplayTimeoutChangeRequestHandlers == null) return;
            
            // Within the control's range of 200 to 30000, the cast to uint keeps the value, so
            // 1500 typed in reaches the presenter as 1500.
            LineDisplayTimeoutChangeRequestHandlers((uint)numericUpDown_Timeout.Value);
        }

        private void button_RestoreDefaults_Click(object sender, EventArgs e)
        {
            if (updating) return;
            if (restoreLineDisplayDefaultsRequestHandlers == null) return;
            
            restoreLineDisplayDefaultsRequestHandlers();
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // The form closes after the save request whatever it did; the presenter reports save
            // failures itself in a message box.
            if (saveLineDisplayRegistrationRequestHandlers != null)
                saveLineDisplayRegistrationRequestHandlers();
            Close();
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // No save request is raised here. Requests already raised, such as a timeout change,
            // were handled when they were raised and are not undone.
            Close();
        }

        #region Designer callbacks
        // 使用されているリソースに後処理を実行します。
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LineDisplayConfigurationView));
            this.groupBox_LDN = new System.Windows.Forms.GroupBox();
            this.button_DeleteLDN = new System.Windows.Forms.Button();
            this.button_AddNewLDN = new System.Windows.Forms.Button();
            this.listBox_LogicalDeviceNames = new System.Windows.Forms.ListBox();
            this.groupBox_Settings = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label_Timeout = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown_Timeout = new System.Windows.Forms.NumericUpDown();
            this.button_RestoreDefaults = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.groupBox_LDN.SuspendLayout();
            this.groupBox_Settings.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Timeout)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_LDN
            // 
            this.groupBox_LDN.Controls.Add(this.button_DeleteLDN);
            this.groupBox_LDN.Controls.Add(this.button_AddNewLDN);
            this.groupBox_LDN.Controls.Add(this.listBox_LogicalDeviceNames);
            resources.ApplyResources(this.groupBox_LDN, "groupBox_LDN");
            this.groupBox_LDN.Name = "groupBox_LDN";
            this.groupBox_LDN.TabStop = false;
            // 
            // button_DeleteLDN
            // 
            resources.ApplyResources(this.button_DeleteLDN, "button_DeleteLDN");
            this.button_DeleteLDN.Name = "button_DeleteLDN";
            this.button_DeleteLDN.UseVisualStyleBackColor = true;
            this.button_DeleteLDN.Click += new System.EventHandler(this.button_DeleteLDN_Click);
            // 
            // button_AddNewLDN
            // 
            resources.ApplyResources(this.button_AddNewLDN, "button_AddNewLDN");
            this.button_AddNewLDN.Name = "button_AddNewLDN";
            this.button_AddNewLDN.UseVisualStyleBackColor = true;
            this.button_AddNewLDN.Click += new System.EventHandler(this.button_AddNewLDN_Click);
            // 
            // listBox_LogicalDeviceNames
            // 
            this.listBox_LogicalDeviceNames.FormattingEnabled = true;
            resources.ApplyResources(this.listBox_LogicalDeviceNames, "listBox_LogicalDeviceNames");
            this.listBox_LogicalDeviceNames.Name = "listBox_LogicalDeviceNames";
            // 
            // groupBox_Settings
            // 
            this.groupBox_Settings.Controls.Add(this.tableLayoutPanel1);
            this.groupBox_Settings.Controls.Add(this.button_RestoreDefaults);
            resources.ApplyResources(this.groupBox_Settings, "groupBox_Settings");
            this.groupBox_Settings.Name = "groupBox_Settings";
            this.groupBox_Settings.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label_Timeout, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_Timeout, 2, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label_Timeout
            // 
            this.label_Timeout.AutoEllipsis = true;
            resources.ApplyResources(this.label_Timeout, "label_Timeout");
            this.label_Timeout.Name = "label_Timeout";
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            resources.ApplyResources(this.label1, "label1");
            this.tableLayoutPanel1.SetColumnSpan(this.label1, 2);
            this.label1.Name = "label1";
            // 
            // numericUpDown_Timeout
            // 
            resources.ApplyResources(this.numericUpDown_Timeout, "numericUpDown_Timeout");
            this.numericUpDown_Timeout.Maximum = new decimal(new int[] {
            30000,
            0,
            0,
            0});
            this.numericUpDown_Timeout.Minimum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericUpDown_Timeout.Name = "numericUpDown_Timeout";
            this.numericUpDown_Timeout.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numericUpDown_Timeout.ValueChanged += new System.EventHandler(this.numericUpDown_Timeout_ValueChanged);
            // 
            // button_RestoreDefaults
            // 
            resources.ApplyResources(this.button_RestoreDefaults, "button_RestoreDefaults");
            this.button_RestoreDefaults.Name = "button_RestoreDefaults";
            this.button_RestoreDefaults.UseVisualStyleBackColor = true;
            this.button_RestoreDefaults.Click += new System.EventHandler(this.button_RestoreDefaults_Click);
            // 
            // button_OK
            // 
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // LineDisplayConfigurationView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ControlBox = false;
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.groupBox_Settings);
            this.Controls.Add(this.groupBox_LDN);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LineDisplayConfigurationView";
            this.ShowInTaskbar = false;
            this.groupBox_LDN.ResumeLayout(false);
            this.groupBox_Settings.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Timeout)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}

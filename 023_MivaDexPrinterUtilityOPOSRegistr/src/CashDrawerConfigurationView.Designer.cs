namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
    partial class CashDrawerConfigurationView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashDrawerConfigurationView));
            this.numericUpDown_Timeout = new System.Windows.Forms.NumericUpDown();
            this.button_RestoreDefaults = new System.Windows.Forms.Button();
            this.label_Timeout = new System.Windows.Forms.Label();
            this.comboBox_Circuit = new System.Windows.Forms.ComboBox();
            this.groupBox_Settings = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBox_StatusSignal = new System.Windows.Forms.ComboBox();
            this.label_Circuit = new System.Windows.Forms.Label();
            this.label_OnPulseWidth = new System.Windows.Forms.Label();
            this.label_OffPulseWidth = new System.Windows.Forms.Label();
            this.comboBox_DrawerStatus = new System.Windows.Forms.ComboBox();
            this.label_DrawerStatus = new System.Windows.Forms.Label();
            this.label_StatusSignal = new System.Windows.Forms.Label();
            this.comboBox_OffPulseWidth = new System.Windows.Forms.ComboBox();
            this.comboBox_OnPulseWidth = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button_DeleteLDN = new System.Windows.Forms.Button();
            this.button_AddNewLDN = new System.Windows.Forms.Button();
            this.groupBox_LDN = new System.Windows.Forms.GroupBox();
            this.listBox_LogicalDeviceNames = new System.Windows.Forms.ListBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Timeout)).BeginInit();
            this.groupBox_Settings.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox_LDN.SuspendLayout();
            this.SuspendLayout();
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
            // label_Timeout
            // 
            this.label_Timeout.AutoEllipsis = true;
            resources.ApplyResources(this.label_Timeout, "label_Timeout");
            this.label_Timeout.Name = "label_Timeout";
            // 
            // comboBox_Circuit
            // 
            this.comboBox_Circuit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Circuit.DropDownWidth = 125;
            this.comboBox_Circuit.FormattingEnabled = true;
            this.comboBox_Circuit.Items.AddRange(new object[] {
            resources.GetString("comboBox_Circuit.Items"),
            resources.GetString("comboBox_Circuit.Items1")});
            resources.ApplyResources(this.comboBox_Circuit, "comboBox_Circuit");
            this.comboBox_Circuit.Name = "comboBox_Circuit";
            this.comboBox_Circuit.DropDown += new System.EventHandler(this.comboBox_Circuit_DropDown);
            this.comboBox_Circuit.SelectedIndexChanged += new System.EventHandler(this.comboBox_Circuit_SelectedIndexChanged);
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
            this.tableLayoutPanel1.Controls.Add(this.comboBox_StatusSignal, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.label_Circuit, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_OnPulseWidth, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_Timeout, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.label_OffPulseWidth, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.comboBox_DrawerStatus, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.label_DrawerStatus, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label_StatusSignal, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.comboBox_OffPulseWidth, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_Timeout, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.comboBox_OnPulseWidth, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.comboBox_Circuit, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 1, 6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // comboBox_StatusSignal
            // 
            this.comboBox_StatusSignal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_StatusSignal.DropDownWidth = 125;
            this.comboBox_StatusSignal.FormattingEnabled = true;
            this.comboBox_StatusSignal.Items.AddRange(new object[] {
            resources.GetString("comboBox_StatusSignal.Items"),
            resources.GetString("comboBox_StatusSignal.Items1")});
            resources.ApplyResources(this.comboBox_StatusSignal, "comboBox_StatusSignal");
            this.comboBox_StatusSignal.Name = "comboBox_StatusSignal";
            this.comboBox_StatusSignal.SelectedIndexChanged += new System.EventHandler(this.comboBox_StatusSignal_SelectedIndexChanged);
            // 
            // label_Circuit
            // 
            this.label_Circuit.AutoEllipsis = true;
            resources.ApplyResources(this.label_Circuit, "label_Circuit");
            this.label_Circuit.Name = "label_Circuit";
            // 
            // label_OnPulseWidth
            // 
            this.label_OnPulseWidth.AutoEllipsis = true;
            resources.ApplyResources(this.label_OnPulseWidth, "label_OnPulseWidth");
            this.label_OnPulseWidth.Name = "label_OnPulseWidth";
            // 
            // label_OffPulseWidth
            // 
            this.label_OffPulseWidth.AutoEllipsis = true;
            resources.ApplyResources(this.label_OffPulseWidth, "label_OffPulseWidth");
            this.label_OffPulseWidth.Name = "label_OffPulseWidth";
            // 
            // comboBox_DrawerStatus
            // 
            this.comboBox_DrawerStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DrawerStatus.DropDownWidth = 125;
            this.comboBox_DrawerStatus.FormattingEnabled = true;
            this.comboBox_DrawerStatus.Items.AddRange(new object[] {
            resources.GetString("comboBox_DrawerStatus.Items"),
            resources.GetString("comboBox_DrawerStatus.Items1")});
            resources.ApplyResources(this.comboBox_DrawerStatus, "comboBox_DrawerStatus");
            this.comboBox_DrawerStatus.Name = "comboBox_DrawerStatus";
            this.comboBox_DrawerStatus.DropDown += new System.EventHandler(this.comboBox_DrawerStatus_DropDown);
            this.comboBox_DrawerStatus.SelectedIndexChanged += new System.EventHandler(this.comboBox_DrawerStatus_SelectedIndexChanged);
            // 
            // label_DrawerStatus
            // 
            this.label_DrawerStatus.AutoEllipsis = true;
            resources.ApplyResources(this.label_DrawerStatus, "label_DrawerStatus");
            this.label_DrawerStatus.Name = "label_DrawerStatus";
            // 
            // label_StatusSignal
            // 
            this.label_StatusSignal.AutoEllipsis = true;
            resources.ApplyResources(this.label_StatusSignal, "label_StatusSignal");
            this.label_StatusSignal.Name = "label_StatusSignal";
            // 
            // comboBox_OffPulseWidth
            // 
            this.comboBox_OffPulseWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OffPulseWidth.DropDownWidth = 125;
            this.comboBox_OffPulseWidth.FormattingEnabled = true;
            this.comboBox_OffPulseWidth.Items.AddRange(new object[] {
            resources.GetString("comboBox_OffPulseWidth.Items"),
            resources.GetString("comboBox_OffPulseWidth.Items1"),
            resources.GetString("comboBox_OffPulseWidth.Items2"),
            resources.GetString("comboBox_OffPulseWidth.Items3"),
            resources.GetString("comboBox_OffPulseWidth.Items4"),
            resources.GetString("comboBox_OffPulseWidth.Items5"),
            resources.GetString("comboBox_OffPulseWidth.Items6"),
            resources.GetString("comboBox_OffPulseWidth.Items7"),
            resources.GetString("comboBox_OffPulseWidth.Items8"),
            resources.GetString("comboBox_OffPulseWidth.Items9"),
            resources.GetString("comboBox_OffPulseWidth.Items10"),
            resources.GetString("comboBox_OffPulseWidth.Items11")});
            resources.ApplyResources(this.comboBox_OffPulseWidth, "comboBox_OffPulseWidth");
            this.comboBox_OffPulseWidth.Name = "comboBox_OffPulseWidth";
            this.comboBox_OffPulseWidth.SelectedIndexChanged += new System.EventHandler(this.comboBox_OffPulseWidth_SelectedIndexChanged);
            // 
            // comboBox_OnPulseWidth
            // 
            this.comboBox_OnPulseWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OnPulseWidth.DropDownWidth = 125;
            this.comboBox_OnPulseWidth.FormattingEnabled = true;
            this.comboBox_OnPulseWidth.Items.AddRange(new object[] {
            resources.GetString("comboBox_OnPulseWidth.Items"),
            resources.GetString("comboBox_OnPulseWidth.Items1"),
            resources.GetString("comboBox_OnPulseWidth.Items2"),
            resources.GetString("comboBox_OnPulseWidth.Items3"),
            resources.GetString("comboBox_OnPulseWidth.Items4"),
            resources.GetString("comboBox_OnPulseWidth.Items5"),
            resources.GetString("comboBox_OnPulseWidth.Items6"),
            resources.GetString("comboBox_OnPulseWidth.Items7"),
            resources.GetString("comboBox_OnPulseWidth.Items8"),
            resources.GetString("comboBox_OnPulseWidth.Items9"),
            resources.GetString("comboBox_OnPulseWidth.Items10"),
            resources.GetString("comboBox_OnPulseWidth.Items11")});
            resources.ApplyResources(this.comboBox_OnPulseWidth, "comboBox_OnPulseWidth");
            this.comboBox_OnPulseWidth.Name = "comboBox_OnPulseWidth";
            this.comboBox_OnPulseWidth.SelectedIndexChanged += new System.EventHandler(this.comboBox_OnPulseWidth_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            resources.ApplyResources(this.label1, "label1");
            this.tableLayoutPanel1.SetColumnSpan(this.label1, 2);
            this.label1.Name = "label1";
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
            // groupBox_LDN
            // 
            this.groupBox_LDN.Controls.Add(this.button_DeleteLDN);
            this.groupBox_LDN.Controls.Add(this.button_AddNewLDN);
            this.groupBox_LDN.Controls.Add(this.listBox_LogicalDeviceNames);
            resources.ApplyResources(this.groupBox_LDN, "groupBox_LDN");
            this.groupBox_LDN.Name = "groupBox_LDN";
            this.groupBox_LDN.TabStop = false;
            // 
            // listBox_LogicalDeviceNames
            // 
            this.listBox_LogicalDeviceNames.FormattingEnabled = true;
            resources.ApplyResources(this.listBox_LogicalDeviceNames, "listBox_LogicalDeviceNames");
            this.listBox_LogicalDeviceNames.Name = "listBox_LogicalDeviceNames";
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
            // CashDrawerConfigurationView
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
            this.Name = "CashDrawerConfigurationView";
            this.ShowInTaskbar = false;
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CashDrawerConfigurationView_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Timeout)).EndInit();
            this.groupBox_Settings.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox_LDN.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.NumericUpDown numericUpDown_Timeout;
        private System.Windows.Forms.Button button_RestoreDefaults;
        private System.Windows.Forms.Label label_Timeout;
        private System.Windows.Forms.ComboBox comboBox_Circuit;
        private System.Windows.Forms.GroupBox groupBox_Settings;
        private System.Windows.Forms.Label label_Circuit;
        private System.Windows.Forms.Button button_DeleteLDN;
        private System.Windows.Forms.Button button_AddNewLDN;
        private System.Windows.Forms.GroupBox groupBox_LDN;
        private System.Windows.Forms.ListBox listBox_LogicalDeviceNames;
        private System.Windows.Forms.ComboBox comboBox_OffPulseWidth;
        private System.Windows.Forms.Label label_OffPulseWidth;
        private System.Windows.Forms.ComboBox comboBox_OnPulseWidth;
        private System.Windows.Forms.Label label_OnPulseWidth;
        private System.Windows.Forms.ComboBox comboBox_DrawerStatus;
        private System.Windows.Forms.Label label_DrawerStatus;
        private System.Windows.Forms.ComboBox comboBox_StatusSignal;
        private System.Windows.Forms.Label label_StatusSignal;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}

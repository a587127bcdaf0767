namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
    partial class ScannerConfigurationView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScannerConfigurationView));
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
            resources.ApplyResources(this.groupBox_LDN, "groupBox_LDN");
            this.groupBox_LDN.Controls.Add(this.button_DeleteLDN);
            this.groupBox_LDN.Controls.Add(this.button_AddNewLDN);
            this.groupBox_LDN.Controls.Add(this.listBox_LogicalDeviceNames);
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
            resources.ApplyResources(this.listBox_LogicalDeviceNames, "listBox_LogicalDeviceNames");
            this.listBox_LogicalDeviceNames.FormattingEnabled = true;
            this.listBox_LogicalDeviceNames.Name = "listBox_LogicalDeviceNames";
            // 
            // groupBox_Settings
            // 
            resources.ApplyResources(this.groupBox_Settings, "groupBox_Settings");
            this.groupBox_Settings.Controls.Add(this.tableLayoutPanel1);
            this.groupBox_Settings.Controls.Add(this.button_RestoreDefaults);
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
            resources.ApplyResources(this.label_Timeout, "label_Timeout");
            this.label_Timeout.AutoEllipsis = true;
            this.label_Timeout.Name = "label_Timeout";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.AutoEllipsis = true;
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
            // ScannerConfigurationView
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
            this.Name = "ScannerConfigurationView";
            this.ShowInTaskbar = false;
            this.groupBox_LDN.ResumeLayout(false);
            this.groupBox_Settings.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Timeout)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox_LDN;
        private System.Windows.Forms.Button button_DeleteLDN;
        private System.Windows.Forms.Button button_AddNewLDN;
        private System.Windows.Forms.ListBox listBox_LogicalDeviceNames;
        private System.Windows.Forms.GroupBox groupBox_Settings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.NumericUpDown numericUpDown_Timeout;
        private System.Windows.Forms.Button button_RestoreDefaults;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Label label_Timeout;
        private System.Windows.Forms.Label label1;
    }
}

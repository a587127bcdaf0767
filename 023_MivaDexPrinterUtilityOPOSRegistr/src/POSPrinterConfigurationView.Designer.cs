namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
	partial class POSPrinterConfigurationView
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(POSPrinterConfigurationView));
			this.groupBox_LDN = new System.Windows.Forms.GroupBox();
			this.button_DeleteLDN = new System.Windows.Forms.Button();
			this.button_AddNewLDN = new System.Windows.Forms.Button();
			this.listBox_LogicalDeviceNames = new System.Windows.Forms.ListBox();
			this.groupBox_Settings = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.labelTwoColorPrinting = new System.Windows.Forms.Label();
			this.comboBox_CharacterRegion = new System.Windows.Forms.ComboBox();
			this.comboBox_UseStoredLogos = new System.Windows.Forms.ComboBox();
			this.comboBox_TwoColorPrinting = new System.Windows.Forms.ComboBox();
			this.comboBox_RecLineWidth = new System.Windows.Forms.ComboBox();
			this.label_Timeout = new System.Windows.Forms.Label();
			this.numericUpDown_Timeout = new System.Windows.Forms.NumericUpDown();
			this.label_CharacterRegion = new System.Windows.Forms.Label();
			this.labelRecLineWidth = new System.Windows.Forms.Label();
			this.label_UseStoredLogos = new System.Windows.Forms.Label();
			this.label_baseTextMagnification = new System.Windows.Forms.Label();
			this.comboBox_BaseTextMagnification = new System.Windows.Forms.ComboBox();
			this.button_RestoreDefaults = new System.Windows.Forms.Button();
			this.button_OK = new System.Windows.Forms.Button();
			this.toolTip_PrintableAreaDescription = new System.Windows.Forms.ToolTip(this.components);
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
			this.tableLayoutPanel1.Controls.Add(this.labelTwoColorPrinting, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.comboBox_CharacterRegion, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.comboBox_UseStoredLogos, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.comboBox_TwoColorPrinting, 2, 3);
			this.tableLayoutPanel1.Controls.Add(this.comboBox_RecLineWidth, 2, 2);
			this.tableLayoutPanel1.Controls.Add(this.label_Timeout, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.numericUpDown_Timeout, 2, 4);
			this.tableLayoutPanel1.Controls.Add(this.label_CharacterRegion, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.labelRecLineWidth, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.label_UseStoredLogos, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.label_baseTextMagnification, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.comboBox_BaseTextMagnification, 2, 5);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// labelTwoColorPrinting
			// 
			this.labelTwoColorPrinting.AutoEllipsis = true;
			resources.ApplyResources(this.labelTwoColorPrinting, "labelTwoColorPrinting");
			this.labelTwoColorPrinting.Name = "labelTwoColorPrinting";
			// 
			// comboBox_CharacterRegion
			// 
			resources.ApplyResources(this.comboBox_CharacterRegion, "comboBox_CharacterRegion");
			this.comboBox_CharacterRegion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_CharacterRegion.FormattingEnabled = true;
			this.comboBox_CharacterRegion.Items.AddRange(new object[] {
			resources.GetString("comboBox_CharacterRegion.Items"),
			resources.GetString("comboBox_CharacterRegion.Items1")});
			this.comboBox_CharacterRegion.Name = "comboBox_CharacterRegion";
			this.comboBox_CharacterRegion.DropDown += new System.EventHandler(this.comboBox_CharacterRegion_DropDown);
			this.comboBox_CharacterRegion.SelectedIndexChanged += new System.EventHandler(this.comboBox_CharacterRegion_SelectedIndexChanged);
			// 
			// comboBox_UseStoredLogos
			// 
			resources.ApplyResources(this.comboBox_UseStoredLogos, "comboBox_UseStoredLogos");
			this.comboBox_UseStoredLogos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_UseStoredLogos.FormattingEnabled = true;
			this.comboBox_UseStoredLogos.Items.AddRange(new object[] {
			resources.GetString("comboBox_UseStoredLogos.Items"),
			resources.GetString("comboBox_UseStoredLogos.Items1")});
			this.comboBox_UseStoredLogos.Name = "comboBox_UseStoredLogos";
			this.comboBox_UseStoredLogos.SelectedIndexChanged += new System.EventHandler(this.comboBox_UseStoredLogos_SelectedIndexChanged);
			// 
			// comboBox_TwoColorPrinting
			// 
			resources.ApplyResources(this.comboBox_TwoColorPrinting, "comboBox_TwoColorPrinting");
			this.comboBox_TwoColorPrinting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_TwoColorPrinting.FormattingEnabled = true;
			this.comboBox_TwoColorPrinting.Items.AddRange(new object[] {
			resources.GetString("comboBox_TwoColorPrinting.Items"),
			resources.GetString("comboBox_TwoColorPrinting.Items1")});
			this.comboBox_TwoColorPrinting.Name = "comboBox_TwoColorPrinting";
			this.comboBox_TwoColorPrinting.SelectedIndexChanged += new System.EventHandler(this.comboBox_TwoColorPrinting_SelectedIndexChanged);
			// 
			// comboBox_RecLineWidth
			// 
			resources.ApplyResources(this.comboBox_RecLineWidth, "comboBox_RecLineWidth");
			this.comboBox_RecLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_RecLineWidth.FormattingEnabled = true;
			this.comboBox_RecLineWidth.Name = "comboBox_RecLineWidth";
			this.toolTip_PrintableAreaDescription.SetToolTip(this.comboBox_RecLineWidth, resources.GetString("comboBox_RecLineWidth.ToolTip"));
			this.comboBox_RecLineWidth.SelectedIndexChanged += new System.EventHandler(this.comboBox_RecLineWidth_SelectedIndexChanged);
			// 
			// label_Timeout
			// 
			this.label_Timeout.AutoEllipsis = true;
			resources.ApplyResources(this.label_Timeout, "label_Timeout");
			this.label_Timeout.Name = "label_Timeout";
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
			// label_CharacterRegion
			// 
			this.label_CharacterRegion.AutoEllipsis = true;
			resources.ApplyResources(this.label_CharacterRegion, "label_CharacterRegion");
			this.label_CharacterRegion.Name = "label_CharacterRegion";
			// 
			// labelRecLineWidth
			// 
			this.labelRecLineWidth.AutoEllipsis = true;
			resources.ApplyResources(this.labelRecLineWidth, "labelRecLineWidth");
			this.labelRecLineWidth.Name = "labelRecLineWidth";
			this.toolTip_PrintableAreaDescription.SetToolTip(this.labelRecLineWidth, resources.GetString("labelRecLineWidth.ToolTip"));
			// 
			// label_UseStoredLogos
			// 
			this.label_UseStoredLogos.AutoEllipsis = true;
			resources.ApplyResources(this.label_UseStoredLogos, "label_UseStoredLogos");
			this.label_UseStoredLogos.Name = "label_UseStoredLogos";
			// 
			// label_baseTextMagnification
			// 
			resources.ApplyResources(this.label_baseTextMagnification, "label_baseTextMagnification");
			this.label_baseTextMagnification.Name = "label_baseTextMagnification";
			// 
			// comboBox_BaseTextMagnification
			// 
			resources.ApplyResources(this.comboBox_BaseTextMagnification, "comboBox_BaseTextMagnification");
			this.comboBox_BaseTextMagnification.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_BaseTextMagnification.FormattingEnabled = true;
			this.comboBox_BaseTextMagnification.Items.AddRange(new object[] {
			resources.GetString("comboBox_BaseTextMagnification.Items"),
			resources.GetString("comboBox_BaseTextMagnification.Items1")});
			this.comboBox_BaseTextMagnification.Name = "comboBox_BaseTextMagnification";
			this.comboBox_BaseTextMagnification.SelectedIndexChanged += new System.EventHandler(this.comboBox_BaseTextMagnification_SelectedIndexChanged);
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
			// POSPrinterConfigurationView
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
			this.Name = "POSPrinterConfigurationView";
			this.ShowInTaskbar = false;
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.POSPrinterConfigurationView_KeyUp);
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
		private System.Windows.Forms.Button button_RestoreDefaults;
		private System.Windows.Forms.Label label_Timeout;
		private System.Windows.Forms.ComboBox comboBox_UseStoredLogos;
		private System.Windows.Forms.Label label_UseStoredLogos;
		private System.Windows.Forms.NumericUpDown numericUpDown_Timeout;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.ComboBox comboBox_CharacterRegion;
		private System.Windows.Forms.Label label_CharacterRegion;
		private System.Windows.Forms.Label labelRecLineWidth;
		private System.Windows.Forms.ComboBox comboBox_RecLineWidth;
		private System.Windows.Forms.ToolTip toolTip_PrintableAreaDescription;
		private System.Windows.Forms.Button button_Cancel;
		private System.Windows.Forms.Label labelTwoColorPrinting;
		private System.Windows.Forms.ComboBox comboBox_TwoColorPrinting;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Label label_baseTextMagnification;
		private System.Windows.Forms.ComboBox comboBox_BaseTextMagnification;
	}
}

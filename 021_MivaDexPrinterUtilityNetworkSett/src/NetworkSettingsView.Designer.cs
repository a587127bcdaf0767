namespace MivaDex.PrinterUtility.NetworkSettingsFn
{
    partial class NetworkSettingsView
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkSettingsView));
            this.buttonStore = new System.Windows.Forms.Button();
            this.buttonResetDefaults = new System.Windows.Forms.Button();
            this.buttonReload = new System.Windows.Forms.Button();
            this.groupBoxPrinterOperations = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.LANsectionCell = new MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.SectionCell();
            this.checkCellDhcp = new MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.CheckCell();
            this.ipAddressCell = new MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.IpAddressCell();
            this.subnetMaskCell = new MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.IpAddressCell();
            this.defaultGatewayCell = new MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.IpAddressCell();
            this.WLansectionCell = new MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.SectionCell();
            this.checkCellDhcpWlan = new MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.CheckCell();
            this.ipAddressWlanCell = new MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.IpAddressCell();
            this.subnetMaskWlanCell = new MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.IpAddressCell();
            this.defaultGatewayWlanCell = new MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.IpAddressCell();
            this.DetailSettingsSectionCell = new MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.SectionCell();
            this.checkCellDhcpTimeout = new MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.CheckCell();
            this.checkCellTCP9100MultiSession = new MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.CheckCell();
            this.comboBoxCellTcp9100Timeout = new MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.ComboBoxCell();
            this.checkCelll_Protocol_Lan = new MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.CheckCell();
            this.label_warning_lan_protocol_disabled = new System.Windows.Forms.Label();
            this.checkCellPort80 = new MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.CheckCell();
            this.textBoxCellNicDeviceName = new MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.TextBoxCell();
            this.label_warning_deviceName_input_over = new System.Windows.Forms.Label();
            this.DNSSettingsSectionCell = new MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.SectionCell();
            this.checkCellDNSSettings = new MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.CheckCell();
            this.ipAddressCellDNS1 = new MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.IpAddressCell();
            this.ipAddressCellDNS2 = new MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.IpAddressCell();
            this.WLanControlSectionCell = new MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.SectionCell();
            this.checkCellWLanControl = new MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.CheckCell();
            this.groupBoxPrinterOperations.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonStore
            // 
            resources.ApplyResources(this.buttonStore, "buttonStore");
            this.buttonStore.Name = "buttonStore";
            this.buttonStore.UseVisualStyleBackColor = true;
            this.buttonStore.Click += new System.EventHandler(this.ButtonStore_Click);
            // 
            // buttonResetDefaults
            // 
            resources.ApplyResources(this.buttonResetDefaults, "buttonResetDefaults");
            this.buttonResetDefaults.Name = "buttonResetDefaults";
            this.buttonResetDefaults.UseVisualStyleBackColor = true;
            this.buttonResetDefaults.Click += new System.EventHandler(this.ButtonResetDefaults_Click);
            // 
            // buttonReload
            // 
            resources.ApplyResources(this.buttonReload, "buttonReload");
            this.buttonReload.Name = "buttonReload";
            this.buttonReload.UseVisualStyleBackColor = true;
            this.buttonReload.Click += new System.EventHandler(this.ButtonReload_Click);
            // 
            // groupBoxPrinterOperations
            // 
            resources.ApplyResources(this.groupBoxPrinterOperations, "groupBoxPrinterOperations");
            this.groupBoxPrinterOperations.Controls.Add(this.tableLayoutPanel1);
            this.groupBoxPrinterOperations.Name = "groupBoxPrinterOperations";
            this.groupBoxPrinterOperations.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.buttonResetDefaults, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonStore, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonReload, 2, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.LANsectionCell, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.checkCellDhcp, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.ipAddressCell, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.subnetMaskCell, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.defaultGatewayCell, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.WLansectionCell, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.checkCellDhcpWlan, 0, 6);
            this.tableLayoutPanel2.Controls.Add(this.ipAddressWlanCell, 0, 7);
            this.tableLayoutPanel2.Controls.Add(this.subnetMaskWlanCell, 0, 8);
            this.tableLayoutPanel2.Controls.Add(this.defaultGatewayWlanCell, 0, 9);
            this.tableLayoutPanel2.Controls.Add(this.DetailSettingsSectionCell, 0, 10);
            this.tableLayoutPanel2.Controls.Add(this.checkCellDhcpTimeout, 0, 11);
            this.tableLayoutPanel2.Controls.Add(this.checkCellTCP9100MultiSession, 0, 12);
            this.tableLayoutPanel2.Controls.Add(this.comboBoxCellTcp9100Timeout, 0, 13);
            this.tableLayoutPanel2.Controls.Add(this.checkCelll_Protocol_Lan, 0, 14);
            this.tableLayoutPanel2.Controls.Add(this.label_warning_lan_protocol_disabled, 0, 15);
            this.tableLayoutPanel2.Controls.Add(this.checkCellPort80, 0, 16);
            this.tableLayoutPanel2.Controls.Add(this.textBoxCellNicDeviceName, 0, 17);
            this.tableLayoutPanel2.Controls.Add(this.label_warning_deviceName_input_over, 0, 18);
            this.tableLayoutPanel2.Controls.Add(this.DNSSettingsSectionCell, 0, 19);
            this.tableLayoutPanel2.Controls.Add(this.checkCellDNSSettings, 0, 20);
            this.tableLayoutPanel2.Controls.Add(this.ipAddressCellDNS1, 0, 21);
            this.tableLayoutPanel2.Controls.Add(this.ipAddressCellDNS2, 0, 23);
            this.tableLayoutPanel2.Controls.Add(this.WLanControlSectionCell, 0, 24);
            this.tableLayoutPanel2.Controls.Add(this.checkCellWLanControl, 0, 25);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // LANsectionCell
            // 
            resources.ApplyResources(this.LANsectionCell, "LANsectionCell");
            this.LANsectionCell.BackColor = System.Drawing.SystemColors.Control;
            this.LANsectionCell.Name = "LANsectionCell";
            this.LANsectionCell.TabStop = false;
            this.LANsectionCell.Title = "LAN";
            // 
            // checkCellDhcp
            // 
            resources.ApplyResources(this.checkCellDhcp, "checkCellDhcp");
            this.checkCellDhcp.Checked = false;
            this.checkCellDhcp.Name = "checkCellDhcp";
            this.checkCellDhcp.Title = "DHCP (Automatically get IP Address)";
            this.checkCellDhcp.CheckedChanged += new System.EventHandler<System.EventArgs>(this.CheckCellDhcp_CheckedChanged);
            // 
            // ipAddressCell
            // 
            this.ipAddressCell.Address = new byte[4];
            resources.ApplyResources(this.ipAddressCell, "ipAddressCell");
            this.ipAddressCell.ContentsEnabled = true;
            this.ipAddressCell.Name = "ipAddressCell";
            this.ipAddressCell.Title = "IP Address";
            // 
            // subnetMaskCell
            // 
            this.subnetMaskCell.Address = new byte[4];
            resources.ApplyResources(this.subnetMaskCell, "subnetMaskCell");
            this.subnetMaskCell.ContentsEnabled = true;
            this.subnetMaskCell.Name = "subnetMaskCell";
            this.subnetMaskCell.Title = "Subnet Mask";
            // 
            // defaultGatewayCell
            // 
            this.defaultGatewayCell.Address = new byte[4];
            resources.ApplyResources(this.defaultGatewayCell, "defaultGatewayCell");
            this.defaultGatewayCell.ContentsEnabled = true;
            this.defaultGatewayCell.Name = "defaultGatewayCell";
            this.defaultGatewayCell.Title = "Default Gateway";
            // 
            // WLansectionCell
            // 
            resources.ApplyResources(this.WLansectionCell, "WLansectionCell");
            this.WLansectionCell.BackColor = System.Drawing.SystemColors.Control;
            this.WLansectionCell.Name = "WLansectionCell";
            this.WLansectionCell.TabStop = false;
            this.WLansectionCell.Title = "WirelessLAN(Infrastructure mode)";
            // 
            // checkCellDhcpWlan
            // 
            resources.ApplyResources(this.checkCellDhcpWlan, "checkCellDhcpWlan");
            this.checkCellDhcpWlan.Checked = false;
            this.checkCellDhcpWlan.Name = "checkCellDhcpWlan";
            this.checkCellDhcpWlan.Title = "DHCP (Automatically get IP Address)";
            this.checkCellDhcpWlan.CheckedChanged += new System.EventHandler<System.EventArgs>(this.checkCellDhcpWlan_CheckedChanged);
            // 
            // ipAddressWlanCell
            // 
            this.ipAddressWlanCell.Address = new byte[4];
            resources.ApplyResources(this.ipAddressWlanCell, "ipAddressWlanCell");
            this.ipAddressWlanCell.ContentsEnabled = true;
            this.ipAddressWlanCell.Name = "ipAddressWlanCell";
            this.ipAddressWlanCell.Title = "IP Address";
            // 
            // subnetMaskWlanCell
            // 
            this.subnetMaskWlanCell.Address = new byte[4];
            resources.ApplyResources(this.subnetMaskWlanCell, "subnetMaskWlanCell");
            this.subnetMaskWlanCell.ContentsEnabled = true;
            this.subnetMaskWlanCell.Name = "subnetMaskWlanCell";
            this.subnetMaskWlanCell.Title = "Subnet Mask";
            // 
            // defaultGatewayWlanCell
            // 
            this.defaultGatewayWlanCell.Address = new byte[4];
            resources.ApplyResources(this.defaultGatewayWlanCell, "defaultGatewayWlanCell");
            this.defaultGatewayWlanCell.ContentsEnabled = true;
            this.defaultGatewayWlanCell.Name = "defaultGatewayWlanCell";
            this.defaultGatewayWlanCell.Title = "Default Gateway";
            // 
            // DetailSettingsSectionCell
            // 
            resources.ApplyResources(this.DetailSettingsSectionCell, "DetailSettingsSectionCell");
            this.DetailSettingsSectionCell.BackColor = System.Drawing.SystemColors.Control;
            this.DetailSettingsSectionCell.Name = "DetailSettingsSectionCell";
            this.DetailSettingsSectionCell.TabStop = false;
            this.DetailSettingsSectionCell.Title = "Detail Settings";
            // 
            // checkCellDhcpTimeout
            // 
            resources.ApplyResources(this.checkCellDhcpTimeout, "checkCellDhcpTimeout");
            this.checkCellDhcpTimeout.Checked = false;
            this.checkCellDhcpTimeout.Name = "checkCellDhcpTimeout";
            this.checkCellDhcpTimeout.Title = "DHCP Timeout";
            // 
            // checkCellTCP9100MultiSession
            // 
            resources.ApplyResources(this.checkCellTCP9100MultiSession, "checkCellTCP9100MultiSession");
            this.checkCellTCP9100MultiSession.Checked = false;
            this.checkCellTCP9100MultiSession.Name = "checkCellTCP9100MultiSession";
            this.checkCellTCP9100MultiSession.Title = "TCP Port 9100 Multi Session";
            // 
            // comboBoxCellTcp9100Timeout
            // 
            resources.ApplyResources(this.comboBoxCellTcp9100Timeout, "comboBoxCellTcp9100Timeout");
            this.comboBoxCellTcp9100Timeout.Name = "comboBoxCellTcp9100Timeout";
            this.comboBoxCellTcp9100Timeout.Title = "TCP Port 9100 Data Timeout (sec)";
            // 
            // checkCelll_Protocol_Lan
            // 
            resources.ApplyResources(this.checkCelll_Protocol_Lan, "checkCelll_Protocol_Lan");
            this.checkCelll_Protocol_Lan.Checked = false;
            this.checkCelll_Protocol_Lan.Name = "checkCelll_Protocol_Lan";
            this.checkCelll_Protocol_Lan.Title = "TCP#9100/9101, UDP#22222";
            this.checkCelll_Protocol_Lan.CheckedChanged += new System.EventHandler<System.EventArgs>(this.checkCelll_Protocol_Lan_CheckedChanged);
            // 
            // label_warning_lan_protocol_disabled
            // 
            resources.ApplyResources(this.label_warning_lan_protocol_disabled, "label_warning_lan_protocol_disabled");
            this.label_warning_lan_protocol_disabled.ForeColor = System.Drawing.Color.Red;
            this.label_warning_lan_protocol_disabled.Name = "label_warning_lan_protocol_disabled";
            // 
            // checkCellPort80
            // 
            resources.ApplyResources(this.checkCellPort80, "checkCellPort80");
            this.checkCellPort80.Checked = false;
            this.checkCellPort80.Name = "checkCellPort80";
            this.checkCellPort80.Title = "TCP#80";
            // 
            // textBoxCellNicDeviceName
            // 
            resources.ApplyResources(this.textBoxCellNicDeviceName, "textBoxCellNicDeviceName");
            this.textBoxCellNicDeviceName.Name = "textBoxCellNicDeviceName";
            this.textBoxCellNicDeviceName.Title = "Device Name";
            this.textBoxCellNicDeviceName.MaxLengthOver += new System.EventHandler(this.textBoxCellNicDeviceName_MaxLengthInputOver);
            this.textBoxCellNicDeviceName.MaxLengthWithin += new System.EventHandler(this.textBoxCellNicDeviceName_MaxLengthInputWithin);
            // 
            // label_warning_deviceName_input_over
            // 
            resources.ApplyResources(this.label_warning_deviceName_input_over, "label_warning_deviceName_input_over");
            this.label_warning_deviceName_input_over.ForeColor = System.Drawing.Color.Red;
            this.label_warning_deviceName_input_over.Name = "label_warning_deviceName_input_over";
            // 
            // DNSSettingsSectionCell
            // 
            resources.ApplyResources(this.DNSSettingsSectionCell, "DNSSettingsSectionCell");
            this.DNSSettingsSectionCell.BackColor = System.Drawing.SystemColors.Control;
            this.DNSSettingsSectionCell.Name = "DNSSettingsSectionCell";
            this.DNSSettingsSectionCell.TabStop = false;
            this.DNSSettingsSectionCell.Title = "DNS Settings";
            // 
            // checkCellDNSSettings
            // 
            resources.ApplyResources(this.checkCellDNSSettings, "checkCellDNSSettings");
            this.checkCellDNSSettings.Checked = false;
            this.checkCellDNSSettings.Name = "checkCellDNSSettings";
            this.checkCellDNSSettings.Title = "DNS";
            this.checkCellDNSSettings.CheckedChanged += new System.EventHandler<System.EventArgs>(this.checkCellDNSSettings_CheckedChanged);
            // 
            // ipAddressCellDNS1
            // 
            this.ipAddressCellDNS1.Address = new byte[4];
            resources.ApplyResources(this.ipAddressCellDNS1, "ipAddressCellDNS1");
            this.ipAddressCellDNS1.ContentsEnabled = true;
            this.ipAddressCellDNS1.Name = "ipAddressCellDNS1";
            this.ipAddressCellDNS1.Title = "DNS1";
            // 
            // ipAddressCellDNS2
            // 
            this.ipAddressCellDNS2.Address = new byte[4];
            resources.ApplyResources(this.ipAddressCellDNS2, "ipAddressCellDNS2");
            this.ipAddressCellDNS2.ContentsEnabled = true;
            this.ipAddressCellDNS2.Name = "ipAddressCellDNS2";
            this.ipAddressCellDNS2.Title = "DNS2";
            // 
            // WLanControlSectionCell
            // 
            resources.ApplyResources(this.WLanControlSectionCell, "WLanControlSectionCell");
            this.WLanControlSectionCell.BackColor = System.Drawing.SystemColors.Control;
            this.WLanControlSectionCell.Name = "WLanControlSectionCell";
            this.WLanControlSectionCell.TabStop = false;
            this.WLanControlSectionCell.Title = "Wireless LAN Control";
            // 
            // checkCellWLanControl
            // 
            resources.ApplyResources(this.checkCellWLanControl, "checkCellWLanControl");
            this.checkCellWLanControl.Checked = false;
            this.checkCellWLanControl.Name = "checkCellWLanControl";
            this.checkCellWLanControl.Title = "Wireless LAN";
            // 
            // NetworkSettingsView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.groupBoxPrinterOperations);
            this.Name = "NetworkSettingsView";
            this.Load += new System.EventHandler(this.NetworkSettingsView_Load);
            this.groupBoxPrinterOperations.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.CheckCell checkCellDhcp;
        private MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.CheckCell checkCellDhcpTimeout;
        private MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.ComboBoxCell comboBoxCellTcp9100Timeout;
        private System.Windows.Forms.Button buttonStore;
        private MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.SectionCell DetailSettingsSectionCell;
        private System.Windows.Forms.Button buttonResetDefaults;
        private System.Windows.Forms.Button buttonReload;
        private MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.IpAddressCell ipAddressCell;
        private MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.IpAddressCell subnetMaskCell;
        private MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.IpAddressCell defaultGatewayCell;
        private System.Windows.Forms.GroupBox groupBoxPrinterOperations;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.SectionCell LANsectionCell;
        private MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.SectionCell WLansectionCell;
        private MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.IpAddressCell subnetMaskWlanCell;
        private MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.IpAddressCell ipAddressWlanCell;
        private MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.CheckCell checkCellDhcpWlan;
        private MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.IpAddressCell defaultGatewayWlanCell;
        private MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.CheckCell checkCelll_Protocol_Lan;
        private MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.CheckCell checkCellTCP9100MultiSession;
        private MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.SectionCell DNSSettingsSectionCell;
        private MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.IpAddressCell ipAddressCellDNS2;
        private MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.IpAddressCell ipAddressCellDNS1;
        private MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.CheckCell checkCellDNSSettings;
        private MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.SectionCell WLanControlSectionCell;
        private MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.CheckCell checkCellWLanControl;
        private MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.TextBoxCell textBoxCellNicDeviceName;
        private MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl.CheckCell checkCellPort80;
        private System.Windows.Forms.Label label_warning_lan_protocol_disabled;
        private System.Windows.Forms.Label label_warning_deviceName_input_over;
    }
}

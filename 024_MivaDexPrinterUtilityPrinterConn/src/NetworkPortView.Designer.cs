namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    internal partial class NetworkPortView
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkPortView));
            this.ipAddressInputBox = new MivaDex.Helpers.IPAddress.IPAddressInputBox();
            this.listBox_NetworkPrinters = new System.Windows.Forms.ListBox();
            this.button_SearchNetwork = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.button_SetipAddress = new System.Windows.Forms.Button();
            this.button_TemporaryIpAddressAssignment = new System.Windows.Forms.Button();
            this.IPAddressSettingErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.button_WirelessLAN_Utility = new System.Windows.Forms.Button();
            this.label_SelectSwitchDescription = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.IPAddressSettingErrorProvider)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ipAddressInputBox
            // 
            resources.ApplyResources(this.ipAddressInputBox, "ipAddressInputBox");
            this.ipAddressInputBox.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressInputBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.IPAddressSettingErrorProvider.SetIconAlignment(this.ipAddressInputBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ipAddressInputBox.IconAlignment"))));
            this.ipAddressInputBox.IPAddress = ((System.Net.IPAddress)(resources.GetObject("ipAddressInputBox.IPAddress")));
            this.ipAddressInputBox.IPAddressDisplayControlflag = false;
            this.ipAddressInputBox.Name = "ipAddressInputBox";
            this.ipAddressInputBox.WarnIfIpAddressIsAllZero = true;
            this.ipAddressInputBox.IPAddressChanged += new MivaDex.Helpers.IPAddress.IPAddressChangedEventHandler(this.ipAddressInputBox_IPAddressChanged);
            // 
            // listBox_NetworkPrinters
            // 
            resources.ApplyResources(this.listBox_NetworkPrinters, "listBox_NetworkPrinters");
            this.listBox_NetworkPrinters.FormattingEnabled = true;
            this.IPAddressSettingErrorProvider.SetIconAlignment(this.listBox_NetworkPrinters, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("listBox_NetworkPrinters.IconAlignment"))));
            this.listBox_NetworkPrinters.Name = "listBox_NetworkPrinters";
            this.listBox_NetworkPrinters.SelectedIndexChanged += new System.EventHandler(this.listBox_NetworkPrinters_SelectedIndexChanged);
            // 
            // button_SearchNetwork
            // 
            resources.ApplyResources(this.button_SearchNetwork, "button_SearchNetwork");
            this.IPAddressSettingErrorProvider.SetIconAlignment(this.button_SearchNetwork, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button_SearchNetwork.IconAlignment"))));
            this.button_SearchNetwork.Name = "button_SearchNetwork";
            this.button_SearchNetwork.UseVisualStyleBackColor = true;
            this.button_SearchNetwork.Click += new System.EventHandler(this.button_SearchNetwork_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.IPAddressSettingErrorProvider.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
            this.label2.Name = "label2";
            // 
            // button_SetipAddress
            // 
            resources.ApplyResources(this.button_SetipAddress, "button_SetipAddress");
            this.IPAddressSettingErrorProvider.SetIconAlignment(this.button_SetipAddress, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button_SetipAddress.IconAlignment"))));
            this.button_SetipAddress.Name = "button_SetipAddress";
            this.button_SetipAddress.UseVisualStyleBackColor = true;
            this.button_SetipAddress.Click += new System.EventHandler(this.button_SetipAddress_Click);
            // 
            // button_TemporaryIpAddressAssignment
            // 
            resources.ApplyResources(this.button_TemporaryIpAddressAssignment, "button_TemporaryIpAddressAssignment");
            this.IPAddressSettingErrorProvider.SetIconAlignment(this.button_TemporaryIpAddressAssignment, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button_TemporaryIpAddressAssignment.IconAlignment"))));
            this.button_TemporaryIpAddressAssignment.Name = "button_TemporaryIpAddressAssignment";
            this.button_TemporaryIpAddressAssignment.UseVisualStyleBackColor = true;
            this.button_TemporaryIpAddressAssignment.Click += new System.EventHandler(this.button_TemporaryIpAddressAssignment_Click);
            // 
            // IPAddressSettingErrorProvider
            // 
            this.IPAddressSettingErrorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.IPAddressSettingErrorProvider.ContainerControl = this;
            // 
            // button_WirelessLAN_Utility
            // 
            resources.ApplyResources(this.button_WirelessLAN_Utility, "button_WirelessLAN_Utility");
            this.IPAddressSettingErrorProvider.SetIconAlignment(this.button_WirelessLAN_Utility, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button_WirelessLAN_Utility.IconAlignment"))));
            this.button_WirelessLAN_Utility.Name = "button_WirelessLAN_Utility";
            this.button_WirelessLAN_Utility.UseVisualStyleBackColor = true;
            this.button_WirelessLAN_Utility.Click += new System.EventHandler(this.button_WirelessLAN_Utility_Click);
            // 
            // label_SelectSwitchDescription
            // 
            resources.ApplyResources(this.label_SelectSwitchDescription, "label_SelectSwitchDescription");
            this.label_SelectSwitchDescription.Name = "label_SelectSwitchDescription";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.button_SearchNetwork, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.button_WirelessLAN_Utility, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.button_SetipAddress, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.button_TemporaryIpAddressAssignment, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // NetworkPortView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.label_SelectSwitchDescription);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.listBox_NetworkPrinters);
            this.Controls.Add(this.ipAddressInputBox);
            this.IPAddressSettingErrorProvider.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
            this.Name = "NetworkPortView";
            ((System.ComponentModel.ISupportInitialize)(this.IPAddressSettingErrorProvider)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private MivaDex.Helpers.IPAddress.IPAddressInputBox ipAddressInputBox;
        private System.Windows.Forms.ListBox listBox_NetworkPrinters;
        private System.Windows.Forms.Button button_SearchNetwork;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button_SetipAddress;
        private System.Windows.Forms.Button button_TemporaryIpAddressAssignment;
        private System.Windows.Forms.ErrorProvider IPAddressSettingErrorProvider;
        private System.Windows.Forms.Label label_SelectSwitchDescription;
        private System.Windows.Forms.Button button_WirelessLAN_Utility;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}

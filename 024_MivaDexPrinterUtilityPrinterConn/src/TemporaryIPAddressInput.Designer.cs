namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    internal partial class TemporaryIPAddressInput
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemporaryIPAddressInput));
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.ipAddressInputBox1 = new MivaDex.Helpers.IPAddress.IPAddressInputBox();
            this.physicalAddressInputBox1 = new MivaDex.Helpers.IPAddress.PhysicalAddressInputBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.textBox_OperationDescription = new System.Windows.Forms.TextBox();
            this.panel_Base = new System.Windows.Forms.Panel();
            this.panel_Extension = new System.Windows.Forms.Panel();
            this.button_Retry = new System.Windows.Forms.Button();
            this.label_PrinterNotFoundOnLAN = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel_Base.SuspendLayout();
            this.panel_Extension.SuspendLayout();
            this.SuspendLayout();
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
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // ipAddressInputBox1
            // 
            resources.ApplyResources(this.ipAddressInputBox1, "ipAddressInputBox1");
            this.ipAddressInputBox1.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressInputBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ipAddressInputBox1.IPAddress = ((System.Net.IPAddress)(resources.GetObject("ipAddressInputBox1.IPAddress")));
            this.ipAddressInputBox1.Name = "ipAddressInputBox1";
            this.ipAddressInputBox1.IPAddressChanged += new MivaDex.Helpers.IPAddress.IPAddressChangedEventHandler(this.ipAddressInputBox1_IPAddressChanged);
            // 
            // physicalAddressInputBox1
            // 
            resources.ApplyResources(this.physicalAddressInputBox1, "physicalAddressInputBox1");
            this.physicalAddressInputBox1.BackColor = System.Drawing.SystemColors.Window;
            this.physicalAddressInputBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.physicalAddressInputBox1.Name = "physicalAddressInputBox1";
            this.physicalAddressInputBox1.PhysicalAddressChanged += new MivaDex.Helpers.IPAddress.PhysicalAddressChangedEventHandler(this.physicalAddressInputBox1_PhysicalAddressChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.physicalAddressInputBox1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.ipAddressInputBox1, 1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // textBox_OperationDescription
            // 
            this.textBox_OperationDescription.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox_OperationDescription, "textBox_OperationDescription");
            this.textBox_OperationDescription.Name = "textBox_OperationDescription";
            this.textBox_OperationDescription.ReadOnly = true;
            // 
            // panel_Base
            // 
            this.panel_Base.Controls.Add(this.textBox_OperationDescription);
            this.panel_Base.Controls.Add(this.button_OK);
            this.panel_Base.Controls.Add(this.tableLayoutPanel1);
            this.panel_Base.Controls.Add(this.button_Cancel);
            resources.ApplyResources(this.panel_Base, "panel_Base");
            this.panel_Base.Name = "panel_Base";
            // 
            // panel_Extension
            // 
            this.panel_Extension.Controls.Add(this.button_Retry);
            this.panel_Extension.Controls.Add(this.label_PrinterNotFoundOnLAN);
            resources.ApplyResources(this.panel_Extension, "panel_Extension");
            this.panel_Extension.Name = "panel_Extension";
            // 
            // button_Retry
            // 
            resources.ApplyResources(this.button_Retry, "button_Retry");
            this.button_Retry.Name = "button_Retry";
            this.button_Retry.UseVisualStyleBackColor = true;
            this.button_Retry.Click += new System.EventHandler(this.button_Retry_Click);
            // 
            // label_PrinterNotFoundOnLAN
            // 
            resources.ApplyResources(this.label_PrinterNotFoundOnLAN, "label_PrinterNotFoundOnLAN");
            this.label_PrinterNotFoundOnLAN.Name = "label_PrinterNotFoundOnLAN";
            // 
            // TemporaryIPAddressInput
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel_Extension);
            this.Controls.Add(this.panel_Base);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TemporaryIPAddressInput";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.TemporaryIPAddressInput_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TemporaryIPAddressInput_KeyUp);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel_Base.ResumeLayout(false);
            this.panel_Base.PerformLayout();
            this.panel_Extension.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private MivaDex.Helpers.IPAddress.IPAddressInputBox ipAddressInputBox1;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Label label2;
        private MivaDex.Helpers.IPAddress.PhysicalAddressInputBox physicalAddressInputBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox textBox_OperationDescription;
        private System.Windows.Forms.Panel panel_Base;
        private System.Windows.Forms.Panel panel_Extension;
        private System.Windows.Forms.Label label_PrinterNotFoundOnLAN;
        private System.Windows.Forms.Button button_Retry;
    }
}

namespace SteadyLANSettingUtility
{
    partial class PrinterDiscoveryForm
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
            this.listView_Printers = new System.Windows.Forms.ListView();
            this.columnHeader_ModelName = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_PortName = new System.Windows.Forms.ColumnHeader();
            this.label_ModelName = new System.Windows.Forms.Label();
            this.label_SelectedPrinterModel = new System.Windows.Forms.Label();
            this.button_Reload = new System.Windows.Forms.Button();
            this.button_SteadyLANSetting = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listView_Printers
            // 
            this.listView_Printers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader_ModelName, this.columnHeader_PortName });
            this.listView_Printers.FullRowSelect = true;
            this.listView_Printers.HideSelection = false;
            this.listView_Printers.Location = new System.Drawing.Point(12, 12);
            this.listView_Printers.MultiSelect = false;
            this.listView_Printers.Name = "listView_Printers";
            this.listView_Printers.Size = new System.Drawing.Size(456, 220);
            this.listView_Printers.TabIndex = 0;
            this.listView_Printers.View = System.Windows.Forms.View.Details;
            this.columnHeader_ModelName.Text = Properties.Resources.Discovery_ModelName_Title;
            this.columnHeader_ModelName.Width = 250;
            this.columnHeader_PortName.Text = Properties.Resources.Discovery_PortName_Title;
            this.columnHeader_PortName.Width = 200;
            // 
            // label_ModelName
            // 
            this.label_ModelName.AutoSize = true;
            this.label_ModelName.Location = new System.Drawing.Point(12, 245);
            this.label_ModelName.Name = "label_ModelName";
            this.label_ModelName.Text = Properties.Resources.Label_ModelName;
            // 
            // label_SelectedPrinterModel
            // 
            this.label_SelectedPrinterModel.AutoSize = true;
            this.label_SelectedPrinterModel.Location = new System.Drawing.Point(110, 245);
            this.label_SelectedPrinterModel.Name = "label_SelectedPrinterModel";
            // 
            // button_Reload
            // 
            this.button_Reload.Location = new System.Drawing.Point(12, 275);
            this.button_Reload.Name = "button_Reload";
            this.button_Reload.Size = new System.Drawing.Size(100, 30);
            this.button_Reload.TabIndex = 1;
            this.button_Reload.Text = "Reload";
            // 
            // button_SteadyLANSetting
            // 
            this.button_SteadyLANSetting.Enabled = false;
            this.button_SteadyLANSetting.Location = new System.Drawing.Point(318, 275);
            this.button_SteadyLANSetting.Name = "button_SteadyLANSetting";
            this.button_SteadyLANSetting.Size = new System.Drawing.Size(150, 30);
            this.button_SteadyLANSetting.TabIndex = 2;
            this.button_SteadyLANSetting.Text = "SteadyLAN Setting";
            // 
            // PrinterDiscoveryForm
            // 
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Controls.Add(this.listView_Printers);
            this.Controls.Add(this.label_ModelName);
            this.Controls.Add(this.label_SelectedPrinterModel);
            this.Controls.Add(this.button_Reload);
            this.Controls.Add(this.button_SteadyLANSetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "PrinterDiscoveryForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SteadyLAN Setting Utility (" + Properties.Resources.String_Form_Title_SingleModelRelease + ")";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListView listView_Printers;
        private System.Windows.Forms.ColumnHeader columnHeader_ModelName;
        private System.Windows.Forms.ColumnHeader columnHeader_PortName;
        private System.Windows.Forms.Label label_ModelName;
        private System.Windows.Forms.Label label_SelectedPrinterModel;
        private System.Windows.Forms.Button button_Reload;
        private System.Windows.Forms.Button button_SteadyLANSetting;
    }
}

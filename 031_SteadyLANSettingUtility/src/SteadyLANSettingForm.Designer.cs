namespace SteadyLANSettingUtility
{
    partial class SteadyLANSettingForm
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
            this.label_Connection = new System.Windows.Forms.Label();
            this.label_CurrentConnectionName = new System.Windows.Forms.Label();
            this.label_ModelName = new System.Windows.Forms.Label();
            this.label_CurrentModelName = new System.Windows.Forms.Label();
            this.groupBox_SteadyLAN = new System.Windows.Forms.GroupBox();
            this.radioButton_Disable = new System.Windows.Forms.RadioButton();
            this.radioButton_AllEnable = new System.Windows.Forms.RadioButton();
            this.radioButton_iOS = new System.Windows.Forms.RadioButton();
            this.radioButton_Android = new System.Windows.Forms.RadioButton();
            this.radioButton_Windows = new System.Windows.Forms.RadioButton();
            this.linkLabel_Manual = new System.Windows.Forms.LinkLabel();
            this.button_Reload = new System.Windows.Forms.Button();
            this.button_Store = new System.Windows.Forms.Button();
            this.groupBox_SteadyLAN.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Connection, label_CurrentConnectionName, label_ModelName, label_CurrentModelName
            // 
            this.label_Connection.AutoSize = true;
            this.label_Connection.Name = "label_Connection";
            this.label_Connection.Location = new System.Drawing.Point(12, 12);
            this.label_Connection.Text = "Connection:";
            this.label_CurrentConnectionName.AutoSize = true;
            this.label_CurrentConnectionName.Name = "label_CurrentConnectionName";
            this.label_CurrentConnectionName.Location = new System.Drawing.Point(110, 12);
            this.label_ModelName.AutoSize = true;
            this.label_ModelName.Name = "label_ModelName";
            this.label_ModelName.Location = new System.Drawing.Point(12, 36);
            this.label_ModelName.Text = Properties.Resources.Label_ModelName;
            this.label_CurrentModelName.AutoSize = true;
            this.label_CurrentModelName.Name = "label_CurrentModelName";
            this.label_CurrentModelName.Location = new System.Drawing.Point(110, 36);
            // 
            // groupBox_SteadyLAN
            // 
            this.groupBox_SteadyLAN.Controls.Add(this.radioButton_Disable);
            this.groupBox_SteadyLAN.Controls.Add(this.radioButton_AllEnable);
            this.groupBox_SteadyLAN.Controls.Add(this.radioButton_iOS);
            this.groupBox_SteadyLAN.Controls.Add(this.radioButton_Android);
            this.groupBox_SteadyLAN.Controls.Add(this.radioButton_Windows);
            this.groupBox_SteadyLAN.Name = "groupBox_SteadyLAN";
            this.groupBox_SteadyLAN.Location = new System.Drawing.Point(12, 62);
            this.groupBox_SteadyLAN.Size = new System.Drawing.Size(336, 150);
            this.groupBox_SteadyLAN.Text = "SteadyLAN";
            this.radioButton_Disable.AutoSize = true;
            this.radioButton_Disable.Location = new System.Drawing.Point(12, 22);
            this.radioButton_Disable.Name = "radioButton_Disable";
            this.radioButton_Disable.Text = "OFF";
            this.radioButton_AllEnable.AutoSize = true;
            this.radioButton_AllEnable.Location = new System.Drawing.Point(12, 46);
            this.radioButton_AllEnable.Name = "radioButton_AllEnable";
            this.radioButton_AllEnable.Text = "ON (iOS, Android, Windows)";
            this.radioButton_iOS.AutoSize = true;
            this.radioButton_iOS.Location = new System.Drawing.Point(12, 70);
            this.radioButton_iOS.Name = "radioButton_iOS";
            this.radioButton_iOS.Text = "ON (iOS)";
            this.radioButton_Android.AutoSize = true;
            this.radioButton_Android.Location = new System.Drawing.Point(12, 94);
            this.radioButton_Android.Name = "radioButton_Android";
            this.radioButton_Android.Text = "ON (Android)";
            this.radioButton_Windows.AutoSize = true;
            this.radioButton_Windows.Location = new System.Drawing.Point(12, 118);
            this.radioButton_Windows.Name = "radioButton_Windows";
            this.radioButton_Windows.Text = "ON (Windows)";
            // 
            // linkLabel_Manual
            // 
            this.linkLabel_Manual.AutoSize = true;
            this.linkLabel_Manual.Location = new System.Drawing.Point(12, 222);
            this.linkLabel_Manual.Name = "linkLabel_Manual";
            this.linkLabel_Manual.Text = "SteadyLAN manual";
            // 
            // button_Reload, button_Store
            // 
            this.button_Reload.Location = new System.Drawing.Point(12, 250);
            this.button_Reload.Name = "button_Reload";
            this.button_Reload.Size = new System.Drawing.Size(100, 30);
            this.button_Reload.Text = "Reload";
            this.button_Store.Location = new System.Drawing.Point(248, 250);
            this.button_Store.Name = "button_Store";
            this.button_Store.Size = new System.Drawing.Size(100, 30);
            this.button_Store.Text = "Apply";
            // 
            // SteadyLANSettingForm
            // 
            this.ClientSize = new System.Drawing.Size(360, 292);
            this.Controls.Add(this.label_Connection);
            this.Controls.Add(this.label_CurrentConnectionName);
            this.Controls.Add(this.label_ModelName);
            this.Controls.Add(this.label_CurrentModelName);
            this.Controls.Add(this.groupBox_SteadyLAN);
            this.Controls.Add(this.linkLabel_Manual);
            this.Controls.Add(this.button_Reload);
            this.Controls.Add(this.button_Store);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SteadyLANSettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SteadyLAN Setting";
            this.groupBox_SteadyLAN.ResumeLayout(false);
            this.groupBox_SteadyLAN.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_Connection;
        private System.Windows.Forms.Label label_CurrentConnectionName;
        private System.Windows.Forms.Label label_ModelName;
        private System.Windows.Forms.Label label_CurrentModelName;
        private System.Windows.Forms.GroupBox groupBox_SteadyLAN;
        private System.Windows.Forms.RadioButton radioButton_Disable;
        private System.Windows.Forms.RadioButton radioButton_AllEnable;
        private System.Windows.Forms.RadioButton radioButton_iOS;
        private System.Windows.Forms.RadioButton radioButton_Android;
        private System.Windows.Forms.RadioButton radioButton_Windows;
        private System.Windows.Forms.LinkLabel linkLabel_Manual;
        private System.Windows.Forms.Button button_Reload;
        private System.Windows.Forms.Button button_Store;
    }
}

namespace MivaDex.PrinterUtility
{
    namespace FirmwareUpdateFn
    {
        partial class DownloadForm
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
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadForm));
                this.textBox_Password = new System.Windows.Forms.TextBox();
                this.label1 = new System.Windows.Forms.Label();
                this.button_OK = new System.Windows.Forms.Button();
                this.button_Cancel = new System.Windows.Forms.Button();
                this.listBox_firmwareList = new System.Windows.Forms.ListBox();
                this.label2 = new System.Windows.Forms.Label();
                this.button_Download = new System.Windows.Forms.Button();
                this.SuspendLayout();
                // 
                // textBox_Password
                // 
                resources.ApplyResources(this.textBox_Password, "textBox_Password");
                this.textBox_Password.Name = "textBox_Password";
                // 
                // label1
                // 
                resources.ApplyResources(this.label1, "label1");
                this.label1.Name = "label1";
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
                // listBox_firmwareList
                // 
                resources.ApplyResources(this.listBox_firmwareList, "listBox_firmwareList");
                this.listBox_firmwareList.FormattingEnabled = true;
                this.listBox_firmwareList.Name = "listBox_firmwareList";
                // 
                // label2
                // 
                resources.ApplyResources(this.label2, "label2");
                this.label2.Name = "label2";
                // 
                // button_Download
                // 
                resources.ApplyResources(this.button_Download, "button_Download");
                this.button_Download.Name = "button_Download";
                this.button_Download.UseVisualStyleBackColor = true;
                this.button_Download.Click += new System.EventHandler(this.button_Download_Click);
                // 
                // DownloadForm
                // 
                resources.ApplyResources(this, "$this");
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.Controls.Add(this.button_Download);
                this.Controls.Add(this.label2);
                this.Controls.Add(this.listBox_firmwareList);
                this.Controls.Add(this.button_Cancel);
                this.Controls.Add(this.button_OK);
                this.Controls.Add(this.label1);
                this.Controls.Add(this.textBox_Password);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "DownloadForm";
                this.ShowIcon = false;
                this.ResumeLayout(false);
                this.PerformLayout();
            }

            #endregion

            private System.Windows.Forms.TextBox textBox_Password;
            private System.Windows.Forms.Label label1;
            private System.Windows.Forms.Button button_OK;
            private System.Windows.Forms.Button button_Cancel;
            private System.Windows.Forms.ListBox listBox_firmwareList;
            private System.Windows.Forms.Label label2;
            private System.Windows.Forms.Button button_Download;
        }
    }
}

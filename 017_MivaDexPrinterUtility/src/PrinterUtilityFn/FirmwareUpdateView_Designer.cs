/*
 * Builds the control tree: a two-row table layout places the file group, with its read-only
 * textbox and its select-file and get-from-cloud buttons, above the group holding the start-update
 * button. Text, sizes and positions come from the resources through ApplyResources, and the Click
 * events are wired to this class's handlers.
 */
namespace MivaDex.PrinterUtility.PrinterUtilityFn
{
    internal partial class FirmwareUpdateView
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.OpenFileDialog openFileDialog_Picture;
        private System.Windows.Forms.GroupBox groupBox_UpdateFirmware;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirmwareUpdateView));
            this.openFileDialog_Picture = new System.Windows.Forms.OpenFileDialog();
            this.groupBox_UpdateFirmware = new System.Windows.Forms.GroupBox();
            this.button_GetFromCloud = new System.Windows.Forms.Button();
            this.button_SelectFile = new System.Windows.Forms.Button();
            this.textBox_File = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button_StartUpdate = new System.Windows.Forms.Button();
            this.groupBox_UpdateFirmware.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog_Picture
            // 
            resources.ApplyResources(this.openFileDialog_Picture, "openFileDialog_Picture");
            this.openFileDialog_Picture.Multiselect = true;
            // 
            // groupBox_UpdateFirmware
            // 
            resources.ApplyResources(this.groupBox_UpdateFirmware, "groupBox_UpdateFirmware");
            this.groupBox_UpdateFirmware.Controls.Add(this.button_GetFromCloud);
            this.groupBox_UpdateFirmware.Controls.Add(this.button_SelectFile);
            this.groupBox_UpdateFirmware.Controls.Add(this.textBox_File);
            this.groupBox_UpdateFirmware.Name = "groupBox_UpdateFirmware";
            this.groupBox_UpdateFirmware.TabStop = false;
            // 
            // button_GetFromCloud
            // 
            resources.ApplyResources(this.button_GetFromCloud, "button_GetFromCloud");
            this.button_GetFromCloud.Name = "button_GetFromCloud";
            this.button_GetFromCloud.UseVisualStyleBackColor = true;
            this.button_GetFromCloud.Click += new System.EventHandler(this.button_GetFromCloud_Click);
            // 
            // button_SelectFile
            // 
            resources.ApplyResources(this.button_SelectFile, "button_SelectFile");
            this.button_SelectFile.Name = "button_SelectFile";
            this.button_SelectFile.UseVisualStyleBackColor = true;
            this.button_SelectFile.Click += new System.EventHandler(this.button_SelectFile_Click);
            // 
            // textBox_File
            // 
            resources.ApplyResources(this.textBox_File, "textBox_File");
            this.textBox_File.Name = "textBox_File";
            this.textBox_File.ReadOnly = true;
            this.textBox_File.TabStop = false;
            this.textBox_File.Click += new System.EventHandler(this.textBox_File_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.groupBox_UpdateFirmware, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.button_StartUpdate);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // button_StartUpdate
            // 
            resources.ApplyResources(this.button_StartUpdate, "button_StartUpdate");
            this.button_StartUpdate.Name = "button_StartUpdate";
            this.button_StartUpdate.UseVisualStyleBackColor = true;
            this.button_StartUpdate.Click += new System.EventHandler(this.button_StartUpdate_Click);
            // 
            // FirmwareUpdateView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FirmwareUpdateView";
            this.groupBox_UpdateFirmware.ResumeLayout(false);
            this.groupBox_UpdateFirmware.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button button_SelectFile;
        private System.Windows.Forms.TextBox textBox_File;
        private System.Windows.Forms.Button button_GetFromCloud;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button_StartUpdate;
    }
}

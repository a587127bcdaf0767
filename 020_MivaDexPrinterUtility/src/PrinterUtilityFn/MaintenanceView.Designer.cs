namespace MivaDex.PrinterUtility.PrinterUtilityFn
{
    partial class MaintenanceView
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintenanceView));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_Cleaning = new System.Windows.Forms.TabPage();
            this.pictureBox_Cleaning = new System.Windows.Forms.PictureBox();
            this.tabPage_Replacement = new System.Windows.Forms.TabPage();
            this.pictureBox_Replacement = new System.Windows.Forms.PictureBox();
            this.linkLabel_detail_url = new System.Windows.Forms.LinkLabel();
            this.btn_Apply = new System.Windows.Forms.Button();
            this.checkBox_Complete = new System.Windows.Forms.CheckBox();
            this.tabControl1.SuspendLayout();
            this.tabPage_Cleaning.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Cleaning)).BeginInit();
            this.tabPage_Replacement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Replacement)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage_Cleaning);
            this.tabControl1.Controls.Add(this.tabPage_Replacement);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage_Cleaning
            // 
            resources.ApplyResources(this.tabPage_Cleaning, "tabPage_Cleaning");
            this.tabPage_Cleaning.Controls.Add(this.pictureBox_Cleaning);
            this.tabPage_Cleaning.Name = "tabPage_Cleaning";
            this.tabPage_Cleaning.UseVisualStyleBackColor = true;
            // 
            // pictureBox_Cleaning
            // 
            resources.ApplyResources(this.pictureBox_Cleaning, "pictureBox_Cleaning");
            this.pictureBox_Cleaning.Name = "pictureBox_Cleaning";
            this.pictureBox_Cleaning.TabStop = false;
            // 
            // tabPage_Replacement
            // 
            resources.ApplyResources(this.tabPage_Replacement, "tabPage_Replacement");
            this.tabPage_Replacement.Controls.Add(this.pictureBox_Replacement);
            this.tabPage_Replacement.Name = "tabPage_Replacement";
            this.tabPage_Replacement.UseVisualStyleBackColor = true;
            // 
            // pictureBox_Replacement
            // 
            resources.ApplyResources(this.pictureBox_Replacement, "pictureBox_Replacement");
            this.pictureBox_Replacement.Name = "pictureBox_Replacement";
            this.pictureBox_Replacement.TabStop = false;
            // 
            // linkLabel_detail_url
            // 
            resources.ApplyResources(this.linkLabel_detail_url, "linkLabel_detail_url");
            this.linkLabel_detail_url.Name = "linkLabel_detail_url";
            this.linkLabel_detail_url.TabStop = true;
            this.linkLabel_detail_url.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_detail_url_LinkClicked);
            // 
            // btn_Apply
            // 
            resources.ApplyResources(this.btn_Apply, "btn_Apply");
            this.btn_Apply.Name = "btn_Apply";
            this.btn_Apply.UseVisualStyleBackColor = true;
            this.btn_Apply.Click += new System.EventHandler(this.btn_Apply_Click);
            // 
            // checkBox_Complete
            // 
            resources.ApplyResources(this.checkBox_Complete, "checkBox_Complete");
            this.checkBox_Complete.Name = "checkBox_Complete";
            this.checkBox_Complete.UseVisualStyleBackColor = true;
            this.checkBox_Complete.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // MaintenanceView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBox_Complete);
            this.Controls.Add(this.btn_Apply);
            this.Controls.Add(this.linkLabel_detail_url);
            this.Controls.Add(this.tabControl1);
            this.Name = "MaintenanceView";
            this.Load += new System.EventHandler(this.MaintenanceView_Load);
            this.Leave += new System.EventHandler(this.MaintenanceView_Leave);
            this.tabControl1.ResumeLayout(false);
            this.tabPage_Cleaning.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Cleaning)).EndInit();
            this.tabPage_Replacement.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Replacement)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_Cleaning;
        private System.Windows.Forms.TabPage tabPage_Replacement;
        private System.Windows.Forms.PictureBox pictureBox_Cleaning;
        private System.Windows.Forms.PictureBox pictureBox_Replacement;
        private System.Windows.Forms.LinkLabel linkLabel_detail_url;
        private System.Windows.Forms.Button btn_Apply;
        private System.Windows.Forms.CheckBox checkBox_Complete;
    }
}

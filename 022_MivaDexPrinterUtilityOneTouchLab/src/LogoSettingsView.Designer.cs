using System.ComponentModel;
using System.Windows.Forms;


namespace MivaDex.PrinterUtility.OneTouchLabelFn
{
    partial class LogoSettingsView
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 使用中のすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogoSettingsView));
            this.btn_logosettings_OK = new System.Windows.Forms.Button();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkFullcut = new System.Windows.Forms.RadioButton();
            this.CheckTearBar = new System.Windows.Forms.RadioButton();
            this.checkPartiaicut = new System.Windows.Forms.RadioButton();
            this.CheckNoCut = new System.Windows.Forms.RadioButton();
            this.btn_logosettings_StoreLogo = new System.Windows.Forms.Button();
            this.btn_logosettings_reload = new System.Windows.Forms.Button();
            this.btn_logosettings_cancel = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_logosettings_OK
            // 
            resources.ApplyResources(this.btn_logosettings_OK, "btn_logosettings_OK");
            this.btn_logosettings_OK.Name = "btn_logosettings_OK";
            this.btn_logosettings_OK.UseVisualStyleBackColor = true;
            this.btn_logosettings_OK.Click += new System.EventHandler(this.btn_logosettings_OK_Click);
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.CheckTearBar);
            this.groupBox1.Controls.Add(this.checkFullcut);
            this.groupBox1.Controls.Add(this.checkPartiaicut);
            this.groupBox1.Controls.Add(this.CheckNoCut);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // checkFullcut
            // 
            resources.ApplyResources(this.checkFullcut, "radioButton3");
            this.checkFullcut.Name = "radioButton3";
            this.checkFullcut.UseVisualStyleBackColor = true;
            // 
            // CheckTearBar
            // 
            resources.ApplyResources(this.CheckTearBar, "radioButton4");
            this.CheckTearBar.Name = "radioButton4";
            this.CheckTearBar.UseVisualStyleBackColor = true;
            this.CheckTearBar.CheckedChanged += new System.EventHandler(this.CheckTearBar_CheckedChanged);
            // 
            // checkPartiaicut
            // 
            resources.ApplyResources(this.checkPartiaicut, "radioButton2");
            this.checkPartiaicut.Checked = true;
            this.checkPartiaicut.Name = "radioButton2";
            this.checkPartiaicut.TabStop = true;
            this.checkPartiaicut.UseVisualStyleBackColor = true;
            // 
            // CheckNoCut
            // 
            resources.ApplyResources(this.CheckNoCut, "radioButton1");
            this.CheckNoCut.Name = "radioButton1";
            this.CheckNoCut.UseVisualStyleBackColor = true;
            // 
            // btn_logosettings_StoreLogo
            // 
            resources.ApplyResources(this.btn_logosettings_StoreLogo, "btn_logosettings_StoreLogo");
            this.btn_logosettings_StoreLogo.Name = "btn_logosettings_StoreLogo";
            this.btn_logosettings_StoreLogo.UseVisualStyleBackColor = true;
            this.btn_logosettings_StoreLogo.Click += new System.EventHandler(this.btn_logosettings_StoreLogo_Click);
            // 
            // btn_logosettings_reload
            // 
            resources.ApplyResources(this.btn_logosettings_reload, "btn_logosettings_reload");
            this.btn_logosettings_reload.Name = "btn_logosettings_reload";
            this.btn_logosettings_reload.UseVisualStyleBackColor = true;
            this.btn_logosettings_reload.Click += new System.EventHandler(this.btn_logosettings_reload_Click);
            // 
            // btn_logosettings_cancel
            // 
            resources.ApplyResources(this.btn_logosettings_cancel, "btn_logosettings_cancel");
            this.btn_logosettings_cancel.Name = "btn_logosettings_cancel";
            this.btn_logosettings_cancel.UseVisualStyleBackColor = true;
            this.btn_logosettings_cancel.Click += new System.EventHandler(this.btn_logosettings_cancel_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.btn_logosettings_StoreLogo, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn_logosettings_OK, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn_logosettings_reload, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn_logosettings_cancel, 4, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // LogoSettingsView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LogoSettingsView";
            this.Load += new System.EventHandler(this.LogoSettingsView_Load);
            this.Shown += new System.EventHandler(this.LogoSettingsView_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Button btn_logosettings_OK;
        private FlowLayoutPanel flowLayoutPanel1;
        private GroupBox groupBox1;
        private System.Windows.Forms.RadioButton CheckTearBar;
        private System.Windows.Forms.RadioButton checkPartiaicut;
        private System.Windows.Forms.RadioButton CheckNoCut;
        private Button btn_logosettings_StoreLogo;
        private Button btn_logosettings_reload;
        private Button btn_logosettings_cancel;
        private TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.RadioButton checkFullcut;
    }
}

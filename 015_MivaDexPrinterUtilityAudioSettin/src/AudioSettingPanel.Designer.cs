namespace MivaDex.PrinterUtility.AudioSettingPanel
{
    partial class AudioSettingPanel
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AudioSettingPanel));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonPlay = new System.Windows.Forms.Button();
            this.comboDelay = new System.Windows.Forms.ComboBox();
            this.comboInterval = new System.Windows.Forms.ComboBox();
            this.comboCount = new System.Windows.Forms.ComboBox();
            this.labelEventName = new System.Windows.Forms.Label();
            this.labelDelaySec = new System.Windows.Forms.Label();
            this.labelIntervalSec = new System.Windows.Forms.Label();
            this.comboSound = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.buttonPlay, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboDelay, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboInterval, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboCount, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelEventName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelDelaySec, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelIntervalSec, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboSound, 1, 0);
            this.tableLayoutPanel1.Cursor = System.Windows.Forms.Cursors.Default;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // buttonPlay
            // 
            resources.ApplyResources(this.buttonPlay, "buttonPlay");
            this.buttonPlay.Name = "buttonPlay";
            this.buttonPlay.UseVisualStyleBackColor = true;
            this.buttonPlay.Click += new System.EventHandler(this.buttonPlay_Click);
            this.buttonPlay.EnabledChanged += new System.EventHandler(this.buttonPlay_EnabledChanged);
            // 
            // comboDelay
            // 
            resources.ApplyResources(this.comboDelay, "comboDelay");
            this.comboDelay.DropDownWidth = 75;
            this.comboDelay.FormattingEnabled = true;
            this.comboDelay.Name = "comboDelay";
            this.comboDelay.Leave += new System.EventHandler(this.comboDelay_Leave);
            this.comboDelay.LocationChanged += new System.EventHandler(this.comboDelay_LocationChanged);
            // 
            // comboInterval
            // 
            resources.ApplyResources(this.comboInterval, "comboInterval");
            this.comboInterval.DropDownWidth = 75;
            this.comboInterval.FormattingEnabled = true;
            this.comboInterval.Name = "comboInterval";
            this.comboInterval.Leave += new System.EventHandler(this.comboInterval_Leave);
            // 
            // comboCount
            // 
            resources.ApplyResources(this.comboCount, "comboCount");
            this.comboCount.DropDownWidth = 75;
            this.comboCount.FormattingEnabled = true;
            this.comboCount.Name = "comboCount";
            this.comboCount.Leave += new System.EventHandler(this.comboCount_Leave);
            // 
            // labelEventName
            // 
            this.labelEventName.AutoEllipsis = true;
            resources.ApplyResources(this.labelEventName, "labelEventName");
            this.labelEventName.Name = "labelEventName";
            // 
            // labelDelaySec
            // 
            resources.ApplyResources(this.labelDelaySec, "labelDelaySec");
            this.labelDelaySec.Name = "labelDelaySec";
            // 
            // labelIntervalSec
            // 
            resources.ApplyResources(this.labelIntervalSec, "labelIntervalSec");
            this.labelIntervalSec.Name = "labelIntervalSec";
            // 
            // comboSound
            // 
            resources.ApplyResources(this.comboSound, "comboSound");
            this.comboSound.DropDownWidth = 120;
            this.comboSound.FormattingEnabled = true;
            this.comboSound.Name = "comboSound";
            this.comboSound.Leave += new System.EventHandler(this.comboSound_Leave);
            // 
            // AudioSettingPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "AudioSettingPanel";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button buttonPlay;
        private System.Windows.Forms.ComboBox comboDelay;
        private System.Windows.Forms.ComboBox comboInterval;
        private System.Windows.Forms.ComboBox comboSound;
        private System.Windows.Forms.ComboBox comboCount;
        private System.Windows.Forms.Label labelEventName;
        private System.Windows.Forms.Label labelDelaySec;
        private System.Windows.Forms.Label labelIntervalSec;
    }
}

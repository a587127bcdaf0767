namespace MivaDex.PrinterUtility.OneTouchLabelFn
{
    partial class KeyCodeLogoControl
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のすべてのリソースをクリーンアップします。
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
            this.btn_keycodeLogo = new System.Windows.Forms.Button();
            this.label_keycode = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_keycodeLogo
            // 
            this.btn_keycodeLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_keycodeLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_keycodeLogo.Location = new System.Drawing.Point(3, 3);
            this.btn_keycodeLogo.Name = "btn_keycodeLogo";
            this.btn_keycodeLogo.Size = new System.Drawing.Size(155, 140);
            this.btn_keycodeLogo.TabIndex = 0;
            this.btn_keycodeLogo.UseVisualStyleBackColor = true;
            this.btn_keycodeLogo.Click += new System.EventHandler(this.btn_keycodeLogo_Click);
            // 
            // label_keycode
            // 
            this.label_keycode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_keycode.AutoSize = true;
            this.label_keycode.Location = new System.Drawing.Point(3, 146);
            this.label_keycode.Name = "label_keycode";
            this.label_keycode.Size = new System.Drawing.Size(0, 22);
            this.label_keycode.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.btn_keycodeLogo, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_keycode, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(-1, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 86.90476F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13.09524F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(161, 168);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // KeyCodeLogoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "KeyCodeLogoControl";
            this.Size = new System.Drawing.Size(159, 174);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn_keycodeLogo;
        private System.Windows.Forms.Label label_keycode;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}

using System.ComponentModel;
// ReSharper disable StringLiteralTypo
namespace MivaDex.PrinterUtility.ConnectPrinterNetworkUtilityFn
{
    partial class CloudSettingsControl
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は、true を指定し、その他の場合は、false を指定します。</param>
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
            webConfigLinkLabel = new System.Windows.Forms.LinkLabel();
            SuspendLayout();
            //
            // webConfigLinkLabel
            //
            webConfigLinkLabel.AutoSize = true;
            webConfigLinkLabel.Location = new System.Drawing.Point(27, 34);
            webConfigLinkLabel.Name = "webConfigLinkLabel";
            webConfigLinkLabel.Size = new System.Drawing.Size(228, 12);
            webConfigLinkLabel.TabIndex = 0;
            webConfigLinkLabel.TabStop = true;
            webConfigLinkLabel.Text = "プリンタの設定画面（Web Configuration）を開く";
            webConfigLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(WebConfigLinkLabel_LinkClicked);
            //
            // CloudSettingsControl
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(webConfigLinkLabel);
            Name = "CloudSettingsControl";
            Size = new System.Drawing.Size(872, 461);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.LinkLabel webConfigLinkLabel;
    }
}

namespace MivaDex.PrinterUtility.LogoStoreFn2
{
    partial class InputKeyCodeWindow
    {
        /// <summary>
        /// 必要なデザイナ変数です。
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputKeyCodeWindow));
            this.button_OK = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.textBox_InputKeyCode = new System.Windows.Forms.TextBox();
            this.label_KeyCode = new System.Windows.Forms.Label();
            this.label_UsableCharacterTitle = new System.Windows.Forms.Label();
            this.label_UsableCharacter = new System.Windows.Forms.Label();
            this.label_UsableCharacterCodeRange = new System.Windows.Forms.Label();
            this.button_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_OK
            // 
            this.button_OK.AccessibleDescription = null;
            this.button_OK.AccessibleName = null;
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.BackgroundImage = null;
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Font = null;
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.AccessibleDescription = null;
            this.pictureBox1.AccessibleName = null;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackColor = System.Drawing.Color.Silver;
            this.pictureBox1.BackgroundImage = null;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Font = null;
            this.pictureBox1.ImageLocation = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // textBox_InputKeyCode
            // 
            this.textBox_InputKeyCode.AccessibleDescription = null;
            this.textBox_InputKeyCode.AccessibleName = null;
            resources.ApplyResources(this.textBox_InputKeyCode, "textBox_InputKeyCode");
            this.textBox_InputKeyCode.BackgroundImage = null;
            this.textBox_InputKeyCode.Font = null;
            this.textBox_InputKeyCode.Name = "textBox_InputKeyCode";
            this.textBox_InputKeyCode.TextChanged += new System.EventHandler(this.textBox_InputKeyCode_TextChanged);
            // 
            // label_KeyCode
            // 
            this.label_KeyCode.AccessibleDescription = null;
            this.label_KeyCode.AccessibleName = null;
            resources.ApplyResources(this.label_KeyCode, "label_KeyCode");
            this.label_KeyCode.Font = null;
            this.label_KeyCode.Name = "label_KeyCode";
            // 
            // label_UsableCharacterTitle
            // 
            this.label_UsableCharacterTitle.AccessibleDescription = null;
            this.label_UsableCharacterTitle.AccessibleName = null;
            resources.ApplyResources(this.label_UsableCharacterTitle, "label_UsableCharacterTitle");
            this.label_UsableCharacterTitle.Font = null;
            this.label_UsableCharacterTitle.Name = "label_UsableCharacterTitle";
            // 
            // label_UsableCharacter
            // 
            this.label_UsableCharacter.AccessibleDescription = null;
            this.label_UsableCharacter.AccessibleName = null;
            resources.ApplyResources(this.label_UsableCharacter, "label_UsableCharacter");
            this.label_UsableCharacter.Font = null;
            this.label_UsableCharacter.Name = "label_UsableCharacter";
            // 
            // label_UsableCharacterCodeRange
            // 
            this.label_UsableCharacterCodeRange.AccessibleDescription = null;
            this.label_UsableCharacterCodeRange.AccessibleName = null;
            resources.ApplyResources(this.label_UsableCharacterCodeRange, "label_UsableCharacterCodeRange");
            this.label_UsableCharacterCodeRange.Font = null;
            this.label_UsableCharacterCodeRange.Name = "label_UsableCharacterCodeRange";
            // 
            // button_Cancel
            // 
            this.button_Cancel.AccessibleDescription = null;
            this.button_Cancel.AccessibleName = null;
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.BackgroundImage = null;
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Font = null;
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // InputKeyCodeWindow
            // 
            this.AcceptButton = this.button_OK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = null;
            this.CancelButton = this.button_Cancel;
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.label_UsableCharacterCodeRange);
            this.Controls.Add(this.label_UsableCharacter);
            this.Controls.Add(this.label_UsableCharacterTitle);
            this.Controls.Add(this.label_KeyCode);
            this.Controls.Add(this.textBox_InputKeyCode);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.button_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputKeyCodeWindow";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox textBox_InputKeyCode;
        private System.Windows.Forms.Label label_KeyCode;
        private System.Windows.Forms.Label label_UsableCharacterTitle;
        private System.Windows.Forms.Label label_UsableCharacter;
        private System.Windows.Forms.Label label_UsableCharacterCodeRange;
        private System.Windows.Forms.Button button_Cancel;
    }
}

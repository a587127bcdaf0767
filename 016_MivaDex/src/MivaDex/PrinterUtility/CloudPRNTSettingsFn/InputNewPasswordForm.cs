/*
 * Asks for a new login password twice, in masked boxes limited to 31 characters, and offers it
 * through NewLoginPassword once the user confirms. Both boxes share one TextChanged handler that
 * enables OK only when the two entries are identical and neither is empty, so the value handed
 * back matches both entries. Callers check DialogResult to tell OK from Cancel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.CloudPRNTSettingsFn
{
    /// <summary>
    /// ログインパスワード変更画面
    /// </summary>
    public class InputNewPasswordForm : Form
    {
        private IContainer components;
        private Label Input_New_Password_Title;
        private Button Cancel_button;
        private Button OK_button;
        private PlaceholderTextBox PlaceholderNewPasswordTextBox;
        private PlaceholderTextBox placeholderConfirmInputPasswordTextBox;
        private Label InpuNewPasswordlabel;
        private Label InputConfirmNewPassworlabel;

        /// <summary>
        /// 入力されたパスワード
        /// </summary>
        public string NewLoginPassword
        {
            // Stays null unless OK is clicked; Cancel leaves it unset.
            get;
            private set;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InputNewPasswordForm()
        {
            InitializeComponent();

            // Resource strings replace the designer's fixed texts, including the hints drawn in
            // the empty boxes.
            this.Text = Properties.Resource.String_loginButton;
            Input_New_Password_Title.Text = Properties.Resource.String_Title_Description;
            InpuNewPasswordlabel.Text = Properties.Resource.String_NewPassword_Message;
            PlaceholderNewPasswordTextBox.Placeholder = Properties.Resource.String_NewPassword_Message;
            InputConfirmNewPassworlabel.Text = Properties.Resource.String_Confirm_NewPassword_Message;
            placeholderConfirmInputPasswordTextBox.Placeholder = Properties.Resource.String_Confirm_NewPassword_Message;
            Cancel_button.Text = Properties.Resource.String_Button_Cancel;
            OK_button.Text = Properties.Resource.String_Button_OK;
        }

        /// <summary>
        /// OKボタンをクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OK_button_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Close, so a ShowDialog caller receives OK.
            this.DialogResult = DialogResult.OK;
            // Either box would do, since OK is enabled only when both hold the same text.
            this.NewLoginPassword = placeholderConfirmInputPasswordTextBox.Text;
            this.Close();
        }

        /// <summary>
        /// Cancelボタンをクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cancel_button_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 確認パスワードのテキスト変更時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void placeholderConfirmInputPasswordTextBox_TextChanged(object sender, EventArgs e)
        {
            // 入力されたパスワード文字列が等しいか、新しいパスワードの文字が空でないか
            if (PlaceholderNewPasswordTextBox.Text.Length == placeholderConfirmInputPasswordTextBox.Text.Length && PlaceholderNewPasswordTextBox.Text.Equals(placeholderConfirmInputPasswordTextBox.Text))
            {
                // Equals is an ordinal, case-sensitive comparison, so "Abc" against "abc" leaves
                // OK disabled.
                OK_button.Enabled = true;
            }
            else
            {
                OK_button.Enabled = false;
            }

            // Runs after the match test so that it takes precedence: two empty boxes are equal but
            // still keep OK disabled.
            if (PlaceholderNewPasswordTextBox.Text.Length == 0 || placeholderConfirmInputPasswordTextBox.Text.Length == 0)
            {
                OK_button.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// OK starts disabled to match the empty boxes, and both password boxes hook the same
        /// TextChanged handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.Input_New_Password_Title = new System.Windows.Forms.Label();
            this.Cancel_button = new System.Windows.Forms.Button();
            this.OK_button = new System.Windows.Forms.Button();
            this.PlaceholderNewPasswordTextBox = new PlaceholderTextBox();
            this.placeholderConfirmInputPasswordTextBox = new PlaceholderTextBox();
            this.InpuNewPasswordlabel = new System.Windows.Forms.Label();
            this.InputConfirmNewPassworlabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Input_New_Password_Title
            // 
            this.Input_New_Password_Title.AutoSize = true;
            this.Input_New_Password_Title.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Input_New_Password_Title.Location = new System.Drawing.Point(12, 15);
            this.Input_New_Password_Title.Name = "Input_New_Password_Title";
            this.Input_New_Password_Title.Size = new System.Drawing.Size(341, 15);
            this.Input_New_Password_Title.TabIndex = 0;
            this.Input_New_Password_Title.Text = "It is necessary to change the login password.";
            // 
            // Cancel_button
            // 
            this.Cancel_button.Location = new System.Drawing.Point(162, 141);
            this.Cancel_button.Name = "Cancel_button";
            this.Cancel_button.Size = new System.Drawing.Size(74, 34);
            this.Cancel_button.TabIndex = 1;
            this.Cancel_button.Text = "キャンセル";
            this.Cancel_button.UseVisualStyleBackColor = true;
            this.Cancel_button.Click += new System.EventHandler(this.Cancel_button_Click);
            // 
            // OK_button
            // 
            this.OK_button.Enabled = false;
            this.OK_button.Location = new System.Drawing.Point(258, 140);
            this.OK_button.Name = "OK_button";
            this.OK_button.Size = new System.Drawing.Size(75, 34);
            this.OK_button.TabIndex = 2;
            this.OK_button.Text = "OK";
            this.OK_button.UseVisualStyleBackColor = true;
            this.OK_button.Click += new System.EventHandler(this.OK_button_Click);
            // 
            // PlaceholderNewPasswordTextBox
            // 
            this.PlaceholderNewPasswordTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.PlaceholderNewPasswordTextBox.Location = new System.Drawing.Point(22, 62);
            this.PlaceholderNewPasswordTextBox.MaxLength = 31;
            this.PlaceholderNewPasswordTextBox.Name = "PlaceholderNewPasswordTextBox";
            this.PlaceholderNewPasswordTextBox.PasswordChar = '*';
            this.PlaceholderNewPasswordTextBox.Placeholder = "新しいパスワード";
            this.PlaceholderNewPasswordTextBox.ShortcutsEnabled = false;
            this.PlaceholderNewPasswordTextBox.Size = new System.Drawing.Size(318, 19);
            this.PlaceholderNewPasswordTextBox.TabIndex = 3;
            this.PlaceholderNewPasswordTextBox.TextChanged += new System.EventHandler(this.placeholderConfirmInputPasswordTextBox_TextChanged);
            // 
            // placeholderConfirmInputPasswordTextBox
            // 
            this.placeholderConfirmInputPasswordTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.placeholderConfirmInputPasswordTextBox.Location = new System.Drawing.Point(22, 109);
            this.placeholderConfirmInputPasswordTextBox.MaxLength = 31;
            this.placeholderConfirmInputPasswordTextBox.Name = "placeholderConfirmInputPasswordTextBox";
            this.placeholderConfirmInputPasswordTextBox.PasswordChar = '*';
            this.placeholderConfirmInputPasswordTextBox.Placeholder = "新しいパスワード(確認)";
            this.placeholderConfirmInputPasswordTextBox.ShortcutsEnabled = false;
            this.placeholderConfirmInputPasswordTextBox.Size = new System.Drawing.Size(318, 19);
            this.placeholderConfirmInputPasswordTextBox.TabIndex = 4;
            this.placeholderConfirmInputPasswordTextBox.TextChanged += new System.EventHandler(this.placeholderConfirmInputPasswordTextBox_TextChanged);
            // 
            // InpuNewPasswordlabel
            // 
            this.InpuNewPasswordlabel.AutoSize = true;
            this.InpuNewPasswordlabel.Location = new System.Drawing.Point(13, 46);
            this.InpuNewPasswordlabel.Name = "InpuNewPasswordlabel";
            this.InpuNewPasswordlabel.Size = new System.Drawing.Size(83, 12);
            this.InpuNewPasswordlabel.TabIndex = 5;
            this.InpuNewPasswordlabel.Text = "新しいパスワード";
            // 
            // InputConfirmNewPassworlabel
            // 
            this.InputConfirmNewPassworlabel.AutoSize = true;
            this.InputConfirmNewPassworlabel.Location = new System.Drawing.Point(13, 94);
            this.InputConfirmNewPassworlabel.Name = "InputConfirmNewPassworlabel";
            this.InputConfirmNewPassworlabel.Size = new System.Drawing.Size(115, 12);
            this.InputConfirmNewPassworlabel.TabIndex = 6;
            this.InputConfirmNewPassworlabel.Text = "新しいパスワード(確認)";
            // 
            // InputNewPasswordForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(362, 217);
            this.ControlBox = false;
            this.Controls.Add(this.InputConfirmNewPassworlabel);
            this.Controls.Add(this.InpuNewPasswordlabel);
            this.Controls.Add(this.placeholderConfirmInputPasswordTextBox);
            this.Controls.Add(this.PlaceholderNewPasswordTextBox);
            this.Controls.Add(this.OK_button);
            this.Controls.Add(this.Cancel_button);
            this.Controls.Add(this.Input_New_Password_Title);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputNewPasswordForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "確認";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

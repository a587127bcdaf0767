using System;

namespace MivaDex.PrinterUtility.StarConfigurationSettingsFn.InputBox
{
    public class InputBox : System.Windows.Forms.Form
    {
        private bool okToClose = true;

        private bool acceptsBlankResponse;
        private readonly System.Windows.Forms.MessageBoxButtons buttons;

        public InputBox(string prompt, string title, string defaultResponse, bool _acceptsBlankResponse, System.Windows.Forms.MessageBoxButtons _buttons, uint amountOfInputCharacters)
        {
            InitializeComponent();
            acceptsBlankResponse = _acceptsBlankResponse;
            buttons = _buttons;
            pictureBox_Icon.Image = System.Drawing.SystemIcons.Question.ToBitmap();
            label_Prompt.Text = prompt;
            this.Text = title;
            textBox_Input.MaxLength = (int)amountOfInputCharacters;
            if (amountOfInputCharacters >= defaultResponse.Length)
            {
                textBox_Input.Text = defaultResponse;
            }
            else
            {
                throw new ArgumentOutOfRangeException("defaultResponse", "defaultResponse is larger then max input");
            }

            switch (buttons)
            {
                case System.Windows.Forms.MessageBoxButtons.AbortRetryIgnore:
                    throw new ArgumentOutOfRangeException("buttons", "AbortRetryIgnore doesn't make sense here");

                case System.Windows.Forms.MessageBoxButtons.OK:
                    button_Top.Visible = false;
                    button_Middle.Visible = false;
                    button_Bottom.Text = Properties.Resources.String_Button_OK;
                    break;

                case System.Windows.Forms.MessageBoxButtons.OKCancel:
                    button_Top.Visible = false;
                    button_Middle.Text = Properties.Resources.String_Button_OK;
                    button_Bottom.Text = Properties.Resources.String_Button_Cancel;
                    break;

                case System.Windows.Forms.MessageBoxButtons.RetryCancel:
                    button_Top.Visible = false;
                    button_Middle.Text = Properties.Resources.String_Button_Retry;
                    button_Bottom.Text = Properties.Resources.String_Button_Cancel;
                    break;

                case System.Windows.Forms.MessageBoxButtons.YesNo:
                    button_Top.Visible = false;
                    button_Middle.Text = Properties.Resources.String_Button_Yes;
                    button_Bottom.Text = Properties.Resources.String_Button_No;
                    break;

                case System.Windows.Forms.MessageBoxButtons.YesNoCancel:
                    button_Top.Text = Properties.Resources.String_Button_Yes;
                    button_Middle.Text = Properties.Resources.String_Button_No;
                    button_Bottom.Text = Properties.Resources.String_Button_Cancel;
                    break;
            }
            ControlAffermativeButtonOnResponse();
        }

        private void button_Top_Click(object sender, EventArgs e)
        {
            if (buttons == System.Windows.Forms.MessageBoxButtons.YesNoCancel)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Yes;
            }
        }

        private void button_Middle_Click(object sender, EventArgs e)
        {
            switch (buttons)
            {
                case System.Windows.Forms.MessageBoxButtons.OK:
                    break;

                case System.Windows.Forms.MessageBoxButtons.OKCancel:
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    break;

                case System.Windows.Forms.MessageBoxButtons.RetryCancel:
                    DialogResult = System.Windows.Forms.DialogResult.Retry;
                    break;

                case System.Windows.Forms.MessageBoxButtons.YesNo:
                    DialogResult = System.Windows.Forms.DialogResult.Yes;
                    break;

                case System.Windows.Forms.MessageBoxButtons.YesNoCancel:
                    DialogResult = System.Windows.Forms.DialogResult.No;
                    break;
            }
        }

        private void button_Bottom_Click(object sender, EventArgs e)
        {
            switch (buttons)
            {
                case System.Windows.Forms.MessageBoxButtons.OK:
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    break;

                case System.Windows.Forms.MessageBoxButtons.OKCancel:
                    DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    break;

                case System.Windows.Forms.MessageBoxButtons.RetryCancel:
                    DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    break;

                case System.Windows.Forms.MessageBoxButtons.YesNo:
                    DialogResult = System.Windows.Forms.DialogResult.No;
                    break;

                case System.Windows.Forms.MessageBoxButtons.YesNoCancel:
                    DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    break;
            }
        }

        public string Response { get { return textBox_Input.Text; } }

        private void textBox_Input_TextChanged(object sender, EventArgs e)
        {
            ControlAffermativeButtonOnResponse();
        }

        private void ControlAffermativeButtonOnResponse()
        {
            if (acceptsBlankResponse) { return; }

            System.Windows.Forms.Button affirmativeButton = null;
            switch (buttons)
            {
                case System.Windows.Forms.MessageBoxButtons.OK:
                    affirmativeButton = button_Bottom;
                    break;

                case System.Windows.Forms.MessageBoxButtons.OKCancel:
                    affirmativeButton = button_Middle;
                    break;

                case System.Windows.Forms.MessageBoxButtons.RetryCancel:
                    affirmativeButton = button_Middle;
                    break;

                case System.Windows.Forms.MessageBoxButtons.YesNo:
                    affirmativeButton = button_Middle;
                    break;

                case System.Windows.Forms.MessageBoxButtons.YesNoCancel:
                    affirmativeButton = button_Top;
                    break;
            }

            if (textBox_Input.Text == "")
            {
                affirmativeButton.Enabled = false;
            }
            else
            {
                affirmativeButton.Enabled = true;
            }
        }

        private void textBox_Input_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            this.OnKeyDown(e);
            System.Windows.Forms.Button affirmativeButton = null;
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                switch (buttons)
                {
                    case System.Windows.Forms.MessageBoxButtons.OK:
                        affirmativeButton = button_Bottom;
                        break;

                    case System.Windows.Forms.MessageBoxButtons.OKCancel:
                        affirmativeButton = button_Middle;
                        break;

                    case System.Windows.Forms.MessageBoxButtons.RetryCancel:
                        affirmativeButton = button_Middle;
                        break;

                    case System.Windows.Forms.MessageBoxButtons.YesNo:
                        affirmativeButton = button_Middle;
                        break;

                    case System.Windows.Forms.MessageBoxButtons.YesNoCancel:
                        affirmativeButton = button_Top;
                        break;
                }
                affirmativeButton.PerformClick();
            }
        }

        private void InputBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if ((e.Alt == true && e.KeyCode == System.Windows.Forms.Keys.F4) || e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                switch (buttons)
                {
                    case System.Windows.Forms.MessageBoxButtons.OKCancel:
                        button_Bottom.PerformClick();
                        break;

                    case System.Windows.Forms.MessageBoxButtons.RetryCancel:
                        button_Bottom.PerformClick();
                        break;

                    case System.Windows.Forms.MessageBoxButtons.YesNoCancel:
                        button_Bottom.PerformClick();
                        break;

                    default:
                        okToClose = false;
                        break;
                }
            }
        }

        private void button_Top_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }

        private void button_Middle_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }

        private void button_Bottom_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }

        private void InputBox_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (okToClose == false)
            {
                e.Cancel = true;
            }
            okToClose = true;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.button_Top = new System.Windows.Forms.Button();
            this.button_Middle = new System.Windows.Forms.Button();
            this.button_Bottom = new System.Windows.Forms.Button();
            this.label_Prompt = new System.Windows.Forms.Label();
            this.textBox_Input = new System.Windows.Forms.TextBox();
            this.pictureBox_Icon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Icon)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Top
            // 
            this.button_Top.Location = new System.Drawing.Point(352, 9);
            this.button_Top.Name = "button_Top";
            this.button_Top.Size = new System.Drawing.Size(100, 28);
            this.button_Top.TabIndex = 2;
            this.button_Top.Text = "top - dynamic";
            this.button_Top.UseVisualStyleBackColor = true;
            this.button_Top.Click += new System.EventHandler(this.button_Top_Click);
            this.button_Top.KeyDown += new System.Windows.Forms.KeyEventHandler(this.button_Top_KeyDown);
            // 
            // button_Middle
            // 
            this.button_Middle.Location = new System.Drawing.Point(352, 43);
            this.button_Middle.Name = "button_Middle";
            this.button_Middle.Size = new System.Drawing.Size(100, 28);
            this.button_Middle.TabIndex = 3;
            this.button_Middle.Text = "mid - dynamic";
            this.button_Middle.UseVisualStyleBackColor = true;
            this.button_Middle.Click += new System.EventHandler(this.button_Middle_Click);
            this.button_Middle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.button_Middle_KeyDown);
            // 
            // button_Bottom
            // 
            this.button_Bottom.Location = new System.Drawing.Point(352, 77);
            this.button_Bottom.Name = "button_Bottom";
            this.button_Bottom.Size = new System.Drawing.Size(100, 28);
            this.button_Bottom.TabIndex = 4;
            this.button_Bottom.Text = "bot - dynamic";
            this.button_Bottom.UseVisualStyleBackColor = true;
            this.button_Bottom.Click += new System.EventHandler(this.button_Bottom_Click);
            this.button_Bottom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.button_Bottom_KeyDown);
            // 
            // label_Prompt
            // 
            this.label_Prompt.AutoEllipsis = true;
            this.label_Prompt.Location = new System.Drawing.Point(70, 9);
            this.label_Prompt.Name = "label_Prompt";
            this.label_Prompt.Size = new System.Drawing.Size(276, 71);
            this.label_Prompt.TabIndex = 0;
            this.label_Prompt.Text = "prompt - dynamic";
            // 
            // textBox_Input
            // 
            this.textBox_Input.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBox_Input.Location = new System.Drawing.Point(12, 83);
            this.textBox_Input.Name = "textBox_Input";
            this.textBox_Input.ShortcutsEnabled = false;
            this.textBox_Input.Size = new System.Drawing.Size(334, 22);
            this.textBox_Input.TabIndex = 1;
            this.textBox_Input.Text = "input - dynamic";
            this.textBox_Input.TextChanged += new System.EventHandler(this.textBox_Input_TextChanged);
            this.textBox_Input.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Input_KeyDown);
            // 
            // pictureBox_Icon
            // 
            this.pictureBox_Icon.Location = new System.Drawing.Point(12, 9);
            this.pictureBox_Icon.Name = "pictureBox_Icon";
            this.pictureBox_Icon.Size = new System.Drawing.Size(52, 49);
            this.pictureBox_Icon.TabIndex = 5;
            this.pictureBox_Icon.TabStop = false;
            // 
            // InputBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(464, 113);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox_Icon);
            this.Controls.Add(this.textBox_Input);
            this.Controls.Add(this.label_Prompt);
            this.Controls.Add(this.button_Middle);
            this.Controls.Add(this.button_Bottom);
            this.Controls.Add(this.button_Top);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "title - dynamic";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InputBox_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InputBox_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Icon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Windows Form Designer generated code

        private System.Windows.Forms.Button button_Top;
        private System.Windows.Forms.Button button_Middle;
        private System.Windows.Forms.Button button_Bottom;
        private System.Windows.Forms.Label label_Prompt;
        private System.Windows.Forms.TextBox textBox_Input;
        private System.Windows.Forms.PictureBox pictureBox_Icon;
    }
}

/*
 * A fixed-size dialog with an icon, a prompt, one text box and three stacked buttons whose
 * captions and results follow the MessageBoxButtons value given. The constructor relabels or hides
 * the buttons, and each Click handler sets the DialogResult for that layout. Setting DialogResult
 * is what ends the modal form. ControlAffermativeButtonOnResponse disables the affirmative button
 * while the text is empty, unless blanks are allowed, and runs again on every text change. Enter
 * clicks the affirmative button; Escape or Alt+F4 click the cancel-like button, or set okToClose
 * so FormClosing blocks one close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace MivaDex.Helpers.InputBox
{
    // Class is NOT Thread Safe
    internal class InputBox : Form
    {
        /// <summary>
        /// When false, the affirmative button is enabled only while the text box holds text.
        /// </summary>
        private bool acceptsBlankResponse;
        /// <summary>
        /// The layout chosen at construction, read by every click and key handler.
        /// </summary>
        private MessageBoxButtons buttons;
        private IContainer components;
        private Button button_Top;
        private Button button_Middle;
        private Button button_Bottom;
        private Label label_Prompt;
        private TextBox textBox_Input;
        private PictureBox pictureBox_Icon;

        /// <summary>
        /// A one-shot veto: InputBox_KeyDown sets it false and InputBox_FormClosing cancels one
        /// close and resets it to true.
        /// </summary>
        bool okToClose = true;

        public InputBox(string prompt, string title, string defaultResponse, bool _acceptsBlankResponse, MessageBoxButtons _buttons, uint amountOfInputCharacters)
        {
            InitializeComponent();

            acceptsBlankResponse = _acceptsBlankResponse;
            buttons = _buttons;

            pictureBox_Icon.Image = SystemIcons.Question.ToBitmap();
            label_Prompt.Text = prompt;
            Text = title;
            // The limit must be set before the default text is checked and written.
            textBox_Input.MaxLength = (int)amountOfInputCharacters;
            // A default longer than the limit throws instead of being cut. Example: limit 5 with
            // "abcdef" throws.
            if (amountOfInputCharacters >= defaultResponse.Length)
            {
                textBox_Input.Text = defaultResponse;
            }
            else
            {
                throw new ArgumentOutOfRangeException("defaultResponse", "defaultResponse is larger then max input");
            }

            // The visible buttons always fill from the bottom up: two-button layouts hide the top
            // button, and OK shows only the bottom one.
            switch (buttons)
            {
                case MessageBoxButtons.YesNoCancel:
                    {
                        button_Top.Text = "Yes";
                        button_Middle.Text = "No";
                        button_Bottom.Text = "Cancel";
                    }
                    break;
                case MessageBoxButtons.YesNo:
                    {
                        button_Top.Visible = false;
                        button_Middle.Text = "Yes";
                        button_Bottom.Text = "No";
                    }
                    break;
                case MessageBoxButtons.OKCancel:
                    {
                        button_Top.Visible = false;
                        button_Middle.Text = "OK";
                        button_Bottom.Text = "Cancel";
                    }
                    break;
                case MessageBoxButtons.RetryCancel:
                    {
                        button_Top.Visible = false;
                        button_Middle.Text = "Retry";
                        button_Bottom.Text = "Cancel";
                    }
                    break;
                case MessageBoxButtons.OK:
                    {
                        button_Top.Visible = false;
                        button_Middle.Visible = false;
                        button_Bottom.Text = "OK";
                    }
                    break;
                case MessageBoxButtons.AbortRetryIgnore:
                    {
                        throw new ArgumentOutOfRangeException("buttons", "AbortRetryIgnore doesn't make sense here");
                    }
            }

            // Run once at the start so an empty default text begins with the affirmative button
            // disabled.
            ControlAffermativeButtonOnResponse();
        }

        private void button_Top_Click(object sender, EventArgs e)
        {
            // The top button is visible only in the YesNoCancel layout.
            if (buttons == MessageBoxButtons.YesNoCancel)
            {
                DialogResult = DialogResult.Yes;
            }
        }

        private void button_Middle_Click(object sender, EventArgs e)
        {
            // The OK layout has no case here because its middle button is hidden.
            switch (buttons)
            {
                case MessageBoxButtons.YesNoCancel:
                    {
                        DialogResult = DialogResult.No;
                    }
                    break;
                case MessageBoxButtons.YesNo:
                    {
                        DialogResult = DialogResult.Yes;
                    }
                    break;
                case MessageBoxButtons.OKCancel:
                    {
                        DialogResult = DialogResult.OK;
                    }
                    break;
                case MessageBoxButtons.RetryCancel:
                    {
                        DialogResult = DialogResult.Retry;
                    }
                    break;
            }
        }

        private void button_Bottom_Click(object sender, EventArgs e)
        {
            switch (buttons)
            {
                case MessageBoxButtons.YesNoCancel:
                    {
                        DialogResult = DialogResult.Cancel;
                    }
                    break;
                case MessageBoxButtons.YesNo:
                    {
                        DialogResult = DialogResult.No;
                    }
                    break;
                case MessageBoxButtons.OKCancel:
                    {
                        DialogResult = DialogResult.Cancel;
                    }
                    break;
                case MessageBoxButtons.RetryCancel:
                    {
                        DialogResult = DialogResult.Cancel;
                    }
                    break;
                case MessageBoxButtons.OK:
                    {
                        DialogResult = DialogResult.OK;
                    }
                    break;
            }
        }

        public string Response
        {
            get
            {
                return textBox_Input.Text;
            }
        }

        private void textBox_Input_TextChanged(object sender, EventArgs e)
        {
            ControlAffermativeButtonOnResponse();
        }

        private void ControlAffermativeButtonOnResponse()
        {
            // The affirmative button is the topmost visible one in each layout.
            Button affirmativeButton = null;
            switch (buttons)
            {
                case MessageBoxButtons.YesNoCancel:
                    {
                        affirmativeButton = button_Top;
                    }
                    break;
                case MessageBoxButtons.YesNo:
                case MessageBoxButtons.OKCancel:
                case MessageBoxButtons.RetryCancel:
                    {
                        affirmativeButton = button_Middle;
                    }
                    break;
                case MessageBoxButtons.OK:
                    {
                        affirmativeButton = button_Bottom;
                    }
                    break;
            }

            // When blanks are allowed, Enabled is never changed here and stays as the designer set
            // it.
            if (!acceptsBlankResponse)
            {
                if (textBox_Input.Text == string.Empty)
                {
                    affirmativeButton.Enabled = false;
                }
                else
                {
                    affirmativeButton.Enabled = true;
                }
            }
        }

        private void textBox_Input_KeyDown(object sender, KeyEventArgs e)
        {
            // if Enter was hit
            base.OnKeyDown(e);

            Button affermativeButton = null;

            if (e.KeyCode == Keys.Enter)
            {
                switch (buttons)
                {
                    case MessageBoxButtons.YesNoCancel:
                        {
                            affermativeButton = button_Top;
                        }
                        break;
                    case MessageBoxButtons.YesNo:
                    case MessageBoxButtons.OKCancel:
                    case MessageBoxButtons.RetryCancel:
                        {
                            affermativeButton = button_Middle;
                        }
                        break;
                    case MessageBoxButtons.OK:
                        {
                            affermativeButton = button_Bottom;
                        }
                        break;
                }

                // PerformClick does nothing on a disabled button, so Enter with a blank text does
                // nothing when blanks are not allowed.
                affermativeButton.PerformClick();
            }
        }

        private void InputBox_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Alt && e.KeyCode == Keys.F4) ||
                (e.KeyCode == Keys.Escape))
            {
                switch (buttons)
                {
                    case MessageBoxButtons.YesNoCancel:
                        {
                            // In layouts that have one, the cancel-like choice is always the
                            // bottom button.
                            button_Bottom.PerformClick();
                        }
                        break;
                    case MessageBoxButtons.YesNo:
                    // YesNo and OK have no cancel-like choice, so the next close attempt is vetoed
                    // instead.
                    default:
                        {
                            okToClose = false;
                        }
                        break;
                    case MessageBoxButtons.OKCancel:
                        {
                            button_Bottom.PerformClick();
                        }
                        break;
                    case MessageBoxButtons.RetryCancel:
                        {
                            button_Bottom.PerformClick();
                        }
                        break;
                }
            }
        }

        private void button_Top_KeyDown(object sender, KeyEventArgs e)
        {
            // The same forwarding as in the text box, so Escape and Alt+F4 also work while a
            // button has focus.
            base.OnKeyDown(e);
        }

        private void button_Middle_KeyDown(object sender, KeyEventArgs e)
        {
            base.OnKeyDown(e);
        }

        private void button_Bottom_KeyDown(object sender, KeyEventArgs e)
        {
            base.OnKeyDown(e);
        }

        private void InputBox_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels only the close attempt that follows a vetoing key.
            if (!okToClose)
            {
                e.Cancel = true;
            }

            // The reset comes after the check, so later closes go ahead.
            okToClose = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The "dynamic" placeholder texts are replaced in the constructor. Tab
        /// order runs from the text box to the top, middle and bottom buttons.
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
    }
}

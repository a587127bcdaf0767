/*
 * Shows a modal prompt with an icon, a message, one text box and up to three stacked buttons, then
 * hands the typed text and the pressed button's DialogResult back through InputBoxProvider. The
 * constructor turns a MessageBoxButtons value into the labels and visibility of the top, middle
 * and bottom buttons, and the click handlers turn the same value back into a DialogResult, so
 * those switches must stay in step. Key presses in the text box and buttons are forwarded to the
 * form's KeyDown, so Enter, Escape and Alt+F4 are handled in one place. The okToClose flag lets
 * that handler veto the next FormClosing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.CloudPRNTSettingsFn
{
    public class InputBox : Form
    {
        /// <summary>
        /// When false, ControlAffermativeButtonOnResponse disables the affirmative button while the
        /// text box is empty.
        /// </summary>
        private bool acceptsBlankResponse;
        /// <summary>
        /// Fixed in the constructor; every handler below switches on it to choose the affirmative
        /// button and the DialogResult to set.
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
        /// Set to false by InputBox_KeyDown to cancel one close request; read and reset by
        /// InputBox_FormClosing.
        /// </summary>
        private bool okToClose = true;

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="prompt">説明</param>
        /// <param name="title">title</param>
        /// <param name="defaultResponse">初期入力値</param>
        /// <param name="_acceptsBlankResponse">空の応答を受け取るか</param>
        /// <param name="_buttons">ボタンの表示</param>
        /// <param name="amountOfInputCharacters">最大入力文字数</param>
        public InputBox(string prompt, string title, string defaultResponse, bool _acceptsBlankResponse, MessageBoxButtons _buttons, uint amountOfInputCharacters)
        {
            // Must run first, because it creates the controls that the following lines configure.
            this.InitializeComponent();
            this.acceptsBlankResponse = _acceptsBlankResponse;
            // Assigned before the text box's Text is set below, because that assignment raises
            // TextChanged, and the handler reads this mode.
            this.buttons = _buttons;
            this.pictureBox_Icon.Image = SystemIcons.Question.ToBitmap();
            this.label_Prompt.Text = prompt;
            this.Text = title;
            // MaxLength limits typing and pasting, and the check below applies the same limit to
            // the default text.
            this.textBox_Input.MaxLength = (int)amountOfInputCharacters;

            // Compares the uint limit with the int length: with a limit of 31, a 40-character
            // default throws and a 31-character default is accepted.
            if (amountOfInputCharacters >= defaultResponse.Length)
            {
                this.textBox_Input.Text = defaultResponse;
            }
            else
            {
                throw new ArgumentOutOfRangeException("defaultResponse", "defaultResponse is larger then max input");
            }

            // 3ボタンのラベルを調整
            switch (this.buttons)
            {
                case MessageBoxButtons.AbortRetryIgnore:
                    throw new ArgumentOutOfRangeException("buttons", "AbortRetryIgnore doesn't make sense here");
                // Unused top buttons are hidden rather than moved, so two-button modes show middle
                // and bottom, and OK alone shows only the bottom button.
                case MessageBoxButtons.OK:
                    this.button_Top.Visible = false;
                    this.button_Middle.Visible = false;
                    this.button_Bottom.Text = Properties.Resource.String_Button_OK;
                    break;
                case MessageBoxButtons.OKCancel:
                    this.button_Top.Visible = false;
                    this.button_Middle.Text = Properties.Resource.String_Button_OK;
                    this.button_Bottom.Text = Properties.Resource.String_Button_Cancel;
                    break;
                case MessageBoxButtons.RetryCancel:
                    this.button_Top.Visible = false;
                    this.button_Middle.Text = Properties.Resource.String_Button_Retry;
                    this.button_Bottom.Text = Properties.Resource.String_Button_Cancel;
                    break;
                case MessageBoxButtons.YesNo:
                    this.button_Top.Visible = false;
                    this.button_Middle.Text = Properties.Resource.String_Button_Yes;
                    this.button_Bottom.Text = Properties.Resource.String_Button_No;
                    break;
                case MessageBoxButtons.YesNoCancel:
                    this.button_Top.Text = Properties.Resource.String_Button_Yes;
                    this.button_Middle.Text = Properties.Resource.String_Button_No;
                    this.button_Bottom.Text = Properties.Resource.String_Button_Cancel;
                    break;
            }

            // Applies the blank-response rule to the initial text: an empty default with
            // acceptsBlankResponse false starts with the affirmative button disabled.
            this.ControlAffermativeButtonOnResponse();
        }

        /// <summary>
        /// Only YesNoCancel shows the top button, so it is the only mode that maps it to Yes.
        /// </summary>
        private void button_Top_Click(object sender, EventArgs e)
        {
            if (this.buttons == MessageBoxButtons.YesNoCancel)
            {
                // Setting DialogResult on a form shown with ShowDialog closes it, which runs
                // InputBox_FormClosing.
                this.DialogResult = DialogResult.Yes;
            }
        }

        /// <summary>
        /// Middle is the affirmative button in the two-button modes, but in YesNoCancel it means
        /// No, because Yes sits on top.
        /// </summary>
        private void button_Middle_Click(object sender, EventArgs e)
        {
            switch (this.buttons)
            {
                case MessageBoxButtons.OKCancel:
                    this.DialogResult = DialogResult.OK;
                    break;
                case MessageBoxButtons.RetryCancel:
                    this.DialogResult = DialogResult.Retry;
                    break;
                case MessageBoxButtons.YesNo:
                    this.DialogResult = DialogResult.Yes;
                    break;
                case MessageBoxButtons.YesNoCancel:
                    this.DialogResult = DialogResult.No;
                    break;
            }
        }

        /// <summary>
        /// Bottom carries the last choice: OK when it is the only button, Cancel in the modes that
        /// have one, and No for YesNo.
        /// </summary>
        private void button_Bottom_Click(object sender, EventArgs e)
        {
            switch (this.buttons)
            {
                case MessageBoxButtons.OK:
                    this.DialogResult = DialogResult.OK;
                    break;
                case MessageBoxButtons.OKCancel:
                    this.DialogResult = DialogResult.Cancel;
                    break;
                case MessageBoxButtons.RetryCancel:
                    this.DialogResult = DialogResult.Cancel;
                    break;
                case MessageBoxButtons.YesNo:
                    this.DialogResult = DialogResult.No;
                    break;
                case MessageBoxButtons.YesNoCancel:
                    this.DialogResult = DialogResult.Cancel;
                    break;
            }
        }

        /// <summary>
        /// Returns the text as it stands, whichever button closed the dialog, so callers must check
        /// the DialogResult before using it.
        /// </summary>
        public string Response
        {
            get
            {
                return this.textBox_Input.Text;
            }
        }

        private void textBox_Input_TextChanged(object sender, EventArgs e)
        {
            this.ControlAffermativeButtonOnResponse();
        }

        /// <summary>
        /// Picks the same affirmative button that Enter clicks in textBox_Input_KeyDown and enables
        /// it only when the text box is non-empty. When blank responses are allowed, it leaves the
        /// enabled state untouched.
        /// </summary>
        private void ControlAffermativeButtonOnResponse()
        {
            if (this.acceptsBlankResponse)
            {
                return;
            }
            Button button = null;
            switch (this.buttons)
            {
                case MessageBoxButtons.OK:
                    button = this.button_Bottom;
                    break;
                case MessageBoxButtons.OKCancel:
                    button = this.button_Middle;
                    break;
                case MessageBoxButtons.RetryCancel:
                    button = this.button_Middle;
                    break;
                case MessageBoxButtons.YesNo:
                    button = this.button_Middle;
                    break;
                case MessageBoxButtons.YesNoCancel:
                    button = this.button_Top;
                    break;
            }
            // Whitespace counts as content, so a single space enables the button.
            if (this.textBox_Input.Text == "")
            {
                button.Enabled = false;
                return;
            }
            button.Enabled = true;
        }

        /// <summary>
        /// base.OnKeyDown raises the form's KeyDown for this key, so InputBox_KeyDown also sees
        /// Escape and Alt+F4 typed in the text box.
        /// </summary>
        private void textBox_Input_KeyDown(object sender, KeyEventArgs e)
        {
            base.OnKeyDown(e);
            Button button = null;
            if (e.KeyCode == Keys.Return)
            {
                switch (this.buttons)
                {
                    case MessageBoxButtons.OK:
                        button = this.button_Bottom;
                        break;
                    case MessageBoxButtons.OKCancel:
                        button = this.button_Middle;
                        break;
                    case MessageBoxButtons.RetryCancel:
                        button = this.button_Middle;
                        break;
                    case MessageBoxButtons.YesNo:
                        button = this.button_Middle;
                        break;
                    case MessageBoxButtons.YesNoCancel:
                        button = this.button_Top;
                        break;
                }
                // Enter acts as a click on the affirmative button; PerformClick does nothing on a
                // disabled button, such as when the text is empty and blanks are refused.
                button.PerformClick();
            }
        }

        /// <summary>
        /// Escape or Alt+F4 clicks the bottom Cancel button when the mode has one. For OK and
        /// YesNo, which have no cancel, it sets okToClose to false, so the next FormClosing is
        /// cancelled and the dialog stays open.
        /// </summary>
        private void InputBox_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Alt && e.KeyCode == Keys.F4) || e.KeyCode == Keys.Escape)
            {
                switch (this.buttons)
                {
                    case MessageBoxButtons.OKCancel:
                        this.button_Bottom.PerformClick();
                        return;
                    case MessageBoxButtons.RetryCancel:
                        this.button_Bottom.PerformClick();
                        return;
                    case MessageBoxButtons.YesNoCancel:
                        this.button_Bottom.PerformClick();
                        return;
                }
                this.okToClose = false;
            }
        }

        /// <summary>
        /// The three button KeyDown handlers forward to the form's KeyDown, so Escape and Alt+F4
        /// still work while a button has focus.
        /// </summary>
        private void button_Top_KeyDown(object sender, KeyEventArgs e)
        {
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

        /// <summary>
        /// Cancels at most one close, because the flag is reset to true on every call and a later
        /// close then goes through.
        /// </summary>
        private void InputBox_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.okToClose)
            {
                e.Cancel = true;
            }
            this.okToClose = true;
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
        /// Designer layout: the buttons are stacked at x 352 and y 9, 43 and 77, the text box has
        /// tab index 1, and the constructor replaces each "dynamic" text. ControlBox is off, so
        /// there is no title-bar close button, and the dialog closes through its buttons, Escape or
        /// Alt+F4.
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

    /// <summary>
    /// Two entry points: one shows the dialog owned by a parent window with a fixed 31-character
    /// limit, the other shows it without an owner and lets the caller set the limit.
    /// </summary>
    internal class InputBoxProvider : IInputBoxProvider
    {
        DialogResult IInputBoxProvider.ShowInputBox(IWin32Window parentWindow, string prompt, string title, string defaultResponse, bool acceptsBlankResponse, MessageBoxButtons buttons, out string response)
        {
            InputBox input = new InputBox(prompt, title, defaultResponse, acceptsBlankResponse, buttons, 31);

            // 別ウィンドウを表示する機能があるので、親ウィンドウがあれば親を指定する
            input.ShowDialog(parentWindow);

            // A form shown with ShowDialog is hidden, not disposed, when it closes, so its text
            // box can still be read here.
            response = input.Response;

            return input.DialogResult;

        }

        DialogResult IInputBoxProvider.ShowInputBox(string prompt, string title, string defaultResponse, bool acceptsBlankResponse, MessageBoxButtons buttons, out string response, uint amountOfInputCharacters)
        {
            InputBox input = new InputBox(prompt, title, defaultResponse, acceptsBlankResponse, buttons, amountOfInputCharacters);

            // 標準関数のため親ウィンドウがない場合がある。
            input.ShowDialog();

            response = input.Response;

            return input.DialogResult;
        }
    }
}

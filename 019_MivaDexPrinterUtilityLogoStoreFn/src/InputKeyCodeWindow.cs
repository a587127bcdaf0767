/*
 * Modal dialog that shows a logo preview, asks for a two-character key code, and exposes the typed
 * text through KeyCode once OK is pressed.
 */
using System;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.LogoStoreFn2
{
    public partial class InputKeyCodeWindow : Form
    {

        #region Fields

        /// <summary>
        /// Set only by the OK click handler, so it stays null when the dialog is cancelled or
        /// closed another way.
        /// </summary>
        private string keyCode;

        #endregion

        #region Properties

        public string KeyCode
        {
            get
            {
                return keyCode;
            }
        }

        #endregion

        public InputKeyCodeWindow()
        {
            this.InitializeComponent();
        }

        internal DialogResult ShowDialog(ILogo logo, IWin32Window owner, string defaultKeyCode)
        {
            System.Drawing.Bitmap bitmap = null;
            // Shrinks the preview to the picture box width only when the dithered logo is wider
            // than the box; narrower logos are shown unchanged.
            if (logo.ScaledAndDitheredBitmap.Size.Width > this.pictureBox1.Width)
            {
                bitmap = logo.ScaledAndDitheredBitmap.Resize(this.pictureBox1.Width).Bitmap;
            }
            else
            {
                bitmap = logo.ScaledAndDitheredBitmap.Bitmap;
            }
            this.pictureBox1.Image = bitmap;
            this.textBox_InputKeyCode.Text = defaultKeyCode;
            // OK starts enabled only for exactly two characters, which is the same rule the
            // TextChanged handler applies as the user types.
            this.button_OK.Enabled = this.textBox_InputKeyCode.Text.Length == 2;
            this.label_UsableCharacterCodeRange.Text = "(" + Properties.Resources.String_AsciiCode + ": 0x20 - 0x7E)";

            return this.ShowDialog();
        }
        private void button_OK_Click(object sender, EventArgs e)
        {
            this.keyCode = this.textBox_InputKeyCode.Text;
            Close();
        }

        private void textBox_InputKeyCode_TextChanged(object sender, EventArgs e)
        {
            //2019/10/19 値入力チェック処理を追加(入力文字数が2文字以外の場合はOKボタン使用不可)
            this.button_OK.Enabled = this.textBox_InputKeyCode.Text.Length == 2;
        }

    }
}

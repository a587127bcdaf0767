/*
 * Shows one stored logo as a zoomed button image with its key code label beneath it, and passes
 * the button's click on to ClickedEvent with the button itself as sender.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.OneTouchLabelFn
{
    public partial class KeyCodeLogoControl : UserControl
    {
        public event EventHandler ClickedEvent;

        public KeyCodeLogoControl()
        {
            InitializeComponent();
        }

        private void btn_keycodeLogo_Click(object sender, EventArgs e)
        {
            if (ClickedEvent != null)
            {
                ClickedEvent.Invoke(sender, e);
            }
        }

        public Bitmap KeyCodeBitmap
        {
            // Each read returns a new Bitmap copied from the button image.
            get => new Bitmap(btn_keycodeLogo.BackgroundImage);
            set => btn_keycodeLogo.BackgroundImage = value;
        }
        public string KeycodeNumber
        {
            get => label_keycode.Text;
            set
            {
                label_keycode.Text = value;
                // The key code also goes into the button's Tag, so ClickedEvent handlers can read
                // it from the sender.
                btn_keycodeLogo.Tag = value;
            }
        }
        public Color TableLayoutBackColor
        {
            get => tableLayoutPanel1.BackColor;
            set => tableLayoutPanel1.BackColor = value;
        }
    }
}

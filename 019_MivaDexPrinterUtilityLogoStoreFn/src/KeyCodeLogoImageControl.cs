using System;
using System.Drawing;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// One tile of the stored-logo panel: the logo image on a button (its Tag holds the key code,
    /// the click is handed on as ClickedEvent with the button as sender), the key code and the
    /// logo's size in the printer below it. Laid out like 022's KeyCodeLogoControl.
    /// </summary>
    public class KeyCodeLogoImageControl : UserControl
    {
        public event EventHandler ClickedEvent;

        private Button btn_keycodeLogo;
        private Label label_keycode;
        private Label label_logoSize;

        public KeyCodeLogoImageControl()
        {
            this.btn_keycodeLogo = new Button();
            this.label_keycode = new Label();
            this.label_logoSize = new Label();
            this.SuspendLayout();
            this.btn_keycodeLogo.BackgroundImageLayout = ImageLayout.Zoom;
            this.btn_keycodeLogo.Location = new Point(2, 2);
            this.btn_keycodeLogo.Name = "btn_keycodeLogo";
            this.btn_keycodeLogo.Size = new Size(155, 130);
            this.btn_keycodeLogo.UseVisualStyleBackColor = true;
            this.btn_keycodeLogo.Click += new EventHandler(this.btn_keycodeLogo_Click);
            this.label_keycode.Location = new Point(2, 136);
            this.label_keycode.Name = "label_keycode";
            this.label_keycode.Size = new Size(60, 16);
            this.label_logoSize.Location = new Point(62, 136);
            this.label_logoSize.Name = "label_logoSize";
            this.label_logoSize.Size = new Size(95, 16);
            this.label_logoSize.TextAlign = ContentAlignment.TopRight;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.btn_keycodeLogo);
            this.Controls.Add(this.label_keycode);
            this.Controls.Add(this.label_logoSize);
            this.Name = "KeyCodeLogoImageControl";
            this.Size = new Size(161, 156);
            this.ResumeLayout(false);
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
            get => new Bitmap(btn_keycodeLogo.BackgroundImage);
            set => btn_keycodeLogo.BackgroundImage = value;
        }

        public string KeycodeNumber
        {
            get => label_keycode.Text;
            set
            {
                label_keycode.Text = value;
                btn_keycodeLogo.Tag = value;
            }
        }

        /// <summary>
        /// The logo's size in the printer's memory, in bytes.
        /// </summary>
        public string KeycodeLogoSize
        {
            get => label_logoSize.Text;
            set => label_logoSize.Text = value;
        }
    }
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl
{
    /// <summary>
    /// A settings row with a title and a text box. Typing is not cut at MaxLength: each change
    /// raises MaxLengthOver when the text is longer than MaxLength, else MaxLengthWithin, so that
    /// the page can warn.
    /// </summary>
    public class TextBoxCell : UserControl
    {
        private readonly Label titleLabel = new Label { Location = new Point(20, 3), Size = new Size(240, 20), TextAlign = ContentAlignment.MiddleLeft };
        private readonly TextBox textBox = new TextBox { Location = new Point(270, 2), Size = new Size(240, 20) };

        public event EventHandler MaxLengthOver;
        public event EventHandler MaxLengthWithin;

        public TextBoxCell()
        {
            textBox.TextChanged += (sender, e) =>
            {
                if (textBox.Text.Length > MaxLength)
                    MaxLengthOver?.Invoke(this, e);
                else
                    MaxLengthWithin?.Invoke(this, e);
            };
            Controls.Add(titleLabel);
            Controls.Add(textBox);
            Size = new Size(520, 26);
        }

        public string Title
        {
            get { return titleLabel.Text; }
            set { titleLabel.Text = value; }
        }

        /// <summary>
        /// The longest text taken without warning (this build's choice: 15 characters).
        /// </summary>
        [DefaultValue(15)]
        public int MaxLength { get; set; } = 15;

        [Browsable(true)]
        public override string Text
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }
    }
}

using System.Drawing;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl
{
    /// <summary>
    /// A settings row with a title and a drop-down list, which callers fill and read directly.
    /// </summary>
    public class ComboBoxCell : UserControl
    {
        private readonly Label titleLabel = new Label { Location = new Point(20, 3), Size = new Size(240, 20), TextAlign = ContentAlignment.MiddleLeft };

        public readonly ComboBox comboBox = new ComboBox { Location = new Point(270, 2), Size = new Size(150, 21), DropDownStyle = ComboBoxStyle.DropDownList };

        public ComboBoxCell()
        {
            Controls.Add(titleLabel);
            Controls.Add(comboBox);
            Size = new Size(520, 26);
        }

        public string Title
        {
            get { return titleLabel.Text; }
            set { titleLabel.Text = value; }
        }
    }
}

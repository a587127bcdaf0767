using System;
using System.Drawing;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl
{
    /// <summary>
    /// A settings row with a check box; its title is the check box's text.
    /// </summary>
    public class CheckCell : UserControl
    {
        private readonly CheckBox checkBox = new CheckBox { Location = new Point(20, 3), Size = new Size(490, 20) };

        /// <summary>
        /// Raised whenever the check changes, by the user or in code.
        /// </summary>
        public event EventHandler<EventArgs> CheckedChanged;

        public CheckCell()
        {
            checkBox.CheckedChanged += (sender, e) => CheckedChanged?.Invoke(this, e);
            Controls.Add(checkBox);
            Size = new Size(520, 26);
        }

        public string Title
        {
            get { return checkBox.Text; }
            set { checkBox.Text = value; }
        }

        public bool Checked
        {
            get { return checkBox.Checked; }
            set { checkBox.Checked = value; }
        }
    }
}

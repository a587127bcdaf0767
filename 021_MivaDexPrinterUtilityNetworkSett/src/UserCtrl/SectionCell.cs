using System.Drawing;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl
{
    /// <summary>
    /// A heading row of the settings table: its title in bold across the whole row.
    /// </summary>
    public class SectionCell : UserControl
    {
        private readonly Label titleLabel = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };

        public SectionCell()
        {
            titleLabel.Font = new Font(Font, FontStyle.Bold);
            Controls.Add(titleLabel);
            Size = new Size(520, 26);
        }

        public string Title
        {
            get { return titleLabel.Text; }
            set { titleLabel.Text = value; }
        }
    }
}

using System.Drawing;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.StarConfigurationSettingsFn
{
    /// <summary>
    /// The layout both setting rows share: the setting's name on the left half, its editor on the
    /// right half. Clicks on the row are passed on as this control's Click event.
    /// </summary>
    public abstract class SettingRow : UserControl
    {
        protected readonly Label label = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleRight, Dock = DockStyle.Fill };

        /// <summary>Lays out the row with its editor; called once by the row's constructor.</summary>
        protected void AddEditor(Control editor)
        {
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 1 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            table.Controls.Add(label, 0, 0);
            table.Controls.Add(editor, 1, 0);
            table.Click += (s, e) => OnClick(e);
            label.Click += (s, e) => OnClick(e);
            Controls.Add(table);
            Margin = new Padding(0);
            Size = new Size(500, 30);
        }

        public string LabelText
        {
            get { return label.Text; }
            set { label.Text = value; }
        }
    }
}

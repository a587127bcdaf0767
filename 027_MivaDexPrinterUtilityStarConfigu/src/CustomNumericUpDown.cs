using System.Drawing;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.StarConfigurationSettingsFn
{
    /// <summary>
    /// One numeric setting row: the setting's name and a number box. Clicks on the row are passed
    /// on as this control's Click event.
    /// </summary>
    public class CustomNumericUpDown : UserControl
    {
        private readonly Label label = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleRight, Dock = DockStyle.Fill };
        private readonly NumericUpDown numericUpDown = new NumericUpDown { Anchor = AnchorStyles.Left, Width = 100, DecimalPlaces = 1 };

        public CustomNumericUpDown()
        {
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 1 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            table.Controls.Add(label, 0, 0);
            table.Controls.Add(numericUpDown, 1, 0);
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

        public decimal Increment
        {
            get { return numericUpDown.Increment; }
            set { numericUpDown.Increment = value; }
        }

        public decimal Maximum
        {
            get { return numericUpDown.Maximum; }
            set { numericUpDown.Maximum = value; }
        }

        public decimal Minimum
        {
            get { return numericUpDown.Minimum; }
            set { numericUpDown.Minimum = value; }
        }

        public decimal NumericValue
        {
            get { return numericUpDown.Value; }
            set { numericUpDown.Value = value; }
        }
    }
}

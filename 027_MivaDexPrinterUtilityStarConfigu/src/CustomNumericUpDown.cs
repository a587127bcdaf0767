using System.Drawing;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.StarConfigurationSettingsFn
{
    /// <summary>
    /// One numeric setting row: the setting's name and a number box. Clicks on the row are passed
    /// on as this control's Click event.
    /// </summary>
    public class CustomNumericUpDown : SettingRow
    {
        private readonly NumericUpDown numericUpDown = new NumericUpDown { Anchor = AnchorStyles.Left, Width = 100, DecimalPlaces = 1 };

        public CustomNumericUpDown()
        {
            AddEditor(numericUpDown);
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

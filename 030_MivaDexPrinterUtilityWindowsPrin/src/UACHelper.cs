using System.Globalization;
using System.Windows.Forms;
using MivaDex.Helpers.Printing;

namespace MivaDex.UACHelper
{
    /// <summary>
    /// Changes that need an administrator (printer sharing, a COM port's default settings), made
    /// through the Windows printing toolbox. The single shared instance is I.
    /// </summary>
    public class UACHelper
    {
        public static UACHelper I = new UACHelper();

        private UACHelper()
        {
        }

        public void SharePrinter(string printerName, string shareName, bool share)
        {
            MivaDex.Helpers.Printing.Factory.I.New_WindowsPrintingToolbox().SharePrinter(printerName, shareName, share);
        }

        /// <summary>
        /// settings has the form baud,parity,databits,stopbits,flow, e.g. "9600,n,8,1,h".
        /// </summary>
        public void SetDefaultComConfig(string portName, string settings)
        {
            MivaDex.Helpers.Printing.Factory.I.New_WindowsPrintingToolbox().SetDefaultComConfig(portName, settings);
        }
    }

    /// <summary>
    /// A text box that takes only a decimal number: digits and one decimal separator.
    /// </summary>
    public class NumberBox : TextBox
    {
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)
                && !(e.KeyChar.ToString() == separator && !Text.Contains(separator)))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }
    }
}

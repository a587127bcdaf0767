/*
 * Filters text entering a WPF text box. Typed text is checked before it is inserted, in
 * OnPreviewTextInput. Pasted text is checked by a pasting handler hooked in the constructor. Both
 * go through IsAccepted, and refused text is reported to InputRejectedEvent.
 */
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WirelessLANUnitUtility
{
    /// <summary>
    /// A text box that takes only typed or pasted text matching FilterPattern (a regular
    /// expression); other text is refused and reported through InputRejectedEvent.
    /// </summary>
    public class InputLimitedTextBox : TextBox
    {
        public string FilterPattern { get; set; }

        public event InputRejectedEventHandler InputRejectedEvent;

        public InputLimitedTextBox()
        {
            DataObject.AddPastingHandler(this, OnPasting);
        }

        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            if (!IsAccepted(e.Text))
            {
                // Marking the input handled keeps the refused text out of the box.
                e.Handled = true;
                InputRejectedEvent?.Invoke(this, new InputRejectedEventArgs(e.Text.ToCharArray()));
            }
            base.OnPreviewTextInput(e);
        }

        private void OnPasting(object sender, DataObjectPastingEventArgs e)
        {
            // Pasted data with no Unicode text is tested as an empty string, so an anchored
            // pattern such as ^[0-9]+$ cancels the paste.
            string text = e.DataObject.GetData(DataFormats.UnicodeText) as string ?? string.Empty;
            if (!IsAccepted(text))
            {
                e.CancelCommand();
                InputRejectedEvent?.Invoke(this, new InputRejectedEventArgs(text.ToCharArray()));
            }
        }

        private bool IsAccepted(string text)
        {
            // A null or empty pattern accepts everything. IsMatch finds a match anywhere in the
            // text, so "[0-9]" accepts "a1" unless the pattern is anchored with ^ and $.
            return string.IsNullOrEmpty(FilterPattern) || Regex.IsMatch(text, FilterPattern);
        }
    }
}

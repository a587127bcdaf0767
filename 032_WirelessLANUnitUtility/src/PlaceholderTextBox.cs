/*
 * Shows a grey hint in an empty WPF text box by swapping its Background for a brush that draws the
 * hint text.
 */
using System.Windows.Controls;
using System.Windows.Media;

namespace WirelessLANUnitUtility
{
    /// <summary>
    /// Shows a grey hint in an empty text box.
    /// </summary>
    public static class PlaceholderTextBox
    {
        public static void SetPlaceholder(TextBox textBox, string placeholder)
        {
            var hint = new VisualBrush(new TextBlock { Text = placeholder, Foreground = Brushes.Gray })
            {
                Stretch = Stretch.None,
                AlignmentX = AlignmentX.Left
            };
            // The background at call time is kept so that it comes back once text is entered.
            Brush background = textBox.Background;
            textBox.TextChanged += (s, e) => textBox.Background = string.IsNullOrEmpty(textBox.Text) ? hint : background;
            // Sets the starting state, so a box that already has text shows no hint.
            textBox.Background = string.IsNullOrEmpty(textBox.Text) ? hint : background;
        }
    }
}

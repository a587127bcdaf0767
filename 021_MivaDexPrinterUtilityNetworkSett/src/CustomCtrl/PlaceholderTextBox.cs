/*
 * A TextBox that draws hint text when it is empty and unfocused, and that keeps typed or pasted
 * text within a fixed set of printable ASCII characters. Typed keys are filtered in OnKeyPress.
 * Paste and context-menu messages are checked in WndProc against the same pattern, so both ways of
 * entering text follow one rule.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.NetworkSettingsFn.CustomCtrl
{
    internal class PlaceholderTextBox : TextBox
    {
        /// <summary>
        /// Win32 paste and context-menu message codes, caught in WndProc so the clipboard text can
        /// be checked.
        /// </summary>
        const int WM_PASTE = 0x0302;
        const int WM_CONTEXTMENU = 0x7B;
        private string _placeholder = string.Empty;

        public string Placeholder
        {
            get
            {
                return _placeholder;
            }
            set
            {
                _placeholder = value;
                // Invalidate repaints the control, so a new placeholder shows at once.
                Invalidate();
            }
        }

        #region "handler"
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // Characters from space to tilde are typed as normal; control characters and anything
            // beyond tilde are handled below.
            if (e.KeyChar < ' ' || e.KeyChar > '~')
            {
                // Backspace and Ctrl+C pass through
                if (e.KeyChar != '\b' && e.KeyChar != '\u0003')
                {
                    // Ctrl+V
                    if (e.KeyChar == '\u0016')
                    {
                        // If reading the clipboard throws, the Ctrl+V key is dropped instead of
                        // letting the exception escape.
                        try
                        {
                            // If the clipboard holds no text, Ctrl+V is left unhandled and reaches
                            // the base control.
                            if (Clipboard.ContainsText())
                            {
                                string clipText = Clipboard.GetText();
                                if (string.IsNullOrEmpty(clipText))
                                {
                                    e.Handled = true;
                                }
                                // The pattern needs at least one character, so empty text fails
                                // here as well.
                                if (!Regex.IsMatch(clipText, "^[a-zA-Z0-9 !\"#$%'()*+,\\-./:;<=>?@[\\\\\\]^_`{|}~]+$"))
                                {
                                    e.Handled = true;
                                }
                            }
                        }
                        catch (Exception)
                        {
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        // Every other control character, and every character beyond tilde, is
                        // swallowed.
                        e.Handled = true;
                    }
                }
            }
        }
        protected override void WndProc(ref Message m)
        {
            // 0x000F is the paint message; the placeholder is painted only when the box is
            // enabled, editable, unfocused and empty, and the placeholder is non-empty.
            if (m.Msg == 0x000F && Enabled && !ReadOnly && !Focused && _placeholder != null && _placeholder.Length > 0 && TextLength == 0)
            {
                // The base paint runs first, so the placeholder is drawn on top of it.
                base.WndProc(ref m);
                using (Graphics g = CreateGraphics())
                {
                    g.FillRectangle(new SolidBrush(BackColor), ClientRectangle);
                    // Each channel is the sum of half of each colour. For example, black text on
                    // opaque white gives R=G=B=0+127=127 and A=127+127=254.
                    Color color = Color.FromArgb(
                        (ForeColor.A >> 1) + (BackColor.A >> 1),
                        (ForeColor.R >> 1) + (BackColor.R >> 1),
                        (ForeColor.G >> 1) + (BackColor.G >> 1),
                        (ForeColor.B >> 1) + (BackColor.B >> 1));
                    g.DrawString(_placeholder, Font, new SolidBrush(color), 1.0f, 1.0f);
                }
                return;
            }
            switch (m.Msg)
            {
                case WM_CONTEXTMENU:
                // If the clipboard text is empty or fails the pattern, the message is dropped
                // before it reaches the base control, so neither the paste nor the context menu
                // happens.
                case WM_PASTE:
                    if (Clipboard.ContainsText())
                    {
                        string clipText = Clipboard.GetText();
                        if (string.IsNullOrEmpty(clipText) ||
                            !Regex.IsMatch(clipText, "^[a-zA-Z0-9 !\"#$%'()*+,\\-./:;<=>?@[\\\\\\]^_`{|}~]+$"))
                        {
                            m.Result = IntPtr.Zero;
                            return;
                        }
                    }
                    break;
                default:
                    break;
            }

            base.WndProc(ref m);
        }
        #endregion
    }
}

/*
 * A text box that limits typed and pasted input to a fixed character set and, while empty, draws a
 * dimmed placeholder string. OnKeyPress filters keystrokes by character code. WndProc rejects
 * pasted and context-menu clipboard text that fails the same pattern, and overdraws the empty,
 * unfocused control with the placeholder.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace MivaDex.PrinterUtility.StarConfigurationSettingsFn
{
    class PlaceholderTextBox : TextBox
    {
        private const int WM_PASTE = 0x302;
        private const int WM_CONTEXTMENU = 0x7B;
        private string _placeholder = string.Empty;
        /// <summary>
        /// Setting the text calls Invalidate so the next paint shows the new placeholder.
        /// </summary>
        public string Placeholder { get => _placeholder; set { _placeholder = value; Invalidate(); } }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            // Codes 32 through 126 pass untouched; a character no branch accepts is swallowed by
            // setting Handled.
            if ((e.KeyChar >= 32 && e.KeyChar <= 126))
            {
                // Allow ASCII characters.
            }
            else if (e.KeyChar == 8)
            {
                // Allow back space.
            }
            else if (e.KeyChar == 3)
            {
                // Allow copy.
            }
            else if (e.KeyChar == 22)
            {
                // Allow paste of valid characters.

                try
                {
                    // Non-text clipboard contents leave the key unhandled, while any exception
                    // from reading the clipboard blocks it.
                    if (Clipboard.ContainsText())
                    {
                        string pasteString = Clipboard.GetText();

                        if (string.IsNullOrEmpty(pasteString))
                        {
                            e.Handled = true;
                        }

                        if (!Regex.IsMatch(pasteString, "^[a-zA-Z0-9 !\"#$%'()*+,\\-./:;<=>?@[\\\\\\]^_`{|}~]+$"))
                        {
                            e.Handled = true;
                        }
                    }
                }
                catch (Exception) { e.Handled = true; }
            }
            else
            {
                e.Handled = true;
            }
        }

        protected override void WndProc(ref Message m)
        {
            // Only do when control is enabled, not read-only and unfocused and placeholder is not null/empty
            if (m.Msg == 0x0F && Enabled && !ReadOnly && !Focused && _placeholder != null && _placeholder.Length > 0 && TextLength == 0)
            {
                // The default paint runs first, then the client area is blanked and the
                // placeholder drawn on top; the early return keeps the base handler from running
                // twice.
                base.WndProc(ref m);
                using (var g = CreateGraphics())
                {
                    g.FillRectangle(new SolidBrush(BackColor), ClientRectangle);
                    // Each channel adds the halved fore and back values, so black text on white
                    // gives 0 + 127 = 127, a mid grey.
                    var color = Color.FromArgb((ForeColor.A >> 1) + (BackColor.A >> 1), (ForeColor.R >> 1) + (BackColor.R >> 1), (ForeColor.G >> 1) + (BackColor.G >> 1), (ForeColor.B >> 1) + (BackColor.B >> 1));
                    g.DrawString(_placeholder, Font, new SolidBrush(color), new PointF(1, 1));
                }
                return;
            }

            switch (m.Msg)
            {
                // The context-menu request falls through to the paste check, so disallowed
                // clipboard text suppresses the whole menu; non-text clipboard contents let both
                // messages through.
                case WM_CONTEXTMENU:
                case WM_PASTE:
                    if (Clipboard.ContainsText())
                    {
                        string pasteString = Clipboard.GetText();

                        if (string.IsNullOrEmpty(pasteString))
                        {
                            m.Result = IntPtr.Zero;
                            return;
                        }

                        if (!Regex.IsMatch(pasteString, "^[a-zA-Z0-9 !\"#$%'()*+,\\-./:;<=>?@[\\\\\\]^_`{|}~]+$"))
                        {
                            m.Result = IntPtr.Zero;
                            return;
                        }
                    }
                    break;
            }

            base.WndProc(ref m);
        }
    }
}

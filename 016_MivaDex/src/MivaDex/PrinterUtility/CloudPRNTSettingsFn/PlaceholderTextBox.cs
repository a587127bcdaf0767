/*
 * A text box that shows a dimmed hint while empty and unfocused and keeps input to printable
 * ASCII. OnKeyPress drops control characters except Backspace and Ctrl-C, and lets Ctrl-V through
 * only when the clipboard text matches a printable-character pattern. WndProc applies the same
 * clipboard test to paste and context-menu messages and paints the hint over the control's normal
 * drawing.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.CloudPRNTSettingsFn
{
    /// <summary>
    /// ParacticalTextBoxのプレースフォルダ
    /// </summary>
    class PlaceholderTextBox : TextBox
    {
        /// <summary>
        /// プレースフォルダ(発生のみ)
        /// </summary>
        public string Placeholder
        {
            get
            {
                return _placeholder;
            }
            set
            {
                _placeholder = value;
                // Invalidate forces a repaint, so a new hint shows without waiting for other
                // input.
                this.Invalidate();
            }
        }

        /// <summary>
        /// An empty hint turns the feature off, because WndProc draws the hint only when its length
        /// is above zero.
        /// </summary>
        private string _placeholder = string.Empty;

        /// <summary>
        /// キー入力時の動作
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            // Typed characters from space (0x20) to tilde (0x7E) pass unchanged; anything else,
            // such as Enter, Tab or non-ASCII letters, goes through the checks below.
            if (e.KeyChar < 0x20 || 0x7E < e.KeyChar)
            {
                if (e.KeyChar != 0x08 && e.KeyChar != 0x03)
                // 0x08 = BackSpace
                // 0x03 = Ctrl-C
                {
                    if (e.KeyChar == 0x16)
                    // 0x16 = Ctrl - V
                    {
                        try
                        {
                            // Clipboardの中身がテキストの場合
                            if (Clipboard.ContainsText())
                            {
                                string clipboard = Clipboard.GetText();

                                // Clipboardが空だったら拒否する
                                if (string.IsNullOrEmpty(clipboard))
                                {
                                    // Empty clipboard text is refused here, and it would also fail
                                    // the pattern below, which requires at least one character.
                                    e.Handled = true;
                                }

                                // 拡張文字範囲
                                if (!Regex.IsMatch(clipboard, @"^[a-zA-Z0-9 !""#$%'()*+,\-./:;<=>?@[\\\]^_`{|}~]+$"))
                                {
                                    // The class lists letters, digits, space and printable symbols
                                    // but not '&', so "abc" passes while "a&b", a tab or a newline
                                    // is refused.
                                    e.Handled = true;
                                }
                            }
                        }
                        catch (Exception)
                        {
                            // Clipboard access can throw, for example when another process holds
                            // the clipboard; the key is then refused.
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// テキストボックスのDraw時の処理
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // Standard Windows message numbers: WM_PASTE is 0x0302 and WM_CONTEXTMENU is 0x007B.
            const int WM_PASTE = 770;
            const int WM_CONTEXTMENU = 123;

            // The hint is drawn only while the box is enabled, editable, unfocused and empty, and
            // a hint has been set.
            if (m.Msg == 0x000f && // wm_paint message == 15
        Enabled && !ReadOnly && !Focused &&
        _placeholder != null &&
        _placeholder.Length > 0 &&
        TextLength == 0)
            {
                // The base handles WM_PAINT first, and the hint is drawn afterwards so that it
                // ends up on top of the control's own painting.
                base.WndProc(ref m);
                using (Graphics g = CreateGraphics())
                {
                    g.FillRectangle(new SolidBrush(BackColor), this.ClientRectangle);
                    // Each channel averages ForeColor and BackColor by halving both: black on
                    // white gives (0>>1)+(255>>1)=127 for each RGB channel, a mid grey, with alpha
                    // 254.
                    Color drawnColor = Color.FromArgb((ForeColor.A >> 1) + (BackColor.A >> 1),
                                               (ForeColor.R >> 1) + (BackColor.R >> 1),
                                               (ForeColor.G >> 1) + (BackColor.G >> 1),
                                               (ForeColor.B >> 1) + (BackColor.B >> 1));
                    g.DrawString(_placeholder, Font, new SolidBrush(drawnColor), 1, 1);
                }
                return;
            }

            switch (m.Msg)
            {
                // マウスによるペーストを禁止する
                case WM_CONTEXTMENU:
                    // Returning early swallows the message, so the whole context menu is
                    // suppressed when the clipboard text would fail the check; with no text on the
                    // clipboard the menu shows normally.
                    if (Clipboard.ContainsText())
                    {
                        string clipboard = Clipboard.GetText();

                        if (string.IsNullOrEmpty(clipboard))
                        {
                            // Clipboardが空だったら拒否する
                            m.Result = IntPtr.Zero;
                            return;
                        }

                        // 拡張文字範囲
                        if (!Regex.IsMatch(clipboard, @"^[a-zA-Z0-9 !""#$%'()*+,\-./:;<=>?@[\\\]^_`{|}~]+$"))
                        {
                            m.Result = IntPtr.Zero;
                            return;
                        }
                    }
                    break;

                    // キーボードによるペーストを禁止する
                case WM_PASTE:
                    // A paste that reaches this point is dropped if the clipboard text fails the
                    // same pattern; valid text goes on to the base handler.
                    if (Clipboard.ContainsText())
                    {
                        string clipboard = Clipboard.GetText();

                        if (string.IsNullOrEmpty(clipboard))
                        {
                            // Clipboardが空だったら拒否する
                            m.Result = IntPtr.Zero;
                            return;
                        }

                        // 拡張文字範囲
                        if (!Regex.IsMatch(clipboard, @"^[a-zA-Z0-9 !""#$%'()*+,\-./:;<=>?@[\\\]^_`{|}~]+$"))
                        {
                            m.Result = IntPtr.Zero;
                            return;
                        }
                    }
                    break;
            }
            // All other messages, and clipboard text that passed the checks, get the default
            // handling.
            base.WndProc(ref m);
        }
    }
}

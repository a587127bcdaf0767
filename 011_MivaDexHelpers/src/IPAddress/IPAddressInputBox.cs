/*
 * A UserControl built from four borderless TextBoxes and three "." labels, which it places itself
 * in OnLayout. field_KeyPress filters keys and moves focus between fields, and field_TextChanged
 * clamps the value, moves to the next field and raises IPAddressChanged. The IPAddress setter
 * writes all four fields while settingFields is true, so the per-field handler stays quiet, then
 * raises the event once. The getter rebuilds the address from the field texts on every read, so
 * the fields are the only place the value is kept.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MivaDex.Helpers.IPAddress
{
    /// <summary>
    /// Four decimal fields for an IPv4 address. Typing a dot, or a third digit, moves on to the
    /// next field; a field above 255 is cut to 255. IPAddressChanged is raised on every change,
    /// also when the address is set in code.
    /// </summary>
    public class IPAddressInputBox : UserControl
    {
        /// <summary>
        /// Array position is octet position; the handlers find a field's position with
        /// Array.IndexOf, so each TextBox must appear here exactly once.
        /// </summary>
        private TextBox[] fields = new TextBox[4];
        private Label[] dots = new Label[3];
        private ToolTip toolTip = new ToolTip();
        /// <summary>
        /// Starts true to match DefaultValue(true) on IPAddressDisplayControlflag.
        /// </summary>
        private bool displayControlFlag = true;
        private bool warnIfAllZero;
        /// <summary>
        /// True while the control writes field texts itself; field_TextChanged returns at once
        /// while it is set, so no clamp, focus jump or event runs for those writes.
        /// </summary>
        private bool settingFields;

        public event IPAddressChangedEventHandler IPAddressChanged;

        public IPAddressInputBox()
        {
            // Layout is held back until all seven child controls exist, so OnLayout never sees a
            // half-filled dots array.
            SuspendLayout();
            for (int i = 0; i < fields.Length; i++)
            {
                TextBox field = new TextBox();
                field.BorderStyle = System.Windows.Forms.BorderStyle.None;
                field.MaxLength = 3;
                field.TextAlign = HorizontalAlignment.Center;
                field.ShortcutsEnabled = false;
                // Tab order follows octet order.
                field.TabIndex = i;
                field.KeyPress += new KeyPressEventHandler(field_KeyPress);
                field.TextChanged += new EventHandler(field_TextChanged);
                fields[i] = field;
                Controls.Add(field);

                // A dot goes after each field but the last: three dots for four fields.
                if (i < dots.Length)
                {
                    Label dot = new Label();
                    dot.Text = ".";
                    dot.TextAlign = ContentAlignment.BottomCenter;
                    dot.AutoSize = false;
                    dots[i] = dot;
                    Controls.Add(dot);
                }
            }
            Size = new Size(130, 20);
            ResumeLayout(false);
        }

        /// <summary>
        /// Empty fields count as 0. Null is taken as 0.0.0.0.
        /// </summary>
        [Browsable(false)]
        public System.Net.IPAddress IPAddress
        {
            get
            {
                // Fields that are empty or fail to parse give 0 through FieldValue.
                byte[] octets = new byte[4];
                for (int i = 0; i < fields.Length; i++)
                    octets[i] = FieldValue(fields[i]);
                return new System.Net.IPAddress(octets);
            }
            set
            {
                byte[] octets = value == null ? new byte[4] : value.GetAddressBytes();
                bool blank = !displayControlFlag && Array.TrueForAll(octets, b => b == 0);

                // Without the flag, each of the four writes would raise IPAddressChanged with a
                // half-written address.
                settingFields = true;
                for (int i = 0; i < fields.Length; i++)
                    fields[i].Text = blank || i >= octets.Length ? string.Empty : octets[i].ToString();
                settingFields = false;

                // Raised even when the new address equals the old one.
                OnIPAddressChanged();
            }
        }

        /// <summary>
        /// False leaves the fields blank for 0.0.0.0, as for an address not entered yet; true shows
        /// every address as its numbers.
        /// </summary>
        [DefaultValue(true)]
        public bool IPAddressDisplayControlflag
        {
            get { return displayControlFlag; }
            set { displayControlFlag = value; }
        }

        /// <summary>
        /// When set, leaving the control with the address 0.0.0.0 shows a warning beside it.
        /// </summary>
        [DefaultValue(false)]
        public bool WarnIfIpAddressIsAllZero
        {
            get { return warnIfAllZero; }
            set { warnIfAllZero = value; }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);

            int dotWidth = 6;
            // Width left after the dots, split evenly. Example: 130 wide gives (130 - 18) / 4 = 28
            // per field; with 131, 113 / 4 is still 28 and one pixel stays unused at the right.
            int fieldWidth = Math.Max(1, (ClientSize.Width - dotWidth * dots.Length) / fields.Length);
            // Centres the fields vertically and clamps to 0 when the control is shorter than a
            // field.
            int fieldTop = Math.Max(0, (ClientSize.Height - fields[0].Height) / 2);
            int x = 0;
            for (int i = 0; i < fields.Length; i++)
            {
                fields[i].SetBounds(x, fieldTop, fieldWidth, fields[i].Height);
                x += fieldWidth;
                if (i < dots.Length)
                {
                    dots[i].SetBounds(x, 0, dotWidth, ClientSize.Height);
                    x += dotWidth;
                }
            }
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            // The borderless fields and the labels take the control's colour so the whole box
            // reads as one input.
            foreach (TextBox field in fields)
                field.BackColor = BackColor;
            foreach (Label dot in dots)
                dot.BackColor = BackColor;
        }

        private void OnIPAddressChanged()
        {
            // No subscribers means no call. The address passed on is read fresh from the fields.
            if (IPAddressChanged != null)
                IPAddressChanged(this, IPAddress);
        }

        private static byte FieldValue(TextBox field)
        {
            int value;
            if (!int.TryParse(field.Text, out value))
                return 0;
            // The clamp also covers text that reaches here unclamped. Example: "300" gives 255.
            return (byte)Math.Min(255, Math.Max(0, value));
        }

        private void field_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox field = (TextBox)sender;
            int index = Array.IndexOf(fields, field);

            // A dot is never inserted. It moves focus only from a non-empty field that is not the
            // last, so typing "1.." does not skip past an empty field.
            if (e.KeyChar == '.')
            {
                e.Handled = true;
                if (field.Text.Length > 0 && index < fields.Length - 1)
                {
                    fields[index + 1].Focus();
                    fields[index + 1].SelectAll();
                }
            }
            else if (e.KeyChar == '\b' && field.SelectionStart == 0 && field.SelectionLength == 0 && index > 0)
            {
                // Backspace with the caret at the start of a field moves to the end of the
                // previous field. The keystroke is swallowed, so nothing there is deleted.
                e.Handled = true;
                fields[index - 1].Focus();
                fields[index - 1].SelectionStart = fields[index - 1].Text.Length;
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                // Other printable non-digits are dropped; control characters such as backspace
                // pass through.
                e.Handled = true;
            }
        }

        private void field_TextChanged(object sender, EventArgs e)
        {
            if (settingFields)
                return;

            TextBox field = (TextBox)sender;
            int value;
            // Example: typing "256" replaces the text with "255" and puts the caret at the end.
            // The replacement's own TextChanged returns early, and this call goes on to raise one
            // event.
            if (int.TryParse(field.Text, out value) && value > 255)
            {
                settingFields = true;
                field.Text = "255";
                field.SelectionStart = field.Text.Length;
                settingFields = false;
            }

            int index = Array.IndexOf(fields, field);
            // Only the field with focus advances, on its third digit, so text that changes without
            // focus does not pull focus into the control.
            if (field.Focused && field.Text.Length == field.MaxLength && index < fields.Length - 1)
            {
                fields[index + 1].Focus();
                fields[index + 1].SelectAll();
            }

            OnIPAddressChanged();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);

            if (!warnIfAllZero)
                return;

            // IPAddress.Any is 0.0.0.0. The warning appears just below the control for 3000 ms;
            // any other address hides an earlier warning.
            if (IPAddress.Equals(System.Net.IPAddress.Any))
                toolTip.Show("0.0.0.0 is not a usable IP address.", this, 0, Height, 3000);
            else
                toolTip.Hide(this);
        }

        protected override void Dispose(bool disposing)
        {
            // The tooltip is not held in a components container, so the control disposes it here.
            if (disposing)
                toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}

/*
 * A UserControl made of six borderless two-character TextBoxes with five "-" labels, placed by
 * hand in OnLayout like the IPv4 box. field_KeyPress lets through only hex digits, control keys
 * and separator keys. field_TextChanged moves focus onward and raises PhysicalAddressChanged.
 * AddPreFix writes fields while settingFields is true and then raises a single event. There is no
 * setter: PhysicalAddress is rebuilt from the field texts on every read.
 */
using System;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace MivaDex.Helpers.IPAddress
{
    /// <summary>
    /// Six two-digit hexadecimal fields for a MAC address. A vendor prefix given by AddPreFix
    /// fills the first fields and makes them read-only, so only the rest is typed.
    /// PhysicalAddressChanged is raised on every change.
    /// </summary>
    public class PhysicalAddressInputBox : UserControl
    {
        /// <summary>
        /// Array position is byte position; the handlers find a field's position with
        /// Array.IndexOf.
        /// </summary>
        private TextBox[] fields = new TextBox[6];
        private Label[] separators = new Label[5];
        /// <summary>
        /// True while AddPreFix writes field texts, so field_TextChanged neither moves focus nor
        /// raises the event for each write.
        /// </summary>
        private bool settingFields;

        public event PhysicalAddressChangedEventHandler PhysicalAddressChanged;

        public PhysicalAddressInputBox()
        {
            SuspendLayout();
            for (int i = 0; i < fields.Length; i++)
            {
                TextBox field = new TextBox();
                field.BorderStyle = System.Windows.Forms.BorderStyle.None;
                // Two hex digits hold exactly one byte. Upper casing shows a typed "a" as "A".
                field.MaxLength = 2;
                field.CharacterCasing = CharacterCasing.Upper;
                field.TextAlign = HorizontalAlignment.Center;
                field.ShortcutsEnabled = false;
                // Tab order follows byte order.
                field.TabIndex = i;
                field.KeyPress += new KeyPressEventHandler(field_KeyPress);
                field.TextChanged += new EventHandler(field_TextChanged);
                fields[i] = field;
                Controls.Add(field);

                if (i < separators.Length)
                {
                    Label separator = new Label();
                    separator.Text = "-";
                    separator.TextAlign = ContentAlignment.MiddleCenter;
                    separator.AutoSize = false;
                    separators[i] = separator;
                    Controls.Add(separator);
                }
            }
            // Example: 160 wide gives (160 - 30) / 6 = 21 pixels per field, with 4 pixels left
            // over at the right.
            Size = new Size(160, 20);
            ResumeLayout(false);
        }

        /// <summary>
        /// Empty fields count as 00.
        /// </summary>
        public PhysicalAddress PhysicalAddress
        {
            get
            {
                // Empty or unparsable fields give 0 through FieldValue.
                byte[] bytes = new byte[fields.Length];
                for (int i = 0; i < fields.Length; i++)
                    bytes[i] = FieldValue(fields[i]);
                return new PhysicalAddress(bytes);
            }
        }

        /// <summary>
        /// Writes the prefix bytes into the first fields and locks them; the fields after it are
        /// unlocked again, so a later, shorter prefix frees them.
        /// </summary>
        public void AddPreFix(byte[] vendorPrefix)
        {
            // A null or empty prefix gives length 0: every field is unlocked and no text changes.
            // A prefix longer than six bytes is cut to six.
            int length = vendorPrefix == null ? 0 : Math.Min(vendorPrefix.Length, fields.Length);

            settingFields = true;
            for (int i = 0; i < fields.Length; i++)
            {
                if (i < length)
                {
                    // Example: 0x0A is written as "0A".
                    fields[i].Text = vendorPrefix[i].ToString("X2");
                    fields[i].ReadOnly = true;
                    // Tab skips locked fields, so it lands on the first field the user can edit.
                    fields[i].TabStop = false;
                }
                else
                {
                    // Unlocking does not clear the text, so a field freed by a shorter prefix
                    // still shows the old prefix byte until it is edited.
                    fields[i].ReadOnly = false;
                    fields[i].TabStop = true;
                }
            }
            settingFields = false;

            // One event after all writes, carrying the complete new address.
            OnPhysicalAddressChanged();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);

            int separatorWidth = 6;
            // Dividing by six with a minimum of 1 keeps SetBounds from getting a zero or negative
            // width when the control is very narrow.
            int fieldWidth = Math.Max(1, (ClientSize.Width - separatorWidth * separators.Length) / fields.Length);
            int fieldTop = Math.Max(0, (ClientSize.Height - fields[0].Height) / 2);
            int x = 0;
            for (int i = 0; i < fields.Length; i++)
            {
                fields[i].SetBounds(x, fieldTop, fieldWidth, fields[i].Height);
                x += fieldWidth;
                if (i < separators.Length)
                {
                    separators[i].SetBounds(x, 0, separatorWidth, ClientSize.Height);
                    x += separatorWidth;
                }
            }
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            foreach (TextBox field in fields)
                field.BackColor = BackColor;
            foreach (Label separator in separators)
                separator.BackColor = BackColor;
        }

        private void OnPhysicalAddressChanged()
        {
            if (PhysicalAddressChanged != null)
                PhysicalAddressChanged(this, PhysicalAddress);
        }

        private static byte FieldValue(TextBox field)
        {
            byte value;
            // Parses as hex. Empty text fails and gives 0, and "0A" gives 10; at most two digits
            // are allowed, so the value always fits in a byte.
            if (!byte.TryParse(field.Text, System.Globalization.NumberStyles.HexNumber, null, out value))
                return 0;
            return value;
        }

        private static bool IsHexDigit(char c)
        {
            // Only ASCII hex letters and digits pass.
            return (c >= '0' && c <= '9') || (c >= 'a' && c <= 'f') || (c >= 'A' && c <= 'F');
        }

        private void field_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox field = (TextBox)sender;
            int index = Array.IndexOf(fields, field);

            // '-' or ':' is swallowed and moves to the next field even when the current field is
            // empty, unlike the dot in the IPv4 box.
            if (e.KeyChar == '-' || e.KeyChar == ':')
            {
                e.Handled = true;
                if (index < fields.Length - 1)
                {
                    fields[index + 1].Focus();
                    fields[index + 1].SelectAll();
                }
            }
            else if (!char.IsControl(e.KeyChar) && !IsHexDigit(e.KeyChar))
            {
                // Other printable characters are dropped; control keys such as backspace pass
                // through.
                e.Handled = true;
            }
        }

        private void field_TextChanged(object sender, EventArgs e)
        {
            if (settingFields)
                return;

            TextBox field = (TextBox)sender;
            int index = Array.IndexOf(fields, field);
            // The second digit fills the field and moves focus on, but only for the focused field
            // and never past the last one.
            if (field.Focused && field.Text.Length == field.MaxLength && index < fields.Length - 1)
            {
                fields[index + 1].Focus();
                fields[index + 1].SelectAll();
            }

            OnPhysicalAddressChanged();
        }
    }
}

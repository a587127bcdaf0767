using System.Drawing;
using System.Windows.Forms;
using MivaDex.Helpers.IPAddress;

namespace MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl
{
    /// <summary>
    /// A settings row with a title and an IPv4 address input (011's IPAddressInputBox).
    /// </summary>
    public class IpAddressCell : UserControl
    {
        private readonly Label titleLabel = new Label { Location = new Point(38, 3), Size = new Size(220, 20), TextAlign = ContentAlignment.MiddleLeft };
        private readonly IPAddressInputBox addressBox = new IPAddressInputBox { Location = new Point(270, 3), Size = new Size(150, 20), BackColor = SystemColors.Window };

        public IpAddressCell()
        {
            Controls.Add(titleLabel);
            Controls.Add(addressBox);
            Size = new Size(520, 26);
        }

        public string Title
        {
            get { return titleLabel.Text; }
            set { titleLabel.Text = value; }
        }

        /// <summary>
        /// The address as four bytes, one per octet.
        /// </summary>
        public byte[] Address
        {
            get { return addressBox.IPAddress.GetAddressBytes(); }
            set { addressBox.IPAddress = value == null ? null : new System.Net.IPAddress(value); }
        }

        /// <summary>
        /// Enables or disables the address input alone; the title stays as it is.
        /// </summary>
        public bool ContentsEnabled
        {
            get { return addressBox.Enabled; }
            set { addressBox.Enabled = value; }
        }
    }
}

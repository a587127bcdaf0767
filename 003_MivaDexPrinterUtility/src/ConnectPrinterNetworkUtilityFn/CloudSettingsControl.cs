/*
 * Adds a link that opens the connected printer's cloud-service settings page in the default web
 * browser. The control keeps the connection passed to its constructor, and each click checks the
 * interface type and takes the host from the port name.
 */
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.ConnectPrinterNetworkUtilityFn
{
    public partial class CloudSettingsControl : UserControl
    {
        private IPrinterConnection Connection { get; set; }

        /// <summary>
        /// CloudSettingsControlクラスのインスタンスを初期化します。
        /// </summary>
        public CloudSettingsControl(IPrinterConnection connection)
        {
            InitializeComponent();
            // Replaces the designer's fixed link text with the localized resource string.
            webConfigLinkLabel.Text = Properties.Resource.WebConfigurationLinkLabelText;
            Connection = connection;
        }

        /// <summary>
        /// プリンタのconfigページをWebブラウザで開く
        /// </summary>
        private void WebConfigLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only network connections have a host to browse to, so any other interface gets a
            // warning and the click ends there.
            if (Connection.InterfaceType != InterfaceType.Network)
            {
                var culture = Thread.CurrentThread.CurrentUICulture;
                Thread.CurrentThread.CurrentUICulture = culture;
                MessageBox.Show(Properties.Resource.Msg_Change_Connection_Message,
                    Properties.Resource.Msg_Warning_Title);
                return;
            }

            // Drops the first four characters, so PortName must start with "TCP:"; for
            // "TCP:printer01" the host is "printer01" and /html/cloudserv.htm is appended to it.
            var host = Connection.PortName.Substring("TCP:".Length);

            webConfigLinkLabel.LinkVisited = true;
            Process.Start("http://" + host + "/html/cloudserv.htm");
        }
    }
}

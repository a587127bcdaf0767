using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows;
using MivaDex.VelvoRia;
using WirelessLANUnitUtility.Properties;

namespace WirelessLANUnitUtility
{
    /// <summary>
    /// MCW10 のかんたんセットアップ: the PC's Wi-Fi adapter joins the unit's own access point
    /// ("StarWLAN-…"); the unit, the gateway of that network, gets the destination network in its
    /// configuration (StarConfiguration, over the printer SDK's Lan connection, after its login
    /// password is asked with LoginWindow); then the adapter goes back to the network it was on.
    /// </summary>
    public class McwConfigurationManager
    {
        /// <summary>
        /// かんたんセットアップ完了可否
        /// </summary>
        public bool IsCompleteEasySetup { get; private set; }

        /// <summary>
        /// The page goes back to the top page (after a completed setup).
        /// </summary>
        public bool IsBackTopPage { get; private set; }

        /// <summary>
        /// かんたんセットアップ：ProgressBar. Cancelling the password dialog sets nothing up.
        /// </summary>
        public void EasySetupWithProgressBar(string currentSSID, string destinationSSID, string destinationSSIDPassword, string targetAccessPoint, string adapterName)
        {
            IsCompleteEasySetup = false;
            IsBackTopPage = false;

            var login = new LoginWindow
            {
                Owner = Application.Current.MainWindow,
                Title = Resources.String_WirelessLAN_Setup,
                DialogTitle = (string)Application.Current.FindResource("String_Password")
            };
            if (login.ShowDialog() != true)
            {
                return;
            }
            string loginPassword = login.LogingPassword;

            new ProgressBarWindow(Resources.String_ProgressBar_ApplyingSetting_Title,
                () => EasySetup(currentSSID, destinationSSID, destinationSSIDPassword, targetAccessPoint, adapterName, loginPassword)).ShowDialog();
        }

        private void EasySetup(string currentSSID, string destinationSSID, string destinationSSIDPassword, string targetAccessPoint, string adapterName, string loginPassword)
        {
            try
            {
                if (!targetAccessPoint.Contains("StarWLAN-"))
                {
                    throw new Exception(Resources.String_Not_Specified_StarWLANUnit);
                }

                // 本体のアクセスポイントへ接続
                try
                {
                    WifiManager.Connect(adapterName, targetAccessPoint);
                }
                catch (Exception)
                {
                    throw new Exception(Resources.String_Not_Connect_MCW);
                }

                var printer = new StarPrinter(new StarConnectionSettings(InterfaceType.Lan, FindUnitAddress(adapterName), false));
                var communication = new Communication(printer);

                // 現在の設定を取得し、接続先の設定を書き込む
                string currentConfig = communication.GetStarConfig(loginPassword).Result;
                string config = new StarConfiguration().CreateNetworkSettingsJsonFormat(currentConfig, loginPassword, destinationSSID, destinationSSIDPassword);
                if (communication.SetStarConfig(config).Result != StarConfigurationSetResult.Success)
                {
                    throw new Exception(Resources.String_ApplySettings_Failed);
                }

                IsCompleteEasySetup = true;
                MessageBox.Show(Resources.String_EasySetup_Success, Resources.String_MessageBoxCaption_Success, MessageBoxButton.OK, MessageBoxImage.Information);
                IsBackTopPage = true;
            }
            catch (Exception ex)
            {
                string errorMessage = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                MessageBox.Show(errorMessage, Resources.String_MessageBoxCaption_Error, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            finally
            {
                // 元のネットワークへ戻す
                try
                {
                    WifiManager.Connect(adapterName, currentSSID);
                }
                catch (Exception)
                {
                    MessageBox.Show(Resources.String_Not_Connect_To_Specified_SSID, Resources.String_MessageBoxCaption_Error, MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
        }

        /// <summary>
        /// The unit is the IPv4 gateway of the adapter's network.
        /// </summary>
        private static string FindUnitAddress(string adapterName)
        {
            var gateway = NetworkInterface.GetAllNetworkInterfaces()
                .Where(adapter => adapter.Name == adapterName)
                .SelectMany(adapter => adapter.GetIPProperties().GatewayAddresses)
                .FirstOrDefault(address => address.Address.AddressFamily == AddressFamily.InterNetwork);
            if (gateway == null)
            {
                throw new Exception(Resources.String_Not_Detect_MCW);
            }
            return gateway.Address.ToString();
        }
    }
}

/*
 * Shows the wireless LAN status read from a shared configuration manager and adapts the page to
 * how setup or troubleshooting ended. The constructor stores the manager, and the Loaded handler
 * calls UpdateInfo, which copies every status string into its field. UpdateInfo then picks one
 * branch from the easy-setup flag, the troubleshooting flag and the infrastructure-mode flag,
 * hiding rows and buttons and recoloring warnings. Button handlers either close the hosting
 * window, first offering to launch a separate utility after a completed easy setup, or navigate to
 * a new easy setup page. The retry link refetches device status and runs UpdateInfo again on the
 * same controls.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace WirelessLANUnitUtility
{
    /// <summary>
    /// Interaction logic for WirelessLanDeviceStatusPage.xaml
    /// </summary>
    public partial class WirelessLanDeviceStatusPage : Page
    {
        /// <summary>
        /// Supplied by the creator of the page. It provides the status text and completion flags
        /// that UpdateInfo reads, and it is asked to refetch status by the retry link.
        /// </summary>
        WirelessLanConfigurationManager wirelessLan;
        public WirelessLanDeviceStatusPage(WirelessLanConfigurationManager _wirelessLan)
        {
            InitializeComponent();
            // Writes this page's name under the application-wide "PreviousPage" key, so any code
            // that reads that key later sees this page as the last one shown.
            Application.Current.Properties["PreviousPage"] = nameof(WirelessLanDeviceStatusPage);
            wirelessLan = _wirelessLan;
        }
        private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            // UseShellExecute makes the operating system open the link's absolute URI with its
            // default handler rather than treating the URI as an executable path.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(e.Uri.AbsoluteUri)
            {
                UseShellExecute = true
            });
            // Marking the event handled stops the hosting frame from also navigating to the URI
            // itself.
            e.Handled = true;
        }

        /// <summary>
        /// UpdateInfo runs on Loaded rather than in the constructor, so the named controls from
        /// InitializeComponent are in place when they are filled.
        /// </summary>
        private void ConfigurationPage_Loaded(object sender, RoutedEventArgs e)
        {
            UpdateInfo();
        }

        private void UpdateInfo()
        {
            EasySetupResult.Content = wirelessLan.EasySetupResult;

            ProductSerialNumber.Text = wirelessLan.TroubleShootingInfo.ProductSerialNumber;
            NetworkMode.Text = wirelessLan.TroubleShootingInfo.NetworkMode;
            SsidName.Text = wirelessLan.TroubleShootingInfo.SSID;
            ConnectionStatus.Text = wirelessLan.TroubleShootingInfo.ConnectionStatus;
            SecurityType.Text = wirelessLan.TroubleShootingInfo.SecurityType;
            Channel.Text = wirelessLan.TroubleShootingInfo.Channel;
            ChannelCongestion.Text = wirelessLan.TroubleShootingInfo.ChannelCongestion;
            SignalStrength.Text = wirelessLan.TroubleShootingInfo.SignalStrength;
            IPAddress.Text = wirelessLan.TroubleShootingInfo.IPAddress;
            SubnetMask.Text = wirelessLan.TroubleShootingInfo.SubnetMask;
            DefaultGateway.Text = wirelessLan.TroubleShootingInfo.DefaultGateway;
            TroubleshootingNotice.Text = wirelessLan.TroubleShootingInfo.Message;

            // Easy setup finished and troubleshooting did not: the network mode, connection and
            // congestion rows are hidden, and the rows that remain alternate AliceBlue and White.
            if (wirelessLan.IsCompleteEasySetup == true && wirelessLan.IsCompleteTroubleShooting == false )
            {
                NetworkModePanel.Visibility = Visibility.Collapsed;
                ConnectionStatusPanel.Visibility = Visibility.Collapsed;
                ChannelCongestionPanel.Visibility = Visibility.Collapsed;

                InformationGroupBox.Visibility = Visibility.Collapsed;
                RetryButton.Visibility = Visibility.Collapsed;
                
                if (wirelessLan.TroubleShootingInfo.IPAddress =="0.0.0.0") 
                {
                    InformationGroupBox.Visibility = Visibility.Visible;
                    ResetLinkPanel.Visibility = Visibility.Collapsed;
                    RetryIPaddressLinkPanel.Visibility = Visibility.Collapsed;
                }

                SsidNamePanel.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.AliceBlue);
                SecurityTyepPanel.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
                ChannelPanel.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.AliceBlue);
                SignalStrengthPanel.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
                IPAddressPanel.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.AliceBlue);
                SubnetMaskPanel.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
                DefaultGatewayPanel.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.AliceBlue);
            }
            // Neither setup nor troubleshooting finished: only mode, SSID, connection status and
            // security stay visible, and the connection text turns red if it contains the
            // not-connected resource string anywhere.
            if (wirelessLan.IsCompleteEasySetup == false && wirelessLan.IsCompleteTroubleShooting == false)
            {
                
                ChannelPanel.Visibility = Visibility.Collapsed;
                ChannelCongestionPanel.Visibility = Visibility.Collapsed;
                SignalStrengthPanel.Visibility = Visibility.Collapsed;
                IPAddressPanel.Visibility = Visibility.Collapsed;
                SubnetMaskPanel.Visibility = Visibility.Collapsed;
                DefaultGatewayPanel.Visibility = Visibility.Collapsed;

                ResetLinkPanel.Visibility = Visibility.Collapsed;
                RetryIPaddressLinkPanel.Visibility = Visibility.Collapsed;

                SetupOtherDeviceButton.Visibility = Visibility.Collapsed;

                NetworkModePanel.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.AliceBlue);
                SsidNamePanel.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
                ConnectionStatusPanel.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.AliceBlue);
                SecurityTyepPanel.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);

                if (wirelessLan.TroubleShootingInfo.ConnectionStatus.Contains(Properties.Resources.TroubleShoot_NotConnected))
                {
                    ConnectionStatus.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                }
            }
            // Troubleshooting in infrastructure mode: address rows are hidden. A not-connected
            // status (matched as a prefix) also hides the channel, congestion and signal rows.
            if (wirelessLan.TroubleShootingInfo.IsInfrastructureMode == true && 
                wirelessLan.IsCompleteTroubleShooting == true && wirelessLan.IsCompleteEasySetup == false)
            {
                EasySetupResult.Visibility = Visibility.Collapsed;

                IPAddressPanel.Visibility = Visibility.Collapsed;
                SubnetMaskPanel.Visibility = Visibility.Collapsed;
                DefaultGatewayPanel.Visibility = Visibility.Collapsed;

                RetryButton.Visibility = Visibility.Collapsed;
                RetryIPaddressLinkPanel.Visibility = Visibility.Collapsed;
                SetupOtherDeviceButton.Visibility = Visibility.Collapsed;

                NetworkModePanel.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.AliceBlue);
                SsidNamePanel.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
                ConnectionStatusPanel.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.AliceBlue);
                SecurityTyepPanel.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
                ChannelPanel.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.AliceBlue);
                ChannelCongestionPanel.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
                SignalStrengthPanel.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.AliceBlue);

                if (wirelessLan.TroubleShootingInfo.ConnectionStatus.StartsWith(Properties.Resources.TroubleShoot_NotConnected))
                {
                    ConnectionStatus.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);

                    ChannelPanel.Visibility = Visibility.Collapsed;
                    ChannelCongestionPanel.Visibility = Visibility.Collapsed;
                    SignalStrengthPanel.Visibility = Visibility.Collapsed;
                }
                // The two congestion checks run in order. If a status matched both prefixes, the
                // Orange of the second check would replace this Red, because it is assigned later.
                if (wirelessLan.TroubleShootingInfo.ChannelCongestion.StartsWith(Properties.Resources.TroubleShoot_VeryCrowded)
                    && wirelessLan.TroubleShootingInfo.ConnectionStatus.StartsWith(Properties.Resources.TroubleShoot_Connected))
                {
                    ChannelCongestion.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                    ResetLinkPanel.Visibility = Visibility.Collapsed;
                }
                if (wirelessLan.TroubleShootingInfo.ChannelCongestion.StartsWith(Properties.Resources.TroubleShoot_Crowded)
                    && wirelessLan.TroubleShootingInfo.ConnectionStatus.StartsWith(Properties.Resources.TroubleShoot_Connected))
                {
                    ChannelCongestion.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Orange);
                    ResetLinkPanel.Visibility = Visibility.Collapsed;
                }
                // A clear channel on a connected link leaves nothing to advise, so the whole
                // information box is hidden.
                if (wirelessLan.TroubleShootingInfo.ChannelCongestion.StartsWith(Properties.Resources.TroubleShoot_Clear)
                    && wirelessLan.TroubleShootingInfo.ConnectionStatus.StartsWith(Properties.Resources.TroubleShoot_Connected))
                {
                    InformationGroupBox.Visibility = Visibility.Collapsed;
                }
            }
            // Troubleshooting outside infrastructure mode: only mode, SSID, security and channel
            // remain, striped AliceBlue, White, AliceBlue, White.
            if (wirelessLan.TroubleShootingInfo.IsInfrastructureMode == false &&
                wirelessLan.IsCompleteTroubleShooting == true && wirelessLan.IsCompleteEasySetup == false)
            {
                EasySetupResult.Visibility = Visibility.Collapsed;
                
                ConnectionStatusPanel.Visibility = Visibility.Collapsed;
                ChannelCongestionPanel.Visibility = Visibility.Collapsed;
                SignalStrengthPanel.Visibility = Visibility.Collapsed;
                IPAddressPanel.Visibility = Visibility.Collapsed;
                SubnetMaskPanel.Visibility = Visibility.Collapsed;
                DefaultGatewayPanel.Visibility = Visibility.Collapsed;

                ResetLinkPanel.Visibility = Visibility.Collapsed;

                RetryButton.Visibility = Visibility.Collapsed;
                RetryIPaddressLinkPanel.Visibility = Visibility.Collapsed;
                SetupOtherDeviceButton.Visibility = Visibility.Collapsed;

                NetworkModePanel.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.AliceBlue);
                SsidNamePanel.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
                SecurityTyepPanel.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.AliceBlue);
                ChannelPanel.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
            }
        }

        /// <summary>
        /// After a completed easy setup, the user is asked whether to start the utility, but only
        /// when no process with that name is already running. Every path then closes the window
        /// that hosts this page.
        /// </summary>
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            if (wirelessLan.IsCompleteEasySetup == true)
            {
                bool printerUtilityStartFlag = false;

                System.Diagnostics.Process[] p = System.Diagnostics.Process.GetProcessesByName("PrinterUtility");

                // The loop body runs at most once, so the flag ends up true exactly when at least
                // one matching process was found, the same as testing p.Length > 0.
                for (int i = 0; i < p.Length; i++)
                {
                    printerUtilityStartFlag = true;
                    break;
                }

                if (!printerUtilityStartFlag)
                {
                    if (MessageBox.Show(
                        Application.Current.MainWindow,
                        Properties.Resources.String_Start_PrinterUtility,
                        Properties.Resources.String_MessageBoxCaption_Success,
                        MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        System.Diagnostics.Process.Start(GetPrinterUtilityPath());
                    }
                }
            }
            var window = Window.GetWindow(this);
            window.Close();
            return;
        }

        /// <summary>
        /// Builds the utility's path from the SystemDrive environment variable, choosing the
        /// Program Files folder by operating-system bitness. For example, with SystemDrive "C:" on
        /// a 64-bit system the result starts with "C:\Program Files (x86)\". The path is only built
        /// here, not checked for existence.
        /// </summary>
        private string GetPrinterUtilityPath()
        {
            string PrinterUtilityPath = string.Empty;

            if (Environment.Is64BitOperatingSystem)
            {
                PrinterUtilityPath = Environment.GetEnvironmentVariable("SystemDrive") + @"\Program Files (x86)\StarNorberia\PrinterSoftwareformPOP\PrinterUtility.exe";
            }
            else
            {
                PrinterUtilityPath = Environment.GetEnvironmentVariable("SystemDrive") + @"\Program Files\MivaDex\PrinterSoftwareformPOP\PrinterUtility.exe";
            }
            return PrinterUtilityPath;
        }

        /// <summary>
        /// Restarts the setup flow on a new easy setup page after the user confirms the retry
        /// message. That page is created without this page's configuration manager.
        /// </summary>
        private void RetryButton_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show(Application.Current.MainWindow, Properties.Resources.WlanSetting_RetrySetupMessage,
                    Properties.Resources.String_Retry,
                    MessageBoxButton.OK, MessageBoxImage.Question) == MessageBoxResult.OK)
            {
                NavigationService.Navigate(new WirelessLanEasySetupPage());
            }
        }
        private void RetryIPAddressHyperLink_Click(object sender, RoutedEventArgs e)
        {
            wirelessLan.BlePasskey = wirelessLan.BlePasskey;
            // Refetches device status through the manager, which updates the TroubleShootingInfo
            // that the following UpdateInfo call reads back into the fields.
            wirelessLan.FetchDeviceStatusWithProgressBar();
            UpdateInfo();
        }
        /// <summary>
        /// Starts another setup on a new easy setup page without any confirmation, and does not
        /// pass the current manager to it.
        /// </summary>
        private void SetupOtherDeviceButton_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new WirelessLanEasySetupPage());
        }
    }
}

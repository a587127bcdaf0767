/*
 * A WPF page that collects a target SSID, a Wi-Fi password and a six-character BLE passkey, then
 * passes them to a WirelessLanConfigurationManager to run the setup. On load, a modal progress
 * window is given the adapter query as a callback, and the SSID box is prefilled from the first
 * adapter's SSID. Each text or password change copies the controls into the three string fields
 * and re-checks them. Apply is enabled only when all three checks pass. Apply checks Bluetooth,
 * asks for confirmation and runs the setup, then opens the device status page when troubleshooting
 * info is returned.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Navigation;
using WirelessLANUnitUtility.Common;
using static WirelessLANUnitUtility.Common.Status;

namespace WirelessLANUnitUtility
{
    /// <summary>
    /// EasySetupPage.xaml の相互作用ロジック
    /// </summary>
    public partial class WirelessLanEasySetupPage : Page
    {
        /// <summary>
        /// Copies of the control values made by UpdateInputTextBox; they stay null until it first
        /// runs, so the IsValid checks depend on it running first.
        /// </summary>
        private string destinationSSID;
        private string destinationSSIDPassword;
        private string blePasskey;
        private List<WifiManager.NetworkAdapterInfo> networkAdapterList;
        public WirelessLanEasySetupPage()
        {
            InitializeComponent();
            // Apply stays disabled until the inputs pass validation.
            UpdateSetupButton(false);
            SetPassKeyFilter();
            SetInputRegectedEvent();
            Application.Current.Properties["PreviousPage"] = nameof(WirelessLanEasySetupPage);
        }

        private async void ApplyButton_Click(object sender, RoutedEventArgs e)
        {
            // ConfigureAwait(true) keeps the rest of the handler on the UI thread, which the
            // message boxes and control access need.
            if (await BluetoothHelper.IsBluetoothOffAsync().ConfigureAwait(true))
            {
                MessageBox.Show(Properties.Resources.String_Error_BT_Settings_OFF, Properties.Resources.String_MessageBoxCaption_Error, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            MessageBoxResult result = MessageBox.Show((string)FindResource(nameof(Properties.Resources.String_Apply_Message)),
                (string)FindResource(nameof(Properties.Resources.String_Confirm_Title)), MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (result == MessageBoxResult.Yes)
            {
                // Disables Apply while the setup runs and re-reads the controls, so the manager
                // gets the current values.
                UpdateSetupButton(false);
                UpdateInputTextBox();
                var easySetup = new WirelessLanConfigurationManager()
                {
                    BlePasskey = blePasskey,
                    DestinationSSID = destinationSSID,
                    DestinationSSIDPassword = destinationSSIDPassword
                };
                easySetup.EasySetupWithProgressBar();
                // Apply is re-enabled whatever the setup outcome was.
                UpdateSetupButton();
                // With no troubleshooting info the user stays on this page.
                if (easySetup.TroubleShootingInfo != null)
                {
                    NavigationService.Navigate(new WirelessLanDeviceStatusPage(easySetup));
                }
            }
        }

        private void EasySetupPage_Loaded(object sender, RoutedEventArgs e)
        {
            // The SSID prefill below runs only after ShowDialog returns and reads the list that
            // the callback fills.
            ProgressBarWindow progressBarWindow = new ProgressBarWindow((string)FindResource(nameof(Properties.Resources.String_ProgressBar_Communication_Title)), WhenEasySetupPageLoaded);
            progressBarWindow.ShowDialog();
            UpdateConnectedSSIDTextBox();
        }

        private void WhenEasySetupPageLoaded()
        {
            try
            {
                UpdateSetupButton(false);
                // UpdateSetupButton goes through Dispatcher.Invoke, so it can also be called off
                // the UI thread.
                networkAdapterList = WifiManager.GetNetworkAdapterList();
            }
            catch (Exception)
            {
                // Any failure leaves an empty list, so the prefill step simply skips.
                networkAdapterList = new List<WifiManager.NetworkAdapterInfo>();
            }
        }

        private void UpdateConnectedSSIDTextBox()
        {
            // Only the first adapter is used, and nothing is filled in when its SSID equals the
            // localized "not found" string.
            if (networkAdapterList == null || networkAdapterList.Count == 0 || string.Compare(networkAdapterList[0].SSID, (string)FindResource(nameof(Properties.Resources.String_Not_Found))) == 0)
            {
                return;
            }
            inputSSIDTextBox.Text = networkAdapterList[0].SSID;
        }

        private void UnmaskCheckBox_Click(object sender, RoutedEventArgs e)
        {
            // A null IsChecked counts as unchecked, which is the same rule UpdateInputTextBox uses
            // to pick its source.
            if (unmaskCheckBox.IsChecked.GetValueOrDefault())
            {
                passwordTextBoxPanel.Visibility = Visibility.Visible;
                passwordBoxPanel.Visibility = Visibility.Collapsed;
                // Copies the password across so the box being shown keeps the value typed in the
                // hidden one.
                passwordTextBox.Text = passwordBox.Password;
            }
            else
            {
                passwordTextBoxPanel.Visibility = Visibility.Collapsed;
                passwordBoxPanel.Visibility = Visibility.Visible;
                passwordBox.Password = passwordTextBox.Text;
            }
        }

        private void ProhibitPaste(object sender, ExecutedRoutedEventArgs e)
        {
            // 貼り付けの禁止
            if (e.Command == ApplicationCommands.Paste)
            {
                // Marking the paste command handled stops it from running.
                e.Handled = true;
            }
        }

        private void inputPasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            VaildateApplyButton();
        }

        private void inputTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            VaildateApplyButton();
        }

        private void VaildateApplyButton()
        {
            UpdateInputTextBox();
            // For example, SSID "Home" with passkey "12345" stays disabled. With "123456" and an
            // empty password it is enabled. With password "abc" it is disabled again.
            if (IsValidSSID() && IsValidPassKey() && IsPassword())
            {
                UpdateSetupButton(true);
            }
            else
            {
                UpdateSetupButton(false);
            }
        }

        private bool IsValidSSID()
        {
            if (destinationSSID.Length > 0)
            {
                return true;
            }
            return false;
        }

        private bool IsValidPassKey()
        {
            if (blePasskey.Length == 6)
            {
                return true;
            }
            return false;
        }

        private bool IsPassword()
        {
            UpdateInputTextBox();
            // An empty password passes, but lengths 1 to 7 fail.
            if (destinationSSIDPassword.Length == 0 || destinationSSIDPassword.Length >= 8)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 適用ボタンの状態を更新
        /// </summary>
        /// <param name="isEnableSetupButton">ボタンの状態</param>
        private void UpdateSetupButton(bool isEnableSetupButton = true)
        {
            // Invoke runs the change on the UI thread and blocks until it finishes.
            Application.Current.Dispatcher.Invoke(() =>
            {
                ApplyButton.IsEnabled = isEnableSetupButton;
            });
        }

        private void UpdateInputTextBox()
        {
            destinationSSID = inputSSIDTextBox.Text;
            blePasskey = PassKeyTextBlock.Text;
            // Reads whichever password control is shown, so the value matches what the user sees.
            if (unmaskCheckBox.IsChecked.GetValueOrDefault())
            {
                destinationSSIDPassword = passwordTextBox.Text;
            }
            else
            {
                destinationSSIDPassword = passwordBox.Password;
            }
        }

        private void SetPassKeyFilter()
        {
            PassKeyTextBlock.MaxLength = 6;
            // Together with MaxLength 6, the length check in IsValidPassKey requires exactly six
            // characters from this pattern.
            PassKeyTextBlock.FilterPattern = "^[0-9]+$";
        }

        private void SetInputRegectedEvent()
        {
            // Subscribed once, from the constructor.
            PassKeyTextBlock.InputRejectedEvent += PasskeyTextBlock_InputRejectedEvent;
        }

        private void PasskeyTextBlock_InputRejectedEvent(object sender, InputRejectedEventArgs e)
        {
            // Shows an error message when the passkey box rejects typed input.
            MessageBox.Show((string)Application.Current.FindResource(nameof(Properties.Resources.NotSupportedCharacterOnlyNumberMessage)),
                (string)Application.Current.FindResource(nameof(Properties.Resources.String_MessageBoxCaption_Error)), MessageBoxButton.OK, MessageBoxImage.Hand);
        }
    }
}

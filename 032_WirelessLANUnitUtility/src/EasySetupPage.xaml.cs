/*
 * Runs the quick-setup screen. On load, a modal progress dialog scans for access points and keeps
 * only the SSIDs that contain "StarWLAN-". The same step reads the PC's network adapters. The two
 * combo boxes are then filled, and the target SSID is pre-filled from the first adapter SSID that
 * is not the not-found text. Apply asks for confirmation and checks Wi-Fi, then reads the target
 * SSID and the password from whichever password control is visible. It hands these, with the
 * selected adapter's SSID and name, to McwConfigurationManager. The fields accessPointList and
 * networkAdapterList carry the scan results from the load step to the combo boxes and to Apply.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Security.Cryptography.X509Certificates;
using System.Management;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Navigation;
using System.Security.Policy;

namespace WirelessLANUnitUtility
{
    /// <summary>
    /// EasySetupPage.xaml の相互作用ロジック
    /// </summary>
    ///

    public partial class EasySetupPage : Page
    {
        // 新設定:設定先SSID情報
        private string destinationSSID;
        private string destinationSSIDPassword;

        // アクセスポイント情報のリスト
        private List<string> accessPointList = new List<string>();
        // アクセスポイントの接続先
        private string targetAccessPoint;

        // McwConfigurationManagerのインスタンス
        private McwConfigurationManager mcwConfigurationManager;

        // ネットワークアダプタ情報
        private List<WifiManager.NetworkAdapterInfo> networkAdapterList;

        public EasySetupPage()
        {
            InitializeComponent();

            // Stores this page's name under "PreviousPage" in the application-wide property bag,
            // so any code that reads that key sees this page as the latest one built.
            Application.Current.Properties["PreviousPage"] = "EasySetupPage";

            // サーバ証明書の正当性検査にコールバックを使用
            ServicePointManager.ServerCertificateValidationCallback += (sendr, cert, chain, sslPolicyErrors) => true;
        }

        /// <summary>
        /// 適応ボタンが押された処理
        /// </summary>
        private void SetupButton_Click(object sender, RoutedEventArgs e)
        {
            // Nothing happens unless the user answers Yes to the apply confirmation; answering No
            // leaves the page and its inputs unchanged.
            if (MessageBox.Show(
                (string)FindResource("String_Apply_Message"),
                (string)FindResource("String_Confirm_Title"),
                MessageBoxButton.YesNo,
                MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                // Wi-Fiが無効ならWi-Fi設定を開くか確認する
                if (!WifiManager.IsWiFiEnabled())
                {
                    // With Wi-Fi off, setup is abandoned whatever the answer; Yes also opens the
                    // system Wi-Fi settings. The button is still enabled because it has not been
                    // disabled yet.
                    if (MessageBox.Show(
                        (string)FindResource("String_ErrorMessage_No_Wifi_Interface") + Environment.NewLine +
                        (string)FindResource("String_ErrorMessage_Open_Wifi_Settings"),
                        (string)FindResource("String_Confirm_Title"),
                        MessageBoxButton.YesNo,
                        MessageBoxImage.Information) == MessageBoxResult.Yes)
                    {
                        WifiManager.OpenWifiSetting();
                        return;
                    }
                    else
                    {
                        return;
                    }
                }

                // Disabled before the call so it cannot be pressed again while setup runs; it is
                // re-enabled once EasySetupWithProgressBar returns.
                setupButton.IsEnabled = false;

                    // The selected index of connectedSSIDComboBox is used directly as an index
                    // into networkAdapterList. This lines up because UpdateConnectedSSIDComboBox
                    // adds one item per adapter, in list order.
                    targetAccessPoint = accessPointsComboBox.SelectedItem.ToString();
                    destinationSSID = inputSSIDTextBox.Text;
                // The password is read from the control that is currently shown: the plain TextBox
                // when unmasked, otherwise the PasswordBox. UnmaskCheckBox_Click copies the value
                // across on each toggle, so both paths see what the user typed.
                if (unmaskCheckBox.IsChecked == true)
                    destinationSSIDPassword = passwordTextBox.Text;
                else
                    destinationSSIDPassword = passwordBox.Password;

                // McwConfigurationManagerを呼び出す
                mcwConfigurationManager = new McwConfigurationManager();

                // かんたん設定を実行するメソッドを呼び出す
                mcwConfigurationManager.EasySetupWithProgressBar(
                    networkAdapterList[connectedSSIDComboBox.SelectedIndex].SSID,
                    destinationSSID,
                    destinationSSIDPassword,
                    targetAccessPoint,
                    networkAdapterList[connectedSSIDComboBox.SelectedIndex].AdapterName
                    );

                // かんたん設定の処理が完了したなら、適応ボタンを操作できるように戻す
                setupButton.IsEnabled = true;

                // Returns to the main menu only when the manager reports both that setup completed
                // and that it should go back to the top page; otherwise the user stays here with
                // the entered values.
                if (mcwConfigurationManager.IsCompleteEasySetup && mcwConfigurationManager.IsBackTopPage)
                {
                    NavigationService.Navigate(new Uri("MCW10MainPage.xaml", UriKind.Relative));
                }
             }
            else
            {
                // 何もしない(盛大にスルーする)
            }
        }

        /// <summary>
        /// 適応ボタンを操作可/不可にする
        /// </summary>
        /// <param name="isEnableSetupButton">適応ボタンを操作できるようにするか</param>
        private void UpdateSetupButton(bool isEnableSetupButton = true)
        {
            // Dispatcher.Invoke runs the assignment on the UI thread, so the button can be updated
            // even if WhenEasySetupPageLoaded runs on another thread.
            Application.Current.Dispatcher.Invoke(() =>
            {
                setupButton.IsEnabled = isEnableSetupButton;
            });
        }

        /// <summary>
        /// EasySetupページがロードされた時に呼び出すメソッド(アクセスポイントの検索)
        /// </summary>
        private void WhenEasySetupPageLoaded()
        {
            // Runs inside the ProgressBarWindow opened by EasySetupPage_Loaded. It only fills
            // accessPointList and networkAdapterList; the combo boxes are filled after the dialog
            // closes. Any exception is swallowed, so a failure leaves the fields as they were at
            // that point.
            try
            {
                //「適用」ボタンを操作可能に
                UpdateSetupButton(true);

                //アクセスポイントを検索
                accessPointList = WifiManager.GetAccessPoints();
                // MediaConverterのSSIDを抽出して表示する
                accessPointList = ExtractMcwSSID(accessPointList);

                // 汎用プログラムを用いて自分のSSIDを取得する試験
                networkAdapterList = WifiManager.GetNetworkAdapterList();

                //「適用」ボタンを操作可能に
                UpdateSetupButton(true);

                // An empty scan result is replaced by a single not-found entry, so the access
                // point combo box gets one item instead of none.
                if (accessPointList.Count == 0)//アクセスポイントが見つからない場合
                    accessPointList.Add(FindResource("String_Not_Found").ToString());
            }
            catch (Exception)
            {
                // 何もしない(盛大にスルーする)
            }
        }

        /// <summary>
        /// SSIDのリストからMediaConverterのSSIDを抽出する
        /// </summary>
        /// <param name="list">接続先候補のSSIDを保持しているリスト</param>
        /// <returns>StarWLAN-を含むSSIDのリスト</returns>
        private List<string> ExtractMcwSSID(List<string> list)
        {
            // Keeps each entry that contains "StarWLAN-" anywhere, case-sensitively, in original
            // order and including duplicates. For example, ["StarWLAN-01", "Home",
            // "OldStarWLAN-2"] yields ["StarWLAN-01", "OldStarWLAN-2"], and an empty input yields
            // an empty list.
            var starWlanSsids = new List<string>();

            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].Contains("StarWLAN-"))
                {
                    starWlanSsids.Add(list[i]);
                }
            }
            return starWlanSsids;
        }

        /// <summary>
        /// アクセスポイントコンボボックスを更新する処理
        /// </summary>
        private void UpdateAccessPointComboBox()
        {
            // 念のため、accessPointsComboBoxの中身を空にしておく
            if (accessPointsComboBox.Items.Count != 0)
            {
                // Clearing first means repeated calls rebuild the list rather than append to it.
                accessPointsComboBox.Items.Clear();
            }

            // SSIDのリストをcomboBoxにセットする
            for (int i = 0; i < accessPointList.Count; i++)
            {
                // A repeated SSID is added only once, at the position of its first occurrence.
                if (!accessPointsComboBox.Items.Contains(accessPointList[i]))
                    accessPointsComboBox.Items.Add(accessPointList[i]);
            }

            // デフォルト値(非選択状態)は避けるため、SSID一覧に変更がある場合は初期選択位置を一番最初の要素と同じにしておく
            if (accessPointsComboBox.Items.Count != 0)
            {
                // Selecting the first item means SetupButton_Click finds an access point already
                // selected.
                accessPointsComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 自分のSSIDコンボボックスを更新する処理
        /// </summary>
        private void UpdateConnectedSSIDComboBox()
        {
            // A null list means the adapter query never assigned the field, for example because
            // WhenEasySetupPageLoaded caught an exception first; the combo box is then left
            // untouched.
            if (this.networkAdapterList == null)
            {
                return;
            }

            // 念のため、connectedSSIDComboBoxの中身を空にしておく
            if (connectedSSIDComboBox.Items.Count != 0)
            {
                connectedSSIDComboBox.Items.Clear();
            }

            // SSIDのリストをcomboBoxにセットする
            for (int i = 0; i < this.networkAdapterList.Count; i++)
            {
                // One item per adapter, in list order, so combo index i refers to
                // networkAdapterList[i].
                connectedSSIDComboBox.Items.Add(this.networkAdapterList[i].SSID);
            }

            // アプリ起動時、またはアクセスポイントのSSID一覧が更新された時に実行
            if (connectedSSIDComboBox.Items.Count != 0)
            {
                // 自分が「Not Found」以外のSSIDに接続している場合は、そのSSIDを選択して設定先SSIDにコピーする
                for (int i = 0; i < connectedSSIDComboBox.Items.Count; i++)
                {
                    // Each SelectedIndex change raises ConnectedSSIDComboBox_SelectionChanged,
                    // which writes inputSSIDTextBox the same way this loop does. For items ["Not
                    // Found", "Office"], index 0 is passed over and "Office" is selected and
                    // copied. If every item is the not-found text, the last pass resets to index 0
                    // and clears the target SSID.
                    connectedSSIDComboBox.SelectedIndex = i;
                    String notFoundStr = FindResource("String_Not_Found").ToString();
                    if (!connectedSSIDComboBox.SelectedItem.ToString().Equals(notFoundStr))
                    {                        
                        inputSSIDTextBox.Text = connectedSSIDComboBox.SelectedItem.ToString();
                        break;
                    }
                    else if (i == connectedSSIDComboBox.Items.Count-1)
                    {
                        connectedSSIDComboBox.SelectedIndex = 0;
                        inputSSIDTextBox.Text = "";
                    }
                }
            }
        }

        /// <summary>
        /// Order matters. ShowDialog is modal, so the combo boxes are filled only from a finished
        /// scan. The Wi-Fi check runs last, so its disabling of the button overrides the enabling
        /// done by the scan step and by the SSID TextChanged handler.
        /// </summary>
        private void EasySetupPage_Loaded(object sender, RoutedEventArgs e)
        {
            // アクセスポイントの検索開始
            ProgressBarWindow progressBarWindow = new ProgressBarWindow((string)FindResource("String_ProgressBar_Communication_Title"), WhenEasySetupPageLoaded);
            progressBarWindow.ShowDialog();

            // 検索して見つかったアクセスポイントをコンボボックスに表示
            // Memo: ProgressBarWindowが閉じないと処理がここまで到達しない
            UpdateAccessPointComboBox();
            UpdateConnectedSSIDComboBox();
            // アダプタがオフならミニガイドを表示
            if (!WifiManager.IsWiFiEnabled())
            {
                MessageBoxResult result = MessageBox.Show(
                    (string)FindResource("String_ErrorMessage_No_Wifi_Interface") + Environment.NewLine +
                    (string)FindResource("String_ErrorMessage_Open_Wifi_Settings"),
                    (string)FindResource("String_Confirm_Title"),
                    MessageBoxButton.YesNo,
                    MessageBoxImage.Information);
                // Disabled after the combo boxes are filled because pre-filling the SSID may have
                // re-enabled it. Yes opens the Wi-Fi settings and stays on this page; No stores a
                // guide page count in the application-wide properties and moves to
                // SetupGuide.xaml.
                setupButton.IsEnabled = false;
                if (result == MessageBoxResult.Yes)
                {
                    WifiManager.OpenWifiSetting();
                }
                else
                {
                    Application.Current.Properties["EasySetupGuidePageCount"] = 4;
                    NavigationService.Navigate(new Uri("SetupGuide.xaml", UriKind.Relative));
                }
            }
        }

        /// <summary>
        /// チェックボックスのチェック状態。設定先SSIDのパスワードを表示するかしないかの処理
        /// </summary>
        private void UnmaskCheckBox_Click(object sender, RoutedEventArgs e)
        {
            // PasswordBox.Password is not a dependency property, so the value is copied by hand
            // into whichever control becomes visible. This keeps the typed password when switching
            // between the masked and plain views.
            if (unmaskCheckBox.IsChecked == true)
            {
                passwordTextBoxPanel.Visibility = Visibility.Visible;
                passwordBoxPanel.Visibility = Visibility.Collapsed;
                passwordTextBox.Text = passwordBox.Password;
            }
            else
            {
                passwordTextBoxPanel.Visibility = Visibility.Collapsed;
                passwordBoxPanel.Visibility = Visibility.Visible;
                passwordBox.Password = passwordTextBox.Text;
            }
        }

        /// <summary>
        /// 自分のSSID(connectedSSIDComboBox)で要素が選択された時のイベント
        /// </summary>
        private void ConnectedSSIDComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Acts only while the box has items. The selected text is copied into the target SSID
            // unless it equals the not-found resource text; in that case the target SSID is
            // cleared so the placeholder is never applied.
            if (connectedSSIDComboBox.Items.Count != 0)
            {
                String notFoundStr = FindResource("String_Not_Found").ToString();
                if (!connectedSSIDComboBox.SelectedItem.ToString().Equals(notFoundStr))
                {
                    // 項目が「Not Found」以外に変更されたなら設定先SSIDにコピー
                    inputSSIDTextBox.Text = connectedSSIDComboBox.SelectedItem.ToString();
                }
                else
                {
                    // 項目が「Not Found」に変更されたなら設定先SSIDは空にする
                    inputSSIDTextBox.Text = "";
                }
            }
        }

        /// <summary>
        /// 貼り付け禁止
        /// </summary>
        private void ProhibitPaste(object sender, ExecutedRoutedEventArgs e)
        {
            // Pasteコマンドなら禁止
            if (e.Command == ApplicationCommands.Paste)
            {
                // Marking the Paste command handled stops the paste from reaching the control; any
                // other command passes through unchanged.
                e.Handled = true;
            }
        }

        /// <summary>
        /// 設定先SSIDの変更を検出し、SSIDとして使用不可能な文字列が含まれている場合は赤文字で警告を表示する
        /// </summary>
        private void inputSSIDTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The colour and the button state follow separate rules. Forbidden characters turn the
            // description red and disable Apply, while empty text disables Apply but keeps the
            // description black. Because this runs on every text change, including pre-fills from
            // the SSID combo box, it sets the button state after each one.
            var inputSsidText = (sender as TextBox).Text;

            // 入力された文字列に禁止文字が含まれている場合は字体の色を赤く。それ以外は黒くする。
            label_SSID_Description.Foreground
                = McwPortInfo.ContainsSsidForbiddenChars(inputSsidText) ?
                    new SolidColorBrush(Colors.Red) : new SolidColorBrush(Colors.Black);

            // SSIDとして使用できない場合試行ボタンを無効にする
            if (McwPortInfo.ContainsSsidForbiddenChars(inputSsidText) || string.IsNullOrEmpty(inputSsidText))
            {
                setupButton.IsEnabled = false;
            }
            else
            {
                setupButton.IsEnabled = true;
            }
        }
    }
}

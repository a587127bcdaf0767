/*
 * Builds a two-entry menu for the wireless LAN model, with easy setup and troubleshooting, and
 * binds it to the list view. Clicking an entry's panel navigates to that entry's relative page
 * path. Unlike the model selection page, it keeps the back stack, so the user can return to
 * earlier pages.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace WirelessLANUnitUtility
{
    /// <summary>
    ///     WirelessLanMainPage.xaml の相互作用ロジック
    /// </summary>
    public partial class WirelessLanMainPage : Page
    {
        private ObservableCollection<MenuListView> _menuList = new ObservableCollection<MenuListView>();

        public WirelessLanMainPage()
        {
            InitializeComponent();
            // Each entry's Content is looked up through FindResource, which throws if the key is
            // missing.
            _menuList.Add(new MenuListView
            {
                Content = (string)FindResource("TextBlock_WLAN_Easysetup_Title"),
                PageSource = "WirelessLanEasySetupPasskeyPage.xaml"
            });
            _menuList.Add(new MenuListView
            {
                Content = (string)FindResource("TextBlock_WLAN_TroubleShooting_Title"),
                PageSource = "WirelessLanTroubleshootPasskeyPage.xaml"
            });


            mainMenuListView.ItemsSource = _menuList;

            // Written when the page is constructed, not when it is loaded, so other code reading
            // "PreviousPage" sees this page as soon as an instance exists.
            Application.Current.Properties["PreviousPage"] = "WirelessLanMainPage";


            System.Net.ServicePointManager.ServerCertificateValidationCallback += (sender, cert, chain, sslPolicyErrors) => { return true; };
        }

        private void StackPanel_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Assumes sender is a StackPanel whose DataContext is a MenuListView item; otherwise
            // the cast throws.
            var obj = (MenuListView)((StackPanel)sender).DataContext;

            NavigationService.Navigate(new Uri(obj.PageSource, UriKind.Relative));
        }


        private void MainPage_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}

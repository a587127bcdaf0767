/*
 * Builds the main menu. Two entries, each pairing a localized title with a relative XAML page
 * path, are bound to the list view, and a mouse press on an entry's panel navigates to that
 * entry's page.
 */
using System;
using System.Collections.ObjectModel;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;

namespace WirelessLANUnitUtility
{
    /// <summary>
    /// MCW10MainPage.xaml の相互作用ロジック
    /// </summary>
    ///
    public partial class MCW10MainPage : Page
    {
        private ObservableCollection<MenuListView> _menuList = new ObservableCollection<MenuListView>();

        public MCW10MainPage()
        {
            InitializeComponent();

            // まずは必要なページを増やしたメンバを所属させる
            _menuList.Add(new MenuListView()
            {
                Content = (string)FindResource("TextBlock_Easy_Setup_Title"),
                PageSource = "EasySetupPage.xaml"
            });
            _menuList.Add(new MenuListView()
            {
                Content = (string)FindResource("TextBlock_Configuration_Title"),
                PageSource = "ConfigurationPage.xaml"
            });

            mainMenuListView.ItemsSource = _menuList;

            // 直前がこのページであることを知らせる
            Application.Current.Properties["PreviousPage"] = "MCW10MainPage";

            // サーバ証明書の正当性検査にコールバックを使用
            ServicePointManager.ServerCertificateValidationCallback += (sendr, cert, chain, sslPolicyErrors) => true;
        }

        private void StackPanel_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // The panel's DataContext is the MenuListView item it was generated for from
            // ItemsSource, so the cast expects the handler to be attached only to item panels.
            MenuListView item = (MenuListView)((StackPanel)sender).DataContext;
            NavigationService.Navigate(new Uri(item.PageSource, UriKind.Relative));
        }

        private void MainPage_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }

    /// <summary>
    /// Plain data holder for one menu entry: Content is the shown text and PageSource a page path
    /// resolved relative to the current page.
    /// </summary>
    class MenuListView
    {
        public string Content { get; set; }
        public string PageSource { get; set; }
    }
}

/*
 * Builds a two-entry model menu, each entry pairing a localized title from resources with a
 * relative XAML page path, and binds it to the list view. Clicking an entry's panel reads its
 * MenuListView from the panel's DataContext and navigates to that path. Both handlers empty the
 * navigation back stack first, so this page always sits at the root with no history behind it.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace WirelessLANUnitUtility
{
    /// <summary>
    ///     SelectModelPage.xaml の相互作用ロジック
    /// </summary>
    public partial class SelectModelPage : Page
    {
        private ObservableCollection<MenuListView> _menuList = new ObservableCollection<MenuListView>();

        public SelectModelPage()
        {
            InitializeComponent();
            // FindResource throws if the title key is missing from the resources, so each key must
            // exist.
            _menuList.Add(new MenuListView
            {
                Content = (string)FindResource("TextBlock_MCD10_Title"),
                PageSource = "WirelessLanMainPage.xaml"
            });
            _menuList.Add(new MenuListView
            {
                Content = (string)FindResource("TextBlock_MCW10_Title"),
                PageSource = "MCW10MainPage.xaml"
            });


            mainMenuListView.ItemsSource = _menuList;
        }

        private void StackPanel_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            while (NavigationService.CanGoBack) {
                NavigationService.RemoveBackEntry();
            }
            // Assumes sender is a StackPanel whose DataContext is one of the bound menu items; any
            // other sender throws InvalidCastException.
            var obj = (MenuListView)((StackPanel)sender).DataContext;

            NavigationService.Navigate(new Uri(obj.PageSource, UriKind.Relative));
        }


        private void MainPage_Loaded(object sender, RoutedEventArgs e)
        {
            while (NavigationService.CanGoBack) {
                NavigationService.RemoveBackEntry();
            }
            // Marks this page as the last one shown, under the shared "PreviousPage" key.
            Application.Current.Properties["PreviousPage"] = "SelectModelPage";
        }
    }
}

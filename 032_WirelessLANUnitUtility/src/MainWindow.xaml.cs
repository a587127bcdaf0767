/*
 * Hosts the application's pages in a navigation window; beyond loading its XAML layout it adds no
 * logic.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace WirelessLANUnitUtility
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : NavigationWindow
    {
        public MainWindow()
        {
            InitializeComponent();
        }
    }
}

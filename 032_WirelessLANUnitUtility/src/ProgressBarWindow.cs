using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace WirelessLANUnitUtility
{
    /// <summary>
    /// 進捗表示ウィンドウ: ShowDialog shows a running progress bar, runs the work on a worker thread
    /// and closes when the work ends. The work may block on the printer SDK's tasks and calls
    /// Dispatcher.Invoke, so it must not run on the UI thread. It starts only once the window is
    /// shown, so a work that ends at once cannot close the window before it opens.
    /// </summary>
    public class ProgressBarWindow : Window
    {
        private readonly Action work;

        public ProgressBarWindow(string title, Action work)
        {
            this.work = work;
            Title = title;
            Width = 360;
            SizeToContent = SizeToContent.Height;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            Content = new ProgressBar { IsIndeterminate = true, Height = 20, Margin = new Thickness(20) };
            ContentRendered += ProgressBarWindow_ContentRendered;
        }

        private void ProgressBarWindow_ContentRendered(object sender, EventArgs e)
        {
            ContentRendered -= ProgressBarWindow_ContentRendered;
            Task.Run(work).ContinueWith(task => Dispatcher.Invoke(Close));
        }
    }
}

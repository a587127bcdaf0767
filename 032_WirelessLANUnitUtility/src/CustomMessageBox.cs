/*
 * Builds a modal WPF dialog in code with a wrapped message and two buttons whose captions the
 * caller supplies, then blocks until it closes. The first button returns true and the second
 * false. Closing the window any other way returns null, because neither click handler then runs.
 */
using System.Windows;

public static class CustomMessageBox
{
    /// <summary>
    /// Creates a Window, so it must run on the UI thread; without a main window the dialog simply
    /// has no owner.
    /// </summary>
    public static bool? Show(string message, string caption, string yesText, string noText)
    {
        // 送信ボタンを押したかどうか
        bool? result = null;

        // create window
        Window window = new Window
        {
            Title = caption,
            Width  = 350,
            Height = 150,
            WindowStartupLocation = WindowStartupLocation.CenterOwner,
            ResizeMode            = ResizeMode.NoResize,
            WindowStyle           = WindowStyle.ToolWindow,
            Owner = Application.Current?.MainWindow
        };

        // create components
        System.Windows.Controls.StackPanel top = new System.Windows.Controls.StackPanel
        {
            Margin = new Thickness(10)
        };

        top.Children.Add(new System.Windows.Controls.TextBlock
        {
            Text = message,
            TextWrapping = TextWrapping.Wrap,
            Margin = new Thickness(0, 0, 0, 10)
        });

        System.Windows.Controls.StackPanel bottom = new System.Windows.Controls.StackPanel
        {
            Orientation = System.Windows.Controls.Orientation.Horizontal,
            HorizontalAlignment = System.Windows.HorizontalAlignment.Right
        };

        System.Windows.Controls.Button btnYes = new System.Windows.Controls.Button
        {
            Content = yesText,
            Width = 80,
            Margin = new Thickness(5, 0, 5, 0)
        };

        System.Windows.Controls.Button btnNo = new System.Windows.Controls.Button
        {
            Content = noText,
            Width = 80,
            Margin = new Thickness(5, 0, 5, 0)
        };

        // Yesボタンが押されたときの処理
        btnYes.Click += (s, e) =>
        {
            result = true;
            // Setting DialogResult on a window shown with ShowDialog already closes it. The
            // captured result variable is read once ShowDialog returns.
            window.DialogResult = true;
            window.Close();
        };

        // Noボタンが押されたときの処理
        btnNo.Click += (s, e) =>
        {
            result = false;
            window.DialogResult = false;
            window.Close();
        };

        // add controls to window
        bottom.Children.Add(btnYes);
        bottom.Children.Add(btnNo);
        // The button row goes beneath the message in the vertical panel, aligned to the right.
        top.Children.Add(bottom);
        window.Content = top;

        // show dialog
        window.ShowDialog();

        // Null when the title-bar close button or Alt+F4 ended the dialog.
        return result;
    }
}

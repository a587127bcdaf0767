/*
 * Code-behind for a password dialog whose text box accepts only text matching a regular-expression
 * filter, alphanumeric by default. Rejected input shows an error box whose text is looked up in
 * the application resources. Callers set the title, placeholder, length limit, filter and message
 * key through write-only properties before showing the dialog. After the OK button sets
 * DialogResult to true, they read the password.
 */
using System.Windows;
using System.Windows.Controls;
using WirelessLANUnitUtility;

namespace WirelessLANUnitUtility
{
/// <summary>
/// LoginWindow.xaml の相互作用ロジック
/// </summary>
public partial class LoginWindow : Window
{
    /// <summary>
    /// Holds a resource key, not message text; a value set through InputRejectedEventErrorMessage
    /// must also name a string resource.
    /// </summary>
    string InputRejectedEventMessage = "NotSupportedCharacterOnlyAlphanumericMessage";

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public LoginWindow()
    {
        InitializeComponent();
        // The constructor sets this default, and a later FilterPattern assignment replaces it.
        inputPassword.FilterPattern = "^[0-9a-zA-Z]+$";
        inputPassword.InputRejectedEvent += this.LogingPassword_InputRejectedEvent;
    }

    // ダイアログ入力失敗時に呼ばれるイベント
    private void LogingPassword_InputRejectedEvent(object sender, WirelessLANUnitUtility.InputRejectedEventArgs e)
    {
        // FindResource throws if the key is absent, and the cast needs the resource to be a
        // string.
        MessageBox.Show( (string)Application.Current.FindResource(InputRejectedEventMessage),
                (string)Application.Current.FindResource("ErrorTitle"),
                MessageBoxButton.OK, MessageBoxImage.Hand);
    }

    // OKボタンが押された時の動作
    private void DialogOKButton_Click(object sender, RoutedEventArgs e)
    {
        this.DialogResult = true;      // ダイアログを閉じて、ショーメソッドに True を返す
    }

    // ウインドウがロードされた時の動作
    private void Window_ContentRendered(object sender, System.EventArgs e)
    {
        this.inputPassword.SelectAll();
        // Runs once the content is rendered, so the box is on screen when it takes focus, and any
        // text is selected so that typing replaces it.
        this.inputPassword.Focus();
    }

    /// <summary>
    /// パスワードを返す
    /// </summary>
    public string LogingPassword
    {
        get
        {
            // Empty or null input gives the fixed value "public" rather than an empty password.
            if (string.IsNullOrEmpty(inputPassword.Text))
            {
                return "public";
            }
            else
            {
                return this.inputPassword.Text;
            }
        }
    }

    /// <summary>
    /// ウインドウのタイトルの設定を行う
    /// </summary>
    public string DialogTitle
    {
        set
        {
            this.dialogTitle.Content = value;
        }
    }

    /// <summary>
    /// プレースホルダの設定を行う
    /// </summary>
    public string PlaceHolder
    {
        set
        {
            PlaceholderTextBox.SetPlaceholder(this.inputPassword, value);
        }
    }

    /// <summary>
    /// パスワード文字数制限の設定
    /// </summary>
    public int MaxLength
    {
        set
        {
            this.inputPassword.MaxLength = value;
        }
    }

    /// <summary>
    /// 入力フィルター
    /// </summary>
    public string FilterPattern
    {
        set
        {
            this.inputPassword.FilterPattern = value;
        }
    }

    /// <summary>
    /// 入力エラーのメッセージ
    /// </summary>
    public string InputRejectedEventErrorMessage
    {
        set
        {
            // Read only when input is later rejected, so it can be set at any time before that.
            this.InputRejectedEventMessage = value;
        }
    }
}
}

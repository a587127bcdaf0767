using System.Drawing;
using System.Windows.Forms;

namespace BackupUtility
{
    /// <summary>
    /// メッセージボックスのインターフェイス
    /// </summary>
    public interface IMsgBoxProvider
    {
        /// <summary>
        /// Messageボックス表示
        /// </summary>
        /// <param name="text">メッセージ</param>
        /// <param name="caption">キャプション</param>
        /// <param name="buttons">ボタン</param>
        /// <param name="icon">アイコン</param>
        /// <returns></returns>
        DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);

        /// <summary>
        /// Messageボックス表示
        /// </summary>
        /// <param name="parentWindow">親ウィンドウ</param>
        /// <param name="text">メッセージ</param>
        /// <param name="caption">キャプション</param>
        /// <param name="buttons">ボタン</param>
        /// <param name="icon">アイコン</param>
        /// <returns></returns>
        DialogResult Show(IWin32Window parentWindow, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);

        /// <summary>
        /// Messageボックス表示
        /// </summary>
        /// <param name="parentWindow">親ウィンドウ(座標)</param>
        /// <param name="text">メッセージ</param>
        /// <param name="caption">キャプション</param>
        /// <param name="buttons">ボタン</param>
        /// <param name="icon">アイコン</param>
        /// <returns></returns>
        DialogResult Show(Point parentWindow, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);
    }
}

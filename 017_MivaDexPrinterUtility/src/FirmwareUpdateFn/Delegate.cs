using System.Windows.Forms;

namespace MivaDex.PrinterUtility.FirmwareUpdateFn
{
    /// <summary>
    /// UIコントロールのスレッドセーフ用デリゲート（チェック選択）
    /// </summary>
    /// <param name="value">結果</param>
    public delegate void UIControlDelegateWithBool(bool value);

    /// <summary>
    /// UIコントロールのスレッドセーフ用デリゲート（数値）
    /// </summary>
    /// <param name="value">結果</param>
    public delegate void UIControlDelegateWithInt(int value);    

    /// <summary>
    /// UIコントロールのスレッドセーフ用デリゲート（Formを閉じる）
    /// </summary>
    public delegate void UIControlDelegateCloseForm();    

    /// <summary>
    /// UIコントロールのスレッドセーフ用デリゲート（マウスカーソル変更）
    /// </summary>
    /// <param name="value">結果</param>
    public delegate void UIControlDelegateWithCursor(Cursor value);

    /// <summary>
    /// UIコントロールのスレッドセーフ用デリゲート（プリンタ処理結果）
    /// </summary>
    /// <param name="value">結果</param>
    public delegate void UIControlDelegateWithStarResult(StarPrinterResult value);
}

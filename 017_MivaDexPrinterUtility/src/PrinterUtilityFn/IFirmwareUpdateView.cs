using System.Windows.Forms;

namespace MivaDex.PrinterUtility.PrinterUtilityFn
{
    /// <summary>
    /// Firmware Updateビューのインターフェース
    /// </summary>
    internal interface IFirmwareUpdateView
    {
        /// <summary>
        /// 自身のViewを呼び出し元に返します。
        /// </summary>
        Control View { get; }


        /// <summary>
        /// SelectFileRequested イベントのイベントハンドラを登録する
        /// </summary>
        /// <param name="handler">SelectFileRequested イベントの発生時に呼び出すハンドラメソッドのデリゲート</param>
        void SubscribeSelectFileRequestedEvent(SelectFileRequestedEventHandler handler);

        /// <summary>
        /// GetFromCloudRequested イベントのイベントハンドラを登録する
        /// </summary>
        /// <param name="handler">GetFromCloudRequested イベントの発生時に呼び出すハンドラメソッドのデリゲート</param>
        void SubscribeGetFromCloudRequestedEvent(GetFromCloudRequestedEventHandler handler);

        /// <summary>
        /// StartUpdateRequested イベントのイベントハンドラを登録する
        /// </summary>
        /// <param name="handler">StartUpdateRequested イベントの発生時に呼び出すハンドラメソッドのデリゲート</param>
        void SubscribeStartUpdateRequestedEvent(StartUpdateRequestedEventHandler handler);


        /// <summary>
        /// StartUpdateボタンの有効／無効
        /// </summary>
        bool StartUpdate_ButtonEnabled { get; set; }

        /// <summary>
        /// The firmware file shown in the file box
        /// </summary>
        void SetTextboxFileText(string filename);

        string GetTextboxFileText();



        /// <summary>
        /// メッセージボックスを表示
        /// </summary>
        /// <param name="text">表示文字列</param>
        /// <param name="caption">タイトル文字列</param>
        /// <param name="buttons">ボタン</param>
        /// <param name="icon">アイコンタイプ</param>
        /// <returns>結果</returns>
        DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);


    }
}

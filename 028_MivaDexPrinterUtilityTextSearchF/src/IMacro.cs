/*
 * One row of the text search table, exposing its number, enabled state, trigger text, action type
 * and parameter as strings, plus Length. The Get methods return byte commands for the trigger
 * text, for the action with or without its description, and for registration. GetActionInterface
 * hands back the IAction behind the row.
 */
using MivaDex.PrinterUtility.TextSearchFn;

namespace MivaDex.PrinterUtility.TextSearchFn
{
    /// <summary>
    /// 実装クラス : Macro
    /// </summary>
    interface IMacro
    {
        int No
        {
            get;
        }

        int Length
        {
            get;
        }

        string Enabled
        {
            get;
        }

        string TriggerText
        {
            get;
        }

        string ActionTypeName
        {
            get;
        }

        string ActionParameterString
        {
            get;
        }

        byte[] GetTriggerTextCommand();

        byte[] GetActionCommand();

        byte[] GetActionCommandWithDescription();

        byte[] GetRegisterActionCommand();

        /// <summary>
        /// ステータスビュー用
        /// </summary>
        byte[] GetActionDescription();

        /// <summary>
        /// テキストサーチ設定から一つマクロを新規追加する場合に使用する
        /// </summary>
        IAction GetActionInterface();

    }
}

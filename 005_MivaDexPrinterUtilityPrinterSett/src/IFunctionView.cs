/*
 * Describes the main settings screen as its presenter sees it: the root Control, plus
 * subscriptions for category selection, print, store, load, serialize, deserialize, view load and
 * set-defaults requests. Requests flow out through the subscribed handlers. Results flow back in
 * through ShowCategories, PopulateCategory and EnableStoreFeature.
 */
using System.Windows.Forms;
using MivaDex.Helpers.CommandBuilders;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    internal interface IFunctionView
    {
        Control View { get; }

        /// <summary>
        /// カテゴリの選択イベントにハンドラを登録します。
        /// </summary>
        /// <param name="handler">ハンドラ</param>
        void SubscribeCategorySelectedEvent(
            CategorySelectedEventHandler handler);

        /// <summary>
        /// プリント要求イベントにハンドラを登録します。
        /// </summary>
        /// <param name="handler">ハンドラ</param>
        void SubscribePrintSettingsRequestedEvent(
            PrintSettingsRequestedEventHandler handler);
        
        /// <summary>
        /// Store requests carry a StarCommandBuilder.MswCmdType, and no other subscription here
        /// passes a command type. Serialize and deserialize pass a filename instead.
        /// </summary>
        void SubscribeStoreSettingsRequestedEvent(
            StoreSettingsRequestedEventHandler handler);
        
        void SubscribeLoadSettingsRequestedEvent(
            LoadSettingsRequestedEventHandler handler);
        
        void SubscribeSerializeSettingsRequestedEvent(
            SerializeSettingsRequestedEventHandler handler);
        
        void SubscribeDeserializeSettingsRequestedEvent(
            DeserializeSettingsRequestedEventHandler handler);
        
        void SubscribeLoadViewRequestedEvent(
            LoadViewRequestedEventHandler handler);

        void SubscribeSetDefaultsEvent(
            SetDefaultsEventHandler handler);

        void ShowCategories(
            string[] categories,
            string selectedCategory);

        /// <summary>
        /// Receives ready-made controls, so the view lays them out without knowing the settings
        /// behind them.
        /// </summary>
        void PopulateCategory(Control[] settings);
        void EnableStoreFeature(bool enable);

        string GetCurrentCategory();

        void StoreSettingRequest();

        /// <summary>
        /// Takes the owner window, so the caller chooses which window the message box is modal to.
        /// </summary>
        DialogResult ShowMessageBox(
            IWin32Window owner,
            string text,
            string caption,
            MessageBoxButtons buttons,
            MessageBoxIcon icon);
    }
}

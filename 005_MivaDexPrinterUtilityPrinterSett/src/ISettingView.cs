/*
 * View for one setting: title, description, an option list with an initial selection, and an
 * enabled flag. Committed option changes report the chosen index through subscribed handlers.
 */
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    internal interface ISettingView
    {
        Control View { get; }
        /// <summary>
        /// Write-only, so the enabled state cannot be read back from the view.
        /// </summary>
        bool Enable { set; }

        string Title { get; set; }
        string Description { get; set; }

        void ShowSettingOptions(
            string[] settingOptions,
            int initiallySelectedOption);
        
        void SubscribeSettingOptionChangeCommittedEvent(
            SettingOptionChangeCommittedEventHandler handler);
        
        void SubscribeClickOnSettingTitleEvent(
            ClickOnSettingTitleEventHandler handler);
    }
}

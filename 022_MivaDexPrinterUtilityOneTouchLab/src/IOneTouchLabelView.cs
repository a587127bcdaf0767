/*
 * Defines what a presenter needs from the one-touch label screen. The subscribe methods take
 * handler delegates for load, reload, apply, radio-button, dictionary-update and setting-button
 * events. Screen state moves through plain properties. Three numbered slots each expose a picture
 * box, cut-type text, key-code text and a picture-registered flag. Separate flags enable the
 * one-touch radio button and the setting, remove and apply buttons.
 */
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.OneTouchLabelFn
{
    internal interface IOneTouchLabelView
    {
        void SubscribeOneTouchLabelViewLoadEvent(OneTouchLabelViewLoadEventHandler handler);

        void SubscribeOneTouchLabelViewReloadEventHandler(OneTouchLabelViewReloadEventHandler handler);

        void SubscribeOneTouchLabelApplyClickEvent(OneTouchLabelApplyClickEventHandler handler);

        void SubscribeOneTouchLabelSelectedRadioButtonEvent(OneTouchLabelSelectedRadioButtonEventHandler handler);

        void SubscribeOneTouchLabelUpdateDictionaryEvent(OneTouchLabelUpdateDictionaryEventHandler handler);

        void SubscribeOneTouchLabelSettingButtonClickedEvent(OneTouchLabelSettingButtonClickedEventHandler handler);

        Control View { get; }

        PictureBox PictureBox_Number1 { get; set; }

        PictureBox PictureBox_Number2 { get; set; }

        PictureBox PictureBox_Number3 { get; set; }

        /// <summary>
        /// Cut type is held as display text, not as the CutType enum, so callers convert between
        /// the two.
        /// </summary>
        string CutType_Number1 { get; set; }

        string CutType_Number2 { get; set; }

        string CutType_Number3 { get; set; }

        string KeyCode_Number1 { get; set; }

        string KeyCode_Number2 { get; set; }

        string KeyCode_Number3 { get; set; }

        bool EnabledPictureRegistered_Number1 { get; set; }

        bool EnabledPictureRegistered_Number2 { get; set; }

        bool EnabledPictureRegistered_Number3 { get; set; }

        bool EnabledOneTouchLabelRadioButton { get; set; }

        bool EnableSettingButtons { get; set; }

        bool EnableRemoveButtons { get; set; }

        bool EnableApplyButton { get; set; }

        /// <summary>
        /// Returns the button the user pressed, so the caller can branch on the answer.
        /// </summary>
        DialogResult ShowMessageBox(string text, string caption,
            MessageBoxButtons buttons, MessageBoxIcon icon);
    }
}

/*
 * Shows the media setting outcome on the shared step layout, without a picture. The title stays
 * empty until the presenter first calls DisplayDescription. Only Success gets the success texts;
 * None, Failure and UserCanceled all get the failure title and the incomplete description.
 */
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The completion: whether the media setting succeeded, and what to do when it did not.
    /// </summary>
    internal class CompleteMediaSettingView : MediaSettingStepView, ICompleteMediaSettingView
    {
        public CompleteMediaSettingView() : base("CompleteMediaSettingView", "")
        {
            // Moves the description's left edge to where the picture was, so the text is wider.
            // This runs in the constructor and does not go through OnUIThread.
            HidePicture();
        }

        Control ICompleteMediaSettingView.View { get { return this; } }

        void ICompleteMediaSettingView.DisplayDescription(MediaSettingResult mediaSettingResult)
        {
            // This may run twice. For example, after a cancelled registration the presenter calls
            // it again with Failure, which replaces the success texts.
            if (mediaSettingResult == MediaSettingResult.Success)
            {
                ShowTitle(Properties.Resources.String_CompleteMediaSetting_SuccessTitle);
                ShowDescription(Properties.Resources.String_CompleteMediaSetting_SuccessDescription);
            }
            else
            {
                ShowTitle(Properties.Resources.String_CompleteMediaSetting_FailureTitle);
                ShowDescription(Properties.Resources.String_CompleteMediaSetting_IncompleteDescription);
            }
        }
    }
}

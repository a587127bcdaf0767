/*
 * View contract for the final media-setting step, which shows a description built from a
 * MediaSettingResult.
 */
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    internal interface ICompleteMediaSettingView
    {
        Control View { get; }

        void DisplayDescription(MediaSettingResult mediaSettingResult);
    }
}

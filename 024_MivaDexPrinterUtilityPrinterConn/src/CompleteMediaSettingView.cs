using System;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The view of the complete media setting step; not written yet ([F6]).
    /// </summary>
    internal class CompleteMediaSettingView : UserControl, ICompleteMediaSettingView
    {
        public CompleteMediaSettingView()
        {
            throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet.");
        }

        Control ICompleteMediaSettingView.View { get { throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet."); } }

        void ICompleteMediaSettingView.DisplayDescription(MediaSettingResult mediaSettingResult) { throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet."); }
    }
}

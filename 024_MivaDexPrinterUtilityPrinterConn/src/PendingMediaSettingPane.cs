using System;
using MivaDex.Helpers.WizardControl;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The shape of a media-setting wizard step whose pane is not written yet ([F6]). It exists so
    /// that InternalFactory compiles; building one throws NotImplementedException.
    /// </summary>
    internal abstract class PendingMediaSettingPane : IWizardPane
    {
        protected PendingMediaSettingPane()
        {
            throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet.");
        }

        IWizardPane IWizardPane.NextWizardPane { get { throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet."); } }

        IWizardPane IWizardPane.PreviousWizardPane { get { throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet."); } }

        StartingWizardPaneDisplay IWizardPane.StartDisplay() { throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet."); }

        bool IWizardPane.ProcessCancelRequest() { throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet."); }

        void IWizardPane.SubscribeWizardNavigationCapabilityChangeEvent(WizardNavigationCapabilityChangeEventHandler handler) { throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet."); }
    }
}

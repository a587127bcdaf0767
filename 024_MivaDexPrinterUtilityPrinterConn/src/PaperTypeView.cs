using System;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The view of the paper type step; not written yet ([F6]).
    /// </summary>
    internal class PaperTypeView : UserControl, IPaperTypeView
    {
        public PaperTypeView()
        {
            throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet.");
        }

        Control IPaperTypeView.View { get { throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet."); } }

        void IPaperTypeView.SubscribeMediaTypeSelectedEvent(MediaTypeSelectedEventHandler handler) { throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet."); }

        void IPaperTypeView.SubscribeMediaTypeLoadEvent(MediaTypeLoadEventHandler handler) { throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet."); }

        void IPaperTypeView.SubscribeSkipSettingsEvent(SkipSettingsEventHandler handler) { throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet."); }

        void IPaperTypeView.ChangeSelectedMediaType(String media) { throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet."); }

        void IPaperTypeView.SetSupportPaperType(bool linerless, bool deicut, bool continuous, bool thermal) { throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet."); }
    }
}

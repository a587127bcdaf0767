/*
 * View contract for choosing the paper type. The presenter hears when the view loads, when a media
 * type is picked by name, and when the user asks to skip the settings. It answers by selecting a
 * media type and by flagging which of four paper kinds are supported.
 */
using System;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    internal delegate void MediaTypeSelectedEventHandler(String name);
    internal delegate void MediaTypeLoadEventHandler();
    internal delegate void SkipSettingsEventHandler();

    internal interface IPaperTypeView
    {
        void SubscribeMediaTypeSelectedEvent(MediaTypeSelectedEventHandler handler);
        void SubscribeMediaTypeLoadEvent(MediaTypeLoadEventHandler handler);
        void SubscribeSkipSettingsEvent(SkipSettingsEventHandler handler);

        Control View { get; }
        void ChangeSelectedMediaType(String media);
        void SetSupportPaperType(bool linerless, bool deicut, bool continuous, bool thermal);
    }
}

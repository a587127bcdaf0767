/*
 * Shows the set paper step on the shared media setting layout. The title is picked from the paper
 * type, and the loading picture and description are picked from the printer, along with the step's
 * page count. Its presenter subscribes to the load event and fills the display in its constructor;
 * OnLoad then raises that event so the presenter can start writing the paper settings.
 */
using System;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The set paper step: the paper type as the title, a picture of loading the paper and the
    /// description (the no-cutter text for the label-only models).
    /// </summary>
    internal class SetPaperView : MediaSettingStepView, ISetPaperView
    {
        /// <summary>
        /// Null until the presenter subscribes, so OnLoad checks it before raising.
        /// </summary>
        private event LoadViewEventHandler loadViewEvent;

        public SetPaperView() : base("SetPaperView", "Set the paper")
        {
        }

        Control ISetPaperView.View { get { return this; } }

        void ISetPaperView.SubscribeLoadViewEvent(LoadViewEventHandler handler) { this.loadViewEvent += handler; }

        void ISetPaperView.DisplaySupportedPaper(PaperType paperType)
        {
            switch (paperType)
            {
                case PaperType.DieCutLabel: ShowTitle(Properties.Resources.String_Set_PaperType_DieCutLabel_Title); break;
                case PaperType.ContinuousLabel: ShowTitle(Properties.Resources.String_Set_PaperType_ContinuousLabel_Title); break;
                case PaperType.Thermal: ShowTitle(Properties.Resources.String_Set_PaperType_Thermal_Title); break;
                // Any paper type other than the three named ones, including a value outside the
                // enumeration, gets the linerless label title.
                default: ShowTitle(Properties.Resources.String_Set_PaperType_LinerlessLabel_Title); break;
            }
        }

        /// <summary>
        /// The sensor type is accepted but not used here; only the two counts are shown.
        /// </summary>
        void ISetPaperView.DisplayPageCount(SensorType sensorType, int currentPageCount, int totalPageCount)
        {
            ShowPageCount(currentPageCount, totalPageCount);
        }

        void ISetPaperView.DisplayImageAndDescription(IPrinterConnection printerConnection)
        {
            ShowPicture(MediaSettingPages.IsMCL21(printerConnection) ? Properties.Resources.Gif_Paper_set_mcl21 : Properties.Resources.Gif_SetPaper);
            ShowDescription(MediaSettingPages.HasNoCutter(printerConnection) ? Properties.Resources.String_Set_Paper_No_Cut_Description : Properties.Resources.String_Set_Paper_Description);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Raised after base.OnLoad, so handlers on the Load event run before the presenter is
            // told.
            if (this.loadViewEvent != null) this.loadViewEvent();
        }
    }
}

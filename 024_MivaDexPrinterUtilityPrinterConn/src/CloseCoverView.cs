/*
 * Builds the close cover step on the shared MediaSettingStepView layout and gives
 * CloseCoverPresenter its hooks through ICloseCoverView. The presenter subscribes to the load
 * event and sets the picture and page count from its constructor. Those calls go through the base
 * class's UI-thread helpers, so they work from any thread.
 */
using System;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The close cover step: a picture of closing the printer cover.
    /// </summary>
    internal class CloseCoverView : MediaSettingStepView, ICloseCoverView
    {
        private event CloseCoverLoadEventHandler closeCoverLoadEvent;

        public CloseCoverView() : base("CloseCoverView", "Close the cover")
        {
            ShowDescription("Close the printer cover. Next is enabled once the printer reports the cover closed.");
        }

        Control ICloseCoverView.View { get { return this; } }

        /// <summary>
        /// Each call adds the handler again, so subscribing twice runs it twice on load.
        /// </summary>
        void ICloseCoverView.SubscribeCloseCoverLoadEventHandler(CloseCoverLoadEventHandler handler) { this.closeCoverLoadEvent += handler; }

        /// <summary>
        /// The connection and sensor type are not read here, because the presenter has already
        /// derived both numbers from the sensor type. For example, BlackMark gives "Step 6 of 8"
        /// and None gives "Step 5 of 5".
        /// </summary>
        void ICloseCoverView.DisplayPageCount(IPrinterConnection printerConnection, SensorType sensorType, int currentPageCount, int totalPageCount)
        {
            ShowPageCount(currentPageCount, totalPageCount);
        }

        void ICloseCoverView.DisplayImage(IPrinterConnection printerConnection)
        {
            // The printer model is read once, when the presenter's constructor calls this.
            ShowPicture(MediaSettingPages.IsMCL21(printerConnection) ? Properties.Resources.Gif_Close_cover_mcl21 : Properties.Resources.Gif_Close_cover);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Raised on the UI thread after the base Load work. The close cover presenter only
            // schedules its wait here, so the printer is polled after the view has painted.
            if (this.closeCoverLoadEvent != null) this.closeCoverLoadEvent();
        }
    }
}

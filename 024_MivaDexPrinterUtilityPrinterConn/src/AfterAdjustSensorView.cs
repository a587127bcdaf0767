/*
 * The sensor adjustment step's view. Besides the picture and the page counter, it raises one event
 * when the control loads, which is how the presenter learns it may start the adjustment.
 */
using System;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The sensor adjustment step: a picture of the printer feeding the paper while it adjusts.
    /// </summary>
    internal class AfterAdjustSensorView : MediaSettingStepView, IAfterAdjustSensorView
    {
        /// <summary>
        /// Has a handler only once the presenter subscribes, which happens in the presenter's
        /// constructor, before the control is shown and loaded.
        /// </summary>
        private event AfterAdjustSensorExecuteEventHandler afterAdjustSensorExecuteEvent;

        public AfterAdjustSensorView() : base("AfterAdjustSensorView", "Adjust the sensor")
        {
            ShowDescription("The printer feeds the paper until its sensor finds the mark or the gap between labels. Wait until it stops.");
        }

        Control IAfterAdjustSensorView.View { get { return this; } }

        void IAfterAdjustSensorView.SubscribeAfterAdjustSensorExecuteEvent(AfterAdjustSensorExecuteEventHandler handler) { this.afterAdjustSensorExecuteEvent += handler; }

        void IAfterAdjustSensorView.DisplayPageCount(IPrinterConnection printerConnection, SensorType sensorType, int currentPageCount, int totalPageCount)
        {
            ShowPageCount(currentPageCount, totalPageCount);
        }

        void IAfterAdjustSensorView.DisplayImage(IPrinterConnection printerConnection)
        {
            ShowPicture(MediaSettingPages.IsMCL21(printerConnection) ? Properties.Resources.Gif_After_adjusting_mcl21 : Properties.Resources.Gif_AfterAdjusting);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Raised after base.OnLoad, which raises the Load event, so Load handlers run first;
            // the null check covers a view with no presenter attached.
            if (this.afterAdjustSensorExecuteEvent != null) this.afterAdjustSensorExecuteEvent();
        }
    }
}

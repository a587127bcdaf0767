using System;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The view of the test printing step; not written yet ([F6]).
    /// </summary>
    internal class TestPrintingView : UserControl, ITestPrintingView
    {
        public TestPrintingView()
        {
            throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet.");
        }

        Control ITestPrintingView.View { get { throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet."); } }

        void ITestPrintingView.SubscribeTestPrintingLoadEvent(TestPrintingLoadEventHandler handler) { throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet."); }

        void ITestPrintingView.DisplayPageCount(SensorType sensorType, int currentPageCount, int totalPageCount) { throw new NotImplementedException("The media-setting wizard ([F6]) is not written yet."); }
    }
}

using System.Linq;
using System.Text;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// Once the step is on screen, prints the test labels and asks the printer whether it found the
    /// mark or gap between them. Until then the result is Failure (Next disabled); then Success,
    /// NeedToAdjustSensorPosition on a paper separator error, or UserCanceled.
    /// </summary>
    internal class TestPrintingPresenter
    {
        /// <summary>
        /// Two labels, each ESC @, a line of text and ESC d 2 (feed to the next label and cut),
        /// as StarXpand printer bytes in hex. The text and the count are this build's choice.
        /// </summary>
        private static readonly string TestPrintCommands = string.Concat(Enumerable.Repeat(
            "1B40" + string.Concat(Encoding.ASCII.GetBytes("Media setting test print\n").Select(b => b.ToString("X2"))) + "1B6402", 2));

        private readonly ITestPrintingView view;
        private readonly IPrinterConnection printerConnection;

        public TestPrintingPresenter(ITestPrintingView _view, IPrinterConnection _printerConnection)
        {
            view = _view;
            printerConnection = _printerConnection;
            printerConnection.MediaSettingResult = MediaSettingResult.Failure;

            view.SubscribeTestPrintingLoadEvent(WhenTestPrintingLoad);
            view.DisplayPageCount(printerConnection.SensorType, MediaSettingPages.TestPrinting, MediaSettingPages.Total(printerConnection.SensorType));
        }

        private void WhenTestPrintingLoad()
        {
            MediaSettingPages.OnFirstPaint(view.View, Print);
        }

        private void Print()
        {
            bool isPaperSeparatorError;
            DialogResult dialogResult;
            printerConnection.PrintAsyncDetectPaperSeparatorError(view.View, TestPrintCommands, out isPaperSeparatorError, out dialogResult);
            if (dialogResult == DialogResult.Cancel)
                printerConnection.MediaSettingResult = MediaSettingResult.UserCanceled;
            else if (isPaperSeparatorError)
                printerConnection.MediaSettingResult = MediaSettingResult.NeedToAdjustSensorPosition;
            else
                printerConnection.MediaSettingResult = MediaSettingResult.Success;
        }
    }
}

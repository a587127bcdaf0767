using System.Windows.Forms;
using MivaDex.Helpers.WizardControl;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The sensor adjustment step: the printer feeds the paper until its sensor finds the mark or
    /// gap. Next leads to the test print, or to the completion when the sensor found nothing
    /// (NeedToAdjustSensorPosition).
    /// </summary>
    internal class AfterAdjustSensorPane : MediaSettingPane
    {
        public AfterAdjustSensorPane(bool presentHelp, bool allowCancellation, IWizardPane previousWizardPane, IPrinterConnection printerConnection)
            : base(presentHelp, allowCancellation, previousWizardPane, printerConnection)
        {
        }

        protected override IWizardPane NewNextWizardPane()
        {
            if (printerConnection.MediaSettingResult == MediaSettingResult.NeedToAdjustSensorPosition)
                return InternalFactory.I.New_CompleteMediaSettingPane(presentHelp, allowCancellation, this, printerConnection);
            return InternalFactory.I.New_TestPrintingPane(presentHelp, allowCancellation, this, printerConnection);
        }

        protected override Control NewView()
        {
            IAfterAdjustSensorView view = InternalFactory.I.New_AfterAdjustSensorView();
            InternalFactory.I.New_AfterAdjustSensorPresenter(view, printerConnection);
            return view.View;
        }
    }
}

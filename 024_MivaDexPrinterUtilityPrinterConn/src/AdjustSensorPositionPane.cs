using System.Windows.Forms;
using MivaDex.Helpers.WizardControl;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The sensor position step: shows where to move the black mark or gap sensor. Next leads to
    /// the close cover step.
    /// </summary>
    internal class AdjustSensorPositionPane : MediaSettingPane
    {
        public AdjustSensorPositionPane(bool presentHelp, bool allowCancellation, IWizardPane previousWizardPane, IPrinterConnection printerConnection)
            : base(presentHelp, allowCancellation, previousWizardPane, printerConnection)
        {
        }

        protected override IWizardPane NewNextWizardPane()
        {
            return InternalFactory.I.New_CloseCoverPane(presentHelp, allowCancellation, this, printerConnection);
        }

        protected override Control NewView()
        {
            IAdjustSensorPositionView view = InternalFactory.I.New_AdjustSensorPositionView();
            InternalFactory.I.New_AdjustSensorPositionPresenter(view, printerConnection);
            return view.View;
        }
    }
}

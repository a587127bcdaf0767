using System.Windows.Forms;
using MivaDex.Helpers.WizardControl;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The set paper step; the printer gets the chosen paper and sensor here. Next leads to the
    /// sensor position step, or straight to closing the cover when there is no sensor to adjust.
    /// </summary>
    internal class SetPaperPane : MediaSettingPane
    {
        public SetPaperPane(bool presentHelp, bool allowCancellation, IWizardPane previousWizardPane, IPrinterConnection printerConnection)
            : base(presentHelp, allowCancellation, previousWizardPane, printerConnection)
        {
        }

        protected override IWizardPane NewNextWizardPane()
        {
            if (MediaSettingPages.AdjustsSensor(printerConnection.SensorType))
                return InternalFactory.I.New_AdjustSensorPositionPane(presentHelp, allowCancellation, this, printerConnection);
            return InternalFactory.I.New_CloseCoverPane(presentHelp, allowCancellation, this, printerConnection);
        }

        protected override Control NewView()
        {
            ISetPaperView view = InternalFactory.I.New_SetPaperView();
            InternalFactory.I.New_SetPaperPresenter(view, printerConnection);
            return view.View;
        }
    }
}

using System.Windows.Forms;
using MivaDex.Helpers.WizardControl;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The close cover step; Next is enabled once the printer reports the cover closed. It leads
    /// to the sensor adjustment, or to the completion when there is no sensor to adjust.
    /// </summary>
    internal class CloseCoverPane : MediaSettingPane
    {
        public CloseCoverPane(bool presentHelp, bool allowCancellation, IWizardPane previousWizardPane, IPrinterConnection printerConnection)
            : base(presentHelp, allowCancellation, previousWizardPane, printerConnection)
        {
        }

        protected override IWizardPane NewNextWizardPane()
        {
            if (MediaSettingPages.AdjustsSensor(printerConnection.SensorType))
                return InternalFactory.I.New_AfterAdjustSensorPane(presentHelp, allowCancellation, this, printerConnection);
            return InternalFactory.I.New_CompleteMediaSettingPane(presentHelp, allowCancellation, this, printerConnection);
        }

        protected override Control NewView()
        {
            ICloseCoverView view = InternalFactory.I.New_CloseCoverView();
            InternalFactory.I.New_CloseCoverPresenter(view, printerConnection);
            return view.View;
        }
    }
}

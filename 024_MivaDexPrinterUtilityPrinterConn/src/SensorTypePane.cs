using System.Windows.Forms;
using MivaDex.Helpers.WizardControl;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The sensor type step: how the printer finds where each label or receipt starts. Next leads
    /// to the paper guide step.
    /// </summary>
    internal class SensorTypePane : MediaSettingPane
    {
        public SensorTypePane(bool presentHelp, bool allowCancellation, IWizardPane previousWizardPane, IPrinterConnection printerConnection)
            : base(presentHelp, allowCancellation, previousWizardPane, printerConnection)
        {
        }

        protected override IWizardPane NewNextWizardPane()
        {
            return InternalFactory.I.New_AdjustPaperGuidePane(presentHelp, allowCancellation, this, printerConnection);
        }

        protected override Control NewView()
        {
            ISensorTypeView view = InternalFactory.I.New_SensorTypeView();
            InternalFactory.I.New_SensorTypePresenter(view, printerConnection);
            return view.View;
        }
    }
}

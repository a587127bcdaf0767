using System.Windows.Forms;
using MivaDex.Helpers.WizardControl;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The paper guide step: shows how to set the paper guide to the paper width. Next leads to
    /// the set paper step.
    /// </summary>
    internal class AdjustPaperGuidePane : MediaSettingPane
    {
        public AdjustPaperGuidePane(bool presentHelp, bool allowCancellation, IWizardPane previousWizardPane, IPrinterConnection printerConnection)
            : base(presentHelp, allowCancellation, previousWizardPane, printerConnection)
        {
        }

        protected override IWizardPane NewNextWizardPane()
        {
            return InternalFactory.I.New_SetPaperPane(presentHelp, allowCancellation, this, printerConnection);
        }

        protected override Control NewView()
        {
            IAdjustPaperGuideView view = InternalFactory.I.New_AdjustPaperGuideView();
            InternalFactory.I.New_AdjustPaperGuidePresenter(view, printerConnection);
            return view.View;
        }
    }
}

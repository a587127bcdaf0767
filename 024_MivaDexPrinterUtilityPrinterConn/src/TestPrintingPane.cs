using System.Windows.Forms;
using MivaDex.Helpers.WizardControl;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The test print step: prints two labels and shows how the result should look. Next leads to
    /// the completion.
    /// </summary>
    internal class TestPrintingPane : MediaSettingPane
    {
        public TestPrintingPane(bool presentHelp, bool allowCancellation, IWizardPane previousWizardPane, IPrinterConnection printerConnection)
            : base(presentHelp, allowCancellation, previousWizardPane, printerConnection)
        {
        }

        protected override IWizardPane NewNextWizardPane()
        {
            return InternalFactory.I.New_CompleteMediaSettingPane(presentHelp, allowCancellation, this, printerConnection);
        }

        protected override Control NewView()
        {
            ITestPrintingView view = InternalFactory.I.New_TestPrintingView();
            InternalFactory.I.New_TestPrintingPresenter(view, printerConnection);
            return view.View;
        }
    }
}

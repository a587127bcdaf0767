using System;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterConnectionWizard.Properties;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// Drives the temporary IP address dialog. The dialog is shown modally from the constructor, so
    /// the caller reads its result right after creating the presenter; each of OK, Cancel and
    /// Retry closes it, and the dialog's result tells which one it was.
    /// </summary>
    internal class TemporaryIPAddressInputPresenter
    {
        /// <summary>
        /// How long the assignment may take, in milliseconds.
        /// </summary>
        private const int AssignmentTimeout = 5000;

        private readonly ITemporaryIPAddressInput view;

        public TemporaryIPAddressInputPresenter(IWin32Window parent, ITemporaryIPAddressInput _view, PrinterModel printerModel)
        {
            this.view = _view;

            this.view.SubscribeAssignTemporaryIPAddressRequestedEvent(this.WhenAssignRequested);
            this.view.SubscribeCancelTemporaryIPAddressAssignmentRequestedEventHandler(this.WhenCancelRequested);
            this.view.SubscribeRetryTemporaryIPAddressAssignmentRequestedEventHandler(this.WhenRetryRequested);

            this.view.OperationDescription = IsSKSeries(printerModel) ?
                Resources.String_TemporaryIPAddressInput_SKSeries :
                Resources.String_TemporaryIPAddressInput;

            // Returns once one of the handlers below has closed the dialog.
            this.view.Show(parent);
        }

        /// <summary>
        /// Maps the entered IP address to the entered MAC address through the printer discovery
        /// library, then tells the user how it went. The dialog closes either way.
        /// </summary>
        private void WhenAssignRequested()
        {
            try
            {
                MivaDex.PrinterUtility.NetworkPrinterDiscovery.Factory.I.New_NetworkPrinterExplorer()
                    .AssignTemporaryIPAddress(this.view.IPAddress, this.view.PhysicalAddress, AssignmentTimeout);

                this.view.ShowMessageBox(Resources.String_Require_Static_IPAddress_Setting, Resources.String_Success, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception)
            {
                this.view.ShowMessageBox(Resources.String_TemporaryIPAddress_Failure, Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            this.view.Close();
        }

        private void WhenCancelRequested()
        {
            this.view.Close();
        }

        private void WhenRetryRequested()
        {
            this.view.Close();
        }

        private static bool IsSKSeries(PrinterModel printerModel)
        {
            return printerModel == PrinterModel.SK1_200
                || printerModel == PrinterModel.SK1_200_Presenter
                || printerModel == PrinterModel.SK1_300
                || printerModel == PrinterModel.SK1_300_Presenter
                || printerModel == PrinterModel.SK1_41
                || printerModel == PrinterModel.SK1_41_Presenter
                || printerModel == PrinterModel.SK5_31_Presenter;
        }
    }
}

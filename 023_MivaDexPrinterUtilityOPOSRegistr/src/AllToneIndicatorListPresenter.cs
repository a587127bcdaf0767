/*
 * Shows the registered tone indicators in the shared device-list dialog and handles deletion
 * requests. The handler, title and initial list are in place before the modal ShowDialog, which
 * holds the constructor until the user closes the dialog.
 */
using System.Windows.Forms;

using MivaDex.PrinterUtility.OPOSRegistryFn.Properties;

namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
    class AllToneIndicatorListPresenter
    {
        private IAllDeviceListView view;
        private IOPOSRegistry oposRegistry;

        public AllToneIndicatorListPresenter(IWin32Window parent, IAllDeviceListView _view, IOPOSRegistry _oposRegistry)
        {
            view              = _view;
            oposRegistry      = _oposRegistry;

            view.DeletePOSDevieceEvent += new DeletePOSDeviceEventHandler(WhenDeleteToneIndicatorRequested);

            view.Title        = Resources.String_AllRegisteredToneIndicators;
            view.ListPOSDevices(oposRegistry.RegisteredToneIndicators);
            view.ShowDialog(parent);
        }

        void WhenDeleteToneIndicatorRequested(string ToneIndicator)
        {
            // Only an explicit No cancels; after the static delete call the tone indicator list is
            // re-read so the removed entry disappears.
            if (view.ShowMessageBox(Resources.String_DeleteDevice_Confirmation, Resources.String_ConfirmationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                return;
            
            OPOSRegistry.DeleteToneIndicator(ToneIndicator);
            view.ListPOSDevices(oposRegistry.RegisteredToneIndicators);
        }
    }
}

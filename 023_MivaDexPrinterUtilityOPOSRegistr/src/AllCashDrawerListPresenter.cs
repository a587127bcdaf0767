/*
 * Shows the registered cash drawers in the shared device-list dialog and deletes them on request.
 * The delete handler, title and list are all set before the modal ShowDialog, so the constructor
 * returns only after the user closes the dialog.
 */
using System.Windows.Forms;

using MivaDex.PrinterUtility.OPOSRegistryFn.Properties;

namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
    class AllCashDrawerListPresenter
    {
        private IAllDeviceListView view;
        private IOPOSRegistry oposRegistry;

        public AllCashDrawerListPresenter(IWin32Window parent, IAllDeviceListView _view, IOPOSRegistry _oposRegistry)
        {
            view              = _view;
            oposRegistry      = _oposRegistry;

            view.DeletePOSDevieceEvent += new DeletePOSDeviceEventHandler(WhenDeleteCashDrawRequested);

            view.Title        = Resources.String_AllRegisteredCashDrawers;
            view.ListPOSDevices(oposRegistry.RegisteredCashDrawers);
            view.ShowDialog(parent);
        }

        void WhenDeleteCashDrawRequested(string CashDrawer)
        {
            // Only an explicit No cancels; any other result goes on to delete.
            if (view.ShowMessageBox(Resources.String_DeleteDevice_Confirmation, Resources.String_ConfirmationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                return;
            
            OPOSRegistry.DeleteCashDrawer(CashDrawer);
            // Re-reads the drawers so the removed entry leaves the list.
            view.ListPOSDevices(oposRegistry.RegisteredCashDrawers);
        }
    }
}

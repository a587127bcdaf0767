/*
 * Declares the contracts that tie the maintenance pieces together: a factory for the view and
 * presenter, and a view that exposes its control, accepts load and apply subscribers, and switches
 * tabs.
 */
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.PrinterUtilityFn
{
    internal interface IFactory
    {
        IMaintenanceView New_MaintenanceView(IPrinterConnection printerConnection);
        void New_MaintenancePresenter(IMaintenanceView view, IPrinterConnection printerConnection);
    }

    internal interface IMaintenanceView
    {
        void SubscribeMaintenanceViewLoadEvent(MaintenanceViewLoadEventHandler handler);

        void SubscribeApplyButtonClickedEvent(ApplyButtonClickedEventHandler handler);

        Control View { get; }

        void ChangeMaintenanceView(bool isShowReplacemantView);
    }
}

/*
 * Contract for a dialog that assigns a temporary IP address to a printer identified by a
 * PhysicalAddress. The user's assign, cancel and retry requests reach the presenter through three
 * separate delegates. The presenter reads the entered PhysicalAddress and IPAddress, can set
 * OperationDescription, reads dialogResult, and shows or closes the dialog against an owner
 * window.
 */
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    internal delegate void AssignTemporaryIPAddressRequestedEventHandler();
    internal delegate void CancelTemporaryIPAddressAssignmentRequestedEventHandler();
    internal delegate void RetryTemporaryIPAddressAssignmentRequestedEventHandler();

    internal interface ITemporaryIPAddressInput
    {
        void SubscribeAssignTemporaryIPAddressRequestedEvent(AssignTemporaryIPAddressRequestedEventHandler handler);
        void SubscribeCancelTemporaryIPAddressAssignmentRequestedEventHandler(CancelTemporaryIPAddressAssignmentRequestedEventHandler handler);
        void SubscribeRetryTemporaryIPAddressAssignmentRequestedEventHandler(RetryTemporaryIPAddressAssignmentRequestedEventHandler handler);
       
        void Show(IWin32Window parent);
        void Close();

        IWin32Window Window { get; }

        PhysicalAddress PhysicalAddress { get; }

        IPAddress IPAddress { get; }

        DialogResult dialogResult { get; }

        string OperationDescription { get; set; }

        DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);
    }
}

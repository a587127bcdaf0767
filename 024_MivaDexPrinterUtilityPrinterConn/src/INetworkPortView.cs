/*
 * View contract for a network printer connection. The user can edit a four-part address, start a
 * search, pick a listed printer, ask for help, or set an IP address on the printer, and each
 * action reaches the presenter through its own delegate. The presenter fills and selects in the
 * printer list, shows the address and shows or hides an IP setting error.
 */
using System;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    internal delegate void NetworkPortAddressChangedEventHandler(byte addressField1, byte addressField2, byte addressField3, byte addressField4);
    internal delegate void NetworkPortSearchRequestedEventHandler();
    internal delegate void NetworkPortPrinterSelectedEventHandler(string identifier);
    internal delegate void NetworkPortNotFoundHelpRequestedEventHandler();
    internal delegate void NetworkPortSetPrinterIPAddressEventHandler(byte addressField1, byte addressField2, byte addressField3, byte addressField4);

    internal interface INetworkPortView
    {
        Control View { get; }

        void SubscribeNetworkPortAddressChangedEvent(NetworkPortAddressChangedEventHandler handler);
        void SubscribeNetworkPortSearchRequestedEvent(NetworkPortSearchRequestedEventHandler handler);
        void SubscribeNetworkPortPrinterSelectedEvent(NetworkPortPrinterSelectedEventHandler handler);
        void SubscribeNetworkPortNotFoundHelpRequestedEvent(NetworkPortNotFoundHelpRequestedEventHandler handler);
        void SubscribeNetworkPortSetPrinterIPAddress(NetworkPortSetPrinterIPAddressEventHandler handler);
        
        void DisplayAddress(byte addressField1, byte addressField2, byte addressField3, byte addressField4);
        void PopulatePrinterList(string[] printers);
        void SelectPrinter(string printer);
        void ShowIPAddressSettingError(bool isVisible, string message);

        bool ButtonSetIPAdressEnabled { get; set; }

        DialogResult ShowMessageBox(IWin32Window owner, String text, String caption, MessageBoxButtons buttons, MessageBoxIcon icon);

        ListBox listboxprinters { get; }
    }
}

/*
 * View contract for choosing a USB port. The presenter lists the available ports, switches between
 * that list and a no-ports explanation, and selects a port by name. It is told through separate
 * delegates when the user asks to refresh the ports or picks one.
 */
using System;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    internal delegate void USBPortRefreshPortsRequestedEventHandler();
    internal delegate void USBPortSelectedEventHandler(string port);

    internal interface IUSBPortView
    {
        Control View { get; }

        void ShowAvailablePortsList(bool visible);
        void ShowNoPortsExplination(bool visible);

        void ListAvailablePorts(String[] availablePorts);

        void SubscribeUSBPortRefreshPortsRequestedEvent(USBPortRefreshPortsRequestedEventHandler handler);
        void SubscribeUSBPortSelectedEvent(USBPortSelectedEventHandler handler);
        
        void SelectPort(String port);
        

        DialogResult ShowMessageBox(String text, String caption, MessageBoxButtons buttons, MessageBoxIcon icon);
    }
}

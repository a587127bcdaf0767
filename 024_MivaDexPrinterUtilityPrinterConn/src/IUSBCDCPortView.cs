using System;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    internal delegate void USBCDCPortRefreshPortsRequestedEventHandler();
    internal delegate void USBCDCPortSelectedEventHandler(string port);

    /// <summary>
    /// The USB-CDC port step: a USB printer of the communications device class is reached through
    /// the serial port the system gives it, so the view lists those ports.
    /// </summary>
    internal interface IUSBCDCPortView
    {
        Control View { get; }

        /// <summary>
        /// Exactly one of the ports list and the no ports explanation is meant to be visible.
        /// </summary>
        void ShowAvailablePortsList(bool visible);
        void ShowNoPortsExplination(bool visible);

        /// <summary>
        /// Replaces the listed ports.
        /// </summary>
        void ListAvailablePorts(String[] availablePorts);

        void SubscribeUSBCDCPortRefreshPortsRequestedEvent(USBCDCPortRefreshPortsRequestedEventHandler handler);
        void SubscribeUSBCDCPortSelectedEvent(USBCDCPortSelectedEventHandler handler);

        /// <summary>
        /// The port should be one of the listed ports.
        /// </summary>
        void SelectPort(String port);

        DialogResult ShowMessageBox(String text, String caption, MessageBoxButtons buttons, MessageBoxIcon icon);
    }
}

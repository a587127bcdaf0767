/*
 * Connects the port list view to the shared printer connection. The constructor subscribes the
 * refresh and selection handlers, blanks a port name set for another connection type, fixes the
 * port settings, then runs one refresh so the view opens already filled. Refresh and selection
 * both write PortName straight back to the connection.
 */
using System;
using System.Linq;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// A USB-CDC printer is reached through the serial port the system gives it. The step lists the
    /// machine's serial ports and keeps PortName as "USBCDC:" plus the chosen port.
    /// </summary>
    internal class USBCDCPortPresenter
    {
        private const string PortNamePrefix = "USBCDC:";

        private readonly IUSBCDCPortView view;
        private readonly IPrinterConnection printerConnection;

        public USBCDCPortPresenter(IUSBCDCPortView _view, IPrinterConnection _printerConnection)
        {
            this.view = _view;
            this.printerConnection = _printerConnection;

            this.view.SubscribeUSBCDCPortRefreshPortsRequestedEvent(this.WhenUSBCDCPortRefreshRequested);
            this.view.SubscribeUSBCDCPortSelectedEvent(this.WhenUSBCDCPortSelected);

            // A name without the prefix is cleared instead of parsed, so the refresh below picks
            // the first listed port.
            if (!this.printerConnection.PortName.StartsWith(PortNamePrefix))
            {
                this.printerConnection.PortName = "";
            }

            // The settings are rebuilt here as ",,,,,np;printerutility", replacing whatever the
            // connection held before.
            this.printerConnection.PortSettings = ",,,,,np";
            this.printerConnection.PortSettings += ";printerutility";

            this.WhenUSBCDCPortRefreshRequested();
        }

        /// <summary>
        /// A port that is no longer listed falls back to the first listed port.
        /// </summary>
        private void WhenUSBCDCPortRefreshRequested()
        {
            // Ordinal order does not depend on culture; for example, "COM10" sorts before "COM3".
            string[] ports = System.IO.Ports.SerialPort.GetPortNames().OrderBy(p => p, StringComparer.Ordinal).ToArray();

            if (ports.Length == 0)
            {
                // Clearing the name leaves no stale port selected while the list is swapped for
                // the explanation.
                this.printerConnection.PortName = "";
                this.view.ShowAvailablePortsList(false);
                this.view.ShowNoPortsExplination(true);
                return;
            }

            // Strips the prefix, so "USBCDC:COM4" becomes "COM4".
            string selectedPort = this.printerConnection.PortName.StartsWith(PortNamePrefix) ? this.printerConnection.PortName.Substring(PortNamePrefix.Length) : "";
            if (!ports.Contains(selectedPort))
            {
                selectedPort = ports[0];
                this.printerConnection.PortName = PortNamePrefix + selectedPort;
            }

            this.view.ShowNoPortsExplination(false);
            this.view.ListAvailablePorts(ports);
            this.view.SelectPort(selectedPort);
            this.view.ShowAvailablePortsList(true);
        }

        private void WhenUSBCDCPortSelected(string port)
        {
            // The chosen port is stored as given and is not checked against the list.
            this.printerConnection.PortName = PortNamePrefix + port;
        }
    }
}

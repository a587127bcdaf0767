using System;
using System.Linq;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// A paired Bluetooth printer is reached through the serial port the system gives it. The
    /// step lists the machine's serial ports and keeps PortName as "BT:" plus the chosen port.
    /// </summary>
    internal class BluetoothPortPresenter
    {
        private const string PortNamePrefix = "BT:";

        private readonly IBluetoothPortView view;
        private readonly IPrinterConnection printerConnection;

        public BluetoothPortPresenter(IBluetoothPortView _view, IPrinterConnection _printerConnection)
        {
            this.view = _view;
            this.printerConnection = _printerConnection;

            this.view.SubscribeBluetoothPortConfiguredEvent(this.WhenBluetoothPortConfigured);

            this.printerConnection.PortSettings = ",,,,,np";
            this.printerConnection.PortSettings += ";printerutility";

            string[] ports = System.IO.Ports.SerialPort.GetPortNames().OrderBy(p => p, StringComparer.Ordinal).ToArray();

            if (ports.Length == 0)
            {
                this.printerConnection.PortName = "";
                this.view.ShowAvailablePortsList(false);
                this.view.ShowNoPortsExplination(true);
                return;
            }

            // A port that is not listed falls back to the first listed port.
            int index = Array.IndexOf(ports, this.printerConnection.PortName.StartsWith(PortNamePrefix) ? this.printerConnection.PortName.Substring(PortNamePrefix.Length) : "");
            if (index == -1)
            {
                index = 0;
                this.printerConnection.PortName = PortNamePrefix + ports[0];
            }

            this.view.ShowNoPortsExplination(false);
            this.view.AddAvailablePorts(ports);
            this.view.DisplayConfiguration(index);
            this.view.ShowAvailablePortsList(true);
        }

        private void WhenBluetoothPortConfigured(string port)
        {
            this.printerConnection.PortName = PortNamePrefix + port;
        }
    }
}

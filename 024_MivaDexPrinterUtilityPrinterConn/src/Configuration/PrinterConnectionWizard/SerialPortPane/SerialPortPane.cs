using System;
using System.Collections.Generic;
using System.Linq;

namespace MivaDex.PrinterUtility.Configuration.PrinterConnectionWizard.SerialPortPane
{
    /// <summary>
    /// The choices of the serial port pane. Every value is the code stored in the connection's port
    /// settings, "baud,parity,data,stop,flow,protect;legacyRelease" (for example
    /// "9600,n,8,1,h,np;printerutility"); parity and flow control have display texts of their own.
    /// </summary>
    internal interface ISerialPortPane
    {
        IList<string> AvailablePorts { get; }
        IList<string> AvailableBaudRates { get; }
        IList<string> AvailableParityModes { get; }
        IList<string> AvailableDataBitCounts { get; }
        IList<string> AvailableStopBitCounts { get; }
        IList<string> AvailableFlowControlModes { get; }
        IList<string> AvailableProtectModes { get; }
        IList<string> AvailableRleasePortForLegacyType { get; }

        /// <summary>
        /// Empty when the machine has no serial port.
        /// </summary>
        string DefaultAvailablePort { get; }
        string DefaultAvailableBaudRate { get; }
        string DefaultAvailableParityMode { get; }
        string DefaultAvailableDataBitCount { get; }
        string DefaultAvailableStopBitCount { get; }
        string DefaultAvailableFlowControlMode { get; }
        string DefaultAvailableProtectMode { get; }
        string DefaultAvailableRleasePortForLegacyType { get; }

        /// <summary>
        /// Turns a parity code into its display text and a display text into its code; any other
        /// value comes back unchanged.
        /// </summary>
        string MutualConversionParityMode(string value);

        /// <summary>
        /// The same for flow control.
        /// </summary>
        string MutualConversionFlowControlMode(string value);
    }

    internal class SerialPortPane : ISerialPortPane
    {
        private static readonly string[,] parityModes = { { "n", "None" }, { "e", "Even" }, { "o", "Odd" } };
        private static readonly string[,] flowControlModes = { { "h", "DTR/DSR" }, { "c", "RTS/CTS" }, { "n", "None" } };

        private readonly IList<string> availablePorts;

        /// <summary>
        /// The ports are the machine's serial ports, read once when the pane is built.
        /// </summary>
        public SerialPortPane()
        {
            this.availablePorts = System.IO.Ports.SerialPort.GetPortNames().OrderBy(p => p, StringComparer.Ordinal).ToList();
        }

        IList<string> ISerialPortPane.AvailablePorts { get { return this.availablePorts; } }
        IList<string> ISerialPortPane.AvailableBaudRates { get { return new[] { "4800", "9600", "19200", "38400", "57600", "115200" }; } }
        IList<string> ISerialPortPane.AvailableParityModes { get { return Codes(parityModes); } }
        IList<string> ISerialPortPane.AvailableDataBitCounts { get { return new[] { "7", "8" }; } }
        IList<string> ISerialPortPane.AvailableStopBitCounts { get { return new[] { "1", "2" }; } }
        IList<string> ISerialPortPane.AvailableFlowControlModes { get { return Codes(flowControlModes); } }
        IList<string> ISerialPortPane.AvailableProtectModes { get { return new[] { "np" }; } }
        IList<string> ISerialPortPane.AvailableRleasePortForLegacyType { get { return new[] { "printerutility" }; } }

        string ISerialPortPane.DefaultAvailablePort { get { return this.availablePorts.FirstOrDefault() ?? string.Empty; } }
        string ISerialPortPane.DefaultAvailableBaudRate { get { return "9600"; } }
        string ISerialPortPane.DefaultAvailableParityMode { get { return "n"; } }
        string ISerialPortPane.DefaultAvailableDataBitCount { get { return "8"; } }
        string ISerialPortPane.DefaultAvailableStopBitCount { get { return "1"; } }
        string ISerialPortPane.DefaultAvailableFlowControlMode { get { return "h"; } }
        string ISerialPortPane.DefaultAvailableProtectMode { get { return "np"; } }
        string ISerialPortPane.DefaultAvailableRleasePortForLegacyType { get { return "printerutility"; } }

        string ISerialPortPane.MutualConversionParityMode(string value) { return Convert(parityModes, value); }

        string ISerialPortPane.MutualConversionFlowControlMode(string value) { return Convert(flowControlModes, value); }

        private static IList<string> Codes(string[,] table)
        {
            var codes = new List<string>();
            for (int i = 0; i < table.GetLength(0); i++) codes.Add(table[i, 0]);
            return codes;
        }

        private static string Convert(string[,] table, string value)
        {
            for (int i = 0; i < table.GetLength(0); i++)
            {
                if (table[i, 0] == value) return table[i, 1];
                if (table[i, 1] == value) return table[i, 0];
            }
            return value;
        }
    }
}

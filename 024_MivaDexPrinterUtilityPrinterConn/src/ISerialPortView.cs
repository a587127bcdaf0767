/*
 * View contract for serial port settings. The presenter fills six option lists, shows the current
 * value in each, and gets the user's choice back in one callback.
 */
using System;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// All six values are strings in the same order as the parameters of DisplayConfiguration, so
    /// each setting keeps its argument position in both directions: port first and flow control
    /// last.
    /// </summary>
    internal delegate void SerialPortConfiguredEventHandler(String port, String baudRate, String parity, String dataBits, String stopBits, String flowControl);

    internal interface ISerialPortView
    {
        Control View { get; }

        void AddAvailablePorts(String[] ports);

        void AddAvailableBaudRates(String[] baudRates);
        void AddAvailableParityModes(String[] parityModes);
        void AddAvailableDataBitCounts(String[] dataBitCounts);
        void AddAvailableStopBitCounts(String[] stopBitModes);
        void AddAvailableFlowControlModes(String[] flowControls);

        void SubscribeSerialPortConfiguredEvent(SerialPortConfiguredEventHandler handler);
        
        void DisplayConfiguration(String port, String baudRate, String parity, String dataBits, String stopBits, String flowControl);

        DialogResult ShowMessageBox(String text, String caption, MessageBoxButtons buttons, MessageBoxIcon icon);
    }
}

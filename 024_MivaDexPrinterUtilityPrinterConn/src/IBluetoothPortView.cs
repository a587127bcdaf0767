/*
 * View contract for choosing a Bluetooth port: the presenter fills the port list, switches between
 * that list and a no-ports explanation, and marks an entry by its index. The user's chosen port
 * comes back as a name through the configured-port callback.
 */
using System;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    internal delegate void BluetoothPortConfiguredEventHandler(String port);

    internal interface IBluetoothPortView
    {
        Control View { get; }

        void ShowAvailablePortsList(bool visible);
        void ShowNoPortsExplination(bool visible);

        void AddAvailablePorts(String[] ports);

        void SubscribeBluetoothPortConfiguredEvent(BluetoothPortConfiguredEventHandler handler);

        void DisplayConfiguration(int index);

        DialogResult ShowMessageBox(String text, String caption, MessageBoxButtons buttons, MessageBoxIcon icon);
    }
}

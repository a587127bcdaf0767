/*
 * Links a USB port selection view to a printer connection. The constructor subscribes to the
 * view's refresh and selection events, resets the connection's port name and settings, then runs a
 * refresh. A refresh builds the list of candidate ports, keeps the current port if it is still
 * listed or else picks the first one, and updates the view. A selection writes the chosen entry
 * back as a port name. Port names carry a USBPRN: or USBVEN: prefix, while display names carry a
 * matching resource suffix instead.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.USBVendorClassEnumeration;
using MivaDex.Helpers.Printing;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    class USBPortPresenter
    {
        IUSBPortView view;
        IPrinterConnection printerConnection;

        public USBPortPresenter(IUSBPortView _view, IPrinterConnection _printerConnection)
        {
            view = _view;
            printerConnection = _printerConnection;

            view.SubscribeUSBPortRefreshPortsRequestedEvent(new USBPortRefreshPortsRequestedEventHandler(WhenUSBPortRefreshRequested));
            view.SubscribeUSBPortSelectedEvent(new USBPortSelectedEventHandler(WhenUSBPortSelected));

            // Only port names with a USB queue or USB vendor-class prefix, in all-upper or
            // all-lower case, are kept; any other port name is cleared so the refresh below picks
            // a listed port.
            string oldPortName = printerConnection.PortName;
            if (!oldPortName.StartsWith("USBPRN:") &&
                !oldPortName.StartsWith("usbprn:") &&
                !oldPortName.StartsWith("USBVEN:") &&
                !oldPortName.StartsWith("usbven:"))
            {
                printerConnection.PortName = "";
            }

            // Port settings are replaced outright, not merged, every time a presenter is built.
            printerConnection.PortSettings = ",,,,,np";
            printerConnection.PortSettings += ";printerutility";

            // Runs last so the view is filled only after the port name has been normalized and the
            // handlers are in place.
            WhenUSBPortRefreshRequested();
        }

        /// <summary>
        /// Keeps the connection's port name in step with what the view shows: it is cleared when
        /// nothing is found or enumeration throws, and otherwise always names a listed entry.
        /// </summary>
        private void WhenUSBPortRefreshRequested()
        {
            try
            {
                string[] displayNames = GetDisplayNamesForMatchingPorts();

                if (displayNames.Length == 0)
                {
                    printerConnection.PortName = "";
                    view.ShowAvailablePortsList(false);
                    view.ShowNoPortsExplination(true);
                }
                else
                {
                    // For example, PortName "usbprn:Q" becomes "Q" plus the queue suffix and stays
                    // selected if that entry is listed; a non-USB name converts to "" and so falls
                    // back to the first entry.
                    var selectedDisplayName = ConvertPortNameToDisplayName(printerConnection.PortName);
                    var selectedNameValid = false;
                    foreach (var name in displayNames)
                    {
                        if (name == selectedDisplayName) { selectedNameValid = true; }
                    }
                    if (!selectedNameValid)
                    {
                        selectedDisplayName = displayNames[0];
                        printerConnection.PortName = ConvertDisplayNameToPortName(selectedDisplayName);
                    }

                    view.ShowNoPortsExplination(false);
                    view.ListAvailablePorts(displayNames);
                    view.SelectPort(selectedDisplayName);
                    view.ShowAvailablePortsList(true);
                }
            }
            catch (System.Exception)
            {
                // Any exception during enumeration is handled like an empty list, with an error
                // box added.
                printerConnection.PortName = "";
                view.ShowAvailablePortsList(false);
                view.ShowNoPortsExplination(true);
                view.ShowMessageBox(
                    Properties.Resources.String_Cant_Refresh_UsbList,
                    Properties.Resources.String_Failure,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        private void WhenUSBPortSelected(string displayName)
        {
            // The display name is turned back into a prefixed port name as soon as the user
            // selects it.
            printerConnection.PortName = ConvertDisplayNameToPortName(displayName);
        }

        /// <summary>
        /// Queue entries come first and vendor-class entries follow, so the first-entry fallback
        /// prefers a Windows printer queue whenever one exists.
        /// </summary>
        private string[] GetDisplayNamesForMatchingPorts()
        {
            List<string> displayNames = new List<string>();

            // Windows printer queues are only searched for Star_Line, or for Star_Dot_Impact when
            // Definitions.ESCPOS_Exists is set.
            if (printerConnection.PrinterEmulation == PrinterEmulation.Star_Line ||
                (printerConnection.PrinterEmulation == PrinterEmulation.Star_Dot_Impact && Definitions.ESCPOS_Exists))
            {
                var usbNames = MivaDex.Helpers.Printing.Factory.I.New_WindowsPrintingToolbox().EnumPrinterNames(
                    PrinterModelEnumMapper.GetPnPIds(printerConnection.PrinterModel, printerConnection.PrinterEmulation));

                foreach (var name in usbNames)
                    displayNames.Add(name + Properties.Resources.String_DisplayName_WindowsPrinterQueue);
            }

            // regardless of printer model/emulation, check USBVendorClassPorts
            IUSBVendorClassEnumerator usbVendorClassEnumerator = USBVendorClassEnumeration.Factory.I.New_USBVendorClassEnumerator();

            // Each VID/PID string for the model is enumerated with the model and emulation's
            // device ids, and each result becomes one vendor-class entry.
            foreach (string vidPidHex in PrinterModelEnumMapper.GetUSBVEN_VID_PID(printerConnection.PrinterModel))
                foreach (string interfaceSerial in usbVendorClassEnumerator.Enumerate(vidPidHex, PrinterModelEnumMapper.GetDeviceIds(printerConnection.PrinterModel, printerConnection.PrinterEmulation)))
                    displayNames.Add(interfaceSerial + Properties.Resources.String_DisplayName_UsbVendorClassPort);

            return displayNames.ToArray();
        }

        private string ConvertPortNameToDisplayName(string portName)
        {
            if (portName.StartsWith("USBPRN:") ||
                portName.StartsWith("usbprn:"))
            {
                // The upper-case prefix length also serves the lower-case form, since both are
                // seven characters; "USBVEN:123" yields "123" plus the vendor-class suffix.
                return portName.Substring("USBPRN:".Length) + Properties.Resources.String_DisplayName_WindowsPrinterQueue;
            }
            else if (portName.StartsWith("USBVEN:") ||
                     portName.StartsWith("usbven:"))
            {
                return portName.Substring("USBVEN:".Length) + Properties.Resources.String_DisplayName_UsbVendorClassPort;
            }

            return "";
        }

        /// <summary>
        /// Any name without the queue suffix is treated as a vendor-class entry, so this relies on
        /// display names built by GetDisplayNamesForMatchingPorts.
        /// </summary>
        private string ConvertDisplayNameToPortName(string displayName)
        {
            if (displayName.EndsWith(Properties.Resources.String_DisplayName_WindowsPrinterQueue))
            {
                return "USBPRN:" + displayName.Remove(displayName.Length - Properties.Resources.String_DisplayName_WindowsPrinterQueue.Length);
            }
            else
            {
                return "USBVEN:" + displayName.Remove(displayName.Length - Properties.Resources.String_DisplayName_UsbVendorClassPort.Length);
            }
        }
    }
}

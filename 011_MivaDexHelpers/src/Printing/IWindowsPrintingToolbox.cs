using System;
using System.Drawing;
using System.Windows.Forms;

namespace MivaDex.Helpers.Printing
{
    /// <summary>
    /// Queues, drivers, ports and forms of the local print spooler. Port names in the
    /// "TCP:&lt;ip&gt;", "USBPRN:&lt;queue&gt;", "USBVEN:COMn", "BT:COMn", "COMn" and "LPTn" forms are the ones
    /// GetPortName gives.
    /// </summary>
    public interface IWindowsPrintingToolbox
    {
        DRIVER_INFO_6W[] EnumPrinterDrivers(String name, String environment);

        void DeletePrinter(String name);

        String[] EnumPrinterNames(String nameFilter, String portFilter, String driverFilter);

        /// <summary>
        /// Names of the USB queues whose driver hardware ID matches one of the PNP IDs.
        /// </summary>
        String[] EnumPrinterNames(String[] pnpIdFilterList);

        String[] EnumPrinterNamesForMove(String portFilter);

        PRINTER_INFO_2W[] EnumPrinters(String nameFilter, String portFilter, String driverFilter);

        PRINTER_INFO_2W[] EnumPrinters(UInt32 flags, String name);

        void AddPrinter(String name, String port, String driver);

        void AddTCPIPPort(String portName, String portIP);

        String IPAddressFromIPPort(String portName);

        Boolean DoesTCPPortContainIP(String portName, String ipAddress);

        Boolean DoesPortExist(String name);

        String[] EnumPrinterPortNames(String name, String Description, String Monitor);

        PORT_INFO_2W[] EnumPrinterPorts();

        void ConfigurePort(String serverName, String portName, IWin32Window parent);

        /// <summary>
        /// Settings as "baud,parity,databits,stopbits,flow", e.g. "9600,n,8,1,h".
        /// </summary>
        String GetDefaultComConfig(String comPortName);

        void SetDefaultComConfig(String portName, String settings);

        void SharePrinter(String printerName, String shareName, Boolean share);

        PRINTER_INFO_2W GetPrinter(String printerName);

        Boolean IsPrinterShared(String printerName);

        FORM_INFO_1W[] EnumForms(String printerName);

        void AddForm(String printerName, String formName, Size size);

        void SetForm(String printerName, String formName, Size size);

        void DeleteForm(String printerName, String formName);

        String GetPortName(String printerName);

        String[] FindAllBluetoothDevices();
    }
}

/*
 * Connection interfaces of the target printer. Most members are aliases that share a value with a
 * base member, so there are only a few distinct values: Serial 0, Parallel 1, USB 2, Ethernet 3,
 * WiFi 4, Bluetooth 5, USB_CDC 6 and NotSet 999.
 */
namespace MivaDex.PrinterUtility.PrinterUtilityFn
{
    /// <summary>
    /// Interface type of target printer.
    /// </summary>
    public enum InterfaceType
    {
        Serial,
        CS_COM3_F = Serial,
        RS232C = Serial,
        Parallel,
        ParallelCentronics = Parallel,
        USB,
        CS_USB = USB,
        Ibutton = USB,
        USBPrinterClass = USB,
        Usb = USB,
        Ethernet,
        CS_TCP_IP = Ethernet,
        Network = Ethernet,
        LAN = Ethernet,
        IP = Ethernet,
        TCP = Ethernet,
        TCPIP = Ethernet,
        Net = Ethernet,
        Lan = Ethernet,
        WiFi,
        W_Lan = WiFi,
        WirelessLAN = WiFi,
        Bluetooth,
        StarPrinterWrapper = Bluetooth,
        CS_BLUETOOTH = Bluetooth,
        USB_CDC,
        UsbCdc = USB_CDC,
        NotSet = 999,
        Unknown = NotSet,
        Undefined = NotSet,
        /// <summary>
        /// These members follow an alias worth 999, so iOS is 1000, BluetoothLE 1001 and IFBD 1002.
        /// </summary>
        iOS,
        BluetoothLE,
        IFBD,
        UsbSerialPrinterClass = USB,
        Lpt = Parallel,
        BluetoothRFCOMM = Bluetooth,
        Unset = NotSet
    }
}

namespace MivaDex.PrinterUtility.PrinterUtilityFn
{
    /// <summary>
    /// Interface type of target printer.
    /// </summary>
    public enum InterfaceType
    {
        /// <summary>
        /// Values are implicit from 0 in declaration order. Reordering them changes any stored
        /// numeric values.
        /// </summary>
        Serial,
        Parallel,
        USB,
        USBPrinterClass = USB,
        Usb = USB,
        Ethernet,
        Network = Ethernet,
        LAN = Ethernet,
        IP = Ethernet,
        TCP = Ethernet,
        TCPIP = Ethernet,
        Net = Ethernet,
        WiFi,
        WirelessLAN = WiFi,
        Bluetooth,
        StarPrinterWrapper = Bluetooth,
        USB_CDC,
        UsbCdc = USB_CDC,
        /// <summary>
        /// NotSet is fixed at 999 so that adding new types before it leaves its value unchanged.
        /// </summary>
        NotSet = 999,
        Undefined = NotSet,
        iOS,
        BluetoothLE
    }
}

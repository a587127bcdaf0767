namespace MivaDex.StarCommandManager.Command
{
    /// <summary>
    /// Interface kinds as plain int indexes 0 to 7. They have no byte backing type, unlike the
    /// command enums.
    /// </summary>
    public enum PrinerInterfaceListInformation
    {
        USB_A = 0,     // USB Type A
        USB_A_AOA = 1,     // USB Type A (AOA)
        USB_B = 2,     // USB Type B
        USB_C = 3,     // USB Type C
        USB_C_I = 4,     // USB TYPE C - I
        Bluetooth = 5,     // Bluetooth
        Bluetooth_I = 6,     // Bluetooth - I
        Ethernet = 7,      // Ethernet
        LAN = Ethernet,
        ETHERNET = Ethernet,
        BLUETOOTH = Bluetooth,
        USB = 8,     // USB of any type
        BLUETOOTHLOWENERGY = 9,     // Bluetooth Low Energy
        THE3G = 10,    // 3G mobile network
        GPRS = 11,    // GPRS mobile network
        WIRELESSLAN = 12     // Wireless LAN
    }
}

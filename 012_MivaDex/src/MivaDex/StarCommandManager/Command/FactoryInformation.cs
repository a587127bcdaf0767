namespace MivaDex.StarCommandManager.Command
{
    /// <summary>
    /// Factory information item numbers. They start at 5 and differ from the PrinterInformation
    /// numbering, so the two enums must not be cast into each other.
    /// </summary>
    public enum FactoryInformation : byte
    {
        // Product serial No.
        ProductSerialNumber = 5,
        // Bluetooth device name
        BluetoothDeviceName = 6,
        // Bluetooth automatic connection
        BluetoothAutoConnection = 7,
        // reserve
        Any1 = 8,
        // reserve
        Any2 = 9,
        // reserve
        Any3 = 10,
        // PCB serial No.
        PcbSerialNumber = 11,
        // Inspection No.
        CheckSheetNumber = 12,
        // For RSA registration state value 1
        PrimeForRsa1 = 13,
        // For RSA registration state value 2
        PrimeForRsa2 = 14,
        // For RSA registration state value 3
        PrimeForRsa3 = 15,
        // RSA Registration status value 4
        PrimeForRsa4 = 16,
        // RSA Registration status value 5
        PrimeForRsa5 = 17,
        // LAN Mac Address
        LanMacAddress = 18
    }
}

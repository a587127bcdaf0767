namespace MivaDex.StarCommandManager.Command
{
    /// <summary>
    /// Printer information item indexes, contiguous from 0 to 35 (Model and ModelName are other
    /// names of PrinterModel). The numbering is separate from
    /// FactoryInformation; for example, ProductSerialNumber is 2 here and 5 there.
    /// </summary>
    public enum PrinterInformation
    {
        HardwareVersion = 0,   // Hardware version
        ErrorLog = 1,   // error log
        ProductSerialNumber = 2,   // Product serial No.
        BluetoothDeviceName = 3,   // Bluetooth device name
        BluetoothModuleName = 4,   // Bluetooth module name
        BluetoothAutoConnection = 5,   // Bluetooth automatic connection
        FirmwareVersionBoot = 6,   // BOOT version
        FactoryInformation1 = 7,   // Factory information 1
        FactoryInformation2 = 8,   // Factory information 2
        FactoryInformation3 = 9,   // Factory information 3
        PcbSerialNumber = 10,  // PCB serial No.
        CheckSheetNumber = 11,  // Inspection No.
        PrimeForRsaIsRegistered1 = 12,  // For RSA registration status 1
        PrimeForRsaIsRegistered2 = 13,  // For RSA registration status 2
        PrimeForRsaIsRegistered3 = 14,  // For RSA registration status 3
        PrimeForRsaIsRegistered4 = 15,  // For RSA registration status 4
        PrimeForRsaIsRegistered5 = 16,  // For RSA registration status 5
        PrimeForRsaCrc1 = 17,  // For RSA authentication code 1
        PrimeForRsaCrc2 = 18,  // For RSA authentication code 2
        PrimeForRsaCrc3 = 19,  // For RSA authentication code 3
        PrimeForRsaCrc4 = 20,  // For RSA authentication code 4
        PrimeForRsaCrc5 = 21,  // For RSA authentication code 5
        BluetoothAddress = 22,  // Bluetooth address
        MacAddress = 23,  // Mac Address
        UsbSerialNumber = 24,  // USB serial number
        ScfCrcCurrent = 25,  // Current SCF CRC
        ScfCrcFactory = 26,  // Factory SCF CRC
        ScfCrcDefault = 27,  // SCF CRC default value
        PrinterModel = 28,   // Printer model
        BluetoothLeDeviceName = 29,  // Bluetooth LE device name
        BluetoothLeAddress = 30,  // Bluetooth LE address
        WirelessLanDeviceName = 31,  // Wireless LAN device name
        WirelessLanMacAddress = 32,  // Wireless LAN MAC address
        WirelessLanModuleName = 33,  // Wireless LAN module name
        WirelessLanChanel = 34,  // Wireless LAN channel
        WirelessLanFirmwareVersion = 35,  // Wireless LAN firmware version
        Model = PrinterModel,
        ModelName = PrinterModel
    }
}

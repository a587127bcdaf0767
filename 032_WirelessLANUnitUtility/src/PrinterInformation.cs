namespace WirelessLANUnitUtility
{
    /// <summary>
    /// Indicates printer status.
    /// </summary>
    public enum PrinterInformation
    {
        /// <summary>
        /// Indicates the hardware version.
        /// </summary>
        HardwareVersion,

        /// <summary>
        /// Indicates the error log.
        /// </summary>
        ErrorLog,

        /// <summary>
        /// Indicates the product serial number.
        /// </summary>
        ProductSerialNumber,

        /// <summary>
        /// Indicates the Bluetooth device name.
        /// </summary>
        BluetoothDeviceName,

        /// <summary>
        /// Indicates the Bluetooth low energy device name.
        /// </summary>
        BluetoothLeDeviceName,

        /// <summary>
        /// Indicates the Bluetooth module name.
        /// </summary>
        BluetoothModuleName,

        /// <summary>
        /// Indicates the Bluetooth auto connection setting.
        /// </summary>
        BluetoothAutoConnection,

        /// <summary>
        /// Indicates the firmware version of boot loader.
        /// </summary>
        FirmwareVersionBoot,

        /// <summary>
        /// Indicates the factory information 1.
        /// </summary>
        FactoryInformation1,

        /// <summary>
        /// Indicates the factory information 2.
        /// </summary>
        FactoryInformation2,

        /// <summary>
        /// Indicates the factory information 3.
        /// </summary>
        FactoryInformation3,

        /// <summary>
        /// Indicates the PCB serial number.
        /// </summary>
        PcbSerialNumber,

        /// <summary>
        /// Indicates the product check sheet number.
        /// </summary>
        CheckSheetNumber,

        /// <summary>
        /// Indicates the prime number 1.
        /// </summary>
        PrimeForRsaIsRegistered1,

        /// <summary>
        /// Indicates the prime number 2.
        /// </summary>
        PrimeForRsaIsRegistered2,

        /// <summary>
        /// Indicates the prime number 3.
        /// </summary>
        PrimeForRsaIsRegistered3,

        /// <summary>
        /// Indicates the prime number 4.
        /// </summary>
        PrimeForRsaIsRegistered4,

        /// <summary>
        /// Indicates the prime number 5.
        /// </summary>
        PrimeForRsaIsRegistered5,

        /// <summary>
        /// Indicates the CRC value of the prime number 1.
        /// </summary>
        PrimeForRsaCrc1,

        /// <summary>
        /// Indicates the CRC value of the prime number 2.
        /// </summary>
        PrimeForRsaCrc2,

        /// <summary>
        /// Indicates the CRC value of the prime number 3.
        /// </summary>
        PrimeForRsaCrc3,

        /// <summary>
        /// Indicates the CRC value of the prime number 4.
        /// </summary>
        PrimeForRsaCrc4,

        /// <summary>
        /// Indicates the CRC value of the prime number 5.
        /// </summary>
        PrimeForRsaCrc5,

        /// <summary>
        /// Indicates the Bluetooth address.
        /// </summary>
        BluetoothAddress,

        /// <summary>
        /// Indicates the Bluetooth low energy address.
        /// </summary>
        BluetoothLeAddress,

        /// <summary>
        /// Indicates the MAC address.
        /// </summary>
        MacAddress,

        /// <summary>
        /// Indicates the USB serial number.
        /// </summary>
        UsbSerialNumber,

        /// <summary>
        /// Indicates the current CRC value of the printer utility storage file.
        /// </summary>
        ScfCrcCurrent,

        /// <summary>
        /// Indicates the factory CRC value of the printer utility storage file.
        /// </summary>
        ScfCrcFactory,

        /// <summary>
        /// Indicates the default CRC value of the printer utility storage file.
        /// </summary>
        ScfCrcDefault,

        /// <summary>
        /// Indicates the device name set in the printer Wireless LAN.
        /// </summary>
        WirelessLanDeviceName,

        /// <summary>
        /// Indicates the MAC address set in the printer Wireless LAN.
        /// </summary>
        WirelessLanMacAddress,

        /// <summary>
        /// Indicates the Wireless LAN module name of the printer.
        /// </summary>
        WirelessLanModuleName,

        /// <summary>
        /// Indicates the channel of the printer's Wireless LAN.
        /// </summary>
        WirelessLanChanel,

        /// <summary>
        /// Indicates the firmware version of the printer's Wireless LAN.
        /// </summary>
        WirelessLanFirmwareVersion,

        /// <summary>
        /// Indicates the product name of printer.
        /// </summary>
        PrinterModel,
    }
}

/*
 * Lists the settings the SK1-41 exposes in Standard emulation, adding them to the inherited
 * supportedSettings in one pass at construction. Compared with the SK1-300, it has no group 5
 * entries and keeps only the bit 4 entry in group 24. It also passes 7 rather than 5 with print
 * speed, and 13 rather than 9 with printable area. Entries for the serial port in group 31 are
 * appended after the rest, only when the interface is serial.
 */
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.PrinterSettingsFn.Properties;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// Uses the base class's printerConnection and supportedSettings fields rather than declaring
    /// its own.
    /// </summary>
    class Printer_SK1_41 : PrinterSupportedSettingInfo
    {
        public Printer_SK1_41(IPrinterConnection printerConnection)
        {
            // This is stored first because the append method consults
            // printerConnection.InterfaceType.
            this.printerConnection = printerConnection;

            // Emulations other than Standard leave the list as the base class left it.
            if (printerConnection.PrinterEmulation == EmulationType.Standard)
                AppendSupportedSetting_StarLineMode();
        }

        /// <summary>
        /// Append SK1-41 Star Line Mode supported setting
        /// </summary>
        private void AppendSupportedSetting_StarLineMode()
        {
            supportedSettings.Add(new SettingBaseInfo(1, 0b_0000_0110_0000_0000, Resources.Setting1_Adjust_TopMargin_Title, 7));
            supportedSettings.Add(new SettingBaseInfo(1, 0b_0000_0001_0000_0000, Resources.Setting1_BlackMarkSK1_Title));
            supportedSettings.Add(new SettingBaseInfo(1, 0b_0000_0000_0001_0000, Resources.Setting1_Zero_Character_Title));
            supportedSettings.Add(new SettingBaseInfo(1, 0b_0000_0000_0000_1111, Resources.Setting1_International_Chr_Title, 2));
            // The mask covers bits 4 to 6 of group 2, the same bits as on the SK1-300; only the
            // trailing number differs, 7 here.
            supportedSettings.Add(new SettingBaseInfo(2, 0b_0000_0000_0111_0000, Resources.Setting2_Print_Speed_Title, 7));
            supportedSettings.Add(new SettingBaseInfo(2, 0b_0000_0000_0000_0111, Resources.Setting2_Print_Density_Title, 4));
            supportedSettings.Add(new SettingBaseInfo(3, 0b_1111_1111_0000_0000, Resources.Setting3_CodePage_Title, 7));
            supportedSettings.Add(new SettingBaseInfo(3, 0b_0000_0000_0001_0000, Resources.Setting3_ANK_Character_Size_Title, 2));
            supportedSettings.Add(new SettingBaseInfo(3, 0b_0000_0000_0000_0001, Resources.Setting3_LineFeed_Amount_Title));
            // The mask covers bits 0 to 2, which allows eight combinations; the trailing argument
            // is 13 for this model.
            supportedSettings.Add(new SettingBaseInfo(4, 0b_0000_0000_0000_0111, Resources.Setting4_Printable_Area_Title, 13));
            supportedSettings.Add(new SettingBaseInfo(7, 0b_0001_0000_0000_0000, Resources.Setting7_Automatic_Status_Title, 5));
            supportedSettings.Add(new SettingBaseInfo(7, 0b_0000_0001_0000_0000, Resources.Setting7_NSB_Title, 3));
            // A single bit, bit 8 of group 10, so on or off.
            supportedSettings.Add(new SettingBaseInfo(10, 0b_0000_0001_0000_0000, Resources.SettingA_NearEnd_Sensor_Title));
            supportedSettings.Add(new SettingBaseInfo(11, 0b_0010_0000_0000_0000, Resources.SettingB_PrinterResetInErrorRecovery_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(11, 0b_0000_0000_0010_0000, Resources.SettingB_Status_Sending_Condition_Title));
            supportedSettings.Add(new SettingBaseInfo(11, 0b_0000_0000_0000_0001, Resources.SettingB_Serial_Error_Handling_Title));
            supportedSettings.Add(new SettingBaseInfo(12, 0b_0000_0000_0000_0010, Resources.SettingC_Usb_SerialNo_Title));
            // Bit 4 of group 24 is the only group 24 entry kept for this model.
            supportedSettings.Add(new SettingBaseInfo(24, 0b_0000_0000_0001_0000, Resources.SettingO_SensorType_Title));

            // Group 31 entries appear only for a serial interface, and always after every other
            // entry.
            if (printerConnection.InterfaceType == InterfaceType.Serial)
            {
                supportedSettings.Add(new SettingBaseInfo(31, 0b_0001_0000_0000_0000, Resources.SettingV_StopBit_Title));
                supportedSettings.Add(new SettingBaseInfo(31, 0b_0000_1100_0000_0000, Resources.SettingV_ParityCheck_Title));
                supportedSettings.Add(new SettingBaseInfo(31, 0b_0000_0001_0000_0000, Resources.SettingV_DataLength_Title));
                supportedSettings.Add(new SettingBaseInfo(31, 0b_0000_0000_0111_0000, Resources.SettingV_BaudRate_Title, 1));
                supportedSettings.Add(new SettingBaseInfo(31, 0b_0000_0000_0000_1000, Resources.SettingV_BusyControl_Title));
            }
        }
    }
}

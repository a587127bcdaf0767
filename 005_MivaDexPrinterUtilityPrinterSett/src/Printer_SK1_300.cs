/*
 * Builds, once in the constructor, the list of settings offered for this printer model when the
 * connection reports Standard emulation. Each SettingBaseInfo pairs a group number with a 16-bit
 * mask for the bits that setting occupies and a localized title from Resources. Some entries also
 * take a trailing number, which is handed to SettingBaseInfo unchanged. Entries go into the
 * inherited supportedSettings collection in the order written. The five group 31 entries are added
 * only when the connection is serial.
 */
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.PrinterSettingsFn.Properties;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// Only fills supportedSettings; both that collection and printerConnection come from
    /// PrinterSupportedSettingInfo.
    /// </summary>
    class Printer_SK1_300 : PrinterSupportedSettingInfo
    {
        public Printer_SK1_300(IPrinterConnection printerConnection)
        {
            // This must be assigned before the append call, because
            // AppendSupportedSetting_StarLineMode reads printerConnection.InterfaceType. Moving
            // the call above this line would make it read the field before it is set.
            this.printerConnection = printerConnection;

            // For any other emulation type this class adds nothing, so supportedSettings keeps
            // whatever the base class put there.
            if (printerConnection.PrinterEmulation == EmulationType.Standard)
                AppendSupportedSetting_StarLineMode();
        }

        /// <summary>
        /// Append SK1-300 Star Line Mode supported setting
        /// </summary>
        private void AppendSupportedSetting_StarLineMode()
        {
            // The mask covers bits 9 and 10 of group 1, which allows four values. None of the four
            // group 1 masks share a bit: bits 9–10, bit 8, bit 4 and bits 0–3.
            supportedSettings.Add(new SettingBaseInfo(1, 0b_0000_0110_0000_0000, Resources.Setting1_Adjust_TopMargin_Title, 7));
            supportedSettings.Add(new SettingBaseInfo(1, 0b_0000_0001_0000_0000, Resources.Setting1_BlackMarkSK1_Title));
            supportedSettings.Add(new SettingBaseInfo(1, 0b_0000_0000_0001_0000, Resources.Setting1_Zero_Character_Title));
            // The low nibble, bits 0 to 3, gives sixteen combinations.
            supportedSettings.Add(new SettingBaseInfo(1, 0b_0000_0000_0000_1111, Resources.Setting1_International_Chr_Title, 2));
            supportedSettings.Add(new SettingBaseInfo(2, 0b_0000_0000_0111_0000, Resources.Setting2_Print_Speed_Title, 5));
            supportedSettings.Add(new SettingBaseInfo(2, 0b_0000_0000_0000_0111, Resources.Setting2_Print_Density_Title, 4));
            // The code page takes the whole upper byte, bits 8 to 15, which allows 256
            // combinations.
            supportedSettings.Add(new SettingBaseInfo(3, 0b_1111_1111_0000_0000, Resources.Setting3_CodePage_Title, 7));
            supportedSettings.Add(new SettingBaseInfo(3, 0b_0000_0000_0001_0000, Resources.Setting3_ANK_Character_Size_Title, 2));
            supportedSettings.Add(new SettingBaseInfo(3, 0b_0000_0000_0000_0001, Resources.Setting3_LineFeed_Amount_Title));
            supportedSettings.Add(new SettingBaseInfo(4, 0b_0000_0000_0000_0111, Resources.Setting4_Printable_Area_Title, 9));
            // Group 5 here holds only bits 13 to 15. The presenter models add a low-byte entry to
            // the same group.
            supportedSettings.Add(new SettingBaseInfo(5, 0b_1110_0000_0000_0000, Resources.Setting5_LED_SK1_Title));
            supportedSettings.Add(new SettingBaseInfo(7, 0b_0001_0000_0000_0000, Resources.Setting7_Automatic_Status_Title, 5));
            supportedSettings.Add(new SettingBaseInfo(7, 0b_0000_0001_0000_0000, Resources.Setting7_NSB_Title, 3));
            supportedSettings.Add(new SettingBaseInfo(10, 0b_0000_0001_0000_0000, Resources.SettingA_NearEnd_Sensor_Title));
            supportedSettings.Add(new SettingBaseInfo(11, 0b_0010_0000_0000_0000, Resources.SettingB_PrinterResetInErrorRecovery_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(11, 0b_0000_0000_0010_0000, Resources.SettingB_Status_Sending_Condition_Title));
            supportedSettings.Add(new SettingBaseInfo(11, 0b_0000_0000_0000_0001, Resources.SettingB_Serial_Error_Handling_Title));
            supportedSettings.Add(new SettingBaseInfo(12, 0b_0000_0000_0000_0010, Resources.SettingC_Usb_SerialNo_Title));
            // The six group 24 masks, on bits 15, 11, 10, 9, 8 and 4, are disjoint. The SK1-41
            // list keeps only the bit 4 entry.
            supportedSettings.Add(new SettingBaseInfo(24, 0b_1000_0000_0000_0000, Resources.SettingO_BezelGuide_Title));
            supportedSettings.Add(new SettingBaseInfo(24, 0b_0000_1000_0000_0000, Resources.SettingO_BezelHoldPrint_Title));
            supportedSettings.Add(new SettingBaseInfo(24, 0b_0000_0100_0000_0000, Resources.SettingO_BezelPaperStatus_Title));
            supportedSettings.Add(new SettingBaseInfo(24, 0b_0000_0010_0000_0000, Resources.SettingO_Bezel_Title));
            supportedSettings.Add(new SettingBaseInfo(24, 0b_0000_0001_0000_0000, Resources.SettingO_BezelJamSensor_Title));
            supportedSettings.Add(new SettingBaseInfo(24, 0b_0000_0000_0001_0000, Resources.SettingO_SensorType_Title));

            // The check runs against the connection stored by the constructor. A non-serial
            // connection gets none of the group 31 entries, and because they come last, the other
            // entries stay in the same order either way.
            if (printerConnection.InterfaceType == InterfaceType.Serial)
            {
                supportedSettings.Add(new SettingBaseInfo(31, 0b_0001_0000_0000_0000, Resources.SettingV_StopBit_Title));
                supportedSettings.Add(new SettingBaseInfo(31, 0b_0000_1100_0000_0000, Resources.SettingV_ParityCheck_Title));
                supportedSettings.Add(new SettingBaseInfo(31, 0b_0000_0001_0000_0000, Resources.SettingV_DataLength_Title));
                // Bits 4 to 6 give eight combinations. None of the five group 31 masks overlap:
                // bit 12, bits 10–11, bit 8, bits 4–6 and bit 3.
                supportedSettings.Add(new SettingBaseInfo(31, 0b_0000_0000_0111_0000, Resources.SettingV_BaudRate_Title, 1));
                supportedSettings.Add(new SettingBaseInfo(31, 0b_0000_0000_0000_1000, Resources.SettingV_BusyControl_Title));
            }
        }
    }
}

/*
 * Fills, once at construction and only for Standard emulation, the settings list for the SK5-31
 * presenter model. It mostly follows the SK1 presenter lists, with two differences: the printable
 * area mask widens to seven bits with a trailing 14, and group 5 carries three disjoint entries.
 * There are no group 24 entries. Each entry passes a group number, a 16-bit mask, a Resources
 * title and sometimes a trailing number to SettingBaseInfo. Serial-port entries in group 31 follow
 * last when the interface is serial.
 */
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.PrinterSettingsFn.Properties;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// Relies on the base class for the printerConnection field and the supportedSettings
    /// collection.
    /// </summary>
    class Printer_SK5_31_Presenter : PrinterSupportedSettingInfo
    {
        public Printer_SK5_31_Presenter(IPrinterConnection printerConnection)
        {
            // The append method reads InterfaceType from this field, so it is set before that
            // call.
            this.printerConnection = printerConnection;

            // With any non-Standard emulation the constructor adds nothing.
            if (printerConnection.PrinterEmulation == EmulationType.Standard)
                AppendSupportedSetting_StarLineMode();
        }

        /// <summary>
        /// Append SK5-31 Star Line Mode supported setting
        /// </summary>
        private void AppendSupportedSetting_StarLineMode()
        {
            supportedSettings.Add(new SettingBaseInfo(1, 0b_0000_0110_0000_0000, Resources.Setting1_Adjust_TopMargin_Title, 7));
            supportedSettings.Add(new SettingBaseInfo(1, 0b_0000_0001_0000_0000, Resources.Setting1_BlackMarkSK1_Title));
            supportedSettings.Add(new SettingBaseInfo(1, 0b_0000_0000_0001_0000, Resources.Setting1_Zero_Character_Title));
            supportedSettings.Add(new SettingBaseInfo(1, 0b_0000_0000_0000_1111, Resources.Setting1_International_Chr_Title, 2));
            supportedSettings.Add(new SettingBaseInfo(2, 0b_0000_0000_0111_0000, Resources.Setting2_Print_Speed_Title, 5));
            supportedSettings.Add(new SettingBaseInfo(2, 0b_0000_0000_0000_0111, Resources.Setting2_Print_Density_Title, 4));
            supportedSettings.Add(new SettingBaseInfo(3, 0b_1111_1111_0000_0000, Resources.Setting3_CodePage_Title, 7));
            supportedSettings.Add(new SettingBaseInfo(3, 0b_0000_0000_0001_0000, Resources.Setting3_ANK_Character_Size_Title, 2));
            supportedSettings.Add(new SettingBaseInfo(3, 0b_0000_0000_0000_0001, Resources.Setting3_LineFeed_Amount_Title));
            // The mask 0b_0000_0000_0111_1111 spans bits 0 to 6, which allows 128 combinations.
            // The SK1 models use only bits 0 to 2 here.
            supportedSettings.Add(new SettingBaseInfo(4, 0b_0000_0000_0111_1111, Resources.Setting4_Printable_Area_Title, 14));
            // Group 5 has three entries, on bits 13 to 15, bits 0 to 7 and bits 8 to 9. No two of
            // them share a bit.
            supportedSettings.Add(new SettingBaseInfo(5, 0b_1110_0000_0000_0000, Resources.Setting5_LED_SK1_Title));
            supportedSettings.Add(new SettingBaseInfo(5, 0b_0000_0000_1111_1111, Resources.Setting5_Presenter_RetractTime_Title));
            // Bits 8 and 9 give four values. This entry is added after the low-byte one, so group
            // 5 is not listed in mask order.
            supportedSettings.Add(new SettingBaseInfo(5, 0b_0000_0011_0000_0000, Resources.Setting5_PaperPresent_SK1_Title));
            // Group 6 uses the same three masks as the other presenter models: bits 8–9, bit 4 and
            // bits 0–3.
            supportedSettings.Add(new SettingBaseInfo(6, 0b_0000_0011_0000_0000, Resources.Setting6_Paper_InPresenter_AtPowerOn_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(6, 0b_0000_0000_0001_0000, Resources.Setting6_ASB_Presenter_Paper_Position_Status_Title));
            supportedSettings.Add(new SettingBaseInfo(6, 0b_0000_0000_0000_1111, Resources.Setting6_PresenterMode_Title));
            supportedSettings.Add(new SettingBaseInfo(7, 0b_0001_0000_0000_0000, Resources.Setting7_Automatic_Status_Title, 5));
            supportedSettings.Add(new SettingBaseInfo(7, 0b_0000_0001_0000_0000, Resources.Setting7_NSB_Title, 3));
            supportedSettings.Add(new SettingBaseInfo(10, 0b_0000_0001_0000_0000, Resources.SettingA_NearEnd_Sensor_Title));
            supportedSettings.Add(new SettingBaseInfo(11, 0b_0010_0000_0000_0000, Resources.SettingB_PrinterResetInErrorRecovery_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(11, 0b_0000_0000_0010_0000, Resources.SettingB_Status_Sending_Condition_Title));
            supportedSettings.Add(new SettingBaseInfo(11, 0b_0000_0000_0000_0001, Resources.SettingB_Serial_Error_Handling_Title));
            // For a non-serial interface this is the final entry.
            supportedSettings.Add(new SettingBaseInfo(12, 0b_0000_0000_0000_0010, Resources.SettingC_Usb_SerialNo_Title));

            // The condition is read from the connection stored in the constructor. Only a serial
            // interface adds the five group 31 entries.
            if (printerConnection.InterfaceType == InterfaceType.Serial)
            {
                supportedSettings.Add(new SettingBaseInfo(31, 0b_0001_0000_0000_0000, Resources.SettingV_StopBit_Title));
                supportedSettings.Add(new SettingBaseInfo(31, 0b_0000_1100_0000_0000, Resources.SettingV_ParityCheck_Title));
                supportedSettings.Add(new SettingBaseInfo(31, 0b_0000_0001_0000_0000, Resources.SettingV_DataLength_Title));
                // Bits 4 to 6 allow eight combinations. None of the five group 31 masks overlap:
                // bit 12, bits 10–11, bit 8, bits 4–6 and bit 3.
                supportedSettings.Add(new SettingBaseInfo(31, 0b_0000_0000_0111_0000, Resources.SettingV_BaudRate_Title, 1));
                supportedSettings.Add(new SettingBaseInfo(31, 0b_0000_0000_0000_1000, Resources.SettingV_BusyControl_Title));
            }
        }
    }
}

/*
 * Fills the settings list for the presenter variant of the SK1-300 once, at construction, if the
 * emulation is Standard. The list matches the plain SK1-300 with three changes: group 5 gains a
 * low-byte entry, three group 6 entries appear, and group 24 holds one two-bit entry instead of
 * six single-bit ones. Each entry gives SettingBaseInfo a group number, a 16-bit mask, a Resources
 * title and sometimes a trailing number. Serial-only group 31 entries follow last.
 */
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.PrinterSettingsFn.Properties;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// Inherits both printerConnection and supportedSettings; only the constructor and one private
    /// helper are declared here.
    /// </summary>
    class Printer_SK1_300_Presenter : PrinterSupportedSettingInfo
    {
        public Printer_SK1_300_Presenter(IPrinterConnection printerConnection)
        {
            // The helper below branches on InterfaceType through this field, so the assignment has
            // to come first.
            this.printerConnection = printerConnection;

            // With any emulation other than Standard, no entries come from this class.
            if (printerConnection.PrinterEmulation == EmulationType.Standard)
                AppendSupportedSetting_StarLineMode();
        }

        /// <summary>
        /// Append SK1-300 Star Line Mode supported setting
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
            supportedSettings.Add(new SettingBaseInfo(4, 0b_0000_0000_0000_0111, Resources.Setting4_Printable_Area_Title, 9));
            // This is the bits 13–15 entry shared with the non-presenter SK1-300.
            supportedSettings.Add(new SettingBaseInfo(5, 0b_1110_0000_0000_0000, Resources.Setting5_LED_SK1_Title));
            // This entry uses the low byte, bits 0 to 7, which allows 256 values. It does not
            // overlap the bits 13–15 mask just above.
            supportedSettings.Add(new SettingBaseInfo(5, 0b_0000_0000_1111_1111, Resources.Setting5_Presenter_RetractTime_Title));
            // Bits 8 and 9 of group 6 give four values. The other two group 6 masks take bit 4 and
            // bits 0 to 3, so the three never share a bit.
            supportedSettings.Add(new SettingBaseInfo(6, 0b_0000_0011_0000_0000, Resources.Setting6_Paper_InPresenter_AtPowerOn_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(6, 0b_0000_0000_0001_0000, Resources.Setting6_ASB_Presenter_Paper_Position_Status_Title));
            // The low nibble allows sixteen combinations.
            supportedSettings.Add(new SettingBaseInfo(6, 0b_0000_0000_0000_1111, Resources.Setting6_PresenterMode_Title));
            supportedSettings.Add(new SettingBaseInfo(7, 0b_0001_0000_0000_0000, Resources.Setting7_Automatic_Status_Title, 5));
            supportedSettings.Add(new SettingBaseInfo(7, 0b_0000_0001_0000_0000, Resources.Setting7_NSB_Title, 3));
            supportedSettings.Add(new SettingBaseInfo(10, 0b_0000_0001_0000_0000, Resources.SettingA_NearEnd_Sensor_Title));
            supportedSettings.Add(new SettingBaseInfo(11, 0b_0010_0000_0000_0000, Resources.SettingB_PrinterResetInErrorRecovery_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(11, 0b_0000_0000_0010_0000, Resources.SettingB_Status_Sending_Condition_Title));
            supportedSettings.Add(new SettingBaseInfo(11, 0b_0000_0000_0000_0001, Resources.SettingB_Serial_Error_Handling_Title));
            supportedSettings.Add(new SettingBaseInfo(12, 0b_0000_0000_0000_0010, Resources.SettingC_Usb_SerialNo_Title));
            // The mask 0b_0000_0000_0000_0011 covers bits 0 and 1, which allows four values. It is
            // the only group 24 entry for this model.
            supportedSettings.Add(new SettingBaseInfo(24, 0b_0000_0000_0000_0011, Resources.SettingO_PresenterGuide_Title));

            // On a non-serial connection the list ends at the group 24 entry.
            if (printerConnection.InterfaceType == InterfaceType.Serial)
            {
                supportedSettings.Add(new SettingBaseInfo(31, 0b_0001_0000_0000_0000, Resources.SettingV_StopBit_Title));
                supportedSettings.Add(new SettingBaseInfo(31, 0b_0000_1100_0000_0000, Resources.SettingV_ParityCheck_Title));
                supportedSettings.Add(new SettingBaseInfo(31, 0b_0000_0001_0000_0000, Resources.SettingV_DataLength_Title));
                // Bits 4 to 6 of group 31 give eight combinations; the trailing 1 is passed
                // straight to SettingBaseInfo.
                supportedSettings.Add(new SettingBaseInfo(31, 0b_0000_0000_0111_0000, Resources.SettingV_BaudRate_Title, 1));
                supportedSettings.Add(new SettingBaseInfo(31, 0b_0000_0000_0000_1000, Resources.SettingV_BusyControl_Title));
            }
        }
    }
}

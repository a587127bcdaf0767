/*
 * Builds the TSP650II's settings table, chosen by emulation mode as for the TSP650 but with more
 * entries. The constructor stores the connection, then runs the StarLine or ESC/POS builder. Each
 * builder appends SettingBaseInfo entries (group number, hex value, resource title, optional
 * fourth integer) to the base-class supportedSettings collection. Both modes add a group 0
 * multibyte entry, group 2 upside-down, performance and ladder-barcode entries, and a group 8
 * block of reduced-size and compression entries. Some entries are added only when the interface
 * type is LAN or Unknown.
 */
using MivaDex.PrinterUtility.PrinterSettingsFn.Properties;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    class Printer_TSP650II : PrinterSupportedSettingInfo
    {
         /// <summary>
         /// An emulation other than StarLine or ESC/POS appends no entries here.
         /// </summary>
         public Printer_TSP650II(IPrinterConnection printerConnection)
        {
            // Both builders read printerConnection.InterfaceType, so this field has to be set
            // before the switch calls them.
            this.printerConnection = printerConnection;

            switch (printerConnection.PrinterEmulation)
            {
                case PrinterEmulation.StarLineMode:
                    AppendSupportedSetting_StarLineMode();
                    break;

                case PrinterEmulation.EscPosMode:
                    AppendSupportedSetting_ESCPOSMode();
                    break;
            }
        }

        /// <summary>
        /// Appends the StarLine table, grouped 0, 1, 2, 3, 4, 8, 10, 11, 12, 15, though values are
        /// not sorted inside every group. Two interface checks change the result: LAN adds the
        /// parallel paper-end entry, and Unknown adds the two data-timeout entries.
        /// </summary>
        void AppendSupportedSetting_StarLineMode()
        {
            // 0x0700 covers bits 8–10. The fourth argument is 5 here, while the ESC/POS table uses
            // 3 for the same group and value.
            supportedSettings.Add(new SettingBaseInfo(0, 0x0700, Resources.Setting0_MultiByte_Title, 5));
            supportedSettings.Add(new SettingBaseInfo(0, 0x0010, Resources.Setting0_AsianCharacter_Title));
            supportedSettings.Add(new SettingBaseInfo(0, 0x0020, Resources.Setting0_SJIS_Kanji_Title));

            supportedSettings.Add(new SettingBaseInfo(1, 0x0200, Resources.Setting1_Adjust_TopMargin_Title, 5));
            supportedSettings.Add(new SettingBaseInfo(1, 0x0040, Resources.Setting1_Font_Type_LineMode_Title_1, 1));
            supportedSettings.Add(new SettingBaseInfo(1, 0x0010, Resources.Setting1_Zero_Character_Title));
            supportedSettings.Add(new SettingBaseInfo(1, 0x000F, Resources.Setting1_International_Chr_Title, 1));

            supportedSettings.Add(new SettingBaseInfo(2, 0x0500, Resources.Setting2_Print_Start_Timing_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(2, 0x1000, Resources.Setting2_Upside_Down_Title));
            supportedSettings.Add(new SettingBaseInfo(2, 0x0080, Resources.Setting2_PrinterPerformance_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(2, 0x0030, Resources.Setting2_Print_Speed_Title));
            // This matches the previous entry except for the fourth argument 6, so group 2 carries
            // two 0x0030 entries that differ only in that number.
            supportedSettings.Add(new SettingBaseInfo(2, 0x0030, Resources.Setting2_Print_Speed_Title, 6));
            supportedSettings.Add(new SettingBaseInfo(2, 0x0007, Resources.Setting2_Print_Density_Title));
            supportedSettings.Add(new SettingBaseInfo(2, 0x2000, Resources.Setting2_Ladder_Barcode_Adjustment_Title));

            // This is the same 0xFF00 code-page entry as on the TSP650, but with fourth argument 9
            // instead of 4.
            supportedSettings.Add(new SettingBaseInfo(3, 0xFF00, Resources.Setting3_CodePage_Title, 9));
            supportedSettings.Add(new SettingBaseInfo(3, 0x0020, Resources.Setting3_Kanji_Character_Size_Title));
            supportedSettings.Add(new SettingBaseInfo(3, 0x0010, Resources.Setting3_ANK_Character_Size_Title));
            supportedSettings.Add(new SettingBaseInfo(3, 0x0002, Resources.Setting3_CR_Code_Title, 3));
            supportedSettings.Add(new SettingBaseInfo(3, 0x0001, Resources.Setting3_LineFeed_Amount_Title));

            supportedSettings.Add(new SettingBaseInfo(4, 0x0100, Resources.Setting4_Color_Printing_Title, 0));
            supportedSettings.Add(new SettingBaseInfo(4, 0x0007, Resources.Setting4_Printable_Area_Title, 2));
            // Repeats the printable-area entry with fourth argument 11. Like the two 0x0030
            // entries, the pair differs only in that number.
            supportedSettings.Add(new SettingBaseInfo(4, 0x0007, Resources.Setting4_Printable_Area_Title, 11));

            // Group 8 splits the high byte into two nibbles: 0xF000 (bits 12–15) for landscape and
            // 0x0F00 (bits 8–11) for portrait. The low byte holds the single bits 0x0080, 0x0008
            // and 0x0004.
            supportedSettings.Add(new SettingBaseInfo(8, 0xF000, Resources.Setting8_ReducedSize_Printing_Landscape_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(8, 0x0F00, Resources.Setting8_ReducedSize_Printing_Portrait_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(8, 0x0080, Resources.Setting8_BarcodeCompless_Title));
            supportedSettings.Add(new SettingBaseInfo(8, 0x0004, Resources.Setting8_Vertical_Length_Reduction_Title));
            supportedSettings.Add(new SettingBaseInfo(8, 0x0008, Resources.Setting8_Font_Width_Reduction_Title));

            supportedSettings.Add(new SettingBaseInfo(10, 0x0100, Resources.SettingA_NearEnd_Sensor_Title, 1));
            // Over LAN this adds paper-end at 0x0010 with fourth argument 1. The TSP650 StarLine
            // table adds it for every interface without a fourth argument, and the ESC/POS table
            // below uses 0x0020.
            if (printerConnection.InterfaceType == InterfaceType.Lan) // LAN(StarLine)
            {
                supportedSettings.Add(new SettingBaseInfo(10, 0x0010, Resources.SettingA_Parallel_PaperEnd_Title, 1));
            }
            // The four taken-sensor entries all carry fourth argument 2 and use disjoint bits:
            // 0x0001, 0x0002, 0x1000 and 0xE000 (bits 13–15).
            supportedSettings.Add(new SettingBaseInfo(10, 0x0001, Resources.SettingA_TakenSensor_Function_Title, 2));
            supportedSettings.Add(new SettingBaseInfo(10, 0x0002, Resources.SettingA_TakenSensor_Status_Title, 2));
            supportedSettings.Add(new SettingBaseInfo(10, 0xE000, Resources.SettingA_TakenSensor_Timeout_Title, 2));
            supportedSettings.Add(new SettingBaseInfo(10, 0x1000, Resources.SettingA_TakenSensor_Buzzer_Title, 2));

            // The data-timeout entries, bits 15 and 14 of group 11, are listed only when the
            // interface type is Unknown. A LAN or other known interface skips them.
            if (printerConnection.InterfaceType == InterfaceType.Unknown)
            {
                supportedSettings.Add(new SettingBaseInfo(11, 0x8000, Resources.SettingB_DataTimeout_Title));
                supportedSettings.Add(new SettingBaseInfo(11, 0x4000, Resources.SettingB_DataTimeoutHW_Title));
            }
            supportedSettings.Add(new SettingBaseInfo(11, 0x2000, Resources.SettingB_PrinterResetInErrorRecovery_Title));
            supportedSettings.Add(new SettingBaseInfo(11, 0x0700, Resources.SettingB_Receive_Buffer_Size_Title));
            supportedSettings.Add(new SettingBaseInfo(11, 0x0020, Resources.SettingB_Status_Sending_Condition_Title));
            supportedSettings.Add(new SettingBaseInfo(11, 0x0010, Resources.SettingB_XonXoff_Title));
            supportedSettings.Add(new SettingBaseInfo(11, 0x0008, Resources.SettingB_Receive_Mode_Title));
            supportedSettings.Add(new SettingBaseInfo(11, 0x0001, Resources.SettingB_Serial_Error_Handling_Title));

            supportedSettings.Add(new SettingBaseInfo(12, 0x2000, Resources.SettingC_Status_In_RasterMode_Title));
            supportedSettings.Add(new SettingBaseInfo(12, 0x1000, Resources.SettingC_1284ReverseMode_Title));
            supportedSettings.Add(new SettingBaseInfo(12, 0x0100, Resources.SettingC_Ack_Pulse_Width_Title));
            supportedSettings.Add(new SettingBaseInfo(12, 0x0010, Resources.SettingC_Status_In_Sending_Title));
            supportedSettings.Add(new SettingBaseInfo(12, 0x0002, Resources.SettingC_Usb_SerialNo_Title));
            supportedSettings.Add(new SettingBaseInfo(12, 0x0001, Resources.SettingC_1284_DeviceID_Title));

            supportedSettings.Add(new SettingBaseInfo(15, 0xF000, Resources.SettingF_Consecutive_LF_Title));
        }

        /// <summary>
        /// Appends the ESC/POS table, which shares the TSP650II additions (multibyte, group 2
        /// extras, group 8) with the StarLine table. Like the TSP650 ESC/POS table, it uses the
        /// ESC/POS font type, ANK right spacing, EPSON compatibility and error recovery in place of
        /// the StarLine character entries. Group 2 is listed here from high values to low: 0x2000,
        /// 0x1000, 0x0500, 0x0080, then 0x0030 twice and 0x0007.
        /// </summary>
        void AppendSupportedSetting_ESCPOSMode()
        {
            // The fourth argument here is 3, against 5 for the same 0x0700 entry in the StarLine
            // table.
            supportedSettings.Add(new SettingBaseInfo(0, 0x0700, Resources.Setting0_MultiByte_Title, 3));
            supportedSettings.Add(new SettingBaseInfo(0, 0x0010, Resources.Setting0_AsianCharacter_Title));

            supportedSettings.Add(new SettingBaseInfo(1, 0x0200, Resources.Setting1_Adjust_TopMargin_Title, 5));
            supportedSettings.Add(new SettingBaseInfo(1, 0x0080, Resources.Setting1_Font_Type_ESCPOS_Title));

            supportedSettings.Add(new SettingBaseInfo(2, 0x2000, Resources.Setting2_Ladder_Barcode_Adjustment_Title));
            supportedSettings.Add(new SettingBaseInfo(2, 0x1000, Resources.Setting2_Upside_Down_Title));
            supportedSettings.Add(new SettingBaseInfo(2, 0x0500, Resources.Setting2_Print_Start_Timing_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(2, 0x0080, Resources.Setting2_PrinterPerformance_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(2, 0x0030, Resources.Setting2_Print_Speed_Title));
            // Same pairing as in StarLine mode: a second 0x0030 entry that differs only in fourth
            // argument 6.
            supportedSettings.Add(new SettingBaseInfo(2, 0x0030, Resources.Setting2_Print_Speed_Title, 6));
            supportedSettings.Add(new SettingBaseInfo(2, 0x0007, Resources.Setting2_Print_Density_Title));

            supportedSettings.Add(new SettingBaseInfo(3, 0x00C0, Resources.Setting3_ANK_Right_Spacing_Title));
            if (printerConnection.InterfaceType == InterfaceType.Lan) // LAN(ESCPOS])
            {
                supportedSettings.Add(new SettingBaseInfo(3, 0x0002, Resources.Setting3_CR_Code_Title, 3));
            }

            supportedSettings.Add(new SettingBaseInfo(4, 0x0100, Resources.Setting4_Color_Printing_Title, 0));
            supportedSettings.Add(new SettingBaseInfo(4, 0x0010, Resources.Setting4_EPSON_Compatible_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(4, 0x0007, Resources.Setting4_Printable_Area_Title, 2));
            supportedSettings.Add(new SettingBaseInfo(4, 0x0007, Resources.Setting4_Printable_Area_Title, 11));

            supportedSettings.Add(new SettingBaseInfo(8, 0xF000, Resources.Setting8_ReducedSize_Printing_Landscape_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(8, 0x0F00, Resources.Setting8_ReducedSize_Printing_Portrait_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(8, 0x0080, Resources.Setting8_BarcodeCompless_Title));
            supportedSettings.Add(new SettingBaseInfo(8, 0x0004, Resources.Setting8_Vertical_Length_Reduction_Title));
            supportedSettings.Add(new SettingBaseInfo(8, 0x0008, Resources.Setting8_Font_Width_Reduction_Title));

            supportedSettings.Add(new SettingBaseInfo(10, 0x0100, Resources.SettingA_NearEnd_Sensor_Title, 1));
            // In this mode paper-end uses 0x0020 with no fourth argument, whereas the StarLine LAN
            // entry uses 0x0010 with 1. No taken-sensor entries follow, so over a non-LAN
            // interface group 10 holds only the near-end entry.
            if (printerConnection.InterfaceType == InterfaceType.Lan)
            {
                supportedSettings.Add(new SettingBaseInfo(10, 0x0020, Resources.SettingA_Parallel_PaperEnd_Title));
            }

            // The data-timeout pair is limited to an Unknown interface type. A LAN connection gets
            // the CR code and paper-end entries but never these, and vice versa.
            if (printerConnection.InterfaceType == InterfaceType.Unknown)
            {
                supportedSettings.Add(new SettingBaseInfo(11, 0x8000, Resources.SettingB_DataTimeout_Title));
                supportedSettings.Add(new SettingBaseInfo(11, 0x4000, Resources.SettingB_DataTimeoutHW_Title));
            }
            supportedSettings.Add(new SettingBaseInfo(11, 0x2000, Resources.SettingB_PrinterResetInErrorRecovery_Title));
            supportedSettings.Add(new SettingBaseInfo(11, 0x1000, Resources.SettingB_Error_Recovery_Title));
            supportedSettings.Add(new SettingBaseInfo(11, 0x0700, Resources.SettingB_Receive_Buffer_Size_Title));
            supportedSettings.Add(new SettingBaseInfo(11, 0x0008, Resources.SettingB_Receive_Mode_Title));

            supportedSettings.Add(new SettingBaseInfo(12, 0x1000, Resources.SettingC_1284ReverseMode_Title));
            supportedSettings.Add(new SettingBaseInfo(12, 0x0100, Resources.SettingC_Ack_Pulse_Width_Title));
            supportedSettings.Add(new SettingBaseInfo(12, 0x0002, Resources.SettingC_Usb_SerialNo_Title));
            supportedSettings.Add(new SettingBaseInfo(12, 0x0001, Resources.SettingC_1284_DeviceID_Title));

            // Both tables end with the same single group 15 entry, 0xF000 (bits 12–15), whatever
            // the interface.
            supportedSettings.Add(new SettingBaseInfo(15, 0xF000, Resources.SettingF_Consecutive_LF_Title));
        }
    }
}

/*
 * Builds the list of settings this printer model exposes, and picks the list from the connection's
 * emulation. The constructor stores the connection in the inherited printerConnection field. It
 * then calls one of two private append methods, which push SettingBaseInfo entries onto the
 * inherited supportedSettings collection in a fixed order. The Star Line list is the same for
 * every interface. The ESC/POS list also reads printerConnection.InterfaceType, so some of its
 * entries appear only for serial, parallel or network connections.
 */
namespace MivaDex.PrinterUtility.PrinterSettingsFn
{

    /// <summary>
    /// Each instance fills its list once, in the constructor, and the code shown here never clears
    /// or rebuilds it.
    /// </summary>
    class Printer_BSC10 : PrinterSupportedSettingInfo
    {
        public Printer_BSC10(PrinterUtilityFn.IPrinterConnection printerConnection)
        {
            // This assignment must come before the switch, because
            // AppendSupportedSetting_ESCPOSMode reads this.printerConnection.InterfaceType. If the
            // field were set after the call, that method would read it before this constructor had
            // assigned it.
            this.printerConnection = printerConnection;

            // Only StarLine and EscPos have a case. Any other emulation matches neither, so the
            // constructor adds nothing and supportedSettings keeps whatever it held before.
            switch (printerConnection.PrinterEmulation)
            {
                case PrinterUtilityFn.PrinterEmulation.StarLine:
                    this.AppendSupportedSetting_StarLineMode();
                    break;

                case PrinterUtilityFn.PrinterEmulation.EscPos:
                    this.AppendSupportedSetting_ESCPOSMode();
                    break;
            }

        }

        /// <summary>
        /// Appends the Star Line entries without checking the interface type, so every connection
        /// in this emulation gets the same 40 entries in the same order. The first argument rises
        /// from 0 to 15 down the list.
        /// </summary>
        private void AppendSupportedSetting_StarLineMode()
        {
            supportedSettings.Add(new SettingBaseInfo(0, 0x0010, Properties.Resources.Setting0_AsianCharacter_Title));
            supportedSettings.Add(new SettingBaseInfo(0, 0x0020, Properties.Resources.Setting0_SJIS_Kanji_Title));
            // Only some entries pass a fourth argument. Here the top-margin entry passes 4, while
            // the ESC/POS list passes 6 for the same title with 0x0200 instead of 0x0600.
            supportedSettings.Add(new SettingBaseInfo(1, 0x0600, Properties.Resources.Setting1_Adjust_TopMargin_Title, 4));
            supportedSettings.Add(new SettingBaseInfo(1, 0x0100, Properties.Resources.Setting1_BlackMark_Title));
            supportedSettings.Add(new SettingBaseInfo(1, 0x0040, Properties.Resources.Setting1_Font_Type_LineMode_Title_1, 1));
            supportedSettings.Add(new SettingBaseInfo(1, 0x0010, Properties.Resources.Setting1_Zero_Character_Title));
            supportedSettings.Add(new SettingBaseInfo(1, 0x000F, Properties.Resources.Setting1_International_Chr_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(2, 0x8000, Properties.Resources.Setting2_Refresh_Title));
            supportedSettings.Add(new SettingBaseInfo(2, 0x1000, Properties.Resources.Setting2_Upside_Down_Title));
            supportedSettings.Add(new SettingBaseInfo(2, 0x0100, Properties.Resources.Setting2_Print_Start_Timing_Title, 0));
            supportedSettings.Add(new SettingBaseInfo(2, 0x0030, Properties.Resources.Setting2_Print_Speed_Title));
            supportedSettings.Add(new SettingBaseInfo(2, 0x0007, Properties.Resources.Setting2_Print_Density_Title));
            // The fourth argument is passed explicitly as 0 rather than left out, as in the print
            // start timing entry above.
            supportedSettings.Add(new SettingBaseInfo(3, 0xFF00, Properties.Resources.Setting3_CodePage_Title, 0));
            supportedSettings.Add(new SettingBaseInfo(3, 0x0020, Properties.Resources.Setting3_Kanji_Character_Size_Title));
            supportedSettings.Add(new SettingBaseInfo(3, 0x0010, Properties.Resources.Setting3_ANK_Character_Size_Title));
            // The CR code entry is added unconditionally here, whereas the ESC/POS list adds it
            // only for serial and parallel connections.
            supportedSettings.Add(new SettingBaseInfo(3, 0x0002, Properties.Resources.Setting3_CR_Code_Title, 3));
            supportedSettings.Add(new SettingBaseInfo(3, 0x0001, Properties.Resources.Setting3_LineFeed_Amount_Title));
            supportedSettings.Add(new SettingBaseInfo(4, 0x0300, Properties.Resources.Setting4_Color_Printing_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(4, 0x007F, Properties.Resources.Setting4_Printable_Area_Title, 3));
            supportedSettings.Add(new SettingBaseInfo(7, 0x0004, Properties.Resources.Setting7_Select_External_Buzzer_Title));
            supportedSettings.Add(new SettingBaseInfo(7, 0x0002, Properties.Resources.Setting7_BuzzerSound_By_Speaker_Title));
            supportedSettings.Add(new SettingBaseInfo(7, 0x0001, Properties.Resources.Setting7_Error_Sound_Title));
            // The landscape and portrait reduced-size entries share group 8 with 0xF000 and
            // 0x0F00, two values with no set bits in common.
            supportedSettings.Add(new SettingBaseInfo(8, 0xF000, Properties.Resources.Setting8_ReducedSize_Printing_Landscape_Title));
            supportedSettings.Add(new SettingBaseInfo(8, 0x0F00, Properties.Resources.Setting8_ReducedSize_Printing_Portrait_Title));
            supportedSettings.Add(new SettingBaseInfo(8, 0x0080, Properties.Resources.Setting8_BarcodeCompless_Title));
            // This emulation uses no entries in groups 5, 6 or 9. Groups 10, 11, 12 and 15 are the
            // ones whose resource names carry the suffixes A, B, C and F.
            supportedSettings.Add(new SettingBaseInfo(10, 0x0100, Properties.Resources.SettingA_NearEnd_Sensor_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(10, 0x0010, Properties.Resources.SettingA_Parallel_PaperEnd_Title));
            supportedSettings.Add(new SettingBaseInfo(11, 0x2000, Properties.Resources.SettingB_PrinterResetInErrorRecovery_Title));
            supportedSettings.Add(new SettingBaseInfo(11, 0x0700, Properties.Resources.SettingB_Receive_Buffer_Size_Title));
            supportedSettings.Add(new SettingBaseInfo(11, 0x0020, Properties.Resources.SettingB_Status_Sending_Condition_Title));
            supportedSettings.Add(new SettingBaseInfo(11, 0x0010, Properties.Resources.SettingB_XonXoff_Title));
            supportedSettings.Add(new SettingBaseInfo(11, 0x0008, Properties.Resources.SettingB_Receive_Mode_Title));
            supportedSettings.Add(new SettingBaseInfo(11, 0x0001, Properties.Resources.SettingB_Serial_Error_Handling_Title));
            supportedSettings.Add(new SettingBaseInfo(12, 0x2000, Properties.Resources.SettingC_Status_In_RasterMode_Title));
            supportedSettings.Add(new SettingBaseInfo(12, 0x1000, Properties.Resources.SettingC_1284ReverseMode_Title));
            supportedSettings.Add(new SettingBaseInfo(12, 0x0100, Properties.Resources.SettingC_Ack_Pulse_Width_Title));
            supportedSettings.Add(new SettingBaseInfo(12, 0x0010, Properties.Resources.SettingC_Status_In_Sending_Title));
            supportedSettings.Add(new SettingBaseInfo(12, 0x0002, Properties.Resources.SettingC_Usb_SerialNo_Title));
            supportedSettings.Add(new SettingBaseInfo(12, 0x0001, Properties.Resources.SettingC_1284_DeviceID_Title));
            // This is the last Star Line entry. The ESC/POS list also ends with group 15 and the
            // same second argument and title.
            supportedSettings.Add(new SettingBaseInfo(15, 0xF000, Properties.Resources.SettingF_Consecutive_LF_Title));
        }
        /// <summary>
        /// Appends the ESC/POS entries with the first argument rising down the list, and tests
        /// InterfaceType three times. The count therefore depends on the interface: 23 entries for
        /// an interface that is not Serial, Parallel or Network, 27 for Network (23 + 4), 28 for
        /// Parallel (23 + 1 + 4) and 32 for Serial, which passes all three tests.
        /// </summary>
        private void AppendSupportedSetting_ESCPOSMode()
        {
            supportedSettings.Add(new SettingBaseInfo(0, 0x0300, Properties.Resources.Setting0_MultiByte_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(0, 0x0010, Properties.Resources.Setting0_AsianCharacter_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(1, 0x0200, Properties.Resources.Setting1_Adjust_TopMargin_Title, 6));
            supportedSettings.Add(new SettingBaseInfo(1, 0x0080, Properties.Resources.Setting1_Font_Type_ESCPOS_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(2, 0x1000, Properties.Resources.Setting2_Upside_Down_Title));
            supportedSettings.Add(new SettingBaseInfo(2, 0x0400, Properties.Resources.Setting2_Print_Start_Timing_Title, 2));
            supportedSettings.Add(new SettingBaseInfo(2, 0x0030, Properties.Resources.Setting2_Print_Speed_Title));
            supportedSettings.Add(new SettingBaseInfo(2, 0x0003, Properties.Resources.Setting2_Print_Density_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(3, 0x00C0, Properties.Resources.Setting3_ANK_Right_Spacing_Title));
            // Serial or Parallel only: any other interface gets no CR code entry.
            if (this.printerConnection.InterfaceType == PrinterUtilityFn.InterfaceType.Serial || this.printerConnection.InterfaceType == PrinterUtilityFn.InterfaceType.Parallel)
            {
                supportedSettings.Add(new SettingBaseInfo(3, 0x0002, Properties.Resources.Setting3_CR_Code_Title, 3));
            }
            supportedSettings.Add(new SettingBaseInfo(4, 0x1000, Properties.Resources.Setting4_BasicCalcPitch_Title));
            supportedSettings.Add(new SettingBaseInfo(4, 0x0017, Properties.Resources.Setting4_Paper_Size_Title));
            // The four group 5 entries are added for Serial or Network only. The Star Line list
            // has no group 5 at all.
            if (this.printerConnection.InterfaceType == PrinterUtilityFn.InterfaceType.Serial || this.printerConnection.InterfaceType == PrinterUtilityFn.InterfaceType.Network)
            {
                supportedSettings.Add(new SettingBaseInfo(5, 0x0800, Properties.Resources.Setting5_HandShake_Title));
                supportedSettings.Add(new SettingBaseInfo(5, 0x0600, Properties.Resources.Setting5_ParityCheck_Title));
                supportedSettings.Add(new SettingBaseInfo(5, 0x0100, Properties.Resources.Setting5_DataLength_Title));
                supportedSettings.Add(new SettingBaseInfo(5, 0x0007, Properties.Resources.Setting5_BaudRate_Title));
            }
            supportedSettings.Add(new SettingBaseInfo(7, 0x1000, Properties.Resources.Setting7_Automatic_Status_Title, 0));
            supportedSettings.Add(new SettingBaseInfo(7, 0x0010, Properties.Resources.Setting7_BUSY_Condition_Title));
            supportedSettings.Add(new SettingBaseInfo(8, 0xF000, Properties.Resources.Setting8_ReducedSize_Printing_Landscape_Title));
            supportedSettings.Add(new SettingBaseInfo(8, 0x0F00, Properties.Resources.Setting8_ReducedSize_Printing_Portrait_Title));
            supportedSettings.Add(new SettingBaseInfo(8, 0x0004, Properties.Resources.Setting8_Vertical_Length_Reduction_Title));
            supportedSettings.Add(new SettingBaseInfo(8, 0x0008, Properties.Resources.Setting8_Font_Width_Reduction_Title));
            supportedSettings.Add(new SettingBaseInfo(11, 0x2000, Properties.Resources.SettingB_PrinterResetInErrorRecovery_Title));
            supportedSettings.Add(new SettingBaseInfo(11, 0x1000, Properties.Resources.SettingB_Error_Recovery_Title));
            supportedSettings.Add(new SettingBaseInfo(11, 0x0700, Properties.Resources.SettingB_Receive_Buffer_Size_Title));
            supportedSettings.Add(new SettingBaseInfo(11, 0x0008, Properties.Resources.SettingB_Receive_Mode_Title));
            // This is the same Serial-or-Parallel test as above. Here printerConnection appears
            // without this., but no local or parameter of that name is in scope, so it refers to
            // the same inherited field.
            if (printerConnection.InterfaceType == PrinterUtilityFn.InterfaceType.Serial || this.printerConnection.InterfaceType == PrinterUtilityFn.InterfaceType.Parallel)
            {
                supportedSettings.Add(new SettingBaseInfo(12, 0x1000, Properties.Resources.SettingC_1284ReverseMode_Title));
                supportedSettings.Add(new SettingBaseInfo(12, 0x0200, Properties.Resources.SettingC_InitSignalResetPrinter_Title));
                supportedSettings.Add(new SettingBaseInfo(12, 0x0100, Properties.Resources.SettingC_Ack_Pulse_Width_Title));
                supportedSettings.Add(new SettingBaseInfo(12, 0x0001, Properties.Resources.SettingC_1284_DeviceID_Title));
            }
            // The USB serial-number entry sits outside the condition, so every interface lists it.
            // It comes after whichever group 12 entries the test above added.
            supportedSettings.Add(new SettingBaseInfo(12, 0x0002, Properties.Resources.SettingC_Usb_SerialNo_Title));
            supportedSettings.Add(new SettingBaseInfo(15, 0xF000, Properties.Resources.SettingF_Consecutive_LF_Title));
        }

    }
}

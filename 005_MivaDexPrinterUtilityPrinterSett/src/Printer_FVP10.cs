/*
 * Builds the list of settings this printer model declares as supported, chosen by the connection's
 * emulation and interface type. The constructor stores the connection in the inherited field. It
 * then calls one of two append methods, which add SettingBaseInfo entries to the inherited
 * supportedSettings collection. Each entry pairs a setting number with an integer written in
 * decimal, a resource title and, for some entries, a fourth integer. The append methods read the
 * stored field rather than the constructor argument, so the field must be set before they run.
 */
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// Declares no members of its own beyond the constructor and two private append methods;
    /// printerConnection and supportedSettings come from PrinterSupportedSettingInfo, and this
    /// class only fills them when it is constructed.
    /// </summary>
    internal class Printer_FVP10 : PrinterSupportedSettingInfo
    {
        public Printer_FVP10(IPrinterConnection printerConnection)
        {
            // This must come before the switch, because both append methods test InterfaceType
            // through this field, and calling them first would read the field before it is set.
            this.printerConnection = printerConnection;

            //Star Line Mode
            switch (printerConnection.PrinterEmulation)
            {
                // A null connection throws a NullReferenceException when PrinterEmulation is read
                // above. Any emulation other than StarLine and ESCPOS matches no case, so nothing
                // is appended and supportedSettings keeps whatever the base class left in it.
                case PrinterEmulation.StarLine:
                    this.AppendSupportedSetting_StarLineMode();
                    break;
                case PrinterEmulation.ESCPOS:
                    this.AppendSupportedSetting_ESCPOSMode();
                    break;
            }
        }

        //Star Line Mode
        private void AppendSupportedSetting_StarLineMode()
        {
            //Setting number : 0
            supportedSettings.Add(new SettingBaseInfo(0, 16, Properties.Resources.Setting0_AsianCharacter_Title));
            // The second arguments read best in hex: 16 is 0x10 and 32 is 0x20, single bits 4 and
            // 5, so the two setting 0 values share no bits.
            supportedSettings.Add(new SettingBaseInfo(0, 32, Properties.Resources.Setting0_SJIS_Kanji_Title));

            //Setting number : 1
            supportedSettings.Add(new SettingBaseInfo(1, 1536, Properties.Resources.Setting1_Adjust_TopMargin_Title, 4));
            // 256 is 0x0100 (bit 8), just below the two bits 9 and 10 that 1536 (0x0600) covers in
            // the entry before it.
            supportedSettings.Add(new SettingBaseInfo(1, 256, Properties.Resources.Setting1_BlackMark_Title));
            supportedSettings.Add(new SettingBaseInfo(1, 64, Properties.Resources.Setting1_Font_Type_LineMode_Title_1, 1));
            supportedSettings.Add(new SettingBaseInfo(1, 16, Properties.Resources.Setting1_Zero_Character_Title));
            // 15 is 0x000F, bits 0 to 3. Like some other entries, this one passes a fourth
            // integer; entries that omit it rely on whatever SettingBaseInfo does when given three
            // arguments.
            supportedSettings.Add(new SettingBaseInfo(1, 15, Properties.Resources.Setting1_International_Chr_Title, 1));

            //Setting number : 2
            supportedSettings.Add(new SettingBaseInfo(2, 32768, Properties.Resources.Setting2_Refresh_Title));
            supportedSettings.Add(new SettingBaseInfo(2, 4096, Properties.Resources.Setting2_Upside_Down_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(2, 256, Properties.Resources.Setting2_Print_Start_Timing_Title, 0));
            // 48 is 0x30 (bits 4 and 5), and the density value 7 below is 0x07 (bits 0 to 2).
            // Together with 32768, 4096 and 256 above, the five setting 2 values share no bits.
            supportedSettings.Add(new SettingBaseInfo(2, 48, Properties.Resources.Setting2_Print_Speed_Title));
            supportedSettings.Add(new SettingBaseInfo(2, 7, Properties.Resources.Setting2_Print_Density_Title));

            //Setting number : 3
            supportedSettings.Add(new SettingBaseInfo(3, 65280, Properties.Resources.Setting3_CodePage_Title, 0));
            // 65280 on the previous line is 0xFF00, the whole upper byte of a 16-bit value, while
            // 32 (0x20) and the entries after it sit in the lower byte.
            supportedSettings.Add(new SettingBaseInfo(3, 32, Properties.Resources.Setting3_Kanji_Character_Size_Title));
            supportedSettings.Add(new SettingBaseInfo(3, 16, Properties.Resources.Setting3_ANK_Character_Size_Title));
            // In this mode the CR code entry is added for every interface type, whereas the
            // ESC/POS list adds it only on a serial connection.
            supportedSettings.Add(new SettingBaseInfo(3, 2, Properties.Resources.Setting3_CR_Code_Title, 3));
            supportedSettings.Add(new SettingBaseInfo(3, 1, Properties.Resources.Setting3_LineFeed_Amount_Title));

            //Setting number : 4
            supportedSettings.Add(new SettingBaseInfo(4, 768, Properties.Resources.Setting4_Color_Printing_Title, 1));
            // 127 is 0x7F (bits 0 to 6), and 768 above is 0x0300 (bits 8 and 9), so the two
            // setting 4 values do not share bits.
            supportedSettings.Add(new SettingBaseInfo(4, 127, Properties.Resources.Setting4_Printable_Area_Title, 3));

            //Setting number : 7
            supportedSettings.Add(new SettingBaseInfo(7, 4, Properties.Resources.Setting7_Select_External_Buzzer_Title));
            supportedSettings.Add(new SettingBaseInfo(7, 2, Properties.Resources.Setting7_BuzzerSound_By_Speaker_Title));
            supportedSettings.Add(new SettingBaseInfo(7, 1, Properties.Resources.Setting7_Error_Sound_Title));

            //Setting number : 8
            supportedSettings.Add(new SettingBaseInfo(8, 61440, Properties.Resources.Setting8_ReducedSize_Printing_Landscape_Title));
            // 61440 (0xF000) and 3840 (0x0F00) are the top two 4-bit groups, so the landscape and
            // portrait values in setting 8 sit side by side, with 128 (0x80) below them.
            supportedSettings.Add(new SettingBaseInfo(8, 3840, Properties.Resources.Setting8_ReducedSize_Printing_Portrait_Title));
            supportedSettings.Add(new SettingBaseInfo(8, 128, Properties.Resources.Setting8_BarcodeCompless_Title));

            //Setting number : A
            supportedSettings.Add(new SettingBaseInfo(10, 256, Properties.Resources.SettingA_NearEnd_Sensor_Title, 1));
            // Setting letters continue past 9 as hexadecimal digits: A is 10, B is 11, C is 12 and
            // F is 15, and that number is what each constructor receives.
            supportedSettings.Add(new SettingBaseInfo(10, 16, Properties.Resources.SettingA_Parallel_PaperEnd_Title));

            //Setting number : B
            if (printerConnection.InterfaceType == InterfaceType.USB)
            {
                // Only USB connections get these two timeout entries (0x8000 and 0x4000). Any
                // other interface type goes straight to the entries below.
                supportedSettings.Add(new SettingBaseInfo(11, 32768, Properties.Resources.SettingB_DataTimeout_Title));
                supportedSettings.Add(new SettingBaseInfo(11, 16384, Properties.Resources.SettingB_DataTimeoutHW_Title));
            }
            supportedSettings.Add(new SettingBaseInfo(11, 8192, Properties.Resources.SettingB_PrinterResetInErrorRecovery_Title));
            // 1792 is 0x0700, bits 8 to 10, just below the 8192 (0x2000) entry above.
            supportedSettings.Add(new SettingBaseInfo(11, 1792, Properties.Resources.SettingB_Receive_Buffer_Size_Title));
            supportedSettings.Add(new SettingBaseInfo(11, 32, Properties.Resources.SettingB_Status_Sending_Condition_Title));
            supportedSettings.Add(new SettingBaseInfo(11, 16, Properties.Resources.SettingB_XonXoff_Title));
            supportedSettings.Add(new SettingBaseInfo(11, 8, Properties.Resources.SettingB_Receive_Mode_Title));
            // Setting 11 ends with eight entries on a USB connection and six on any other.
            supportedSettings.Add(new SettingBaseInfo(11, 1, Properties.Resources.SettingB_Serial_Error_Handling_Title));

            //Setting number : C
            supportedSettings.Add(new SettingBaseInfo(12, 8192, Properties.Resources.SettingC_Status_In_RasterMode_Title));
            supportedSettings.Add(new SettingBaseInfo(12, 4096, Properties.Resources.SettingC_1284ReverseMode_Title));
            supportedSettings.Add(new SettingBaseInfo(12, 256, Properties.Resources.SettingC_Ack_Pulse_Width_Title));
            supportedSettings.Add(new SettingBaseInfo(12, 16, Properties.Resources.SettingC_Status_In_Sending_Title));
            supportedSettings.Add(new SettingBaseInfo(12, 2, Properties.Resources.SettingC_Usb_SerialNo_Title));
            supportedSettings.Add(new SettingBaseInfo(12, 1, Properties.Resources.SettingC_1284_DeviceID_Title));

            //Setting number : F
            supportedSettings.Add(new SettingBaseInfo(15, 61440, Properties.Resources.SettingF_Consecutive_LF_Title));
        }

        //ESC/POS Mode
        private void AppendSupportedSetting_ESCPOSMode()
        {
            //Setting number : 0
            supportedSettings.Add(new SettingBaseInfo(0, 16, Properties.Resources.Setting0_AsianCharacter_Title));

            //Setting number : 1
            supportedSettings.Add(new SettingBaseInfo(1, 1536, Properties.Resources.Setting1_Adjust_TopMargin_Title, 4));
            supportedSettings.Add(new SettingBaseInfo(1, 256, Properties.Resources.Setting1_BlackMark_Title));
            // Font type here uses 128 (0x80, bit 7), where the Star Line list uses 64 (0x40, bit
            // 6) with a different title. This mode adds no SJIS Kanji, zero character or
            // international character entries.
            supportedSettings.Add(new SettingBaseInfo(1, 128, Properties.Resources.Setting1_Font_Type_ESCPOS_Title));

            //Setting number : 2
            supportedSettings.Add(new SettingBaseInfo(2, 32768, Properties.Resources.Setting2_Refresh_Title));
            supportedSettings.Add(new SettingBaseInfo(2, 4096, Properties.Resources.Setting2_Upside_Down_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(2, 256, Properties.Resources.Setting2_Print_Start_Timing_Title, 0));
            supportedSettings.Add(new SettingBaseInfo(2, 48, Properties.Resources.Setting2_Print_Speed_Title));
            supportedSettings.Add(new SettingBaseInfo(2, 7, Properties.Resources.Setting2_Print_Density_Title));

            //Setting number : 3
            supportedSettings.Add(new SettingBaseInfo(3, 192, Properties.Resources.Setting3_ANK_Right_Spacing_Title));
            // 192 on the line above is 0xC0, bits 6 and 7. In this mode the CR code entry below is
            // added only for a serial connection, so other interfaces get a single setting 3
            // entry.
            if (printerConnection.InterfaceType == InterfaceType.Serial)
            {
                supportedSettings.Add(new SettingBaseInfo(3, 2, Properties.Resources.Setting3_CR_Code_Title, 3));
            }

            //Setting number : 4
            supportedSettings.Add(new SettingBaseInfo(4, 768, Properties.Resources.Setting4_Color_Printing_Title, 1));
            // 128 (0x80, bit 7) sits directly above the printable-area value 127 (0x7F) on the
            // next line, so the two entries split the low byte of setting 4 without overlap.
            supportedSettings.Add(new SettingBaseInfo(4, 128, Properties.Resources.Setting4_EPSON_Compatible_Title, 0));
            supportedSettings.Add(new SettingBaseInfo(4, 127, Properties.Resources.Setting4_Printable_Area_Title, 3));

            //Setting number : 7
            supportedSettings.Add(new SettingBaseInfo(7, 4, Properties.Resources.Setting7_Select_External_Buzzer_Title));
            supportedSettings.Add(new SettingBaseInfo(7, 2, Properties.Resources.Setting7_BuzzerSound_By_Speaker_Title));
            supportedSettings.Add(new SettingBaseInfo(7, 1, Properties.Resources.Setting7_Error_Sound_Title));

            //Setting number : 8
            supportedSettings.Add(new SettingBaseInfo(8, 61440, Properties.Resources.Setting8_ReducedSize_Printing_Landscape_Title));
            supportedSettings.Add(new SettingBaseInfo(8, 3840, Properties.Resources.Setting8_ReducedSize_Printing_Portrait_Title));
            supportedSettings.Add(new SettingBaseInfo(8, 128, Properties.Resources.Setting8_BarcodeCompless_Title));

            //Setting number : A
            supportedSettings.Add(new SettingBaseInfo(10, 256, Properties.Resources.SettingA_NearEnd_Sensor_Title, 1));

            //Setting number : B
            if (printerConnection.InterfaceType == InterfaceType.USB)
            {
                // This is the same USB-only rule as in the Star Line list. Setting A above has
                // only the near-end sensor entry here, with no 16 value.
                supportedSettings.Add(new SettingBaseInfo(11, 32768, Properties.Resources.SettingB_DataTimeout_Title));
                supportedSettings.Add(new SettingBaseInfo(11, 16384, Properties.Resources.SettingB_DataTimeoutHW_Title));
            }
            supportedSettings.Add(new SettingBaseInfo(11, 8192, Properties.Resources.SettingB_PrinterResetInErrorRecovery_Title));
            // Error recovery (4096) appears only in this mode's setting 11 list. The Star Line
            // entries 32, 16 and 1 are left out.
            supportedSettings.Add(new SettingBaseInfo(11, 4096, Properties.Resources.SettingB_Error_Recovery_Title));
            supportedSettings.Add(new SettingBaseInfo(11, 1792, Properties.Resources.SettingB_Receive_Buffer_Size_Title));
            supportedSettings.Add(new SettingBaseInfo(11, 8, Properties.Resources.SettingB_Receive_Mode_Title));

            //Setting number : C
            supportedSettings.Add(new SettingBaseInfo(12, 4096, Properties.Resources.SettingC_1284ReverseMode_Title));
            // Setting 12 here leaves out the 8192 and 16 entries that the Star Line list adds, and
            // keeps 4096, 256, 2 and 1.
            supportedSettings.Add(new SettingBaseInfo(12, 256, Properties.Resources.SettingC_Ack_Pulse_Width_Title));
            supportedSettings.Add(new SettingBaseInfo(12, 2, Properties.Resources.SettingC_Usb_SerialNo_Title));
            supportedSettings.Add(new SettingBaseInfo(12, 1, Properties.Resources.SettingC_1284_DeviceID_Title));

            //Setting number : F
            supportedSettings.Add(new SettingBaseInfo(15, 61440, Properties.Resources.SettingF_Consecutive_LF_Title));
        }
    }
}

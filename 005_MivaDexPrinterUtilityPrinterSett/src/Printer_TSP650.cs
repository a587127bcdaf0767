/*
 * Builds the list of settings offered for a TSP650 and picks one of two fixed tables based on the
 * connection's emulation mode. The constructor stores the connection first, then calls the
 * StarLine or the ESC/POS builder, which appends SettingBaseInfo entries to the base-class
 * supportedSettings collection. Each entry pairs a group number with a hex value and a resource
 * title, and some entries carry a fourth integer. The group number matches the hex digit in the
 * title's prefix, so 10, 11, 12 and 15 go with the SettingA, SettingB, SettingC and SettingF
 * titles. The ESC/POS table also depends on the interface type.
 */
using MivaDex.PrinterUtility.PrinterSettingsFn.Properties;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// TSP650専用
    /// </summary>
    class Printer_TSP650 : PrinterSupportedSettingInfo
    {
        /// <summary>
        /// Fills the table once for each construction, driven by the connection's emulation. An
        /// emulation other than StarLine or ESC/POS appends nothing here.
        /// </summary>
        public Printer_TSP650(IPrinterConnection printerConnection)
        {
            // This must run before the switch, because the ESC/POS builder reads
            // printerConnection.InterfaceType from this field.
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
        /// Appends the StarLine table in group order 0, 1, 2, 3, 4, 10, 11, 12, 15, with no
        /// dependence on the interface type. Within a group the hex values share no set bits: in
        /// group 1, 0x000F is bits 0–3 and 0x0010 is bit 4, clear of 0x0040 and 0x0200.
        /// </summary>
        void AppendSupportedSetting_StarLineMode()
        {
            supportedSettings.Add(new SettingBaseInfo(0, 0x0010, Resources.Setting0_AsianCharacter_Title));
            supportedSettings.Add(new SettingBaseInfo(0, 0x0020, Resources.Setting0_SJIS_Kanji_Title));

            supportedSettings.Add(new SettingBaseInfo(1, 0x0200, Resources.Setting1_Adjust_TopMargin_Title, 5));
            supportedSettings.Add(new SettingBaseInfo(1, 0x0040, Resources.Setting1_Font_Type_LineMode_Title_1, 1));
            supportedSettings.Add(new SettingBaseInfo(1, 0x0010, Resources.Setting1_Zero_Character_Title));
            supportedSettings.Add(new SettingBaseInfo(1, 0x000F, Resources.Setting1_International_Chr_Title, 1));

            // 0x0500 has two separate bits set, bit 8 (0x0100) and bit 10 (0x0400), rather than a
            // contiguous run.
            supportedSettings.Add(new SettingBaseInfo(2, 0x0500, Resources.Setting2_Print_Start_Timing_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(2, 0x0030, Resources.Setting2_Print_Speed_Title));
            supportedSettings.Add(new SettingBaseInfo(2, 0x0007, Resources.Setting2_Print_Density_Title));

            // 0xFF00 is the whole upper byte of the 16-bit value, bits 8–15, unlike the single-bit
            // values beside it in group 3.
            supportedSettings.Add(new SettingBaseInfo(3, 0xFF00, Resources.Setting3_CodePage_Title, 4));
            supportedSettings.Add(new SettingBaseInfo(3, 0x0020, Resources.Setting3_Kanji_Character_Size_Title));
            supportedSettings.Add(new SettingBaseInfo(3, 0x0010, Resources.Setting3_ANK_Character_Size_Title));
            supportedSettings.Add(new SettingBaseInfo(3, 0x0002, Resources.Setting3_CR_Code_Title, 3));
            supportedSettings.Add(new SettingBaseInfo(3, 0x0001, Resources.Setting3_LineFeed_Amount_Title));

            supportedSettings.Add(new SettingBaseInfo(4, 0x0100, Resources.Setting4_Color_Printing_Title, 0));
            supportedSettings.Add(new SettingBaseInfo(4, 0x0007, Resources.Setting4_Printable_Area_Title, 2));

            supportedSettings.Add(new SettingBaseInfo(10, 0x0100, Resources.SettingA_NearEnd_Sensor_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(10, 0x0010, Resources.SettingA_Parallel_PaperEnd_Title));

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

            // 0xF000 is the top four bits, 12–15, and this is the only group 15 entry.
            supportedSettings.Add(new SettingBaseInfo(15, 0xF000, Resources.SettingF_Consecutive_LF_Title));
        }

        /// <summary>
        /// Appends the ESC/POS table. Compared with StarLine it drops the SJIS kanji, zero
        /// character, international character, code page, character size and LF amount entries. It
        /// adds the ESC/POS font type, ANK right spacing (0x00C0, bits 6–7), EPSON compatibility
        /// and error recovery. Groups 10, 11 and 12 also lose several StarLine-only entries.
        /// </summary>
        void AppendSupportedSetting_ESCPOSMode()
        {
            supportedSettings.Add(new SettingBaseInfo(0, 0x0010, Resources.Setting0_AsianCharacter_Title));

            supportedSettings.Add(new SettingBaseInfo(1, 0x0200, Resources.Setting1_Adjust_TopMargin_Title, 5));
            supportedSettings.Add(new SettingBaseInfo(1, 0x0080, Resources.Setting1_Font_Type_ESCPOS_Title));

            supportedSettings.Add(new SettingBaseInfo(2, 0x0500, Resources.Setting2_Print_Start_Timing_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(2, 0x0030, Resources.Setting2_Print_Speed_Title));
            supportedSettings.Add(new SettingBaseInfo(2, 0x0007, Resources.Setting2_Print_Density_Title));

            supportedSettings.Add(new SettingBaseInfo(3, 0x00C0, Resources.Setting3_ANK_Right_Spacing_Title));
            // Group 3 gets the CR code entry only for a LAN connection. Over any other interface,
            // group 3 holds just the ANK right-spacing entry.
            if (printerConnection.InterfaceType == InterfaceType.Lan) // LAN(ESCPOS])
            {
                supportedSettings.Add(new SettingBaseInfo(3, 0x0002, Resources.Setting3_CR_Code_Title, 3));
            }

            supportedSettings.Add(new SettingBaseInfo(4, 0x0100, Resources.Setting4_Color_Printing_Title, 0));
            // 0x0010 is bit 4, clear of the printable-area bits 0–2 (0x0007) and the color bit 8
            // (0x0100) in the same group.
            supportedSettings.Add(new SettingBaseInfo(4, 0x0010, Resources.Setting4_EPSON_Compatible_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(4, 0x0007, Resources.Setting4_Printable_Area_Title, 2));

            supportedSettings.Add(new SettingBaseInfo(10, 0x0100, Resources.SettingA_NearEnd_Sensor_Title, 1));

            supportedSettings.Add(new SettingBaseInfo(11, 0x2000, Resources.SettingB_PrinterResetInErrorRecovery_Title));
            // 0x1000 (bit 12) sits between the reset bit 0x2000 and the buffer-size bits 0x0700,
            // so group 11 still has no overlapping bits.
            supportedSettings.Add(new SettingBaseInfo(11, 0x1000, Resources.SettingB_Error_Recovery_Title));
            supportedSettings.Add(new SettingBaseInfo(11, 0x0700, Resources.SettingB_Receive_Buffer_Size_Title));
            supportedSettings.Add(new SettingBaseInfo(11, 0x0008, Resources.SettingB_Receive_Mode_Title));

            supportedSettings.Add(new SettingBaseInfo(12, 0x1000, Resources.SettingC_1284ReverseMode_Title));
            supportedSettings.Add(new SettingBaseInfo(12, 0x0100, Resources.SettingC_Ack_Pulse_Width_Title));
            supportedSettings.Add(new SettingBaseInfo(12, 0x0002, Resources.SettingC_Usb_SerialNo_Title));
            supportedSettings.Add(new SettingBaseInfo(12, 0x0001, Resources.SettingC_1284_DeviceID_Title));

            supportedSettings.Add(new SettingBaseInfo(15, 0xF000, Resources.SettingF_Consecutive_LF_Title));
        }
    }
}

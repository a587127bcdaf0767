/*
 * Builds the list of settings that a printer of this class can show, picking one of three fixed
 * sets by the connection's emulation mode. The constructor stores the connection and then calls
 * exactly one append method. That method adds SettingBaseInfo entries to the inherited
 * supportedSettings list in a fixed order, and a few entries are added only for certain interface
 * types. Each entry pairs a first value, shared by the entries under one group comment, with a
 * second value. Within any one first value, the second values shown here never share a bit.
 */
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// Declares no fields of its own: supportedSettings and printerConnection come from
    /// PrinterSupportedSettingInfo.
    /// </summary>
    internal class Printer_TUP900withPresenter : PrinterSupportedSettingInfo
    {
        public Printer_TUP900withPresenter(IPrinterConnection printerConnection)
        {
            // Must stay ahead of the switch, because the append methods read InterfaceType from
            // this field, not from the constructor argument; moving it later would make them read
            // the field before it is set here.
            this.printerConnection = printerConnection;

            // There is no default branch, so for any emulation other than these three the
            // constructor adds no entries. Each case calls one method once, so entries from
            // different modes are never mixed.
            switch (printerConnection.PrinterEmulation)
            {
                case PrinterEmulation.Star_Line:
                    AppendSupportedSetting_StarLineMode();
                    break;

                case PrinterEmulation.Star_Page:
                    AppendSupportedSetting_StarPageMode();
                    break;

                case PrinterEmulation.ESCPOSMode:
                    AppendSupportedSetting_ESCPOSMode();
                    break;
            }
        }
        /// <summary>
        /// Line-mode set. It is the only one with the group 0x00 entry 0x0020, the group 0x03 code
        /// page, character size and line feed entries, and the group 0x0B entries 0x0002 and 0x0001
        /// together.
        /// </summary>
        private void AppendSupportedSetting_StarLineMode()
        {
            // Function A 1,2
            supportedSettings.Add(new SettingBaseInfo(0x00, 0x0010, Properties.Resources.Setting0_AsianCharacter_Title));
            supportedSettings.Add(new SettingBaseInfo(0x00, 0x0020, Properties.Resources.Setting0_SJIS_Kanji_Title));
            // Function B 1,2,3,5
            supportedSettings.Add(new SettingBaseInfo(0x01, 0x0200, Properties.Resources.Setting1_Adjust_TopMargin_Title, 8));
            // Group 0x01 here uses 0x0200 (bit 9), 0x0100 (bit 8), 0x0010 (bit 4) and the 0x0F
            // entry below (bits 0 to 3), so no bit is used twice.
            supportedSettings.Add(new SettingBaseInfo(0x01, 0x0100, Properties.Resources.Setting1_BlackMark_Title));
            supportedSettings.Add(new SettingBaseInfo(0x01, 0x0010, Properties.Resources.Setting1_Zero_Character_Title));

            // Function B 4
            supportedSettings.Add(new SettingBaseInfo(0x01, 0x0F, Properties.Resources.Setting1_International_Chr_Title, 1));
            // Function C 1,2,3,5
            supportedSettings.Add(new SettingBaseInfo(0x02, 0x0030, Properties.Resources.Setting2_Print_Speed_Title, 0));
            supportedSettings.Add(new SettingBaseInfo(0x02, 0x07, Properties.Resources.Setting2_Print_Density_Title));
            //Function D 1,2
            supportedSettings.Add(new SettingBaseInfo(0x03, 0xff00, Properties.Resources.Setting3_CodePage_Title, 0));
            // Group 0x03 in this mode uses 0xff00 (the upper byte) plus single bits 0x0020,
            // 0x0010, 0x0002 and 0x0001, so every bit appears in at most one entry.
            supportedSettings.Add(new SettingBaseInfo(0x03, 0x0020, Properties.Resources.Setting3_Kanji_Character_Size_Title));
            supportedSettings.Add(new SettingBaseInfo(0x03, 0x0010, Properties.Resources.Setting3_ANK_Character_Size_Title));

            //Function D 5
            supportedSettings.Add(new SettingBaseInfo(0x03, 0x0002, Properties.Resources.Setting3_CR_Code_Title, 3));
            supportedSettings.Add(new SettingBaseInfo(0x03, 0x0001, Properties.Resources.Setting3_LineFeed_Amount_Title));
            //Function E 1,2,3
            supportedSettings.Add(new SettingBaseInfo(0x04, 0x0007, Properties.Resources.Setting4_Printable_Area_Title, 5));

            //Function 5
            supportedSettings.Add(new SettingBaseInfo(0x05, 0x3000, Properties.Resources.Setting5_Presenter_Min_Page_Length_Title));
            // The three group 0x05 entries (0x3000, 0x0700, 0x00ff), the six group 0x06 entries
            // below and the group 0x07 0x1000 entry are identical in all three modes.
            supportedSettings.Add(new SettingBaseInfo(0x05, 0x0700, Properties.Resources.Setting5_Presenter_Adjustment_Title));
            supportedSettings.Add(new SettingBaseInfo(0x05, 0x00ff, Properties.Resources.Setting5_Presenter_RetractTime_Title));
            //Function 6
            supportedSettings.Add(new SettingBaseInfo(0x06, 0x4000, Properties.Resources.Setting6_Autoloading_Speed_Title));
            // The group 0x06 entries sit under several function comments but all use first value
            // 0x06: 0x4000, 0x2000, 0x1000, 0x0300, 0x0010 and 0x000f, again with no bit in
            // common.
            supportedSettings.Add(new SettingBaseInfo(0x06, 0x2000, Properties.Resources.Setting6_Autoloading_Error_Title));
            supportedSettings.Add(new SettingBaseInfo(0x06, 0x1000, Properties.Resources.Setting6_Autoloading_Title));
            //Function 7
            supportedSettings.Add(new SettingBaseInfo(0x06, 0x0300, Properties.Resources.Setting6_Paper_InPresenter_AtPowerOn_Title));
            //Function 8
            supportedSettings.Add(new SettingBaseInfo(0x06, 0x0010, Properties.Resources.Setting6_ASB_Presenter_Paper_Position_Status_Title));
            //Function F 2
            supportedSettings.Add(new SettingBaseInfo(0x06, 0x000f, Properties.Resources.Setting6_PresenterMode_Title));
            supportedSettings.Add(new SettingBaseInfo(0x07, 0x1000, Properties.Resources.Setting7_Automatic_Status_Title, 1));
            // Added only for Serial or Ethernet; for any other interface type the list lacks this
            // group 0x07 entry.
            if ((printerConnection.InterfaceType == InterfaceType.Serial) ||
                      (printerConnection.InterfaceType == InterfaceType.Ethernet))
            {
                supportedSettings.Add(new SettingBaseInfo(0x07, 0x0100, Properties.Resources.Setting7_NSB_Title, 1));
            }

            // A 1,2
            supportedSettings.Add(new SettingBaseInfo(0x0a, 0x0400, Properties.Resources.SettingA_NearEnd_Signal_Level_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0a, 0x0200, Properties.Resources.SettingA_NearEnd_Sensor_Type_Title));
            // This group 0x0A entry 0x0100 is added in line and page modes but not in ESC/POS
            // mode.
            supportedSettings.Add(new SettingBaseInfo(0x0a, 0x0100, Properties.Resources.SettingA_NearEnd_Sensor_Title, 1));
            // Serial only; unlike the check above, an Ethernet connection does not get this entry.
            if (printerConnection.InterfaceType == InterfaceType.Serial)
            {
                supportedSettings.Add(new SettingBaseInfo(0x0a, 0x0010, Properties.Resources.SettingA_Parallel_PaperEnd_Title));
            }

            // B 1,2,3,4
            supportedSettings.Add(new SettingBaseInfo(0x0B, 0x0700, Properties.Resources.SettingB_Receive_Buffer_Size_Title));
            // Group 0x0B in line mode has four entries. Page mode drops 0x0002 and 0x0001 and adds
            // 0x1000, and ESC/POS mode keeps only 0x0700 and 0x0002.
            supportedSettings.Add(new SettingBaseInfo(0x0B, 0x0020, Properties.Resources.SettingB_Status_Sending_Condition_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0B, 0x0002, Properties.Resources.SettingB_Data_Pool_Mode_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0B, 0x0001, Properties.Resources.SettingB_Serial_Error_Handling_Title));

            // setting C
            supportedSettings.Add(new SettingBaseInfo(0x0C, 0x1000, Properties.Resources.SettingC_1284ReverseMode_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0C, 0x0100, Properties.Resources.SettingC_Ack_Pulse_Width_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0C, 0x0010, Properties.Resources.SettingC_Status_In_Sending_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0C, 0x0002, Properties.Resources.SettingC_Usb_SerialNo_Title));
            // Line and page modes both add all five group 0x0C entries; ESC/POS mode leaves out
            // 0x0010.
            supportedSettings.Add(new SettingBaseInfo(0x0C, 0x0001, Properties.Resources.SettingC_1284_DeviceID_Title));
        }
        /// <summary>
        /// Page-mode set. It differs from line mode in four ways: group 0x00 uses 0x0040 instead of
        /// 0x0020, group 0x03 is absent, group 0x08 appears only here, and the international
        /// character entry passes 0 instead of 1 as its fourth argument.
        /// </summary>
        private void AppendSupportedSetting_StarPageMode()
        {
            // Function A 1,2
            supportedSettings.Add(new SettingBaseInfo(0x00, 0x0010, Properties.Resources.Setting0_AsianCharacter_Title));
            supportedSettings.Add(new SettingBaseInfo(0x00, 0x0040, Properties.Resources.Setting0_Jp_Encoding_Title, 1));

            // Function B 1,2,3,5
            supportedSettings.Add(new SettingBaseInfo(0x01, 0x0200, Properties.Resources.Setting1_Adjust_TopMargin_Title, 8));
            supportedSettings.Add(new SettingBaseInfo(0x01, 0x0100, Properties.Resources.Setting1_BlackMark_Title));
            supportedSettings.Add(new SettingBaseInfo(0x01, 0x0010, Properties.Resources.Setting1_Zero_Character_Title));

            // Function B 4
            supportedSettings.Add(new SettingBaseInfo(0x01, 0x0F, Properties.Resources.Setting1_International_Chr_Title, 0));
            // Function C 1,2,3,5
            supportedSettings.Add(new SettingBaseInfo(0x02, 0x0030, Properties.Resources.Setting2_Print_Speed_Title, 0));
            // The group 0x04 value 0x07 that follows equals the 0x0007 used in the other two
            // modes.
            supportedSettings.Add(new SettingBaseInfo(0x02, 0x07, Properties.Resources.Setting2_Print_Density_Title));
            // Function E 1,2,3
            supportedSettings.Add(new SettingBaseInfo(0x04, 0x07, Properties.Resources.Setting4_Printable_Area_Title, 5));
            

            //Function 5
            supportedSettings.Add(new SettingBaseInfo(0x05, 0x3000, Properties.Resources.Setting5_Presenter_Min_Page_Length_Title));
            supportedSettings.Add(new SettingBaseInfo(0x05, 0x0700, Properties.Resources.Setting5_Presenter_Adjustment_Title));
            supportedSettings.Add(new SettingBaseInfo(0x05, 0x00ff, Properties.Resources.Setting5_Presenter_RetractTime_Title));
            //Function 6
            supportedSettings.Add(new SettingBaseInfo(0x06, 0x4000, Properties.Resources.Setting6_Autoloading_Speed_Title));
            supportedSettings.Add(new SettingBaseInfo(0x06, 0x2000, Properties.Resources.Setting6_Autoloading_Error_Title));
            supportedSettings.Add(new SettingBaseInfo(0x06, 0x1000, Properties.Resources.Setting6_Autoloading_Title));
            //Function 7
            supportedSettings.Add(new SettingBaseInfo(0x06, 0x0300, Properties.Resources.Setting6_Paper_InPresenter_AtPowerOn_Title));
            //Function 8
            supportedSettings.Add(new SettingBaseInfo(0x06, 0x0010, Properties.Resources.Setting6_ASB_Presenter_Paper_Position_Status_Title));
            //Function F 2
            supportedSettings.Add(new SettingBaseInfo(0x06, 0x000f, Properties.Resources.Setting6_PresenterMode_Title));
            supportedSettings.Add(new SettingBaseInfo(0x07, 0x1000, Properties.Resources.Setting7_Automatic_Status_Title, 1));
            // Same Serial-or-Ethernet condition as in line mode.
            if ((printerConnection.InterfaceType == InterfaceType.Serial) ||
                (printerConnection.InterfaceType == InterfaceType.Ethernet))
            {
                supportedSettings.Add(new SettingBaseInfo(0x07, 0x0100, Properties.Resources.Setting7_NSB_Title, 1));
            }

            //Function 8
            supportedSettings.Add(new SettingBaseInfo(0x08, 0x003, Properties.Resources.Setting8_PageMode_Format_Title));
            

            //Function A 1,2
            supportedSettings.Add(new SettingBaseInfo(0x0A, 0x0400, Properties.Resources.SettingA_NearEnd_Signal_Level_Title));
            // Written 0x0A here and 0x0a in the other methods; these are the same value.
            supportedSettings.Add(new SettingBaseInfo(0x0A, 0x0200, Properties.Resources.SettingA_NearEnd_Sensor_Type_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0A, 0x0100, Properties.Resources.SettingA_NearEnd_Sensor_Title, 1));
            // Serial only, as in line mode.
            if (printerConnection.InterfaceType == InterfaceType.Serial)
            {
                supportedSettings.Add(new SettingBaseInfo(0x0A, 0x0010, Properties.Resources.SettingA_Parallel_PaperEnd_Title));
            }

            //Function B 1,2,3
            supportedSettings.Add(new SettingBaseInfo(0x0B, 0x1000, Properties.Resources.SettingB_Error_Recovery_Title));
            // 0x1000 sits above the 0x0700 and 0x0020 entries in group 0x0B, so the three still
            // share no bits.
            supportedSettings.Add(new SettingBaseInfo(0x0B, 0x0700, Properties.Resources.SettingB_Receive_Buffer_Size_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0B, 0x0020, Properties.Resources.SettingB_Status_Sending_Condition_Title));

            // setting C
            supportedSettings.Add(new SettingBaseInfo(0x0C, 0x1000, Properties.Resources.SettingC_1284ReverseMode_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0C, 0x0100, Properties.Resources.SettingC_Ack_Pulse_Width_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0C, 0x0010, Properties.Resources.SettingC_Status_In_Sending_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0C, 0x0002, Properties.Resources.SettingC_Usb_SerialNo_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0C, 0x0001, Properties.Resources.SettingC_1284_DeviceID_Title));
        }

        /// <summary>
        /// ESC/POS set. It drops the international character entry and adds font type in group 0x01
        /// and raster speed and color printing in group 0x04. It never adds the group 0x07 0x0100
        /// entry, whatever the interface.
        /// </summary>
        private void AppendSupportedSetting_ESCPOSMode()
        {
            // Function A 1,2
            supportedSettings.Add(new SettingBaseInfo(0x00, 0x0010, Properties.Resources.Setting0_AsianCharacter_Title));
            // Function B 1,2,3,5
            supportedSettings.Add(new SettingBaseInfo(0x01, 0x0200, Properties.Resources.Setting1_Adjust_TopMargin_Title, 8));
            supportedSettings.Add(new SettingBaseInfo(0x01, 0x0100, Properties.Resources.Setting1_BlackMark_Title));
            // 0x0080 fills the gap between 0x0100 and 0x0010, so group 0x01 still has no
            // overlapping bits.
            supportedSettings.Add(new SettingBaseInfo(0x01, 0x0080, Properties.Resources.Setting1_Font_Type_ESCPOS_Title));

            supportedSettings.Add(new SettingBaseInfo(0x01, 0x0010, Properties.Resources.Setting1_Zero_Character_Title));
            // Function C 1,2,3,5
            supportedSettings.Add(new SettingBaseInfo(0x02, 0x0030, Properties.Resources.Setting2_Print_Speed_Title, 0));
            // The 0xc0 entry that follows (bits 6 and 7) is the only group 0x03 entry this mode
            // always adds.
            supportedSettings.Add(new SettingBaseInfo(0x02, 0x07, Properties.Resources.Setting2_Print_Density_Title));
            //Function D 1,2,3,4
            supportedSettings.Add(new SettingBaseInfo(0x03, 0xc0, Properties.Resources.Setting3_ANK_Right_Spacing_Title));
            //Function D 5
            if (printerConnection.InterfaceType == InterfaceType.Serial)
            {
                // Line mode adds this entry for every interface; here only a Serial connection
                // gets it, so group 0x03 has one or two entries.
                supportedSettings.Add(new SettingBaseInfo(0x03, 0x0002, Properties.Resources.Setting3_CR_Code_Title, 3));
            }

            // 0x0200 and 0x0100 share group 0x04 with the 0x0007 printable area entry without
            // overlapping it.
            supportedSettings.Add(new SettingBaseInfo(0x04, 0x0200, Properties.Resources.Setting4_Raster_Graphic_Speed_Title));
            supportedSettings.Add(new SettingBaseInfo(0x04, 0x0100, Properties.Resources.Setting4_Color_Printing_Title, 0));
            //Function E 1,2,3
            supportedSettings.Add(new SettingBaseInfo(0x04, 0x0007, Properties.Resources.Setting4_Printable_Area_Title, 5));
            //Function 5
            supportedSettings.Add(new SettingBaseInfo(0x05, 0x3000, Properties.Resources.Setting5_Presenter_Min_Page_Length_Title));
            supportedSettings.Add(new SettingBaseInfo(0x05, 0x0700, Properties.Resources.Setting5_Presenter_Adjustment_Title));
            supportedSettings.Add(new SettingBaseInfo(0x05, 0x00ff, Properties.Resources.Setting5_Presenter_RetractTime_Title));
            //Function 6
            supportedSettings.Add(new SettingBaseInfo(0x06, 0x4000, Properties.Resources.Setting6_Autoloading_Speed_Title));
            supportedSettings.Add(new SettingBaseInfo(0x06, 0x2000, Properties.Resources.Setting6_Autoloading_Error_Title));
            supportedSettings.Add(new SettingBaseInfo(0x06, 0x1000, Properties.Resources.Setting6_Autoloading_Title));
            //Function 7
            supportedSettings.Add(new SettingBaseInfo(0x06, 0x0300, Properties.Resources.Setting6_Paper_InPresenter_AtPowerOn_Title));
            //Function 8
            supportedSettings.Add(new SettingBaseInfo(0x06, 0x0010, Properties.Resources.Setting6_ASB_Presenter_Paper_Position_Status_Title));
            //Function F 2
            supportedSettings.Add(new SettingBaseInfo(0x06, 0x000f, Properties.Resources.Setting6_PresenterMode_Title));
            // No Serial or Ethernet check follows here, so this mode has no 0x0100 entry in group
            // 0x07.
            supportedSettings.Add(new SettingBaseInfo(0x07, 0x1000, Properties.Resources.Setting7_Automatic_Status_Title, 1));

            // A 1,2
            supportedSettings.Add(new SettingBaseInfo(0x0a, 0x0400, Properties.Resources.SettingA_NearEnd_Signal_Level_Title));
            // Only two group 0x0A entries here: neither the 0x0100 entry nor the Serial-only
            // 0x0010 entry is added.
            supportedSettings.Add(new SettingBaseInfo(0x0a, 0x0200, Properties.Resources.SettingA_NearEnd_Sensor_Type_Title));

            // B 1,2,3
            supportedSettings.Add(new SettingBaseInfo(0x0B, 0x0700, Properties.Resources.SettingB_Receive_Buffer_Size_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0B, 0x0002, Properties.Resources.SettingB_Data_Pool_Mode_Title));

            // setting C
            supportedSettings.Add(new SettingBaseInfo(0x0C, 0x1000, Properties.Resources.SettingC_1284ReverseMode_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0C, 0x0100, Properties.Resources.SettingC_Ack_Pulse_Width_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0C, 0x0002, Properties.Resources.SettingC_Usb_SerialNo_Title));
            supportedSettings.Add(new SettingBaseInfo(0x0C, 0x0001, Properties.Resources.SettingC_1284_DeviceID_Title));
        }
    }
}

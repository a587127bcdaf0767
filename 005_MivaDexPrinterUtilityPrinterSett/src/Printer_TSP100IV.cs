/*
 * Builds the supported-settings list for this model, which offers entries only under StarLine
 * emulation. The constructor stores the connection in the inherited printerConnection field and
 * calls the single builder only for StarLine. Unlike Printer_SP500, the builder has no model or
 * interface checks, so every StarLine connection gets the same 36 entries.
 */
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.PrinterSettingsFn.Properties;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    class Printer_TSP100IV : PrinterSupportedSettingInfo
    {
        public Printer_TSP100IV(IPrinterConnection printerConnection) : base()
        {
            this.printerConnection = printerConnection;

            // Only StarLine is handled. Every other emulation, ESC/POS included, leaves
            // supportedSettings as the base constructor left it.
            if (printerConnection.PrinterEmulation == PrinterEmulation.StarLine)
            {
                AppendSupportedSetting_StarLineMode();
            }
        }

        void AppendSupportedSetting_StarLineMode()
        {
            // Group 0 is not in mask order, since 0x0020 follows 0x0010, but the four masks
            // 0x7000, 0x0700, 0x0010 and 0x0020 do not overlap.
            supportedSettings.Add(new SettingBaseInfo(0, 0x7000, Resources.Setting0_SpecialRegison_Title));
            supportedSettings.Add(new SettingBaseInfo(0, 0x0700, Resources.Setting0_MultiByte_Title, 3));
            supportedSettings.Add(new SettingBaseInfo(0, 0x0010, Resources.Setting0_AsianCharacter_Title));
            supportedSettings.Add(new SettingBaseInfo(0, 0x0020, Resources.Setting0_SJIS_Kanji_Title));

            supportedSettings.Add(new SettingBaseInfo(1, 0x0040, Resources.Setting1_Font_Type_LineMode_Title));
            supportedSettings.Add(new SettingBaseInfo(1, 0x0010, Resources.Setting1_Zero_Character_Title));
            supportedSettings.Add(new SettingBaseInfo(1, 0x000F, Resources.Setting1_International_Chr_Title, 1));

            supportedSettings.Add(new SettingBaseInfo(2, 0x1000, Resources.Setting2_Upside_Down_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(2, 0x0100, Resources.Setting2_Print_Start_Timing_Title, 4));
            supportedSettings.Add(new SettingBaseInfo(2, 0x0030, Resources.Setting2_Print_Speed_Title));
            supportedSettings.Add(new SettingBaseInfo(2, 0x0007, Resources.Setting2_Print_Density_Title));

            // 0xFF00 takes the whole high byte of group 3, one bit wider than the 0x7F00 code page
            // mask in Printer_SP500.
            supportedSettings.Add(new SettingBaseInfo(3, 0xFF00, Resources.Setting3_CodePage_Title, 6));
            supportedSettings.Add(new SettingBaseInfo(3, 0x0020, Resources.Setting3_Kanji_Character_Size_Title));
            supportedSettings.Add(new SettingBaseInfo(3, 0x0010, Resources.Setting3_ANK_Character_Size_Title));
            supportedSettings.Add(new SettingBaseInfo(3, 0x0001, Resources.Setting3_LineFeed_Amount_Title));

            supportedSettings.Add(new SettingBaseInfo(4, 0x0007, Resources.Setting4_Printable_Area_Title, 12));

            // Group 7 holds eight single-bit masks, listed by interface (LAN, WLAN, Bluetooth,
            // USB-C) rather than by bit position.
            supportedSettings.Add(new SettingBaseInfo(7, 0x8000, Resources.Setting7_Automatic_Status_Title_LAN));
            supportedSettings.Add(new SettingBaseInfo(7, 0x0800, Resources.Setting7_NSB_Title_LAN));
            supportedSettings.Add(new SettingBaseInfo(7, 0x0040, Resources.Setting7_Automatic_Status_Title_WLAN));
            supportedSettings.Add(new SettingBaseInfo(7, 0x0020, Resources.Setting7_NSB_Title_WLAN));
            supportedSettings.Add(new SettingBaseInfo(7, 0x4000, Resources.Setting7_Automatic_Status_Title_BT));
            supportedSettings.Add(new SettingBaseInfo(7, 0x1000, Resources.Setting7_Automatic_Status_Title_USB_C));
            supportedSettings.Add(new SettingBaseInfo(7, 0x0100, Resources.Setting7_NSB_Title_USB_C));
            supportedSettings.Add(new SettingBaseInfo(7, 0x0001, Resources.Setting7_Error_Sound_Title_MCS, 1));

            // The group 8 masks are disjoint, but 0x0004 is listed before 0x0008, so the order
            // does not follow bit position.
            supportedSettings.Add(new SettingBaseInfo(8, 0xF000, Resources.Setting8_ReducedSize_Printing_Landscape_Title, 3));
            supportedSettings.Add(new SettingBaseInfo(8, 0x0300, Resources.Setting8_ReducedSize_Printing_Portrait_Title, 2));
            supportedSettings.Add(new SettingBaseInfo(8, 0x0080, Resources.Setting8_BarcodeCompless_Title));
            supportedSettings.Add(new SettingBaseInfo(8, 0x0004, Resources.Setting8_Vertical_Length_Reduction_Title));
            supportedSettings.Add(new SettingBaseInfo(8, 0x0008, Resources.Setting8_Font_Width_Reduction_Title));

            // The group numbers 11, 12, 14 and 15 match the hexadecimal letters B, C, E and F in
            // the resource names. Groups 5, 6, 9, 10 and 13 get no entries for this model.
            supportedSettings.Add(new SettingBaseInfo(11, 0x4000, Resources.SettingB_DataTimeoutHW_Title2));
            supportedSettings.Add(new SettingBaseInfo(11, 0x1000, Resources.SettingB_Error_Recovery_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(11, 0x0020, Resources.SettingB_Status_Sending_Condition_Title));

            supportedSettings.Add(new SettingBaseInfo(12, 0x0002, Resources.SettingC_Usb_SerialNo_Title));

            supportedSettings.Add(new SettingBaseInfo(14, 0x0F00, Resources.SettingE_IF_SW_Waiting_Time_Title));

            // The last group has two single-bit entries, 0x0100 and 0x0200, and both carry 1 as
            // their fourth argument.
            supportedSettings.Add(new SettingBaseInfo(15, 0x0100, Resources.SettingF_Cutter_Drive_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(15, 0x0200, Resources.SettingF_Feed_Button_Title, 1));
        }
    }
}

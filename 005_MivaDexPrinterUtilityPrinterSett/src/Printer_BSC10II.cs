/*
 * Builds the setting list for this printer model, and fills it only when the connection uses the
 * Star Line emulation. The constructor stores the connection in the inherited printerConnection
 * field and then calls AppendSupportedSetting_StarLineMode. That method adds SettingBaseInfo
 * entries to the inherited supportedSettings collection in a fixed order that does not depend on
 * the interface type.
 */
namespace MivaDex.PrinterUtility.PrinterSettingsFn
{

    class Printer_BSC10II : PrinterSupportedSettingInfo
    {
        public Printer_BSC10II(PrinterUtilityFn.IPrinterConnection printerConnection)
        {
            this.printerConnection = printerConnection;

            // There is no EscPos case here, so for ESC/POS or any other emulation the constructor
            // adds nothing and the list stays as it was.
            switch (printerConnection.PrinterEmulation)
            {
                case PrinterUtilityFn.PrinterEmulation.StarLine:
                    this.AppendSupportedSetting_StarLineMode();
                    break;
            }

        }

        /// <summary>
        /// Adds 33 entries, with the first argument rising from 0 to 27. Several entries pass
        /// fourth arguments that differ from the other models for the same title: the code page
        /// passes 10 here, against 0 on the BSC10 and 8 on the BSC20.
        /// </summary>
        private void AppendSupportedSetting_StarLineMode()
        {
            supportedSettings.Add(new SettingBaseInfo(0, 0x7000, Properties.Resources.Setting0_SpecialRegison_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(0, 0x0700, Properties.Resources.Setting0_MultiByte_Title, 6));
            supportedSettings.Add(new SettingBaseInfo(0, 0x0010, Properties.Resources.Setting0_AsianCharacter_Title));
            supportedSettings.Add(new SettingBaseInfo(0, 0x0020, Properties.Resources.Setting0_SJIS_Kanji_Title));
            supportedSettings.Add(new SettingBaseInfo(1, 0x0040, Properties.Resources.Setting1_Font_Type_LineMode_Title));
            supportedSettings.Add(new SettingBaseInfo(1, 0x0010, Properties.Resources.Setting1_Zero_Character_Title));
            // The second argument is 0x002F here, not the 0x000F that the other two models' Star
            // Line lists use for this title.
            supportedSettings.Add(new SettingBaseInfo(1, 0x002F, Properties.Resources.Setting1_International_Chr_Title, 3));
            supportedSettings.Add(new SettingBaseInfo(2, 0x1000, Properties.Resources.Setting2_Upside_Down_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(2, 0x0100, Properties.Resources.Setting2_Print_Start_Timing_Title, 4));
            supportedSettings.Add(new SettingBaseInfo(2, 0x0030, Properties.Resources.Setting2_Print_Speed_Title));
            supportedSettings.Add(new SettingBaseInfo(2, 0x0007, Properties.Resources.Setting2_Print_Density_Title));
            supportedSettings.Add(new SettingBaseInfo(3, 0xFF00, Properties.Resources.Setting3_CodePage_Title, 10));
            supportedSettings.Add(new SettingBaseInfo(3, 0x0020, Properties.Resources.Setting3_Kanji_Character_Size_Title));
            supportedSettings.Add(new SettingBaseInfo(3, 0x0010, Properties.Resources.Setting3_ANK_Character_Size_Title));
            supportedSettings.Add(new SettingBaseInfo(3, 0x0001, Properties.Resources.Setting3_LineFeed_Amount_Title));
            supportedSettings.Add(new SettingBaseInfo(4, 0x0007, Properties.Resources.Setting4_Printable_Area_Title, 12));
            // Group 7 holds two pairs of entries whose titles end in _LAN and _USB_C. Each pair
            // has its own second arguments: 0x8000 and 0x0800 for the first, 0x1000 and 0x0100 for
            // the second.
            supportedSettings.Add(new SettingBaseInfo(7, 0x8000, Properties.Resources.Setting7_Automatic_Status_Title_LAN));
            supportedSettings.Add(new SettingBaseInfo(7, 0x0800, Properties.Resources.Setting7_NSB_Title_LAN));
            supportedSettings.Add(new SettingBaseInfo(7, 0x1000, Properties.Resources.Setting7_Automatic_Status_Title_USB_C));
            supportedSettings.Add(new SettingBaseInfo(7, 0x0100, Properties.Resources.Setting7_NSB_Title_USB_C));
            supportedSettings.Add(new SettingBaseInfo(8, 0xF000, Properties.Resources.Setting8_ReducedSize_Printing_Landscape_Title, 3));
            supportedSettings.Add(new SettingBaseInfo(8, 0x0300, Properties.Resources.Setting8_ReducedSize_Printing_Portrait_Title, 2));
            supportedSettings.Add(new SettingBaseInfo(8, 0x0080, Properties.Resources.Setting8_BarcodeCompless_Title));
            supportedSettings.Add(new SettingBaseInfo(8, 0x0004, Properties.Resources.Setting8_Vertical_Length_Reduction_Title));
            supportedSettings.Add(new SettingBaseInfo(8, 0x0008, Properties.Resources.Setting8_Font_Width_Reduction_Title));
            // Group 11 here has no receive buffer or receive mode entry. It takes the timeout
            // title variant ending in Title2 at 0x4000.
            supportedSettings.Add(new SettingBaseInfo(11, 0x4000, Properties.Resources.SettingB_DataTimeoutHW_Title2));
            supportedSettings.Add(new SettingBaseInfo(11, 0x1000, Properties.Resources.SettingB_Error_Recovery_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(11, 0x0020, Properties.Resources.SettingB_Status_Sending_Condition_Title));
            supportedSettings.Add(new SettingBaseInfo(12, 0x0002, Properties.Resources.SettingC_Usb_SerialNo_Title));
            supportedSettings.Add(new SettingBaseInfo(14, 0x0F00, Properties.Resources.SettingE_IF_SW_Waiting_Time_Title));
            supportedSettings.Add(new SettingBaseInfo(15, 0x0100, Properties.Resources.SettingF_Cutter_Drive_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(15, 0x0200, Properties.Resources.SettingF_Feed_Button_Title, 1));
            // Group 27 is the highest first argument in any list in these files.
            supportedSettings.Add(new SettingBaseInfo(27, 0x0030, Properties.Resources.SettingR_AutomaticExternalDeviceDrive_Title));
        }
    }
}

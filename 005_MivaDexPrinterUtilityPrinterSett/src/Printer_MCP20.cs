/*
 * Declares the supported settings for this printer model, but only under Star Line emulation; for
 * any other emulation the constructor appends nothing. The connection is stored in the inherited
 * field first. The append method then adds SettingBaseInfo entries, each holding a setting number,
 * an integer value, a resource title and sometimes a fourth integer. One entry depends on the
 * connection being USB.
 */
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    internal class Printer_MCP20 : PrinterSupportedSettingInfo
    {
        public Printer_MCP20(IPrinterConnection printerConnection)
        {
            // This is set before appending because AppendSupportedSetting_StarLineMode reads
            // InterfaceType through this field. A null argument throws when PrinterEmulation is
            // read just below.
            this.printerConnection = printerConnection;

            //Star Line Mode
            if (printerConnection.PrinterEmulation == PrinterEmulation.StarLine)
            {
                // There is no ESC/POS branch here, so a connection in that emulation ends with
                // nothing appended by this class.
                this.AppendSupportedSetting_StarLineMode();
            }
        }

        private void AppendSupportedSetting_StarLineMode()
        {
            //Setting number : 0
            supportedSettings.Add(new SettingBaseInfo(0, 28672, Properties.Resources.Setting0_SpecialRegison_Title));
            // 28672 above is 0x7000 (bits 12 to 14) and 1792 is 0x0700 (bits 8 to 10). The entries
            // 16 and 32 below are single bits 4 and 5, listed with the smaller first.
            supportedSettings.Add(new SettingBaseInfo(0, 1792, Properties.Resources.Setting0_MultiByte_Title, 3));
            supportedSettings.Add(new SettingBaseInfo(0, 16, Properties.Resources.Setting0_AsianCharacter_Title));
            supportedSettings.Add(new SettingBaseInfo(0, 32, Properties.Resources.Setting0_SJIS_Kanji_Title));

            //Setting number : 1
            supportedSettings.Add(new SettingBaseInfo(1, 64, Properties.Resources.Setting1_Font_Type_LineMode_Title));
            supportedSettings.Add(new SettingBaseInfo(1, 16, Properties.Resources.Setting1_Zero_Character_Title));
            supportedSettings.Add(new SettingBaseInfo(1, 15, Properties.Resources.Setting1_International_Chr_Title, 1));

            //Setting number : 2
            supportedSettings.Add(new SettingBaseInfo(2, 4096, Properties.Resources.Setting2_Upside_Down_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(2, 256, Properties.Resources.Setting2_Print_Start_Timing_Title, 4));
            supportedSettings.Add(new SettingBaseInfo(2, 7, Properties.Resources.Setting2_Print_Density_Title, 4));

            //Setting number : 3
            supportedSettings.Add(new SettingBaseInfo(3, 65280, Properties.Resources.Setting3_CodePage_Title, 6));
            supportedSettings.Add(new SettingBaseInfo(3, 32, Properties.Resources.Setting3_Kanji_Character_Size_Title));
            supportedSettings.Add(new SettingBaseInfo(3, 16, Properties.Resources.Setting3_ANK_Character_Size_Title));
            supportedSettings.Add(new SettingBaseInfo(3, 1, Properties.Resources.Setting3_LineFeed_Amount_Title));

            //Setting number : 4
            supportedSettings.Add(new SettingBaseInfo(4, 7, Properties.Resources.Setting4_Printable_Area_Title, 6));

            //Setting number : 7
            supportedSettings.Add(new SettingBaseInfo(7, 32768, Properties.Resources.Setting7_Automatic_Status_Title_LAN));
            // Setting 7 entries are grouped by the suffix in each title rather than by value:
            // 32768 and 2048, then 16384, then 8192, 4096 and 256. All six values are distinct
            // single bits, and every entry is added whatever the actual interface type.
            supportedSettings.Add(new SettingBaseInfo(7, 2048, Properties.Resources.Setting7_NSB_Title_LAN));

            supportedSettings.Add(new SettingBaseInfo(7, 16384, Properties.Resources.Setting7_Automatic_Status_Title_BT));

            supportedSettings.Add(new SettingBaseInfo(7, 8192, Properties.Resources.Setting7_Automatic_Status_Title_USB_A));
            supportedSettings.Add(new SettingBaseInfo(7, 4096, Properties.Resources.Setting7_Automatic_Status_Title_USB_B));
            supportedSettings.Add(new SettingBaseInfo(7, 256, Properties.Resources.Setting7_NSB_Title_USB_B));

            //Setting number : 8
            supportedSettings.Add(new SettingBaseInfo(8, 61440, Properties.Resources.Setting8_ReducedSize_Printing_Landscape_Title, 2));
            // Only the landscape value 61440 (0xF000) is added, with a fourth argument of 2. There
            // is no 3840 portrait entry as in the FVP10 list.
            supportedSettings.Add(new SettingBaseInfo(8, 128, Properties.Resources.Setting8_BarcodeCompless_Title));
            supportedSettings.Add(new SettingBaseInfo(8, 4, Properties.Resources.Setting8_Vertical_Length_Reduction_Title));
            // 4 and 8 are bits 2 and 3, and the Vertical_Length_Reduction entry is listed before
            // the higher bit.
            supportedSettings.Add(new SettingBaseInfo(8, 8, Properties.Resources.Setting8_Font_Width_Reduction_Title));

            //Setting number : B
            if (printerConnection.InterfaceType == InterfaceType.USB)
            {
                // This is the only interface-dependent entry. It uses the Title2 resource, and the
                // 32768 timeout value from the FVP10 list is not added here.
                supportedSettings.Add(new SettingBaseInfo(11, 16384, Properties.Resources.SettingB_DataTimeoutHW_Title2));
            }
            supportedSettings.Add(new SettingBaseInfo(11, 4096, Properties.Resources.SettingB_Error_Recovery_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(11, 32, Properties.Resources.SettingB_Status_Sending_Condition_Title));

            //Setting number : C
            supportedSettings.Add(new SettingBaseInfo(12, 2, Properties.Resources.SettingC_Usb_SerialNo_Title));

            //Setting number : E
            supportedSettings.Add(new SettingBaseInfo(14, 3840, Properties.Resources.SettingE_IF_SW_Waiting_Time_Title));

            //Setting number : F
            supportedSettings.Add(new SettingBaseInfo(15, 256, Properties.Resources.SettingF_Cutter_Drive_Title, 1));
            // F is 15, E above is 14 and the final R group below is 27, counting letters on from
            // A=10. The values 256, 512 and 1024 are bits 8, 9 and 10, and 48 in the R entry is
            // 0x30, bits 4 and 5.
            supportedSettings.Add(new SettingBaseInfo(15, 512, Properties.Resources.SettingF_Feed_Button_Title, 1));
            supportedSettings.Add(new SettingBaseInfo(15, 1024, Properties.Resources.SettingF_Power_Button_Title, 1));

            //Setting number : R
            supportedSettings.Add(new SettingBaseInfo(27, 48, Properties.Resources.SettingR_AutomaticExternalDeviceDrive_Title));
        }
    }
}

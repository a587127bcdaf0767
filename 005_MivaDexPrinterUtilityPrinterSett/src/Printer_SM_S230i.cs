/*
 * Describes the supported settings for this model: the constructor keeps the connection and, when
 * the emulation is StarLine, appends SettingBaseInfo entries to the inherited supportedSettings
 * collection. The append method reads InterfaceType three times, adding one entry for IFBD, one
 * for Ethernet or four for Serial. As long as the interface reports one value, only one branch
 * matches. The list then holds 16 fixed entries, 17 with IFBD or Ethernet, and 20 with Serial. Any
 * other emulation adds nothing here.
 */
using MivaDex.PrinterUtility.PrinterSettingsFn.Properties;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    class Printer_SM_S230i : PrinterSupportedSettingInfo
    {
        public Printer_SM_S230i(IPrinterConnection printerConnection)
        {
            // This is set before the StarLine branch because every interface check in the append
            // method reads this field. A null connection throws on the PrinterEmulation read.
            this.printerConnection = printerConnection;

            if (printerConnection.PrinterEmulation == PrinterEmulation.StarLine)
                this.AppendSupportedSetting_StarLineMode();
        }

        private void AppendSupportedSetting_StarLineMode()
        {
            this.supportedSettings.Add(new SettingBaseInfo(0, 0x0010, Resources.Setting0_AsianCharacter_Title));
            this.supportedSettings.Add(new SettingBaseInfo(0, 0x0020, Resources.Setting0_SJIS_Kanji_Title, 1));

            this.supportedSettings.Add(new SettingBaseInfo(1, 0x0010, Resources.Setting1_Zero_Character_Title));
            this.supportedSettings.Add(new SettingBaseInfo(1, 0x000F, Resources.Setting1_International_Chr_Title, 1));

            this.supportedSettings.Add(new SettingBaseInfo(2, 0x0030, Resources.Setting2_Print_Speed_Mobile_Title, 2));
            this.supportedSettings.Add(new SettingBaseInfo(2, 0x0007, Resources.Setting2_Print_Density_Title, 2));
            this.supportedSettings.Add(new SettingBaseInfo(2, 0x2000, Resources.Setting2_Ladder_Barcode_Adjustment_Title2, 1));

            this.supportedSettings.Add(new SettingBaseInfo(3, 0xff00, Resources.Setting3_CodePage_Title, 5));
            this.supportedSettings.Add(new SettingBaseInfo(3, 0x0020, Resources.Setting3_Kanji_Character_Size_Title));
            this.supportedSettings.Add(new SettingBaseInfo(3, 0x0010, Resources.Setting3_ANK_Character_Size_Title, 1));
            this.supportedSettings.Add(new SettingBaseInfo(3, 0x0001, Resources.Setting3_LineFeed_Amount_Title));

            this.supportedSettings.Add(new SettingBaseInfo(7, 0x1000, Resources.Setting7_Automatic_Status_Title, 3));
            // This model combines the IFBD entry from the L-series lists with the Serial block of
            // the S and T lists. It also adds the group-12 0x0002 entry below, which the other S
            // and T classes lack.
            if (this.printerConnection.InterfaceType == InterfaceType.IFBD)
                this.supportedSettings.Add(new SettingBaseInfo(7, 0x0100, Resources.Setting7_NSB_Title, 2));

            if (this.printerConnection.InterfaceType == InterfaceType.Ethernet)
                this.supportedSettings.Add(new SettingBaseInfo(11, 0x8000, Resources.SettingB_DataTimeout_Title));

            this.supportedSettings.Add(new SettingBaseInfo(11, 0x0020, Resources.SettingB_Status_Sending_Condition_Title));

            this.supportedSettings.Add(new SettingBaseInfo(12, 0x0002, Resources.SettingC_Usb_SerialNo_Title));

            if (this.printerConnection.InterfaceType == InterfaceType.Serial)
            {
                // The group 31 values 0x1000, 0x0C00, 0x0100 and 0x0070 have no bits in common. On
                // a Serial connection they follow the group-12 entry.
                this.supportedSettings.Add(new SettingBaseInfo(31, 0x1000, Resources.SettingV_StopBit_Title));
                this.supportedSettings.Add(new SettingBaseInfo(31, 0x0C00, Resources.SettingV_ParityCheck_Title));
                this.supportedSettings.Add(new SettingBaseInfo(31, 0x0100, Resources.SettingV_DataLength_Title));
                this.supportedSettings.Add(new SettingBaseInfo(31, 0x0070, Resources.SettingV_BaudRate_Title));
            }

            this.supportedSettings.Add(new SettingBaseInfo(32, 0x0003, Resources.SettingW_BlackMark_Title));
            this.supportedSettings.Add(new SettingBaseInfo(33, 0x000F, Resources.SettingX_Power_Down_Title));
        }
    }
}

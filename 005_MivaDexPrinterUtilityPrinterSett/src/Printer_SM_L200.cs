/*
 * Builds the supported-settings list for one printer model by appending SettingBaseInfo entries to
 * the inherited supportedSettings collection. The constructor stores the connection first. Then,
 * only when the connection reports StarLine emulation, it calls the private append method, which
 * reads the connection's InterfaceType to decide on optional entries. Under any other emulation
 * this class adds no entries of its own. With StarLine it adds 14 entries, or 15 when the
 * interface is IFBD or Ethernet.
 */
using MivaDex.PrinterUtility.PrinterSettingsFn.Properties;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    class Printer_SM_L200 : PrinterSupportedSettingInfo
    {
        public Printer_SM_L200(IPrinterConnection printerConnection)
        {
            // The connection is assigned before the append call because the append method reads
            // this.printerConnection. A null argument throws at the PrinterEmulation check just
            // below.
            this.printerConnection = printerConnection;

            if (printerConnection.PrinterEmulation == PrinterEmulation.StarLine)
                this.AppendSupportedSetting_StarLineMode();
        }

        private void AppendSupportedSetting_StarLineMode()
        {
            // Entries that share a first argument use hex values with no set bits in common, such
            // as 0x0010 and 0x0020 here, or 0xff00, 0x0020, 0x0010 and 0x0001 under 3.
            this.supportedSettings.Add(new SettingBaseInfo(0, 0x0010, Resources.Setting0_AsianCharacter_Title));
            this.supportedSettings.Add(new SettingBaseInfo(0, 0x0020, Resources.Setting0_SJIS_Kanji_Title, 1));

            this.supportedSettings.Add(new SettingBaseInfo(1, 0x0010, Resources.Setting1_Zero_Character_Title));
            this.supportedSettings.Add(new SettingBaseInfo(1, 0x000F, Resources.Setting1_International_Chr_Title, 1));

            this.supportedSettings.Add(new SettingBaseInfo(2, 0x0007, Resources.Setting2_Print_Density_Title, 3));
            this.supportedSettings.Add(new SettingBaseInfo(3, 0xff00, Resources.Setting3_CodePage_Title, 4));
            this.supportedSettings.Add(new SettingBaseInfo(3, 0x0020, Resources.Setting3_Kanji_Character_Size_Title));
            this.supportedSettings.Add(new SettingBaseInfo(3, 0x0010, Resources.Setting3_ANK_Character_Size_Title, 1));
            this.supportedSettings.Add(new SettingBaseInfo(3, 0x0001, Resources.Setting3_LineFeed_Amount_Title));

            this.supportedSettings.Add(new SettingBaseInfo(7, 0x1000, Resources.Setting7_Automatic_Status_Title, 3));
            if (this.printerConnection.InterfaceType == InterfaceType.IFBD)
                this.supportedSettings.Add(new SettingBaseInfo(7, 0x0100, Resources.Setting7_NSB_Title, 2));

            if (this.printerConnection.InterfaceType == InterfaceType.Ethernet)
                this.supportedSettings.Add(new SettingBaseInfo(11, 0x8000, Resources.SettingB_DataTimeout_Title));

            this.supportedSettings.Add(new SettingBaseInfo(11, 0x0020, Resources.SettingB_Status_Sending_Condition_Title));

            this.supportedSettings.Add(new SettingBaseInfo(12, 0x0002, Resources.SettingC_Usb_SerialNo_Title));
            this.supportedSettings.Add(new SettingBaseInfo(21, 0x0800, Resources.SettingL_SmartPower_Title));
            
            this.supportedSettings.Add(new SettingBaseInfo(27, 0x0003, Resources.SettingR_PaperType_Title));
        }
    }
}

/*
 * Builds the POP10 model's list of memory-switch settings for a StarLine-emulation connection. As
 * in the other model classes, the constructor keeps the connection in the inherited field and,
 * only for StarLine, calls the private append method. That method adds SettingBaseInfo entries to
 * the inherited supportedSettings list in ascending switch order. Which entries appear also
 * depends on the interface type: a W_Lan connection gets an extra NSB entry at switch 7, and an
 * iButton connection gets two data-timeout entries at switch 11.
 */
using System;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    internal class Printer_POP10 : PrinterSupportedSettingInfo

    {
        public Printer_POP10(IPrinterConnection printerConnection)
        {
            // Assigned before the append call, which reads InterfaceType through this field.
            this.printerConnection = printerConnection;

            // Non-StarLine emulations get no entries from this class.
            if (printerConnection.PrinterEmulation == PrinterEmulationType.StarLine)
            {
                AppendSupportedSetting_StarLineMode();
            }
        }

        /// <summary>
        /// Compared with the MCP31 class, this list has no upside-down entry, adds a switch 5
        /// drawer group, uses a single AutomaticStatus entry at switch 7 instead of per-link ones,
        /// and stops at switch 12.
        /// </summary>
        private void AppendSupportedSetting_StarLineMode()
        {
            supportedSettings.Add(new SettingBaseInfo(Common.MemorySwitchNo, SettingValue.SpecialRegisonChr, Properties.Resources.Setting0_SpecialRegison_Title));
            supportedSettings.Add(new SettingBaseInfo(Common.MemorySwitchNo, SettingValue.MultiByte, Properties.Resources.Setting0_MultiByte_Title, Convert.ToUInt16(MultiByte.KS)));
            supportedSettings.Add(new SettingBaseInfo(Common.MemorySwitchNo, SettingValue.AsianCharacter, Properties.Resources.Setting0_AsianCharacter_Title));
            supportedSettings.Add(new SettingBaseInfo(Common.MemorySwitchNo, SettingValue.SJISKanji, Properties.Resources.Setting0_SJIS_Kanji_Title));
            supportedSettings.Add(new SettingBaseInfo(1, SettingValue.FontTypeLinemode, Properties.Resources.Setting1_Font_Type_LineMode_Title));
            supportedSettings.Add(new SettingBaseInfo(1, SettingValue.ZeroChr, Properties.Resources.Setting1_Zero_Character_Title));
            supportedSettings.Add(new SettingBaseInfo(1, SettingValue.InternationalChrPage, Properties.Resources.Setting1_International_Chr_Title, Convert.ToUInt16(ASB_SymbolSet.MCP31_Default)));
            supportedSettings.Add(new SettingBaseInfo(2, SettingValue.PrintStartTiming, Properties.Resources.Setting2_Print_Start_Timing_Title, Convert.ToUInt16(InitSetting_PrintStartTiming.SoftwarePrintInstruction)));
            // Print speed is again registered under the literal 48, but here it carries
            // InitSetting_PrintSpeed.NotUsed as its extra value; print density carries 4.
            supportedSettings.Add(new SettingBaseInfo(2, 48, Properties.Resources.Setting2_Print_Speed_Title, Convert.ToUInt16(InitSetting_PrintSpeed.NotUsed)));
            supportedSettings.Add(new SettingBaseInfo(2, SettingValue.PrintDensity, Properties.Resources.Setting2_Print_Density_Title, 4));
            supportedSettings.Add(new SettingBaseInfo(3, SettingValue.CharacterCodepage, Properties.Resources.Setting3_CodePage_Title, Convert.ToUInt16(InternationalChr_Page.English)));
            supportedSettings.Add(new SettingBaseInfo(3, SettingValue.KanjiSize, Properties.Resources.Setting3_Kanji_Character_Size_Title));
            supportedSettings.Add(new SettingBaseInfo(3, SettingValue.AnkSize, Properties.Resources.Setting3_ANK_Character_Size_Title));
            supportedSettings.Add(new SettingBaseInfo(3, SettingValue.LinefeedAmount, Properties.Resources.Setting3_LineFeed_Amount_Title));
            // The printable-area value comes from PrintableArea_POP10 rather than the MCP31 enum.
            supportedSettings.Add(new SettingBaseInfo(4, SettingValue.PrintableArea, Properties.Resources.Setting4_Printable_Area_Title, Convert.ToUInt16(PrintableArea_POP10.P28_5mm)));
            supportedSettings.Add(new SettingBaseInfo(5, SettingValue.DrawerKickWhileError, Properties.Resources.Setting5_DrawerKickWhileError_Title));
            supportedSettings.Add(new SettingBaseInfo(5, SettingValue.ExternalDrawerPolarity, Properties.Resources.Setting5_ExternalDrawerPolarity_Title));
            supportedSettings.Add(new SettingBaseInfo(5, SettingValue.DrawerCommand, Properties.Resources.Setting5_DrawerCommand_Title));
            supportedSettings.Add(new SettingBaseInfo(5, SettingValue.ExternalDrawerCommand, Properties.Resources.Setting5_ExternalDrawerCommand_Title));
            supportedSettings.Add(new SettingBaseInfo(5, SettingValue.DrawerOpenSwitch, Properties.Resources.Setting5_DrawerOpenSwitch_Title, Convert.ToUInt16(InitSetting_DrawerOpenSwitch.AutomaticDrive)));
            supportedSettings.Add(new SettingBaseInfo(7, SettingValue.AutomaticStatus, Properties.Resources.Setting7_Automatic_Status_Title, Convert.ToUInt16(InitSetting_AutomaticStatus.OffLAN)));

            // Only a W_Lan connection gets the NSB entry, which sits right after AutomaticStatus
            // so the switch 7 entries stay together.
            if (printerConnection.InterfaceType == InterfaceType.W_Lan)
            {
                supportedSettings.Add(new SettingBaseInfo(7, SettingValue.NsbLAN, Properties.Resources.Setting7_NSB_Title_POP10));
            }

            supportedSettings.Add(new SettingBaseInfo(8, SettingValue.ReducedSizePrintingLandscape, Properties.Resources.Setting8_ReducedSize_Printing_Landscape_Title, Convert.ToUInt16(SettingReducedSizePrintingLandscape_POP10.Off)));
            supportedSettings.Add(new SettingBaseInfo(8, SettingValue.BarcodeComplessMcp, Properties.Resources.Setting8_BarcodeCompless_Title));

            // An iButton connection gets two switch 11 entries ahead of ErrorRecovery: the LAN
            // data timeout with no extra value, and the iButton timeout with the literal 1.
            // Example: a W_Lan connection gets the NSB entry but not these two, so it has two
            // switch 11 entries instead of four.
            if (printerConnection.InterfaceType == InterfaceType.Ibutton)
            {
                supportedSettings.Add(new SettingBaseInfo(11, SettingValue.DataTimeoutLAN, Properties.Resources.SettingB_DataTimeout_Title));
                supportedSettings.Add(new SettingBaseInfo(11, SettingValue.DataTimeoutDsIButton, Properties.Resources.SettingB_DataTimeoutHW_Title, 1));
            }

            supportedSettings.Add(new SettingBaseInfo(11, SettingValue.ErrorRecovery, Properties.Resources.SettingB_Error_Recovery_Title, Convert.ToUInt16(ErrorRecovery.USC_Cancel)));
            supportedSettings.Add(new SettingBaseInfo(11, SettingValue.StatusSendingCondition, Properties.Resources.SettingB_Status_Sending_Condition_Title));
            supportedSettings.Add(new SettingBaseInfo(12, SettingValue.UsbSerialNumber, Properties.Resources.SettingC_Usb_SerialNo_Title));
        }
    }
}

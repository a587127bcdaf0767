/*
 * Named constants used by the per-model supported-setting lists: aliases for switch number and
 * emulation, bit masks giving each setting's part of a 16-bit switch, and enums of series numbers.
 * The masks drive SettingData: BitsWithin on a mask yields a setting's option values and caps its
 * option count. A switch 0 entry whose mask equals AsianCharacter is given the Region category and
 * region traits. Some masks share a value, for instance 0x0010 and 0x0800, so a mask alone does
 * not identify a setting; SettingBaseInfo.CompareTo also checks bank, series number and title.
 */
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// Names the models MCP31, POP10 and SK1-200 use for a memory switch and its emulation.
    /// </summary>
    internal static class Common
    {
        /// <summary>
        /// Switch 0, which CategoryOf maps to CharacterEncoding, or to Region for the
        /// AsianCharacter mask.
        /// </summary>
        public const byte MemorySwitchNo = 0;
    }

    internal static class PrinterEmulationType
    {
        /// <summary>
        /// This alias and EmulationType.Standard name the same emulation value.
        /// </summary>
        public const PrinterEmulation StarLine = PrinterEmulation.StarLineMode;
    }

    internal static class EmulationType
    {
        public const PrinterEmulation Standard = PrinterEmulation.StarLineMode;
    }

    /// <summary>
    /// Bit masks of the memory-switch settings, as the other models give them as literals for the
    /// same title. Drawer*, ExternalDrawer*, NsbLAN and UsbPowerDelivery have no literal anywhere;
    /// they take free bits of their switch.
    /// </summary>
    internal static class SettingValue
    {
        /// <summary>
        /// Three bits (12 to 14), so BitsWithin allows up to eight options, 0x0000 through 0x7000
        /// in steps of 0x1000.
        /// </summary>
        public const ushort SpecialRegisonChr = 0x7000;
        public const ushort MultiByte = 0x0700;
        /// <summary>
        /// One bit, so two options: 0x0000 and 0x0010. CategoryOf and TraitsOf compare this value
        /// on switch 0, so changing it moves the region setting out of the Region category.
        /// </summary>
        public const ushort AsianCharacter = 0x0010;
        public const ushort SJISKanji = 0x0020;
        public const ushort AdjustTopMargin = 0x0600;
        public const ushort BlackMarkSK1 = 0x0100;
        public const ushort FontTypeLinemode = 0x0040;
        /// <summary>
        /// Equal to AsianCharacter. CategoryOf and TraitsOf compare only the value, so on switch 0
        /// this mask is treated as the region setting too.
        /// </summary>
        public const ushort ZeroChr = 0x0010;
        /// <summary>
        /// Four low bits, giving up to sixteen options, 0x0000 to 0x000F.
        /// </summary>
        public const ushort InternationalChrPage = 0x000F;
        public const ushort UpsideDown = 0x1000;
        public const ushort PrintStartTiming = 0x0100;
        public const ushort PrintDensity = 0x0007;
        /// <summary>
        /// Eight bits (8 to 15), giving up to 256 options in steps of 0x0100.
        /// </summary>
        public const ushort CharacterCodepage = 0xFF00;
        public const ushort KanjiSize = 0x0020;
        public const ushort AnkSize = 0x0010;
        public const ushort LinefeedAmount = 0x0001;
        public const ushort PrintableArea = 0x0007;
        public const ushort LedSk1Off = 0xE000;
        /// <summary>
        /// Eight low bits, giving up to 256 options, 0x0000 to 0x00FF.
        /// </summary>
        public const ushort PresenterRetractTime = 0x00FF;
        /// <summary>
        /// A single-bit mask such as this gives exactly two options: 0 and the bit itself.
        /// </summary>
        public const ushort DrawerKickWhileError = 0x0001;
        public const ushort ExternalDrawerPolarity = 0x0002;
        public const ushort DrawerCommand = 0x0004;
        public const ushort ExternalDrawerCommand = 0x0008;
        public const ushort DrawerOpenSwitch = 0x0010;
        public const ushort AsbPresenterPaperPositionStatus = 0x0010;
        public const ushort PaperInPresenterAtPowerOn = 0x0300;
        public const ushort PresenterMode = 0x000F;
        public const ushort AutomaticStatus = 0x1000;
        public const ushort NsbSk1 = 0x0100;
        public const ushort NsbLAN = 0x0800;
        public const ushort AutomaticStatusBackLAN = 0x8000;
        public const ushort NormallyStatusBackLAN = 0x0800;
        public const ushort AutomaticStatusBackBT = 0x4000;
        public const ushort AutomaticStatusBackUsbPortA = 0x2000;
        public const ushort AutomaticStatusBackUsbPortB = 0x1000;
        public const ushort NormallyStatusBackUsbPortB = 0x0100;
        public const ushort ErrorSoundMCS = 0x0001;
        /// <summary>
        /// Four bits (12 to 15), giving up to sixteen options in steps of 0x1000.
        /// </summary>
        public const ushort ReducedSizePrintingLandscape = 0xF000;
        public const ushort BarcodeComplessMcp = 0x0080;
        public const ushort VerticalLengthReduction = 0x0004;
        public const ushort FontWidthReduction = 0x0008;
        public const ushort NearendSensor = 0x0100;
        public const ushort DataTimeoutLAN = 0x8000;
        public const ushort DataTimeoutDsIButton = 0x4000;
        public const ushort ErrorRecovery = 0x1000;
        public const ushort PricterResetOnErrorRecovery = 0x2000;
        public const ushort StatusSendingCondition = 0x0020;
        public const ushort SerialErrorHandling = 0x0001;
        public const ushort UsbSerialNumber = 0x0002;
        public const ushort UsbPowerDelivery = 0x0001;
        public const ushort InterfaceSwWaitingTime = 0x0F00;
        public const ushort CutterControl = 0x0100;
        public const ushort FeedButton = 0x0200;
        public const ushort PowerButton = 0x0400;
        public const ushort BezelGuide = 0x8000;
        public const ushort BezelHoldPrint = 0x0800;
        public const ushort BezelJamSensor = 0x0100;
        public const ushort BezelPaperStatus = 0x0400;
        public const ushort BezelUsage = 0x0200;
        public const ushort PresnterGuide = 0x0003;
        public const ushort OptionalSensorType = 0x0010;
        public const ushort TopMargin = 0x0F00;
        public const ushort AutomaticDrive = 0x0030;
        public const ushort BaudRate = 0x0070;
        public const ushort DataLength = 0x0100;
        /// <summary>
        /// Two bits (10 and 11), giving four options: 0x0000, 0x0400, 0x0800 and 0x0C00.
        /// </summary>
        public const ushort ParityCheck = 0x0C00;
        public const ushort StopBit = 0x1000;
        public const ushort BusyControl = 0x0008;
    }

    // The series numbers these models pass for a setting; where a sibling model (MCP30 for MCP31
    // and POP10, SK1-300 for SK1-200) passes a literal for the same title, the member has its value.
    internal enum MultiByte { KS = 0, SJIS = 3 }
    /// <summary>
    /// These values reach SettingBaseInfo as SeriesNo, and CompareTo requires an exact match.
    /// </summary>
    internal enum ASB_SymbolSet { MCP31_Default = 1 }
    internal enum Start_UpsideDown { OFF = 1 }
    internal enum InitSetting_PrintStartTiming { SoftwarePrintInstruction = 4 }
    /// <summary>
    /// Zero is also the series number an entry built without one receives, so such an entry and
    /// this member compare equal.
    /// </summary>
    internal enum InitSetting_PrintSpeed { NotUsed = 0 }
    internal enum InternationalChr_Page { English = 6, Japanese = 2 }
    internal enum PrintableArea_MCP31 { P76_0mm = 7 }
    internal enum PrintableArea_POP10 { P28_5mm = 0 }
    internal enum PrintableArea_SK1_200 { P66_5mm = 9 }
    internal enum InitSetting_ErrorSoundMCS { CoverOpenAndNoPaper = 1 }
    internal enum SettingReducedSizePrintingLandscape_MCP31 { scala100de100 = 3 }
    internal enum SettingReducedSizePrintingLandscape_POP10 { Off = 0 }
    internal enum ErrorRecovery { USC_Cancel = 1 }
    internal enum InitSetting_CutterControl { Enable = 1 }
    internal enum InitSetting_FeedButton { Enable = 1 }
    internal enum InitSetting_PowerButton { Enable = 1 }
    internal enum TopMargin_MCP31 { setvalue_Mcp26_p71_2mm = 0 }
    internal enum InitSetting_DrawerOpenSwitch { AutomaticDrive = 0 }
    /// <summary>
    /// One enum holds two series numbers; each entry uses the member that fits it.
    /// </summary>
    internal enum InitSetting_AutomaticStatus { OffLAN = 0, OffSK1_200 = 5 }
    internal enum InitSetting_NormallyStatusBack_SK1_200 { Off = 3 }
    internal enum InitSetting_ANK_Character_Size { font_BC = 2 }
    internal enum InitSetting_PrinterReset { not_printerRESET = 1 }
    internal enum Setting_SerialBaudRate { b_9600 = 1 }
    internal enum PaperPresent { Yes = 1 }
}

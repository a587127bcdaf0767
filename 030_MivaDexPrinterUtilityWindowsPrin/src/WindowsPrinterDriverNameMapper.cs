/*
 * Translates between the program's PrinterModel values and the exact driver name strings a Windows
 * printer queue reports, in both directions. The first MapValue overload picks a driver-name
 * constant from a model and, for the BSC20 only, from an emulation. The second overload compares a
 * driver name against the same constants and returns the matching model. Both overloads fall back
 * to TSP700II when nothing matches, so neither throws or returns null for unknown input. A second
 * block of constants holds driver folder names, and several models share one folder. The class
 * keeps no state, so the calls can be made in any order.
 */
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.WindowsPrinterQueueFn
{
    /// <summary>
    /// Holds only constants and two static methods, so no instance is ever needed. The two MapValue
    /// overloads read the same driver-name constants, so a name produced by one overload is
    /// recognized by the other. The exception is the BSC20, where the reverse step loses the
    /// emulation.
    /// </summary>
    class WindowsPrinterDriverNameMapper
    {
        //Windows printer driver name
        public const string TSP800_WINDOWSPRINTERDRIVERNAME = "Star TSP800 (TSP847)";
        /// <summary>
        /// Each driver-name constant must match the queue's driver name character for character,
        /// because the reverse overload uses string ==, which is ordinal and case-sensitive. For
        /// example, "star tsp800ii (tsp847ii)", or the right text with a trailing space, matches no
        /// branch and comes back as TSP700II.
        /// </summary>
        public const string TSP800II_WINDOWSPRINTERDRIVERNAME = "Star TSP800II (TSP847II)";
        public const string FVP10_WINDOWSPRINTERDRIVERNAME = "Star FVP10";
        public const string SP500_WINDOWSPRINTERDRIVERNAME = "Star SP500";
        /// <summary>
        /// The cutter and tear-bar SP500 variants share the folder text "Star SP500" but have
        /// distinct driver names. Those distinct names are what let the reverse overload return
        /// SP500_Cutter or SP500_TearBar instead of one model for both.
        /// </summary>
        public const string SP500_Cutter_WINDOWSPRINTERDRIVERNAME = "Star SP500 Cutter (SP542)";
        public const string SP500_TearBar_WINDOWSPRINTERDRIVERNAME = "Star SP500 TearBar (SP512)";
        public const string SP700_WINDOWSPRINTERDRIVERNAME = "Star SP700";
        public const string SP700_Cutter_9w_WINDOWSPRINTERDRIVERNAME = "Star SP700 Cutter (SP742)";
        public const string SP700_TearBar_9w_WINDOWSPRINTERDRIVERNAME = "Star SP700 TearBar (SP712)";
        public const string SP700_Cutter_18w_WINDOWSPRINTERDRIVERNAME = "Star SP700 Cutter (SP747)";
        public const string SP700_TearBar_18w_WINDOWSPRINTERDRIVERNAME = "Star SP700 TearBar (SP717)";
        public const string TSP650_WINDOWSPRINTERDRIVERNAME = "TSP650";
        public const string TSP650_Cutter_WINDOWSPRINTERDRIVERNAME = "Star TSP650 Cutter (TSP654)";
        public const string TSP650_TearBar_WINDOWSPRINTERDRIVERNAME = "Star TSP650 TearBar (TSP651)";
        public const string TSP650II_Cutter_WINDOWSPRINTERDRIVERNAME = "Star TSP650II Cutter (TSP654II)";
        /// <summary>
        /// TSP700II has no branch of its own in either overload. Its driver name and its model are
        /// exactly what each final else returns, so they also serve as the result for any
        /// unrecognized input.
        /// </summary>
        public const string TSP700II_WINDOWSPRINTERDRIVERNAME = "Star TSP700II (TSP743II)";
        /// <summary>
        /// These constants are named after the code in parentheses, while the enum members are
        /// named after the series. TUP500 maps to "Star TUP500 (TUP542)" and TUP500TwinDisplay maps
        /// to "Star TUP500 Presenter (TUP592)". TUP900 and TUP900TwinDisplay follow the same
        /// pattern with TUP942 and TUP992.
        /// </summary>
        public const string TUP542_WINDOWSPRINTERDRIVERNAME = "Star TUP500 (TUP542)";
        public const string TUP592_WINDOWSPRINTERDRIVERNAME = "Star TUP500 Presenter (TUP592)";
        public const string TUP942_WINDOWSPRINTERDRIVERNAME = "Star TUP900 (TUP942)";
        public const string TUP992_WINDOWSPRINTERDRIVERNAME = "Star TUP900 Presenter (TUP992)";
        public const string BSC10_WINDOWSPRINTERDRIVERNAME = "Star BSC10";
        public const string BSC10BR_WINDOWSPRINTERDRIVERNAME = "Star BSC10BR";
        public const string SM_T300i_WINDOWSPRINTERDRIVERNAME = "Star SM-T300i";
        public const string SM_T400i_WINDOWSPRINTERDRIVERNAME = "Star SM-T400i";
        public const string SM_L200_WINDOWSPRINTERDRIVERNAME = "Star SM-L200";
        public const string SM_L300_WINDOWSPRINTERDRIVERNAME = "Star SM-L300";
        public const string SM_S210i_WINDOWSPRINTERDRIVERNAME = "Star SM-S210i";
        public const string SM_S220i_WINDOWSPRINTERDRIVERNAME = "Star SM-S220i";
        public const string SM_S230i_WINDOWSPRINTERDRIVERNAME = "Star SM-S230i";
        public const string POP10_WINDOWSPRINTERDRIVERNAME = "Star POP10";
        /// <summary>
        /// One driver name covers both MCP21 and MCP20. Only PrinterModel.MCP20 maps to it, and the
        /// reverse lookup of "Star MCP21/20" always returns MCP20.
        /// </summary>
        public const string MCP20_WINDOWSPRINTERDRIVERNAME = "Star MCP21/20";
        public const string MCP30_WINDOWSPRINTERDRIVERNAME = "Star MCP30";
        public const string MCP31_WINDOWSPRINTERDRIVERNAME = "Star MCP31";
        public const string MCL32_WINDOWSPRINTERDRIVERNAME = "Star MCL32";
        public const string MCL21_WINDOWSPRINTERDRIVERNAME = "Star MCL21";
        public const string SK1_200_WINDOWSPRINTERDRIVERNAME = "Sanei SK1-211/221";
        public const string SK1_200_Presenter_WINDOWSPRINTERDRIVERNAME = "Sanei SK1-211/221 Presenter";
        public const string SK1_300_WINDOWSPRINTERDRIVERNAME = "Sanei SK1-311/321";
        public const string SK1_300_Presenter_WINDOWSPRINTERDRIVERNAME = "Sanei SK1-311 Presenter";
        public const string SK1_41_WINDOWSPRINTERDRIVERNAME = "Sanei SK1-41";
        public const string SK1_41_Presenter_WINDOWSPRINTERDRIVERNAME = "Sanei SK1-41 Presenter";
        public const string SK5_31_Presenter_WINDOWSPRINTERDRIVERNAME = "Sanei SK5-31 Presenter";
        public const string BSC20_WINDOWSPRINTERDRIVERNAME = "Star BSC20";
        /// <summary>
        /// The BSC20 has two driver names, and the forward overload chooses between them by
        /// emulation. The reverse overload turns both back into the single PrinterModel.BSC20. The
        /// emulation in use therefore cannot be recovered from the returned model alone.
        /// </summary>
        public const string BSC20_ESCPOS_WINDOWSPRINTERDRIVERNAME = "Star BSC20 ESP";
        /// <summary>
        /// The driver name here is "Star TSP100", while the folder constant for the same model is
        /// "Star TSP100IV". A driver name and a folder name therefore cannot be swapped for one
        /// another, even when the model is the same.
        /// </summary>
        public const string TSP100IV_WINDOWSPRINTERDRIVERNAME = "Star TSP100";
        public const string BSC10II_WINDOWSPRINTERDRIVERNAME = "Star BSC10II";
        //Windows printer driver foldername
        public const string TSP800_WINDOWSPRINTER_FOLDERNAME = "Star TSP800";
        /// <summary>
        /// Folder names differ from driver names for many models. Where variants of a series share
        /// a folder, several constants hold the same text; for example, all five SP700 folder
        /// constants are "Star SP700". Because of this, a folder name cannot be turned back into
        /// one model the way a driver name can.
        /// </summary>
        public const string TSP800II_WINDOWSPRINTER_FOLDERNAME = "Star TSP800II (TSP847II)";
        public const string FVP10_WINDOWSPRINTER_FOLDERNAME = "Star FVP10";
        public const string SP500_WINDOWSPRINTER_FOLDERNAME = "Star SP500";
        public const string SP500_Cutter_WINDOWSPRINTER_FOLDERNAME = "Star SP500";
        public const string SP500_TearBar_WINDOWSPRINTER_FOLDERNAME = "Star SP500";
        public const string SP700_WINDOWSPRINTER_FOLDERNAME = "Star SP700";
        public const string SP700_Cutter_9w_WINDOWSPRINTER_FOLDERNAME = "Star SP700";
        public const string SP700_TearBar_9w_WINDOWSPRINTER_FOLDERNAME = "Star SP700";
        public const string SP700_Cutter_18w_WINDOWSPRINTER_FOLDERNAME = "Star SP700";
        public const string SP700_TearBar_18w_WINDOWSPRINTER_FOLDERNAME = "Star SP700";
        public const string TSP650_WINDOWSPRINTER_FOLDERNAME = "Star TSP650";
        public const string TSP650_Cutter_WINDOWSPRINTER_FOLDERNAME = "Star TSP650";
        public const string TSP650_TearBar_WINDOWSPRINTER_FOLDERNAME = "Star TSP650";
        public const string TSP650II_Cutter_WINDOWSPRINTER_FOLDERNAME = "Star TSP650II";
        public const string TSP700II_WINDOWSPRINTER_FOLDERNAME = "Star TSP700II (TSP743II)";
        public const string TUP542_WINDOWSPRINTER_FOLDERNAME = "Star TUP542";
        public const string TUP592_WINDOWSPRINTER_FOLDERNAME = "Star TUP592";
        public const string TUP942_WINDOWSPRINTER_FOLDERNAME = "Star TUP942";
        public const string TUP992_WINDOWSPRINTER_FOLDERNAME = "Star TUP992";
        public const string BSC10_WINDOWSPRINTER_FOLDERNAME = "Star BSC10";
        public const string BSC10BR_WINDOWSPRINTER_FOLDERNAME = "Star BSC10BR";
        public const string SM_T300i_WINDOWSPRINTER_FOLDERNAME = "Star SM-T300i";
        public const string SM_T400i_WINDOWSPRINTER_FOLDERNAME = "Star SM-T400i";
        public const string SM_L200_WINDOWSPRINTER_FOLDERNAME = "Star SM-L200";
        public const string SM_L300_WINDOWSPRINTER_FOLDERNAME = "Star SM-L300";
        public const string SM_S210i_WINDOWSPRINTER_FOLDERNAME = "Star SM-S210i";
        public const string SM_S220i_WINDOWSPRINTER_FOLDERNAME = "Star SM-S220i";
        public const string SM_S230i_WINDOWSPRINTER_FOLDERNAME = "Star SM-S230i";
        public const string POP10_WINDOWSPRINTER_FOLDERNAME = "Star POP10";
        public const string MCP20_WINDOWSPRINTER_FOLDERNAME = "Star MCP20";
        public const string MCP30_WINDOWSPRINTER_FOLDERNAME = "Star MCP30";
        /// <summary>
        /// MCP31 uses the same folder text as MCP30, even though their driver names, "Star MCP31"
        /// and "Star MCP30", differ.
        /// </summary>
        public const string MCP31_WINDOWSPRINTER_FOLDERNAME = "Star MCP30";
        public const string MCL21_WINDOWSPRINTER_FOLDERNAME = "Star MCL21";
        public const string MCL3_WINDOWSPRINTER_FOLDERNAME = "Star MCL3";
        public const string SK1_200_WINDOWSPRINTER_FOLDERNAME = "Sanei SK1-200";
        public const string SK1_200_Presenter_WINDOWSPRINTER_FOLDERNAME = "Sanei SK1-200 Presenter";
        public const string SK1_300_WINDOWSPRINTER_FOLDERNAME = "Sanei SK1-300";
        public const string SK1_300_Presenter_WINDOWSPRINTER_FOLDERNAME = "Sanei SK1-300 Presenter";
        public const string SK1_41_WINDOWSPRINTER_FOLDERNAME = "Sanei SK1-41";
        public const string SK1_41_Presenter_WINDOWSPRINTER_FOLDERNAME = "Sanei SK1-41 Presenter";
        public const string SK5_31_Presenter_WINDOWSPRINTER_FOLDERNAME = "Sanei SK5-31 Presenter";
        public const string BSC20_WINDOWSPRINTER_FOLDERNAME = "Star BSC20";
        /// <summary>
        /// Both BSC20 emulations share the folder "Star BSC20", even though their driver names
        /// differ. So only the driver name, not the folder, tells the two emulations apart.
        /// </summary>
        public const string BSC20_ESCPOS_WINDOWSPRINTER_FOLDERNAME = "Star BSC20";
        public const string TSP100IV_WINDOWSPRINTER_FOLDERNAME = "Star TSP100IV";
        public const string BSC10II_WINDOWSPRINTER_FOLDERNAME= "Star BSC10II";
        /// <summary>
        /// Forward mapping from model to driver name. printerEmulation defaults to StarPRNT and is
        /// read only when the model is BSC20; for every other model it has no effect on the result.
        /// For example, MapValue(PrinterModel.BSC20) gives "Star BSC20", while
        /// MapValue(PrinterModel.BSC20, PrinterEmulation.EscPos) gives "Star BSC20 ESP". Passing
        /// EscPos with any other model, such as MapValue(PrinterModel.POP10,
        /// PrinterEmulation.EscPos), still gives "Star POP10".
        /// </summary>
        public static string MapValue(PrinterModel printerModel, PrinterEmulation printerEmulation = PrinterEmulation.StarPRNT)
        {
            // Each branch tests one model and returns on the first match. Order matters only for
            // the two BSC20 branches, which share the model and are split by emulation. A BSC20
            // with an emulation that is neither StarPRNT nor EscPos matches neither branch and
            // reaches the final else, giving the TSP700II driver name. The same final else handles
            // PrinterModel.TSP700II itself and any model with no branch here. Supporting a new
            // model takes a constant, a branch here and a matching branch in the reverse overload,
            // so that the two overloads still agree.
            if (printerModel == PrinterModel.TSP800)
                return TSP800_WINDOWSPRINTERDRIVERNAME;
            else if (printerModel == PrinterModel.TSP800II)
                return TSP800II_WINDOWSPRINTERDRIVERNAME;
            else if (printerModel == PrinterModel.FVP10)
                return FVP10_WINDOWSPRINTERDRIVERNAME;
            else if (printerModel == PrinterModel.SP500_Cutter)
                return SP500_Cutter_WINDOWSPRINTERDRIVERNAME;
            else if (printerModel == PrinterModel.SP500_TearBar)
                return SP500_TearBar_WINDOWSPRINTERDRIVERNAME;
            else if (printerModel == PrinterModel.SP700_9w_Cutter)
                return SP700_Cutter_9w_WINDOWSPRINTERDRIVERNAME;
            else if (printerModel == PrinterModel.SP700_9w_TearBar)
                return SP700_TearBar_9w_WINDOWSPRINTERDRIVERNAME;
            else if (printerModel == PrinterModel.SP700_18w_Cutter)
                return SP700_Cutter_18w_WINDOWSPRINTERDRIVERNAME;
            else if (printerModel == PrinterModel.SP700_18w_TearBar)
                return SP700_TearBar_18w_WINDOWSPRINTERDRIVERNAME;
            else if (printerModel == PrinterModel.TSP650_Cutter)
                return TSP650_Cutter_WINDOWSPRINTERDRIVERNAME;
            else if (printerModel == PrinterModel.TSP650_TearBar)
                return TSP650_TearBar_WINDOWSPRINTERDRIVERNAME;
            else if (printerModel == PrinterModel.TSP650II_Cutter)
                return TSP650II_Cutter_WINDOWSPRINTERDRIVERNAME;
            else if (printerModel == PrinterModel.TUP500)
                return TUP542_WINDOWSPRINTERDRIVERNAME;
            else if (printerModel == PrinterModel.TUP500TwinDisplay)
                return TUP592_WINDOWSPRINTERDRIVERNAME;
            else if (printerModel == PrinterModel.TUP900)
                return TUP942_WINDOWSPRINTERDRIVERNAME;
            else if (printerModel == PrinterModel.TUP900TwinDisplay)
                return TUP992_WINDOWSPRINTERDRIVERNAME;
            else if (printerModel == PrinterModel.BSC10)
                return BSC10_WINDOWSPRINTERDRIVERNAME;
            else if (printerModel == PrinterModel.BSC10BR)
                return BSC10BR_WINDOWSPRINTERDRIVERNAME;
            else if (printerModel == PrinterModel.SMT300i)
                return SM_T300i_WINDOWSPRINTERDRIVERNAME;
            else if (printerModel == PrinterModel.SMT400i)
                return SM_T400i_WINDOWSPRINTERDRIVERNAME;
            else if (printerModel == PrinterModel.SML200)
                return SM_L200_WINDOWSPRINTERDRIVERNAME;
            else if (printerModel == PrinterModel.SML300)
                return SM_L300_WINDOWSPRINTERDRIVERNAME;
            else if (printerModel == PrinterModel.SMS210i)
                return SM_S210i_WINDOWSPRINTERDRIVERNAME;
            else if (printerModel == PrinterModel.SMS220i)
                return SM_S220i_WINDOWSPRINTERDRIVERNAME;
            else if (printerModel == PrinterModel.SMS230i)
                return SM_S230i_WINDOWSPRINTERDRIVERNAME;
            else if (printerModel == PrinterModel.POP10)
                return POP10_WINDOWSPRINTERDRIVERNAME;
            else if (printerModel == PrinterModel.MCP20)
                return MCP20_WINDOWSPRINTERDRIVERNAME;
            else if (printerModel == PrinterModel.MCP30)
                return MCP30_WINDOWSPRINTERDRIVERNAME;
            else if (printerModel == PrinterModel.MCP31)
                return MCP31_WINDOWSPRINTERDRIVERNAME;
            else if (printerModel == PrinterModel.MCL21)
                return MCL21_WINDOWSPRINTERDRIVERNAME;
            else if (printerModel == PrinterModel.MCL32)
                return MCL32_WINDOWSPRINTERDRIVERNAME;
            else if (printerModel == PrinterModel.SK1_211_221)
                return SK1_200_WINDOWSPRINTERDRIVERNAME;
            else if (printerModel == PrinterModel.SK1_211_221_Presenter)
                return SK1_200_Presenter_WINDOWSPRINTERDRIVERNAME;
            else if (printerModel == PrinterModel.SK1_311_321)
                return SK1_300_WINDOWSPRINTERDRIVERNAME;
            else if (printerModel == PrinterModel.SK1_311_321_Presenter)
                return SK1_300_Presenter_WINDOWSPRINTERDRIVERNAME;
            else if (printerModel == PrinterModel.SK1_41)
                return SK1_41_WINDOWSPRINTERDRIVERNAME;
            else if (printerModel == PrinterModel.SK1_41_Presenter)
                return SK1_41_Presenter_WINDOWSPRINTERDRIVERNAME;
            else if (printerModel == PrinterModel.SK5_31_Presenter)
                return SK5_31_Presenter_WINDOWSPRINTERDRIVERNAME;
            else if (printerModel == PrinterModel.BSC20 && printerEmulation == PrinterEmulation.StarPRNT)
                return BSC20_WINDOWSPRINTERDRIVERNAME;
            else if (printerModel == PrinterModel.BSC20 && printerEmulation == PrinterEmulation.EscPos)
                return BSC20_ESCPOS_WINDOWSPRINTERDRIVERNAME;
            else if (printerModel == PrinterModel.TSP100IV)
                return TSP100IV_WINDOWSPRINTERDRIVERNAME;
            else if (printerModel == PrinterModel.BSC10II)
                return BSC10II_WINDOWSPRINTERDRIVERNAME;
            else
                return TSP700II_WINDOWSPRINTERDRIVERNAME;
        }

        /// <summary>
        /// Reverse mapping from driver name to model, by exact equality with the driver-name
        /// constants. A null, empty or unknown string makes every == test false, so the result is
        /// PrinterModel.TSP700II. This means a caller cannot tell a real TSP700II queue from an
        /// unrecognized one by this result alone. For example, "Star SM-L200" gives SML200, while
        /// "Star SM-L200 " with a trailing space gives TSP700II.
        /// </summary>
        public static PrinterModel MapValue(string windowsPrinterDriverName)
        {
            // Every driver-name constant tested here holds distinct text, so at most one branch
            // can match, and the order of the tests does not change the result. Round trips hold
            // for single-name models: MapValue(MapValue(PrinterModel.SMS220i)) returns SMS220i.
            // The BSC20 does not round trip this way. MapValue("Star BSC20 ESP") gives BSC20, and
            // mapping that back with the default emulation gives "Star BSC20" rather than the
            // original "Star BSC20 ESP".
            if (windowsPrinterDriverName == TSP800_WINDOWSPRINTERDRIVERNAME)
                return PrinterModel.TSP800;
            else if (windowsPrinterDriverName == TSP800II_WINDOWSPRINTERDRIVERNAME)
                return PrinterModel.TSP800II;
            else if (windowsPrinterDriverName == SP500_Cutter_WINDOWSPRINTERDRIVERNAME)
                return PrinterModel.SP500_Cutter;
            else if (windowsPrinterDriverName == SP500_TearBar_WINDOWSPRINTERDRIVERNAME)
                return PrinterModel.SP500_TearBar;
            else if (windowsPrinterDriverName == SP700_Cutter_9w_WINDOWSPRINTERDRIVERNAME)
                return PrinterModel.SP700_9w_Cutter;
            else if (windowsPrinterDriverName == SP700_TearBar_9w_WINDOWSPRINTERDRIVERNAME)
                return PrinterModel.SP700_9w_TearBar;
            else if (windowsPrinterDriverName == SP700_Cutter_18w_WINDOWSPRINTERDRIVERNAME)
                return PrinterModel.SP700_18w_Cutter;
            else if (windowsPrinterDriverName == SP700_TearBar_18w_WINDOWSPRINTERDRIVERNAME)
                return PrinterModel.SP700_18w_TearBar;
            else if (windowsPrinterDriverName == TSP650_Cutter_WINDOWSPRINTERDRIVERNAME)
                return PrinterModel.TSP650_Cutter;
            else if (windowsPrinterDriverName == TSP650_TearBar_WINDOWSPRINTERDRIVERNAME)
                return PrinterModel.TSP650_TearBar;
            else if (windowsPrinterDriverName == TSP650II_Cutter_WINDOWSPRINTERDRIVERNAME)
                return PrinterModel.TSP650II_Cutter;
            else if (windowsPrinterDriverName == TUP542_WINDOWSPRINTERDRIVERNAME)
                return PrinterModel.TUP500;
            else if (windowsPrinterDriverName == TUP592_WINDOWSPRINTERDRIVERNAME)
                return PrinterModel.TUP500TwinDisplay;
            else if (windowsPrinterDriverName == TUP942_WINDOWSPRINTERDRIVERNAME)
                return PrinterModel.TUP900;
            else if (windowsPrinterDriverName == TUP992_WINDOWSPRINTERDRIVERNAME)
                return PrinterModel.TUP900TwinDisplay;
            else if (windowsPrinterDriverName == BSC10_WINDOWSPRINTERDRIVERNAME)
                return PrinterModel.BSC10;
            else if (windowsPrinterDriverName == BSC10BR_WINDOWSPRINTERDRIVERNAME)
                return PrinterModel.BSC10BR;
            else if (windowsPrinterDriverName == SM_T300i_WINDOWSPRINTERDRIVERNAME)
                return PrinterModel.SMT300i;
            else if (windowsPrinterDriverName == SM_T400i_WINDOWSPRINTERDRIVERNAME)
                return PrinterModel.SMT400i;
            else if (windowsPrinterDriverName == SM_L200_WINDOWSPRINTERDRIVERNAME)
                return PrinterModel.SML200;
            else if (windowsPrinterDriverName == SM_L300_WINDOWSPRINTERDRIVERNAME)
                return PrinterModel.SML300;
            else if (windowsPrinterDriverName == SM_S210i_WINDOWSPRINTERDRIVERNAME)
                return PrinterModel.SMS210i;
            else if (windowsPrinterDriverName == SM_S220i_WINDOWSPRINTERDRIVERNAME)
                return PrinterModel.SMS220i;
            else if (windowsPrinterDriverName == SM_S230i_WINDOWSPRINTERDRIVERNAME)
                return PrinterModel.SMS230i;
            else if (windowsPrinterDriverName == POP10_WINDOWSPRINTERDRIVERNAME)
                return PrinterModel.POP10;
            else if (windowsPrinterDriverName == MCP20_WINDOWSPRINTERDRIVERNAME)
                return PrinterModel.MCP20;
            else if (windowsPrinterDriverName == MCP30_WINDOWSPRINTERDRIVERNAME)
                return PrinterModel.MCP30;
            else if (windowsPrinterDriverName == MCP31_WINDOWSPRINTERDRIVERNAME)
                return PrinterModel.MCP31;
            else if (windowsPrinterDriverName == MCL21_WINDOWSPRINTERDRIVERNAME)
                return PrinterModel.MCL21;
            else if (windowsPrinterDriverName == MCL32_WINDOWSPRINTERDRIVERNAME)
                return PrinterModel.MCL32;
            else if (windowsPrinterDriverName == SK1_200_WINDOWSPRINTERDRIVERNAME)
                return PrinterModel.SK1_211_221;
            else if (windowsPrinterDriverName == SK1_200_Presenter_WINDOWSPRINTERDRIVERNAME)
                return PrinterModel.SK1_211_221_Presenter;
            else if (windowsPrinterDriverName == SK1_300_WINDOWSPRINTERDRIVERNAME)
                return PrinterModel.SK1_311_321;
            else if (windowsPrinterDriverName == SK1_300_Presenter_WINDOWSPRINTERDRIVERNAME)
                return PrinterModel.SK1_311_321_Presenter;
            else if (windowsPrinterDriverName == SK1_41_WINDOWSPRINTERDRIVERNAME)
                return PrinterModel.SK1_41;
            else if (windowsPrinterDriverName == SK1_41_Presenter_WINDOWSPRINTERDRIVERNAME)
                return PrinterModel.SK1_41_Presenter;
            else if (windowsPrinterDriverName == SK5_31_Presenter_WINDOWSPRINTERDRIVERNAME)
                return PrinterModel.SK5_31_Presenter;
            else if (windowsPrinterDriverName == BSC20_WINDOWSPRINTERDRIVERNAME)
                return PrinterModel.BSC20;
            else if (windowsPrinterDriverName == BSC20_ESCPOS_WINDOWSPRINTERDRIVERNAME)
                return PrinterModel.BSC20;
            else if (windowsPrinterDriverName == TSP100IV_WINDOWSPRINTERDRIVERNAME)
                return PrinterModel.TSP100IV;
            else if (windowsPrinterDriverName == BSC10II_WINDOWSPRINTERDRIVERNAME)
                return PrinterModel.BSC10II;
            else
                return PrinterModel.TSP700II;
        }
    }
}

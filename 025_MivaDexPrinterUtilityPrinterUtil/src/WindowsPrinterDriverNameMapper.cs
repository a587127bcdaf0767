/*
 * Translates between PrinterModel values and Windows printer driver names, and also holds a
 * separate table of printer folder names for each model. MapValue(PrinterModel) turns a model into
 * its driver name through a switch. MapValue(string) turns a driver name back into a model through
 * a chain of exact comparisons. Both directions fall back to TSP700II when nothing matches, so an
 * unknown input never throws and yields the TSP700II entry instead.
 */
namespace MivaDex.PrinterUtility.PrinterUtilityFn
{
    /// <summary>
    /// Every member is a constant or a static method, so the class keeps no state and each result
    /// depends only on the argument passed.
    /// </summary>
    public class WindowsPrinterDriverNameMapper
    {
        /// <summary>
        /// Driver names as registered with Windows. These are const, so their text is copied into
        /// any assembly that reads them at compile time, and a change here reaches other assemblies
        /// only after they are rebuilt.
        /// </summary>
        public const string TSP800_WINDOWSPRINTERDRIVERNAME = "Star TSP800 (TSP847)";
        public const string TSP800II_WINDOWSPRINTERDRIVERNAME = "Star TSP800II (TSP847II)";
        public const string FVP10_WINDOWSPRINTERDRIVERNAME = "Star FVP10";
        /// <summary>
        /// MapValue uses the Cutter and TearBar names below for the SP500 models, not this plain
        /// name.
        /// </summary>
        public const string SP500_WINDOWSPRINTERDRIVERNAME = "Star SP500";
        public const string SP500_Cutter_WINDOWSPRINTERDRIVERNAME = "Star SP500 Cutter (SP542)";
        public const string SP500_TearBar_WINDOWSPRINTERDRIVERNAME = "Star SP500 TearBar (SP512)";
        /// <summary>
        /// SP700 is split by cutter or tear bar and by 9w or 18w, which gives four driver names,
        /// each with its own PrinterModel case in both directions.
        /// </summary>
        public const string SP700_WINDOWSPRINTERDRIVERNAME = "Star SP700";
        public const string SP700_Cutter_9w_WINDOWSPRINTERDRIVERNAME = "Star SP700 Cutter (SP742)";
        public const string SP700_TearBar_9w_WINDOWSPRINTERDRIVERNAME = "Star SP700 TearBar (SP712)";
        public const string SP700_Cutter_18w_WINDOWSPRINTERDRIVERNAME = "Star SP700 Cutter (SP747)";
        public const string SP700_TearBar_18w_WINDOWSPRINTERDRIVERNAME = "Star SP700 TearBar (SP717)";
        /// <summary>
        /// MapValue neither returns nor compares against this value. The TSP650 models go through
        /// the Cutter and TearBar names below.
        /// </summary>
        public const string TSP650_WINDOWSPRINTERDRIVERNAME = "TSP650";
        public const string TSP650_Cutter_WINDOWSPRINTERDRIVERNAME = "Star TSP650 Cutter (TSP654)";
        public const string TSP650_TearBar_WINDOWSPRINTERDRIVERNAME = "Star TSP650 TearBar (TSP651)";
        public const string TSP650II_Cutter_WINDOWSPRINTERDRIVERNAME = "Star TSP650II Cutter (TSP654II)";
        /// <summary>
        /// Same text as the fallback that MapValue returns for unmatched models. The switch writes
        /// it as a literal instead of reading this constant, so the two must be kept equal by hand.
        /// </summary>
        public const string TSP700II_WINDOWSPRINTERDRIVERNAME = "Star TSP700II (TSP743II)";
        /// <summary>
        /// The TUP driver names use the series name with the model number in parentheses. The
        /// folder names below use only the model number, for example "Star TUP542".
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
        /// This single name is what MapValue returns for PrinterModel.MCP20, and the reverse lookup
        /// maps it back to MCP20.
        /// </summary>
        public const string MCP20_WINDOWSPRINTERDRIVERNAME = "Star MCP21/20";
        public const string MCP30_WINDOWSPRINTERDRIVERNAME = "Star MCP30";
        public const string MCP31_WINDOWSPRINTERDRIVERNAME = "Star MCP31";
        public const string MCL32_WINDOWSPRINTERDRIVERNAME = "Star MCL32";
        /// <summary>
        /// The Sanei names pair base and Presenter variants, and each name here has its own case in
        /// both MapValue methods.
        /// </summary>
        public const string SK1_200_WINDOWSPRINTERDRIVERNAME = "Sanei SK1-211/221";
        public const string SK1_200_Presenter_WINDOWSPRINTERDRIVERNAME = "Sanei SK1-211/221 Presenter";
        public const string SK1_300_WINDOWSPRINTERDRIVERNAME = "Sanei SK1-311/321";
        public const string SK1_300_Presenter_WINDOWSPRINTERDRIVERNAME = "Sanei SK1-311 Presenter";
        public const string SK1_41_WINDOWSPRINTERDRIVERNAME = "Sanei SK1-41";
        public const string SK1_41_Presenter_WINDOWSPRINTERDRIVERNAME = "Sanei SK1-41 Presenter";
        public const string SK5_31_Presenter_WINDOWSPRINTERDRIVERNAME = "Sanei SK5-31 Presenter";
        /// <summary>
        /// The TSP100IV driver name lacks the IV suffix that its folder name carries, so neither
        /// table can be derived from the other by a fixed rule.
        /// </summary>
        public const string TSP100IV_WINDOWSPRINTERDRIVERNAME = "Star TSP100";
        public const string BSC10II_WINDOWSPRINTERDRIVERNAME = "Star BSC10II";
        /// <summary>
        /// All four PrinterDetailModel variants carry PrinterModel.MCL21, so MapValue gives each of
        /// them this one driver name.
        /// </summary>
        public const string MCL21_WINDOWSPRINTERDRIVERNAME = "Star MCL21";

        /// <summary>
        /// Folder names for each model. Several models share one folder; for example, all SP500
        /// variants share one and all SP700 variants share another. A folder name therefore cannot
        /// identify a single model, and MapValue does not read this table.
        /// </summary>
        public const string TSP800_WINDOWSPRINTER_FOLDERNAME = "Star TSP800";
        /// <summary>
        /// For TSP800II the folder name equals the driver name. For TSP800 they differ: "Star
        /// TSP800" against "Star TSP800 (TSP847)".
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
        /// MCP31 shares the MCP30 folder name, but the two models keep separate driver-name cases.
        /// </summary>
        public const string MCP31_WINDOWSPRINTER_FOLDERNAME = "Star MCP30";
        public const string MCL32_WINDOWSPRINTER_FOLDERNAME = "Star MCL3";
        public const string SK1_200_WINDOWSPRINTER_FOLDERNAME = "Sanei SK1-200";
        public const string SK1_200_Presenter_WINDOWSPRINTER_FOLDERNAME = "Sanei SK1-200 Presenter";
        public const string SK1_300_WINDOWSPRINTER_FOLDERNAME = "Sanei SK1-300";
        public const string SK1_300_Presenter_WINDOWSPRINTER_FOLDERNAME = "Sanei SK1-300 Presenter";
        public const string SK1_41_WINDOWSPRINTER_FOLDERNAME = "Sanei SK1-41";
        public const string SK1_41_Presenter_WINDOWSPRINTER_FOLDERNAME = "Sanei SK1-41 Presenter";
        public const string SK5_31_Presenter_WINDOWSPRINTER_FOLDERNAME = "Sanei SK5-31 Presenter";
        public const string TSP100IV_WINDOWSPRINTER_FOLDERNAME = "Star TSP100IV";
        public const string BSC10II_WINDOWSPRINTER_FOLDERNAME = "Star BSC10II";
        public const string MCL21_WINDOWSPRINTER_FOLDERNAME = "Star MCL21";

        /// <summary>
        /// Returns the driver name for a model, for example "Star SP700 Cutter (SP747)" for
        /// SP700_Cutter_18w. Some cases return a constant and others an equal literal. A literal
        /// does not follow a later edit of its constant, so both copies must be changed together to
        /// keep the two directions matching.
        /// </summary>
        public static string MapValue(PrinterModel printerModel)
        {
            switch (printerModel)
            {
                case PrinterModel.TSP800: return TSP800_WINDOWSPRINTERDRIVERNAME;
                // This literal equals TSP800II_WINDOWSPRINTERDRIVERNAME. The string overload
                // compares against the same literal, so both copies must stay identical for
                // TSP800II to round-trip.
                case PrinterModel.TSP800II: return "Star TSP800II (TSP847II)";
                // FVP10 gets a driver name here, but the string overload has no branch for "Star
                // FVP10". That name therefore maps back to TSP700II.
                case PrinterModel.FVP10: return "Star FVP10";
                case PrinterModel.SP500_Cutter: return SP500_Cutter_WINDOWSPRINTERDRIVERNAME;
                case PrinterModel.SP500_TearBar: return SP500_TearBar_WINDOWSPRINTERDRIVERNAME;
                case PrinterModel.SP700_Cutter_9w: return SP700_Cutter_9w_WINDOWSPRINTERDRIVERNAME;
                case PrinterModel.SP700_TearBar_9w: return SP700_TearBar_9w_WINDOWSPRINTERDRIVERNAME;
                case PrinterModel.SP700_Cutter_18w: return SP700_Cutter_18w_WINDOWSPRINTERDRIVERNAME;
                case PrinterModel.SP700_TearBar_18w: return SP700_TearBar_18w_WINDOWSPRINTERDRIVERNAME;
                case PrinterModel.TSP650_Cutter: return TSP650_Cutter_WINDOWSPRINTERDRIVERNAME;
                case PrinterModel.TSP650_TearBar: return TSP650_TearBar_WINDOWSPRINTERDRIVERNAME;
                case PrinterModel.TSP650II_Cutter: return TSP650II_Cutter_WINDOWSPRINTERDRIVERNAME;
                case PrinterModel.TUP542: return TUP542_WINDOWSPRINTERDRIVERNAME;
                case PrinterModel.TUP592: return TUP592_WINDOWSPRINTERDRIVERNAME;
                case PrinterModel.TUP942: return TUP942_WINDOWSPRINTERDRIVERNAME;
                case PrinterModel.TUP992: return TUP992_WINDOWSPRINTERDRIVERNAME;
                case PrinterModel.BSC10: return "Star BSC10";
                case PrinterModel.BSC10BR: return "Star BSC10BR";
                case PrinterModel.SM_T300i: return "Star SM-T300i";
                case PrinterModel.SM_T400i: return "Star SM-T400i";
                case PrinterModel.SM_L200: return "Star SM-L200";
                case PrinterModel.SM_L300: return "Star SM-L300";
                case PrinterModel.SM_S210i: return "Star SM-S210i";
                case PrinterModel.SM_S220i: return "Star SM-S220i";
                case PrinterModel.SM_S230i: return "Star SM-S230i";
                case PrinterModel.POP10: return "Star POP10";
                // Returns "Star MCP21/20", which the string overload maps back to MCP20.
                case PrinterModel.MCP20: return MCP20_WINDOWSPRINTERDRIVERNAME;
                case PrinterModel.MCP30: return "Star MCP30";
                case PrinterModel.MCP31: return MCP31_WINDOWSPRINTERDRIVERNAME;
                case PrinterModel.MCL32: return MCL32_WINDOWSPRINTERDRIVERNAME;
                case PrinterModel.SK1_200: return SK1_200_WINDOWSPRINTERDRIVERNAME;
                case PrinterModel.SK1_200_Presenter: return SK1_200_Presenter_WINDOWSPRINTERDRIVERNAME;
                case PrinterModel.SK1_300: return SK1_300_WINDOWSPRINTERDRIVERNAME;
                case PrinterModel.SK1_300_Presenter: return SK1_300_Presenter_WINDOWSPRINTERDRIVERNAME;
                case PrinterModel.SK1_41: return "Sanei SK1-41";
                case PrinterModel.SK1_41_Presenter: return "Sanei SK1-41 Presenter";
                case PrinterModel.SK5_31_Presenter: return "Sanei SK5-31 Presenter";
                // Returns "Star TSP100", and the string overload maps that exact text back to
                // TSP100IV.
                case PrinterModel.TSP100IV: return TSP100IV_WINDOWSPRINTERDRIVERNAME;
                case PrinterModel.BSC10II: return "Star BSC10II";
                case PrinterModel.MCL21: return "Star MCL21";
                // Any model without a case, including TSP700II itself and any out-of-range cast
                // value, returns the TSP700II driver name. The string overload's final else maps
                // that name back to TSP700II.
                default: return "Star TSP700II (TSP743II)";
            }
        }

        /// <summary>
        /// Compares with ==, which is ordinal and case-sensitive, so "star mcl21" or a name with
        /// trailing spaces does not match. Every name in the chain is distinct, so the order of the
        /// comparisons does not change the result.
        /// </summary>
        public static PrinterModel MapValue(string windowsPrinterDriverName)
        {
            // A null or empty name compares unequal to every entry and falls through to the final
            // else, returning TSP700II. A caller therefore cannot tell an unknown name from a real
            // TSP700II driver by the result alone.
            if (windowsPrinterDriverName == TSP800_WINDOWSPRINTERDRIVERNAME) return PrinterModel.TSP800;
            else if (windowsPrinterDriverName == "Star TSP800II (TSP847II)") return PrinterModel.TSP800II;
            else if (windowsPrinterDriverName == SP500_Cutter_WINDOWSPRINTERDRIVERNAME) return PrinterModel.SP500_Cutter;
            else if (windowsPrinterDriverName == SP500_TearBar_WINDOWSPRINTERDRIVERNAME) return PrinterModel.SP500_TearBar;
            else if (windowsPrinterDriverName == SP700_Cutter_9w_WINDOWSPRINTERDRIVERNAME) return PrinterModel.SP700_Cutter_9w;
            else if (windowsPrinterDriverName == SP700_TearBar_9w_WINDOWSPRINTERDRIVERNAME) return PrinterModel.SP700_TearBar_9w;
            else if (windowsPrinterDriverName == SP700_Cutter_18w_WINDOWSPRINTERDRIVERNAME) return PrinterModel.SP700_Cutter_18w;
            else if (windowsPrinterDriverName == SP700_TearBar_18w_WINDOWSPRINTERDRIVERNAME) return PrinterModel.SP700_TearBar_18w;
            else if (windowsPrinterDriverName == TSP650_Cutter_WINDOWSPRINTERDRIVERNAME) return PrinterModel.TSP650_Cutter;
            else if (windowsPrinterDriverName == TSP650_TearBar_WINDOWSPRINTERDRIVERNAME) return PrinterModel.TSP650_TearBar;
            else if (windowsPrinterDriverName == TSP650II_Cutter_WINDOWSPRINTERDRIVERNAME) return PrinterModel.TSP650II_Cutter;
            else if (windowsPrinterDriverName == TUP542_WINDOWSPRINTERDRIVERNAME) return PrinterModel.TUP542;
            else if (windowsPrinterDriverName == TUP592_WINDOWSPRINTERDRIVERNAME) return PrinterModel.TUP592;
            else if (windowsPrinterDriverName == TUP942_WINDOWSPRINTERDRIVERNAME) return PrinterModel.TUP942;
            else if (windowsPrinterDriverName == TUP992_WINDOWSPRINTERDRIVERNAME) return PrinterModel.TUP992;
            else if (windowsPrinterDriverName == "Star BSC10") return PrinterModel.BSC10;
            else if (windowsPrinterDriverName == "Star BSC10BR") return PrinterModel.BSC10BR;
            else if (windowsPrinterDriverName == "Star SM-T300i") return PrinterModel.SM_T300i;
            else if (windowsPrinterDriverName == "Star SM-T400i") return PrinterModel.SM_T400i;
            else if (windowsPrinterDriverName == "Star SM-L200") return PrinterModel.SM_L200;
            else if (windowsPrinterDriverName == "Star SM-L300") return PrinterModel.SM_L300;
            else if (windowsPrinterDriverName == "Star SM-S210i") return PrinterModel.SM_S210i;
            else if (windowsPrinterDriverName == "Star SM-S220i") return PrinterModel.SM_S220i;
            else if (windowsPrinterDriverName == "Star SM-S230i") return PrinterModel.SM_S230i;
            else if (windowsPrinterDriverName == "Star POP10") return PrinterModel.POP10;
            else if (windowsPrinterDriverName == MCP20_WINDOWSPRINTERDRIVERNAME) return PrinterModel.MCP20;
            else if (windowsPrinterDriverName == "Star MCP30") return PrinterModel.MCP30;
            else if (windowsPrinterDriverName == MCP31_WINDOWSPRINTERDRIVERNAME) return PrinterModel.MCP31;
            else if (windowsPrinterDriverName == MCL32_WINDOWSPRINTERDRIVERNAME) return PrinterModel.MCL32;
            else if (windowsPrinterDriverName == SK1_200_WINDOWSPRINTERDRIVERNAME) return PrinterModel.SK1_200;
            else if (windowsPrinterDriverName == SK1_200_Presenter_WINDOWSPRINTERDRIVERNAME) return PrinterModel.SK1_200_Presenter;
            else if (windowsPrinterDriverName == SK1_300_WINDOWSPRINTERDRIVERNAME) return PrinterModel.SK1_300;
            else if (windowsPrinterDriverName == SK1_300_Presenter_WINDOWSPRINTERDRIVERNAME) return PrinterModel.SK1_300_Presenter;
            else if (windowsPrinterDriverName == "Sanei SK1-41") return PrinterModel.SK1_41;
            else if (windowsPrinterDriverName == "Sanei SK1-41 Presenter") return PrinterModel.SK1_41_Presenter;
            else if (windowsPrinterDriverName == "Sanei SK5-31 Presenter") return PrinterModel.SK5_31_Presenter;
            else if (windowsPrinterDriverName == TSP100IV_WINDOWSPRINTERDRIVERNAME) return PrinterModel.TSP100IV;
            else if (windowsPrinterDriverName == "Star BSC10II") return PrinterModel.BSC10II;
            else if (windowsPrinterDriverName == "Star MCL21") return PrinterModel.MCL21;
            else return PrinterModel.TSP700II;
        }
    }
}

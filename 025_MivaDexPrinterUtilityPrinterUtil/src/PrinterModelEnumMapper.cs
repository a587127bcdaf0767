/*
 * Translates between the PrinterModel enum and several kinds of text: a display name for each
 * model, a driver name for a subset of models, and lists of id strings. The id lists come in three
 * kinds: ids prefixed LPTENUM\ or USBPRINT\, short device ids, and USB VID/PID ids. Every mapping
 * is a switch over the public string constants declared at the top, so the string-to-model and
 * model-to-string methods stay inverses only while each constant keeps a distinct value. Coverage
 * differs by method: the one-argument MapValue pair handles all 53 listed models, the other
 * methods handle fewer, and inputs a method does not handle throw ArgumentOutOfRangeException.
 * Among the mappings, only BSC20 results depend on the PrinterEmulation argument.
 */
using System;

using MivaDex.StarIO;
using MivaDex.StarIO.Extension;


namespace MivaDex.PrinterUtility.PrinterUtilityFn
{
    /// <summary>
    /// Holds no state. Every member is a constant or a static method or property, and the private
    /// constructor below prevents instances, so callers reach everything through the type name.
    /// Each lookup is a plain switch, so a call does no searching of collections. It allocates only
    /// the arrays that the list-returning members build on each call, plus the exception raised for
    /// unhandled input.
    /// </summary>
    public sealed class PrinterModelEnumMapper
    {
        /// <summary>
        /// Constants come in pairs. The bare name is the display value that MapValue returns and
        /// MapValue(String) reads back, and the matching _Driver name is what MapDriver reads and
        /// writes. They are const rather than static readonly because C# case labels must be
        /// compile-time constants. Because they are public consts, their values are also copied
        /// into any assembly compiled against them, so changing a value requires rebuilding those
        /// assemblies.
        /// </summary>
        public const String TSP800 = "TSP800";
        /// <summary>
        /// Driver names are whole strings matched exactly, so changing a single character or space
        /// makes MapDriver(String) throw for text that used to map.
        /// </summary>
        public const String TSP800_Driver = "Star TSP800 (TSP847)";
        public const String TSP800II = "TSP800II";
        public const String TSP800II_Driver = "Star TSP800II (TSP847II)";
        public const String FVP10 = "FVP10";
        public const String FVP10_Driver = "Star FVP10";
        /// <summary>
        /// TSP650_Cutter and TSP650II_Cutter have distinct display and driver names, but further
        /// down they share identical PnP, device and USB id arrays.
        /// </summary>
        public const String TSP650_Cutter = "TSP654";
        public const String TSP650_Cutter_Driver = "Star TSP650 Cutter (TSP654)";
        public const String TSP650_TearBar = "TSP651";
        public const String TSP650_TearBar_Driver = "Star TSP650 TearBar (TSP651)";
        public const String TSP650II_Cutter = "TSP654II";
        public const String TSP650II_Cutter_Driver = "Star TSP650II Cutter (TSP654II)";
        public const String TSP700II = "TSP700II";
        public const String TSP700II_Driver = "Star TSP700II (TSP743II)";
        public const String TUP942 = "TUP942";
        public const String TUP942_Driver = "Star TUP900 (TUP942)";
        public const String TUP992 = "TUP992";
        public const String TUP992_Driver = "Star TUP900 Presenter (TUP992)";
        public const String TUP542 = "TUP542";
        public const String TUP542_Driver = "Star TUP500 (TUP542)";
        public const String TUP592 = "TUP592";
        public const String TUP592_Driver = "Star TUP500 Presenter (TUP592)";
        public const String SP700_Cutter_9w = "SP742";
        public const String SP700_Cutter_9w_Driver = "Star SP700 Cutter (SP742)";
        public const String SP700_TearBar_9w = "SP712";
        public const String SP700_TearBar_9w_Driver = "Star SP700 TearBar (SP712)";
        public const String SP700_Cutter_18w = "SP747";
        public const String SP700_Cutter_18w_Driver = "Star SP700 Cutter (SP747)";
        public const String SP700_TearBar_18w = "SP717";
        public const String SP700_TearBar_18w_Driver = "Star SP700 TearBar (SP717)";
        public const String SP500_Cutter = "SP542";
        public const String SP500_Cutter_Driver = "Star SP500 Cutter (SP542)";
        public const String SP500_TearBar = "SP512";
        public const String SP500_TearBar_Driver = "Star SP500 TearBar (SP512)";
        public const String BSC10 = "BSC10";
        public const String BSC10_Driver = "Star BSC10";
        public const String BSC10BR = "BSC10BR";
        public const String BSC10BR_Driver = "Star BSC10BR";
        /// <summary>
        /// The display name for SM_T300i contains a slash and spaces. It is the value MapValue
        /// returns for that model, and the first of the two names MapValue(String) accepts for it.
        /// </summary>
        public const String SM_T300i = "SM-T300 / T300i";
        /// <summary>
        /// Input only: MapValue(String) maps this spelling to SM_T300i as well, but no method
        /// returns it and it is absent from Values. It must stay different from SM_T300i, because
        /// two equal constants used as case labels in one string switch will not compile.
        /// </summary>
        public const String SM_T300i_old = "SM-T300i";
        public const String SM_T300i_Driver = "Star SM-T300i";
        public const String SM_T400i = "SM-T400i";
        public const String SM_T400i_Driver = "Star SM-T400i";
        public const String SM_L200 = "SM-L200";
        public const String SM_L200_Driver = "Star SM-L200";
        public const String SM_L300 = "SM-L300";
        public const String SM_L300_Driver = "Star SM-L300";
        public const String SM_S210i = "SM-S210i";
        public const String SM_S210i_Driver = "Star SM-S210i";
        public const String SM_S220i = "SM-S220i";
        public const String SM_S220i_Driver = "Star SM-S220i";
        public const String SM_S230i = "SM-S230i";
        public const String SM_S230i_Driver = "Star SM-S230i";
        public const String SAC10 = "SAC10";
        public const String SAC10_Driver = "Star SAC10";
        public const String POP10 = "POP10";
        public const String POP10_Driver = "Star POP10";
        /// <summary>
        /// One display name covers both MCP20 and MCP21. The matching driver name lists the two the
        /// other way round, and GetDeviceIds returns one id for each.
        /// </summary>
        public const String MCP20 = "MCP20/21";
        /// <summary>
        /// A second input spelling for MCP20, read only by MapValue(String); no method maps a model
        /// to it.
        /// </summary>
        public const String MCP20_old = "mC-Print2";
        public const String MCP20_Driver = "Star MCP21/20";
        public const String MCP30 = "MCP30";
        public const String MCP30_Driver = "Star MCP30";
        public const String MCP31 = "MCP31";
        /// <summary>
        /// A second input spelling for MCP31, read only by MapValue(String) and never returned by
        /// any method.
        /// </summary>
        public const String MCP31_old = "mC-Print3";
        public const String MCP31_Driver = "Star MCP31";
        public const String MCL32 = "MCL32";
        public const String MCL32_Driver = "Star MCL32";
        public const String SK1_200 = "SK1-211/221";
        public const String SK1_200_Driver = "Sanei SK1-211/221";
        public const String SK1_200_Presenter = "SK1-211/221 Presenter";
        public const String SK1_200_Presenter_Driver = "Sanei SK1-211/221 Presenter";
        public const String SK1_300 = "SK1-311/321";
        public const String SK1_300_Driver = "Sanei SK1-311/321";
        public const String SK1_300_Presenter = "SK1-311 Presenter";
        public const String SK1_300_Presenter_Driver = "Sanei SK1-311 Presenter";
        public const String SK1_41 = "SK1-41";
        public const String SK1_41_Driver = "Sanei SK1-41";
        public const String SK1_41_Presenter = "SK1-41 Presenter";
        public const String SK1_41_Presenter_Driver = "Sanei SK1-41 Presenter";
        public const String SK5_31_Presenter = "SK5-31 Presenter";
        public const String SK5_31_Presenter_Driver = "Sanei SK5-31 Presenter";
        /// <summary>
        /// BSC20 is the only model with two display names. The one-argument MapValue returns only
        /// this one, and Values lists only this one.
        /// </summary>
        public const String BSC20 = "BSC20";
        /// <summary>
        /// Not listed in Values and with no driver constant of its own. MapDriver(BSC20) returns
        /// BSC20_Driver whichever display name was shown.
        /// </summary>
        public const String BSC20_ESP = "BSC20 ESP";
        public const String BSC20_Driver = "Star BSC20";
        public const String TSP100IV = "TSP100IV";
        /// <summary>
        /// Unlike most driver names, this one does not repeat its constant's model code.
        /// MapDriver(String) maps exactly this text to TSP100IV and to nothing else.
        /// </summary>
        public const String TSP100IV_Driver = "Star TSP100";
        public const String BSC10II = "BSC10II";
        public const String BSC10II_Driver = "Star BSC10II";
        public const String MCL21 = "MCL21";
        public const String MCL21_Driver = "Star MCL21";
        /// <summary>
        /// MCD10 and the constants after it have no _Driver pair, so MapDriver throws in both
        /// directions for MCD10 and for every model listed after it.
        /// </summary>
        public const String MCD10 = "MCD10";
        /// <summary>
        /// These nine names, from this one through SCD221, are handled only by the one-argument
        /// MapValue pair and Values. The emulation-aware MapValue, both MapDriver overloads and
        /// IsDotMatrix throw for them, while the three id methods return empty arrays.
        /// </summary>
        public const String Line42WithKanjiUns = "Line 42 with Kanji (UnS)";
        public const String Line80WithKanji = "Line 80 with Kanji";
        public const String Line80WithGroundUns = "Line 80 with Ground (UnS)";
        public const String Page = "Page";
        public const String UC5 = "UC5";
        public const String DC5 = "DC5";
        public const String TSP600II = "TSP600II";
        public const String CloudPrinter1 = "CloudPrinter1";
        public const String SCD221 = "SCD221";

        /// <summary>
        /// Private, so no instance can be created; together with the sealed class, this makes the
        /// type only a holder for its static members.
        /// </summary>
        private PrinterModelEnumMapper()
        {
        }

        /// <summary>
        /// Lists the display name of each of the 53 models the one-argument MapValue handles, in a
        /// fixed order whose first 43 entries line up with Drivers. The input-only spellings
        /// SM_T300i_old, MCP20_old, MCP31_old and BSC20_ESP are left out, so every entry here maps
        /// back to its model through MapValue(String).
        /// </summary>
        public static String[] Values
        {
            get
            {
                // A new array is built on each read. A caller that sorts or overwrites the result
                // changes only its own copy, at the cost of one allocation per access.
                return new[]
                {
                    TSP800,
                    TSP800II,
                    FVP10,

                    TSP650_Cutter,
                    TSP650_TearBar,
                    TSP650II_Cutter,

                    TSP700II,

                    TUP942,
                    TUP992,
                    TUP542,
                    TUP592,

                    SP700_Cutter_9w,
                    SP700_TearBar_9w,
                    SP700_Cutter_18w,
                    SP700_TearBar_18w,

                    SP500_Cutter,
                    SP500_TearBar,

                    BSC10,
                    BSC10BR,

                    SM_T300i,
                    SM_T400i,

                    SM_L200,
                    SM_L300,

                    SM_S210i,
                    SM_S220i,
                    SM_S230i,

                    SAC10,
                    POP10,

                    MCP20,
                    MCP30,
                    MCP31,
                    MCL32,

                    SK1_200,
                    SK1_200_Presenter,
                    SK1_300,
                    SK1_300_Presenter,

                    BSC20,
                    TSP100IV,
                    SK1_41,
                    SK1_41_Presenter,

                    SK5_31_Presenter,
                    BSC10II,
                    MCL21,
                    MCD10,
                    Line42WithKanjiUns,
                    Line80WithKanji,
                    Line80WithGroundUns,
                    Page,
                    UC5,
                    DC5,
                    TSP600II,
                    CloudPrinter1,
                    SCD221
                };
            }
        }

        /// <summary>
        /// Lists the 43 driver names in the same order as the first 43 entries of Values, so
        /// Drivers[i] is the driver of the model at Values[i] for i from 0 to 42. For example,
        /// index 0 pairs TSP800 with TSP800_Driver and index 42 pairs MCL21 with MCL21_Driver.
        /// Values has ten more entries, MCD10 and the nine after it, which have no counterpart
        /// here.
        /// </summary>
        public static String[] Drivers
        {
            get
            {
                // Built fresh on each read, like Values. Putting each driver at the same position
                // as its model in Values keeps the index pairing; inserting one at a different
                // position would shift the pairing for every later entry.
                return new[]
                {
                    TSP800_Driver,
                    TSP800II_Driver,
                    FVP10_Driver,

                    TSP650_Cutter_Driver,
                    TSP650_TearBar_Driver,
                    TSP650II_Cutter_Driver,

                    TSP700II_Driver,

                    TUP942_Driver,
                    TUP992_Driver,
                    TUP542_Driver,
                    TUP592_Driver,

                    SP700_Cutter_9w_Driver,
                    SP700_TearBar_9w_Driver,
                    SP700_Cutter_18w_Driver,
                    SP700_TearBar_18w_Driver,

                    SP500_Cutter_Driver,
                    SP500_TearBar_Driver,

                    BSC10_Driver,
                    BSC10BR_Driver,

                    SM_T300i_Driver,
                    SM_T400i_Driver,

                    SM_L200_Driver,
                    SM_L300_Driver,

                    SM_S210i_Driver,
                    SM_S220i_Driver,
                    SM_S230i_Driver,

                    SAC10_Driver,
                    POP10_Driver,

                    MCP20_Driver,
                    MCP30_Driver,
                    MCP31_Driver,
                    MCL32_Driver,

                    SK1_200_Driver,
                    SK1_200_Presenter_Driver,
                    SK1_300_Driver,
                    SK1_300_Presenter_Driver,

                    BSC20_Driver,
                    TSP100IV_Driver,
                    SK1_41_Driver,
                    SK1_41_Presenter_Driver,

                    SK5_31_Presenter_Driver,
                    BSC10II_Driver,
                    MCL21_Driver
                };
            }
        }

        /// <summary>
        /// Turns a model into its display name. Each of the 53 models in Values has its own case
        /// returning its own constant, so MapValue(MapValue(m)) gives back m for every one of them.
        /// For example, PrinterModel.SM_T300i yields "SM-T300 / T300i", which MapValue(String) maps
        /// back to SM_T300i.
        /// </summary>
        public static String MapValue(PrinterModel value)
        {
            // Every case returns, so nothing falls through. A model added here without a matching
            // case in MapValue(String) would break the round trip described above.
            switch (value)
            {
                case PrinterModel.TSP800:
                    return TSP800;

                case PrinterModel.TSP800II:
                    return TSP800II;

                case PrinterModel.FVP10:
                    return FVP10;


                case PrinterModel.TSP650_Cutter:
                    return TSP650_Cutter;

                case PrinterModel.TSP650_TearBar:
                    return TSP650_TearBar;

                case PrinterModel.TSP650II_Cutter:
                    return TSP650II_Cutter;


                case PrinterModel.TSP700II:
                    return TSP700II;


                case PrinterModel.TUP942:
                    return TUP942;

                case PrinterModel.TUP992:
                    return TUP992;

                case PrinterModel.TUP542:
                    return TUP542;

                case PrinterModel.TUP592:
                    return TUP592;


                case PrinterModel.SP700_Cutter_9w:
                    return SP700_Cutter_9w;

                case PrinterModel.SP700_TearBar_9w:
                    return SP700_TearBar_9w;

                case PrinterModel.SP700_Cutter_18w:
                    return SP700_Cutter_18w;

                case PrinterModel.SP700_TearBar_18w:
                    return SP700_TearBar_18w;


                case PrinterModel.SP500_Cutter:
                    return SP500_Cutter;

                case PrinterModel.SP500_TearBar:
                    return SP500_TearBar;


                case PrinterModel.BSC10:
                    return BSC10;

                case PrinterModel.BSC10BR:
                    return BSC10BR;


                case PrinterModel.SM_T300i:
                    return SM_T300i;

                case PrinterModel.SM_T400i:
                    return SM_T400i;


                case PrinterModel.SM_L200:
                    return SM_L200;

                case PrinterModel.SM_L300:
                    return SM_L300;


                case PrinterModel.SM_S210i:
                    return SM_S210i;

                case PrinterModel.SM_S220i:
                    return SM_S220i;

                case PrinterModel.SM_S230i:
                    return SM_S230i;


                case PrinterModel.SAC10:
                    return SAC10;

                case PrinterModel.POP10:
                    return POP10;


                // Returns the combined name "MCP20/21"; on the way back, MapValue(String) accepts
                // both this and MCP20_old.
                case PrinterModel.MCP20:
                    return MCP20;

                case PrinterModel.MCP30:
                    return MCP30;

                case PrinterModel.MCP31:
                    return MCP31;

                case PrinterModel.MCL32:
                    return MCL32;


                case PrinterModel.SK1_200:
                    return SK1_200;

                case PrinterModel.SK1_200_Presenter:
                    return SK1_200_Presenter;

                case PrinterModel.SK1_300:
                    return SK1_300;

                case PrinterModel.SK1_300_Presenter:
                    return SK1_300_Presenter;


                case PrinterModel.SK1_41:
                    return SK1_41;

                case PrinterModel.SK1_41_Presenter:
                    return SK1_41_Presenter;

                case PrinterModel.SK5_31_Presenter:
                    return SK5_31_Presenter;


                case PrinterModel.BSC20:
                    return BSC20;

                case PrinterModel.TSP100IV:
                    return TSP100IV;

                case PrinterModel.BSC10II:
                    return BSC10II;

                case PrinterModel.MCL21:
                    return MCL21;

                case PrinterModel.MCD10:
                    return MCD10;

                case PrinterModel.Line42WithKanjiUns:
                    return Line42WithKanjiUns;

                case PrinterModel.Line80WithKanji:
                    return Line80WithKanji;

                case PrinterModel.Line80WithGroundUns:
                    return Line80WithGroundUns;

                case PrinterModel.Page:
                    return Page;

                case PrinterModel.UC5:
                    return UC5;

                case PrinterModel.DC5:
                    return DC5;
                case PrinterModel.TSP600II:
                    return TSP600II;
                case PrinterModel.CloudPrinter1:
                    return CloudPrinter1;

                // SCD221 is the last model this overload handles, matching the last entry of
                // Values.
                case PrinterModel.SCD221:
                    return SCD221;

                // Any PrinterModel value without a case, such as one cast from an integer that
                // names no listed member, ends here. It throws with the parameter name "value"
                // rather than returning null.
                default:
                    throw new ArgumentOutOfRangeException(nameof(value));
            }
        }

        /// <summary>
        /// Gives the same mapping as the one-argument overload for the 44 models from TSP800
        /// through MCD10, except for BSC20. Only the BSC20 case reads the emulation argument; every
        /// other case ignores it.
        /// </summary>
        public static String MapValue(PrinterModel value, PrinterEmulation emulation)
        {
            switch (value)
            {
                case PrinterModel.TSP800:
                    return TSP800;

                case PrinterModel.TSP800II:
                    return TSP800II;

                case PrinterModel.FVP10:
                    return FVP10;


                case PrinterModel.TSP650_Cutter:
                    return TSP650_Cutter;

                case PrinterModel.TSP650_TearBar:
                    return TSP650_TearBar;

                case PrinterModel.TSP650II_Cutter:
                    return TSP650II_Cutter;


                case PrinterModel.TSP700II:
                    return TSP700II;


                case PrinterModel.TUP942:
                    return TUP942;

                case PrinterModel.TUP992:
                    return TUP992;

                case PrinterModel.TUP542:
                    return TUP542;

                case PrinterModel.TUP592:
                    return TUP592;


                case PrinterModel.SP700_Cutter_9w:
                    return SP700_Cutter_9w;

                case PrinterModel.SP700_TearBar_9w:
                    return SP700_TearBar_9w;

                case PrinterModel.SP700_Cutter_18w:
                    return SP700_Cutter_18w;

                case PrinterModel.SP700_TearBar_18w:
                    return SP700_TearBar_18w;


                case PrinterModel.SP500_Cutter:
                    return SP500_Cutter;

                case PrinterModel.SP500_TearBar:
                    return SP500_TearBar;


                case PrinterModel.BSC10:
                    return BSC10;

                case PrinterModel.BSC10BR:
                    return BSC10BR;


                case PrinterModel.SM_T300i:
                    return SM_T300i;

                case PrinterModel.SM_T400i:
                    return SM_T400i;


                case PrinterModel.SM_L200:
                    return SM_L200;

                case PrinterModel.SM_L300:
                    return SM_L300;


                case PrinterModel.SM_S210i:
                    return SM_S210i;

                case PrinterModel.SM_S220i:
                    return SM_S220i;

                case PrinterModel.SM_S230i:
                    return SM_S230i;


                case PrinterModel.SAC10:
                    return SAC10;

                case PrinterModel.POP10:
                    return POP10;


                case PrinterModel.MCP20:
                    return MCP20;

                case PrinterModel.MCP30:
                    return MCP30;

                case PrinterModel.MCP31:
                    return MCP31;

                case PrinterModel.MCL32:
                    return MCL32;


                case PrinterModel.SK1_200:
                    return SK1_200;

                case PrinterModel.SK1_200_Presenter:
                    return SK1_200_Presenter;

                case PrinterModel.SK1_300:
                    return SK1_300;

                case PrinterModel.SK1_300_Presenter:
                    return SK1_300_Presenter;


                case PrinterModel.SK1_41:
                    return SK1_41;

                case PrinterModel.SK1_41_Presenter:
                    return SK1_41_Presenter;

                case PrinterModel.SK5_31_Presenter:
                    return SK5_31_Presenter;


                // Only StarLineMode yields the plain "BSC20" name. Every other emulation yields
                // "BSC20 ESP". MapValue(String) maps that value back to BSC20 as well.
                case PrinterModel.BSC20:
                    return emulation == PrinterEmulation.StarLineMode ? BSC20 : BSC20_ESP;

                case PrinterModel.TSP100IV:
                    return TSP100IV;

                case PrinterModel.BSC10II:
                    return BSC10II;

                case PrinterModel.MCL21:
                    return MCL21;

                // MCD10 is the last case here. The nine models after it in Values, from
                // Line42WithKanjiUns to SCD221, reach the default below and throw, although the
                // one-argument overload maps them.
                case PrinterModel.MCD10:
                    return MCD10;

                default:
                    throw new ArgumentOutOfRangeException(nameof(value));
            }
        }

        /// <summary>
        /// Turns a display name back into a model. It accepts every name in Values plus four extra
        /// spellings, so SM_T300i, MCP20, MCP31 and BSC20 each have two accepted strings. Every
        /// other model has exactly one.
        /// </summary>
        public static PrinterModel MapValue(String value)
        {
            // A C# switch on a string uses ordinal, case-sensitive equality, so "tsp800", or
            // "TSP800" with a trailing space, does not match TSP800 and throws. A null string
            // matches no case and also reaches the default.
            switch (value)
            {
                case TSP800:
                    return PrinterModel.TSP800;

                case TSP800II:
                    return PrinterModel.TSP800II;

                case FVP10:
                    return PrinterModel.FVP10;


                case TSP650_Cutter:
                    return PrinterModel.TSP650_Cutter;

                case TSP650_TearBar:
                    return PrinterModel.TSP650_TearBar;

                case TSP650II_Cutter:
                    return PrinterModel.TSP650II_Cutter;


                case TSP700II:
                    return PrinterModel.TSP700II;


                case TUP942:
                    return PrinterModel.TUP942;

                case TUP992:
                    return PrinterModel.TUP992;

                case TUP542:
                    return PrinterModel.TUP542;

                case TUP592:
                    return PrinterModel.TUP592;


                case SP700_Cutter_9w:
                    return PrinterModel.SP700_Cutter_9w;

                case SP700_TearBar_9w:
                    return PrinterModel.SP700_TearBar_9w;

                case SP700_Cutter_18w:
                    return PrinterModel.SP700_Cutter_18w;

                case SP700_TearBar_18w:
                    return PrinterModel.SP700_TearBar_18w;


                case SP500_Cutter:
                    return PrinterModel.SP500_Cutter;

                case SP500_TearBar:
                    return PrinterModel.SP500_TearBar;


                case BSC10:
                    return PrinterModel.BSC10;

                case BSC10BR:
                    return PrinterModel.BSC10BR;


                case SM_T300i:
                    return PrinterModel.SM_T300i;
                // Second spelling for SM_T300i: both "SM-T300 / T300i" and "SM-T300i" give the
                // same model.
                case SM_T300i_old:
                    return PrinterModel.SM_T300i;

                case SM_T400i:
                    return PrinterModel.SM_T400i;


                case SM_L200:
                    return PrinterModel.SM_L200;

                case SM_L300:
                    return PrinterModel.SM_L300;


                case SM_S210i:
                    return PrinterModel.SM_S210i;

                case SM_S220i:
                    return PrinterModel.SM_S220i;

                case SM_S230i:
                    return PrinterModel.SM_S230i;


                case SAC10:
                    return PrinterModel.SAC10;

                case POP10:
                    return PrinterModel.POP10;


                case MCP20:
                    return PrinterModel.MCP20;
                // Second spelling for MCP20: both "MCP20/21" and "mC-Print2" give the same model.
                case MCP20_old:
                    return PrinterModel.MCP20;

                case MCP30:
                    return PrinterModel.MCP30;

                case MCP31:
                    return PrinterModel.MCP31;
                // Second spelling for MCP31: both "MCP31" and "mC-Print3" give the same model.
                case MCP31_old:
                    return PrinterModel.MCP31;

                case MCL32:
                    return PrinterModel.MCL32;


                case SK1_200:
                    return PrinterModel.SK1_200;

                case SK1_200_Presenter:
                    return PrinterModel.SK1_200_Presenter;

                case SK1_300:
                    return PrinterModel.SK1_300;

                case SK1_300_Presenter:
                    return PrinterModel.SK1_300_Presenter;


                case SK1_41:
                    return PrinterModel.SK1_41;

                case SK1_41_Presenter:
                    return PrinterModel.SK1_41_Presenter;

                case SK5_31_Presenter:
                    return PrinterModel.SK5_31_Presenter;


                case BSC20:
                    return PrinterModel.BSC20;
                // Both BSC20 strings land on one model here, so a caller that needs the emulation
                // back has to keep it separately.
                case BSC20_ESP:
                    return PrinterModel.BSC20;

                case TSP100IV:
                    return PrinterModel.TSP100IV;

                case BSC10II:
                    return PrinterModel.BSC10II;

                case MCL21:
                    return PrinterModel.MCL21;

                case MCD10:
                    return PrinterModel.MCD10;

                case Line42WithKanjiUns:
                    return PrinterModel.Line42WithKanjiUns;

                case Line80WithKanji:
                    return PrinterModel.Line80WithKanji;

                case Line80WithGroundUns:
                    return PrinterModel.Line80WithGroundUns;

                case Page:
                    return PrinterModel.Page;

                case UC5:
                    return PrinterModel.UC5;

                case DC5:
                    return PrinterModel.DC5;
                case TSP600II:
                    return PrinterModel.TSP600II;
                case CloudPrinter1:
                    return PrinterModel.CloudPrinter1;

                case SCD221:
                    return PrinterModel.SCD221;

                // Unknown and null names both throw with the parameter name "value"; nothing here
                // falls back to a default model.
                default:
                    throw new ArgumentOutOfRangeException(nameof(value));
            }
        }

        /// <summary>
        /// Turns a driver name into a model for the 43 models that have one, each driver string
        /// mapping to exactly one model. Unlike MapValue(String), it has no alternate spellings, so
        /// only the exact texts listed in Drivers are accepted.
        /// </summary>
        public static PrinterModel MapDriver(String value)
        {
            // Uses the same ordinal, case-sensitive string comparison as MapValue(String); null
            // and unknown text both fall through to the default.
            switch (value)
            {
                case TSP800_Driver:
                    return PrinterModel.TSP800;

                case TSP800II_Driver:
                    return PrinterModel.TSP800II;

                case FVP10_Driver:
                    return PrinterModel.FVP10;


                case TSP650_Cutter_Driver:
                    return PrinterModel.TSP650_Cutter;

                case TSP650_TearBar_Driver:
                    return PrinterModel.TSP650_TearBar;

                case TSP650II_Cutter_Driver:
                    return PrinterModel.TSP650II_Cutter;


                case TSP700II_Driver:
                    return PrinterModel.TSP700II;


                case TUP942_Driver:
                    return PrinterModel.TUP942;

                case TUP992_Driver:
                    return PrinterModel.TUP992;

                case TUP542_Driver:
                    return PrinterModel.TUP542;

                case TUP592_Driver:
                    return PrinterModel.TUP592;


                case SP700_Cutter_9w_Driver:
                    return PrinterModel.SP700_Cutter_9w;

                case SP700_TearBar_9w_Driver:
                    return PrinterModel.SP700_TearBar_9w;

                case SP700_Cutter_18w_Driver:
                    return PrinterModel.SP700_Cutter_18w;

                case SP700_TearBar_18w_Driver:
                    return PrinterModel.SP700_TearBar_18w;


                case SP500_Cutter_Driver:
                    return PrinterModel.SP500_Cutter;

                case SP500_TearBar_Driver:
                    return PrinterModel.SP500_TearBar;


                case BSC10_Driver:
                    return PrinterModel.BSC10;

                case BSC10BR_Driver:
                    return PrinterModel.BSC10BR;


                case SM_T300i_Driver:
                    return PrinterModel.SM_T300i;

                case SM_T400i_Driver:
                    return PrinterModel.SM_T400i;


                case SM_L200_Driver:
                    return PrinterModel.SM_L200;

                case SM_L300_Driver:
                    return PrinterModel.SM_L300;


                case SM_S210i_Driver:
                    return PrinterModel.SM_S210i;

                case SM_S220i_Driver:
                    return PrinterModel.SM_S220i;

                case SM_S230i_Driver:
                    return PrinterModel.SM_S230i;


                case SAC10_Driver:
                    return PrinterModel.SAC10;

                case POP10_Driver:
                    return PrinterModel.POP10;


                // This driver text lists MCP21 before MCP20, the reverse of the MCP20 display
                // name, and only this exact order matches.
                case MCP20_Driver:
                    return PrinterModel.MCP20;

                case MCP30_Driver:
                    return PrinterModel.MCP30;

                case MCP31_Driver:
                    return PrinterModel.MCP31;

                case MCL32_Driver:
                    return PrinterModel.MCL32;


                case SK1_200_Driver:
                    return PrinterModel.SK1_200;

                case SK1_200_Presenter_Driver:
                    return PrinterModel.SK1_200_Presenter;

                case SK1_300_Driver:
                    return PrinterModel.SK1_300;

                case SK1_300_Presenter_Driver:
                    return PrinterModel.SK1_300_Presenter;


                case SK1_41_Driver:
                    return PrinterModel.SK1_41;

                case SK1_41_Presenter_Driver:
                    return PrinterModel.SK1_41_Presenter;

                case SK5_31_Presenter_Driver:
                    return PrinterModel.SK5_31_Presenter;


                case BSC20_Driver:
                    return PrinterModel.BSC20;

                case TSP100IV_Driver:
                    return PrinterModel.TSP100IV;

                case BSC10II_Driver:
                    return PrinterModel.BSC10II;

                case MCL21_Driver:
                    return PrinterModel.MCL21;

                default:
                    // The exception names "driver" as the parameter even though the argument is
                    // called value, so code reading ParamName sees "driver" from both MapDriver
                    // overloads.
                    throw new ArgumentOutOfRangeException("driver");
            }
        }

        /// <summary>
        /// Inverse of MapDriver(String): each of the 43 models with a driver constant returns it,
        /// so MapDriver(MapDriver(m)) is m for those models. MCD10 and the nine models after it
        /// have no case and throw.
        /// </summary>
        public static String MapDriver(PrinterModel value)
        {
            switch (value)
            {
                case PrinterModel.TSP800:
                    return TSP800_Driver;

                case PrinterModel.TSP800II:
                    return TSP800II_Driver;

                case PrinterModel.FVP10:
                    return FVP10_Driver;


                case PrinterModel.TSP650_Cutter:
                    return TSP650_Cutter_Driver;

                case PrinterModel.TSP650_TearBar:
                    return TSP650_TearBar_Driver;

                case PrinterModel.TSP650II_Cutter:
                    return TSP650II_Cutter_Driver;


                case PrinterModel.TSP700II:
                    return TSP700II_Driver;


                case PrinterModel.TUP942:
                    return TUP942_Driver;

                case PrinterModel.TUP992:
                    return TUP992_Driver;

                case PrinterModel.TUP542:
                    return TUP542_Driver;

                case PrinterModel.TUP592:
                    return TUP592_Driver;


                case PrinterModel.SP700_Cutter_9w:
                    return SP700_Cutter_9w_Driver;

                case PrinterModel.SP700_TearBar_9w:
                    return SP700_TearBar_9w_Driver;

                case PrinterModel.SP700_Cutter_18w:
                    return SP700_Cutter_18w_Driver;

                case PrinterModel.SP700_TearBar_18w:
                    return SP700_TearBar_18w_Driver;


                case PrinterModel.SP500_Cutter:
                    return SP500_Cutter_Driver;

                case PrinterModel.SP500_TearBar:
                    return SP500_TearBar_Driver;


                case PrinterModel.BSC10:
                    return BSC10_Driver;

                case PrinterModel.BSC10BR:
                    return BSC10BR_Driver;


                case PrinterModel.SM_T300i:
                    return SM_T300i_Driver;

                case PrinterModel.SM_T400i:
                    return SM_T400i_Driver;


                case PrinterModel.SM_L200:
                    return SM_L200_Driver;

                case PrinterModel.SM_L300:
                    return SM_L300_Driver;


                case PrinterModel.SM_S210i:
                    return SM_S210i_Driver;

                case PrinterModel.SM_S220i:
                    return SM_S220i_Driver;

                case PrinterModel.SM_S230i:
                    return SM_S230i_Driver;


                case PrinterModel.SAC10:
                    return SAC10_Driver;

                case PrinterModel.POP10:
                    return POP10_Driver;


                case PrinterModel.MCP20:
                    return MCP20_Driver;

                case PrinterModel.MCP30:
                    return MCP30_Driver;

                case PrinterModel.MCP31:
                    return MCP31_Driver;

                case PrinterModel.MCL32:
                    return MCL32_Driver;


                case PrinterModel.SK1_200:
                    return SK1_200_Driver;

                case PrinterModel.SK1_200_Presenter:
                    return SK1_200_Presenter_Driver;

                case PrinterModel.SK1_300:
                    return SK1_300_Driver;

                case PrinterModel.SK1_300_Presenter:
                    return SK1_300_Presenter_Driver;


                case PrinterModel.SK1_41:
                    return SK1_41_Driver;

                case PrinterModel.SK1_41_Presenter:
                    return SK1_41_Presenter_Driver;

                case PrinterModel.SK5_31_Presenter:
                    return SK5_31_Presenter_Driver;


                // BSC20 has one driver name regardless of emulation, since this overload takes no
                // emulation argument.
                case PrinterModel.BSC20:
                    return BSC20_Driver;

                case PrinterModel.TSP100IV:
                    return TSP100IV_Driver;

                case PrinterModel.BSC10II:
                    return BSC10II_Driver;

                case PrinterModel.MCL21:
                    return MCL21_Driver;

                default:
                    // Throws with the parameter name "driver", the same as the string overload.
                    throw new ArgumentOutOfRangeException("driver");
            }
        }

        /// <summary>
        /// Returns the id strings, each prefixed LPTENUM\ or USBPRINT\, listed for a model. There
        /// are three possible outcomes: a filled array; an empty array for the nine models that
        /// have a case but no ids; or ArgumentOutOfRangeException for models with no case, which
        /// here are SM_T300i, SM_T400i, SM_S210i, SM_S220i, SAC10 and MCD10. The emulation argument
        /// defaults to StarLineMode and affects only BSC20.
        /// </summary>
        public static String[] GetPnPIds(PrinterModel printerModel, PrinterEmulation emulation = PrinterEmulation.StarLineMode)
        {
            // Every branch returns a newly built array, so callers may change the result without
            // affecting later calls.
            switch (printerModel)
            {
                // TSP800 has six ids, the most of any model, with LPTENUM and USBPRINT entries
                // interleaved rather than paired.
                case PrinterModel.TSP800:
                    return new[]
                    {
                        @"LPTENUM\StarTSP800_(STR-001)D5A1",
                        @"LPTENUM\StarTSP800_(STR_R-00870B",
                        @"USBPRINT\StarTSP800_(STR_R-U0D112",
                        @"LPTENUM\StarTSP800_(STR_T-00E30B",
                        @"USBPRINT\StarTSP800_(STR_T-U0B175",
                        @"LPTENUM\StarTSP800_(STR_T-E072B4"
                    };
                // TSP800II returns three LPTENUM/USBPRINT pairs, and the two entries in each pair
                // are identical after the prefix.
                case PrinterModel.TSP800II:
                    return new[]
                    {
                        @"LPTENUM\StarTSP847II_(STR_T-7989",
                        @"USBPRINT\StarTSP847II_(STR_T-7989",
                        @"LPTENUM\StarTSP847II_(STRP-00A10",
                        @"USBPRINT\StarTSP847II_(STRP-00A10",
                        @"LPTENUM\StarTSP847II_(ESP-0048D4",
                        @"USBPRINT\StarTSP847II_(ESP-0048D4"
                    };
                case PrinterModel.FVP10:
                    return new[]
                    {
                        @"LPTENUM\StarFVP10_(STR_T-00179ED",
                        @"USBPRINT\StarFVP10_(STR_T-00179ED"
                    };
                case PrinterModel.TSP650_Cutter:
                    return new[]
                    {
                        @"LPTENUM\StarTSP654_(STR_T-00070E",
                        @"USBPRINT\StarTSP654_(STR_T-00070E"
                    };
                case PrinterModel.TSP650_TearBar:
                    return new[]
                    {
                        @"LPTENUM\StarTSP651_(STR_T-00DB81",
                        @"USBPRINT\StarTSP651_(STR_T-00DB81"
                    };
                // Returns the same two strings as TSP650_Cutter, so these ids alone cannot tell
                // the two models apart.
                case PrinterModel.TSP650II_Cutter:
                    return new[]
                    {
                        @"LPTENUM\StarTSP654_(STR_T-00070E",
                        @"USBPRINT\StarTSP654_(STR_T-00070E"
                    };
                case PrinterModel.TSP700II:
                    return new[]
                    {
                        @"LPTENUM\StarTSP743II_(STR_T-4119",
                        @"USBPRINT\StarTSP743II_(STR_T-4119"
                    };
                // For TUP942 and TUP992, the LPTENUM and USBPRINT ids differ after the prefix,
                // unlike TUP542 and TUP592, whose two entries match apart from the prefix.
                case PrinterModel.TUP942:
                    return new[]
                    {
                        @"LPTENUM\StarTUP900_(STR_T-00FA28",
                        @"USBPRINT\StarTUP900_(STR_T-U0082C"
                    };
                case PrinterModel.TUP992:
                    return new[]
                    {
                        @"LPTENUM\StarTUP992_(STR_T-00D127",
                        @"USBPRINT\StarTUP992_(STR_T-U0CCE6"
                    };
                case PrinterModel.TUP542:
                    return new[]
                    {
                        @"LPTENUM\StarTUP542_(STR_T-007926",
                        @"USBPRINT\StarTUP542_(STR_T-007926"
                    };
                case PrinterModel.TUP592:
                    return new[]
                    {
                        @"LPTENUM\StarTUP592_(STR_T-00B42A",
                        @"USBPRINT\StarTUP592_(STR_T-00B42A"
                    };
                case PrinterModel.SP700_Cutter_9w:
                    return new[]
                    {
                        @"LPTENUM\StarSP742_(STR-001)296B",
                        @"USBPRINT\StarSP742_(STR-001)296B"
                    };
                case PrinterModel.SP700_TearBar_9w:
                    return new[]
                    {
                        @"LPTENUM\StarSP712_(STR-001)FD7F",
                        @"USBPRINT\StarSP712_(STR-001)FD7F"
                    };
                case PrinterModel.SP700_Cutter_18w:
                    return new[]
                    {
                        @"LPTENUM\StarSP747_(STR-001)5D7B",
                        @"USBPRINT\StarSP747_(STR-001)5D7B"
                    };
                case PrinterModel.SP700_TearBar_18w:
                    return new[]
                    {
                        @"LPTENUM\StarSP717_(STR-001)316E",
                        @"USBPRINT\StarSP717_(STR-001)316E"
                    };
                case PrinterModel.SP500_Cutter:
                    return new[]
                    {
                        @"LPTENUM\StarSP542_(STR-001)19CC",
                        @"USBPRINT\StarSP542_(STR-001)19CC"
                    };
                case PrinterModel.SP500_TearBar:
                    return new[]
                    {
                        @"LPTENUM\StarSP512_(STR-001)75D9",
                        @"USBPRINT\StarSP512_(STR-001)75D9"
                    };
                case PrinterModel.BSC10:
                    return new[]
                    {
                        @"LPTENUM\StarBSC10_(ESP-001)3D18",
                        @"USBPRINT\StarBSC10_(ESP-001)3D18"
                    };
                case PrinterModel.BSC10BR:
                    return new[]
                    {
                        @"LPTENUM\StarBSC10BR_(ESP-001F0FB",
                        @"USBPRINT\StarBSC10BR_(ESP-001F0FB"
                    };
                // From SM_L200 on, every filled array holds only USBPRINT ids, with no LPTENUM
                // entry.
                case PrinterModel.SM_L200:
                    return new[]
                {
                    @"USBPRINT\StarSM-L200_(STR-001BB61"
                };
                // SM_L300 is the only model in this USBPRINT-only group with two ids; the second
                // contains SM-L304 rather than SM-L300.
                case PrinterModel.SM_L300:
                    return new[]
                {
                    @"USBPRINT\StarSM-L300_(STR-0013A63",
                    @"USBPRINT\StarSM-L304_(STR-001D276"
                };
                case PrinterModel.SM_S230i:
                    return new[]
                {
                    @"USBPRINT\StarSM-S230i_(STR-009937"
                };
                case PrinterModel.POP10:
                    return new[]
                {
                    @"USBPRINT\StarPOP10_(STR-001)BB5A"
                };
                case PrinterModel.MCP20:
                    return new[]
                {
                    @"USBPRINT\StarMCP20_(STR-001)7AAC"
                };
                case PrinterModel.MCP30:
                    return new[]
                {
                    @"USBPRINT\StarMCP30_(STR-001)C173"
                };
                case PrinterModel.MCP31:
                    return new[]
                {
                    @"USBPRINT\StarMCP31_(STR-001)8776"
                };
                case PrinterModel.MCL32:
                    return new[]
                {
                    @"USBPRINT\StarMCL32_(STR-001)9D56"
                };
                case PrinterModel.SK1_200:
                    return new[]
                {
                    @"USBPRINT\SANEISK1-211_221_(ST9A49"
                };
                case PrinterModel.SK1_200_Presenter:
                    return new[]
                {
                    @"USBPRINT\SANEISK1-211_221_PreA258"
                };
                case PrinterModel.SK1_300:
                    return new[]
                {
                    @"USBPRINT\SANEISK1-311_321_(STAB18"
                };
                case PrinterModel.SK1_300_Presenter:
                    return new[]
                {
                    @"USBPRINT\SANEISK1-311_PresentE5BF"
                };
                case PrinterModel.SK1_41:
                    return new[]
                {
                    @"USBPRINT\SANEISK1-41_(STR-001E7F7"
                };
                case PrinterModel.SK1_41_Presenter:
                    return new[]
                {
                    @"USBPRINT\SANEISK1-41_PresenteCB82"
                };
                case PrinterModel.SK5_31_Presenter:
                    return new[]
                {
                    @"USBPRINT\SANEISK5-31_PresenteF955"
                };
                case PrinterModel.BSC20:
                    // With the default StarLineMode, the first single-entry array is returned; any
                    // other emulation gets the second. For example, GetPnPIds(PrinterModel.BSC20)
                    // and GetPnPIds(PrinterModel.BSC20, PrinterEmulation.StarLineMode) return the
                    // same one-element array.
                    return emulation == PrinterEmulation.StarLineMode ? new[]
                    {
                        @"USBPRINT\StarBSC20_(STR-001)3DEA"
                    }
                    : new[]
                    {
                        @"USBPRINT\StarBSC20_(ESP-001)391C"
                    };
                case PrinterModel.TSP100IV:
                    return new[]
                    {
                        @"USBPRINT\StarTSP143_(STR_T-008142"
                    };
                case PrinterModel.BSC10II:
                    return new[]
                    {
                        @"USBPRINT\StarBSC10II_(STR-001E9E1"
                    };
                case PrinterModel.MCL21:
                    return new[]
                    {
                        @"USBPRINT\StarMCL21_(STR-001)F827"
                    };
                // These nine models have a case so that they return an empty array instead of
                // throwing; a caller looping over the result simply does nothing for them.
                case PrinterModel.Line42WithKanjiUns:
                case PrinterModel.Line80WithKanji:
                case PrinterModel.Line80WithGroundUns:
                case PrinterModel.Page:
                case PrinterModel.UC5:
                case PrinterModel.DC5:
                case PrinterModel.TSP600II:
                case PrinterModel.CloudPrinter1:
                case PrinterModel.SCD221:
                    // The tree names no id for these models.
                    return new String[] { };
                // Models with no case throw here rather than yielding an empty array, which is how
                // SM_T300i, SM_T400i, SM_S210i, SM_S220i, SAC10 and MCD10 differ from the nine
                // models above.
                default:
                    throw new ArgumentOutOfRangeException(nameof(printerModel));
            }
        }

        /// <summary>
        /// Returns short device id strings for a model, mostly a model code, a space and a tag in
        /// parentheses. Coverage is wider than GetPnPIds: SAC10 and MCD10 have entries here, while
        /// SM_T300i, SM_T400i, SM_S210i and SM_S220i still throw. The same nine models get an empty
        /// array, and the emulation argument, defaulting to StarLineMode, matters only for BSC20.
        /// </summary>
        public static String[] GetDeviceIds(PrinterModel printerModel, PrinterEmulation emulation = PrinterEmulation.StarLineMode)
        {
            switch (printerModel)
            {
                case PrinterModel.TSP800:
                    // TSP800 has the longest list, with eleven ids: two with an "ops_" prefix
                    // followed by nine plain forms that vary the tag inside the parentheses.
                    return new[]
                   {
                        "ops_TSP800 (STR_R-U001)",
                        "ops_TSP800 (STR_T-U001)",

                        "TSP800 (STR_R-001)", 
                        "TSP800 (STR_R-U001)", 
                        "TSP800 (STR_T-001)", 
                        "TSP800 (STR_T-E001)", 
                        "TSP800 (STR_T-U001)",
                        "TSP800 (STR-E001)", 
                        "TSP800 (STRP-E001)",
                        "TSP800 (ESP-E001)",

                        "TSP800(STRP-U001)"
                    };
                // TSP800II lists three ids that differ only in the tag inside the parentheses.
                case PrinterModel.TSP800II:
                    return new[]
                    {
                        "TSP847II (STR_T-001)",
                        "TSP847II (STRP-001)",

                        "TSP847II (ESP-001)"
                    };
                case PrinterModel.FVP10:
                    return new[]
                    {
                        "FVP10 (STR_T-001)",
                        "FVP10 (STRP-001)",

                        "FVP10 (ESP-001)"
                    };
                case PrinterModel.TSP650_Cutter:
                    return new[]
                    {
                        "TSP654 (STR_T-001)",

                        "TSP654 (ESP-001)"
                    };
                case PrinterModel.TSP650_TearBar:
                    return new[]
                    {
                        "TSP651 (STR_T-001)",

                        "TSP651 (ESP-001)"
                    };
                // Same two strings as TSP650_Cutter, matching how GetPnPIds treats this pair.
                case PrinterModel.TSP650II_Cutter:
                    return new[]
                    {
                        "TSP654 (STR_T-001)",
                        "TSP654 (ESP-001)"
                    };
                case PrinterModel.TSP700II:
                    return new[]
                    {
                        "TSP743II (STR_T-001)",

                        "TSP743II (ESP-001)"
                    };
                // The TUP942 ids use "TUP900" as their model text rather than "TUP942", whereas
                // the TUP992 ids below use "TUP992".
                case PrinterModel.TUP942:
                    return new[]
                    {
                        "TUP900 (STR_T-U001)",

                        "TUP900 (STRP-U001)",

                        "TUP900 (ESP-U001)"
                    };
                case PrinterModel.TUP992:
                    return new[]
                    {
                        "TUP992 (STR_T-U001)",

                        "TUP992 (STRP-U001)",

                        "TUP992 (ESP-U001)"
                    };
                case PrinterModel.TUP542:
                    return new[]
                    {
                        "TUP542 (STR_T-001)",

                        "TUP542 (STRP-001)",

                        "TUP542 (ESP-001)"
                    };
                case PrinterModel.TUP592:
                    return new[]
                    {
                        "TUP592 (STR_T-001)",

                        "TUP592 (STRP-001)",

                        "TUP592 (ESP-001)"
                    };
                // The @ prefix on some entries has no effect, because none of these strings
                // contains a backslash or a double quote; @"SP742 (STR-001)" and "SP742 (STR-001)"
                // are equal.
                case PrinterModel.SP700_Cutter_9w:
                    return new[]
                    {
                        @"SP742 (STR-001)",

                        "SP742 (ESP-001)"
                    };
                case PrinterModel.SP700_TearBar_9w:
                    return new[]
                    {
                        @"SP712 (STR-001)",

                        "SP712 (ESP-001)"
                    };
                case PrinterModel.SP700_Cutter_18w:
                    return new[]
                    {
                        @"SP747 (STR-001)",

                        "SP747 (ESP-001)"
                    };
                case PrinterModel.SP700_TearBar_18w:
                    return new[]
                    {
                        @"SP717 (STR-001)",

                        "SP717 (ESP-001)"
                    };
                case PrinterModel.SP500_Cutter:
                    return new[]
                    {
                        @"SP542 (STR-001)",

                        "SP542 (ESP-001)"
                    };
                case PrinterModel.SP500_TearBar:
                    return new[]
                    {
                        @"SP512 (STR-001)",

                        "SP512 (ESP-001)"
                    };
                // BSC10 and BSC10BR each list a single id, unlike the SP models above, which list
                // two.
                case PrinterModel.BSC10:
                    return new[]
                    {
                        @"BSC10 (ESP-001)"
                    };
                case PrinterModel.BSC10BR:
                    return new[]
                    {
                        @"BSC10BR (ESP-001)"
                    };
                case PrinterModel.SM_L200:
                    return new[]
                    {
                        @"SM-L200 (STR-001)"
                    };
                case PrinterModel.SM_L300:
                    return new[]
                    {
                        @"SM-L300 (STR-001)"
                    };
                case PrinterModel.SM_S230i:
                    return new[]
                    {
                        @"SM-S230i (STR-001)"
                    };
                // The SAC10 device id is the SAC10 display constant itself, with no parenthesised
                // tag, so changing that constant also changes the id returned here.
                case PrinterModel.SAC10:
                    return new[]
                    {
                        SAC10
                    };
                case PrinterModel.POP10:
                    return new[]
                    {
                        @"POP10 (STR-001)"
                    };
                // MCP20 lists one id for MCP20 and one for MCP21, matching the combined display
                // name "MCP20/21".
                case PrinterModel.MCP20:
                    return new[]
                    {
                        @"MCP20 (STR-001)",
                        @"MCP21 (STR-001)"
                    };
                case PrinterModel.MCP30:
                    return new[]
                    {
                        @"MCP30 (STR-001)"
                    };
                case PrinterModel.MCP31:
                    return new[]
                    {
                        @"MCP31 (STR-001)"
                    };
                case PrinterModel.MCL32:
                    return new[]
                    {
                        @"MCL32 (STR-001)"
                    };
                case PrinterModel.SK1_200:
                    return new[]
                    {
                        @"SK1-211_221 (STR-001)"
                    };
                case PrinterModel.SK1_200_Presenter:
                    return new[]
                    {
                        @"SK1-211_221 Presenter (STR-001)"
                    };
                case PrinterModel.SK1_300:
                    return new[]
                    {
                        @"SK1-311_321 (STR-001)"
                    };
                case PrinterModel.SK1_300_Presenter:
                    return new[]
                    {
                        @"SK1-311 Presenter (STR-001)"
                    };
                case PrinterModel.SK1_41:
                    return new[]
                    {
                        @"SK1-41 (STR-001)"
                    };
                case PrinterModel.SK1_41_Presenter:
                    return new[]
                    {
                        @"SK1-41 Presenter (STR-001)"
                    };
                case PrinterModel.SK5_31_Presenter:
                    return new[]
                    {
                        @"SK5-31 Presenter (STR-001)"
                    };
                case PrinterModel.BSC20:
                    // BSC20 again chooses by emulation: StarLineMode, which is also the default,
                    // gives the first array and any other emulation gives the second.
                    return emulation == PrinterEmulation.StarLineMode ? new[]
                    {
                        @"BSC20 (STR-001)"
                    }
                    : new[]
                    {
                        @"BSC20 (ESP-001)"
                    };
                // The TSP100IV id text reads TSP143IV, which differs from the constant's display
                // name "TSP100IV".
                case PrinterModel.TSP100IV:
                    return new[]
                    {
                        @"TSP143IV (STR-001)"
                    };
                case PrinterModel.BSC10II:
                    return new[]
                    {
                        @"BSC10II (STR-001)"
                    };
                case PrinterModel.MCL21:
                    return new[]
                    {
                        @"MCL21 (STR-001)"
                    };
                // MCD10 has an id here, although GetPnPIds and GetUSBVEN_VID_PID throw for it.
                case PrinterModel.MCD10:
                    return new[]
                    {
                        @"MCD10 (STR-001)"
                    };
                // Same empty-array group as in GetPnPIds; these models do not throw.
                case PrinterModel.Line42WithKanjiUns:
                case PrinterModel.Line80WithKanji:
                case PrinterModel.Line80WithGroundUns:
                case PrinterModel.Page:
                case PrinterModel.UC5:
                case PrinterModel.DC5:
                case PrinterModel.TSP600II:
                case PrinterModel.CloudPrinter1:
                case PrinterModel.SCD221:
                    // The tree names no id for these models.
                    return new String[] { };
                default:
                    // Throws for SM_T300i, SM_T400i, SM_S210i, SM_S220i and any other value
                    // without a case.
                    throw new ArgumentOutOfRangeException(nameof(printerModel));
            }
        }

        /// <summary>
        /// Returns USB hardware id strings in the USB\VID_xxxx&amp;PID_xxxx form. Most listed
        /// models return the same single string, so these ids alone do not distinguish one model
        /// from another; FVP10 returns two, and BSC20 returns one with a different PID. There is no
        /// emulation parameter, so BSC20 gets the same id in every emulation. Coverage matches
        /// GetPnPIds: the same nine models get an empty array, and SM_T300i, SM_T400i, SM_S210i,
        /// SM_S220i, SAC10 and MCD10 throw.
        /// </summary>
        public static String[] GetUSBVEN_VID_PID(PrinterModel printerModel)
        {
            switch (printerModel)
            {
                case PrinterModel.TSP800:
                    return new[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.TSP800II:
                    return new[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                // FVP10 lists two ids: the PID_000A form first, then the PID_0002 form shared by
                // most models. A caller that takes only the first entry gets the PID_000A one.
                case PrinterModel.FVP10:
                    return new[]
                    {
                        @"USB\VID_0519&PID_000A",
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.TSP650_Cutter:
                    return new[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.TSP650_TearBar:
                    return new[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.TSP650II_Cutter:
                    return new[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.TSP700II:
                    return new[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.TUP942:
                    return new[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.TUP992:
                    return new[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.TUP542:
                    return new[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.TUP592:
                    return new[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.SP700_Cutter_9w:
                    return new[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.SP700_TearBar_9w:
                    return new[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.SP700_Cutter_18w:
                    return new[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.SP700_TearBar_18w:
                    return new[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.SP500_Cutter:
                    return new[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.SP500_TearBar:
                    return new[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.BSC10:
                    return new[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.BSC10BR:
                    return new[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.SM_L200:
                    return new[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.SM_L300:
                    return new[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.SM_S230i:
                    return new[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.POP10:
                    return new[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.MCP20:
                    return new[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.MCP30:
                    return new[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.MCP31:
                    return new[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.MCL32:
                    return new[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.SK1_200:
                    return new[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.SK1_200_Presenter:
                    return new[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.SK1_300:
                    return new[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.SK1_300_Presenter:
                    return new[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.SK1_41:
                    return new[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.SK1_41_Presenter:
                    return new[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.SK5_31_Presenter:
                    return new[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                // BSC20 uses PID_003C and does not list the shared PID_0002 form at all, unlike
                // FVP10, which lists both.
                case PrinterModel.BSC20:
                    return new[]
                    {
                        @"USB\VID_0519&PID_003C"
                    };
                case PrinterModel.TSP100IV:
                    return new[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.BSC10II:
                    return new[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                case PrinterModel.MCL21:
                    return new[]
                    {
                        @"USB\VID_0519&PID_0002"
                    };
                // Empty array rather than an exception, as in the other two id methods.
                case PrinterModel.Line42WithKanjiUns:
                case PrinterModel.Line80WithKanji:
                case PrinterModel.Line80WithGroundUns:
                case PrinterModel.Page:
                case PrinterModel.UC5:
                case PrinterModel.DC5:
                case PrinterModel.TSP600II:
                case PrinterModel.CloudPrinter1:
                case PrinterModel.SCD221:
                    // The tree names no id for these models.
                    return new String[] { };
                default:
                    // SM_T300i, SM_T400i, SM_S210i, SM_S220i, SAC10 and MCD10 have no case and
                    // throw here, along with any other unhandled value.
                    throw new ArgumentOutOfRangeException(nameof(printerModel));
            }
        }

        /// <summary>
        /// Returns true for exactly six models, the four SP700 variants and the two SP500 variants,
        /// and false for the other 38 models from TSP800 through MCD10. The nine models after MCD10
        /// have no case and throw, as does any other value, so an unknown model is never reported
        /// as false.
        /// </summary>
        public static Boolean IsDotMatrix(PrinterModel printerModel)
        {
            switch (printerModel)
            {
                case PrinterModel.TSP800:
                    return false;
                case PrinterModel.TSP800II:
                    return false;
                case PrinterModel.FVP10:
                    return false;
                case PrinterModel.TSP650_Cutter:
                    return false;
                case PrinterModel.TSP650_TearBar:
                    return false;
                case PrinterModel.TSP650II_Cutter:
                    return false;
                case PrinterModel.TSP700II:
                    return false;
                case PrinterModel.TUP942:
                    return false;
                case PrinterModel.TUP992:
                    return false;
                case PrinterModel.TUP542:
                    return false;
                case PrinterModel.TUP592:
                    return false;
                // The SP700 and SP500 cases form one contiguous block of true results, in the same
                // order as in Values.
                case PrinterModel.SP700_Cutter_9w:
                    return true;
                case PrinterModel.SP700_TearBar_9w:
                    return true;
                case PrinterModel.SP700_Cutter_18w:
                    return true;
                case PrinterModel.SP700_TearBar_18w:
                    return true;
                case PrinterModel.SP500_Cutter:
                    return true;
                case PrinterModel.SP500_TearBar:
                    return true;
                // Every case from BSC10 onward returns false again.
                case PrinterModel.BSC10:
                    return false;
                case PrinterModel.BSC10BR:
                    return false;
                case PrinterModel.SM_T300i:
                    return false;
                case PrinterModel.SM_T400i:
                    return false;
                case PrinterModel.SM_L200:
                    return false;
                case PrinterModel.SM_L300:
                    return false;
                case PrinterModel.SM_S210i:
                    return false;
                case PrinterModel.SM_S220i:
                    return false;
                case PrinterModel.SM_S230i:
                    return false;
                case PrinterModel.SAC10:
                    return false;
                case PrinterModel.POP10:
                    return false;
                case PrinterModel.MCP20:
                    return false;
                case PrinterModel.MCP30:
                    return false;
                case PrinterModel.MCP31:
                    return false;
                case PrinterModel.MCL32:
                    return false;
                case PrinterModel.SK1_200:
                    return false;
                case PrinterModel.SK1_200_Presenter:
                    return false;
                case PrinterModel.SK1_300:
                    return false;
                case PrinterModel.SK1_300_Presenter:
                    return false;
                case PrinterModel.SK1_41:
                    return false;
                case PrinterModel.SK1_41_Presenter:
                    return false;
                case PrinterModel.SK5_31_Presenter:
                    return false;
                case PrinterModel.BSC20:
                    return false;
                case PrinterModel.TSP100IV:
                    return false;
                case PrinterModel.BSC10II:
                    return false;
                case PrinterModel.MCL21:
                    return false;
                // MCD10 is the last case; Line42WithKanjiUns through SCD221 reach the default.
                case PrinterModel.MCD10:
                    return false;
                // Throws with the parameter name "printerModel" instead of answering false for
                // models without a case.
                default:
                    throw new ArgumentOutOfRangeException(nameof(printerModel));
            }
        }
    }
}

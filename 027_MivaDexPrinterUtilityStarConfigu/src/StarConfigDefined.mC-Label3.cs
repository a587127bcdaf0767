/*
 * Supplies the settings catalogue for one label printer model. Each setting pairs a category, a
 * JSON key, an editor control, a localized label and a list of choices. The choice arrays are
 * filled once, when an instance is built. GetDictoinary rebuilds the whole key-to-setting map on
 * every call, so GetStarConfigDataList and GetStarConfigData each work from a fresh map. The
 * firmware version string given to the constructor is parsed into fwVersion, and
 * GetSupportStarConfigParamsByFwVersion uses it to pick the USB-C choice list.
 * GetStarConfigurationFormat returns an empty configuration template with its nested sections
 * created, and GetJsonDeviceName returns a fixed device name.
 */
using MivaDex.PrinterUtility.StarConfigurationSettingsFn.Properties;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using System;
using System.Collections.Generic;
using System.Linq;
using MivaDex.StarConfigurationFormatHelpers;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.StarConfigurationSettingsFn
{
    /// <summary>
    /// Implements IStarConfigurationDataFactory for the mC-Label3 model. An instance holds the
    /// choice arrays and the parsed firmware version, and every lookup goes through GetDictoinary.
    /// </summary>
    class StarConfigDefined_mC_Label3 : IStarConfigurationDataFactory
    {
        /// <summary>
        /// Combo-box descriptor with no extra control data, used only by NOT_SUPPORTED. It is
        /// static, so it is initialized before the instance field NOT_SUPPORTED reads it.
        /// GetDictoinary creates its own descriptors on each call instead.
        /// </summary>
        private static ControlItemInfo ComboBox = new ControlItemInfo(CONTROL_TYPE.COMBOBOX, null);

        /// <summary>
        /// Printer details passed to the constructor and stored as given.
        /// </summary>
        private PrinterDetailModel detailModel;
        /// <summary>
        /// Parsed firmware version. It stays 0.0f when the constructor's string cannot be parsed,
        /// and 0.0f makes GetSupportStarConfigParamsByFwVersion end on the last candidate list.
        /// </summary>
        private float fwVersion = 0.0f;

        /// <summary>
        /// Fallback that GetStarConfigData returns for any key missing from the map. It is tagged
        /// CATEGORY.ALL, has an empty label and a single choice, and is the same instance on every
        /// call for a given factory object.
        /// </summary>
        public StarConfigInfo NOT_SUPPORTED = new StarConfigInfo(CATEGORY.ALL, JSON_KEY.NOT_SUPPORTED, ComboBox, string.Empty, new string[] { "not supported" }, 0);


        /// <summary>
        /// Two-choice list shared by most on/off settings, with Disabled at position 0 and Enabled
        /// at position 1. An entry whose trailing number is 0 therefore lines up with Disabled. The
        /// same array instance is passed to every entry that uses it.
        /// </summary>
        public string[] ENABLE_DISABLE = new string[] {
                Resources.String_Value_Disabled,
                Resources.String_Value_Enabled
        };

        /// <summary>
        /// Same layout as ENABLE_DISABLE but with a different enabled label. In the map only
        /// HorizontalReducedPrinting uses it.
        /// </summary>
        public string[] ENABLE_DISABLE_67 = new string[] {
                Resources.String_Value_Disabled,
                Resources.String_Value_Enabled_67
        };

        /// <summary>
        /// Page at position 0 and Line at position 1, for PrintStartupControl.
        /// </summary>
        public string[] PRINT_STARTUP_CONTROL = new string[] {
                Resources.String_Value_Page,
                Resources.String_Value_Line
        };

        /// <summary>
        /// Ordered from fastest to slowest, so position 0 is high speed and position 2 is low
        /// speed.
        /// </summary>
        public string[] PRINT_SPEED = new string[] {
                Resources.String_Value_High_Speed,
                Resources.String_Value_Middle_Speed,
                Resources.String_Value_Low_Speed
        };

        /// <summary>
        /// Seven steps from +3 down to -3, with Standard at position 3. That is why the
        /// PrintDensity entry carries 3 as its trailing number where most entries carry 0.
        /// </summary>
        public string[] PRINT_DENSITY = new string[] {
                Resources.String_Value_plus_3,
                Resources.String_Value_plus_2,
                Resources.String_Value_plus_1,
                Resources.String_Value_Standard,
                Resources.String_Value_minus_1,
                Resources.String_Value_minus_2,
                Resources.String_Value_minus_3
        };

        /// <summary>
        /// Two feed amounts: 3 mm at position 0 and 4 mm at position 1.
        /// </summary>
        public string[] LINE_FFED_AMOUNT = new string[] {
                Resources.String_Value_3_mm,
                Resources.String_Value_4_mm,
        };

        /// <summary>
        /// Discard at position 0 and Reprint at position 1, for ProcessingAfterErrorRecovery.
        /// </summary>
        public string[] ERROR_RECOVERY = new string[] {
                Resources.String_Value_Discard,
                Resources.String_Value_Reprint
        };

        /// <summary>
        /// Unlike the on/off lists, this one has no Disabled choice. Position 0 is Enabled and
        /// position 1 feeds to the cutter only.
        /// </summary>
        public string[] CUTTER_OPERATION = new string[] {
                Resources.String_Value_Enabled,
                Resources.String_Value_Feed_To_Cutter_Only
        };

        /// <summary>
        /// Follow Command at position 0, Partial Cut at 1 and Full Cut at 2. The CutType entry
        /// carries 1 as its trailing number, which lines up with Partial Cut.
        /// </summary>
        public string[] CUT_TYPE = new string[]
        {
            Resources.String_Value_Follow_Command,
            Resources.String_Value_Partial_Cut,
            Resources.String_Value_Full_Cut
        };

        /// <summary>
        /// Two margins, 3 mm at position 0 and 11 mm at position 1.
        /// </summary>
        public string[] TOP_MARGIN = new string[] {
                Resources.String_Value_3_mm,
                Resources.String_Value_11_mm
        };

        /// <summary>
        /// Three button modes, in the order Disabled, Feed, One Touch Label.
        /// </summary>
        public string[] MULTI_FUNCTION_BUTTON = new string[] {
                Resources.String_Value_Disabled,
                Resources.String_Value_Feed,
                Resources.String_Value_One_Touch_Label
        };

        /// <summary>
        /// Black Mark at position 0 and Gap at position 1, used by TopSearchSensor.
        /// </summary>
        public string[] SENSOR_TYPE = new string[] {
                Resources.String_Value_Black_Mark,
                Resources.String_Value_Gap
        };

        /// <summary>
        /// Keep, Feed and Feed Cut, in that order, for the power-on operation.
        /// </summary>
        public string[] OPERATION_POWER_ON = new string[] {
                Resources.String_Value_Keep,
                Resources.String_Value_Feed,
                Resources.String_Value_Feed_Cut
        };

        /// <summary>
        /// Feed at position 0 and Feed Cut at position 1. Unlike OPERATION_POWER_ON it has no Keep
        /// choice.
        /// </summary>
        public string[] OPERATION_COVER_CLOSE = new string[] {
                Resources.String_Value_Feed,
                Resources.String_Value_Feed_Cut
        };

        /// <summary>
        /// Sixteen whole-millimetre steps, so position n reads n mm (position 0 is 0 mm, position
        /// 15 is 15 mm). Both black-mark adjustment entries pass this array.
        /// </summary>
        public string[] BM_LENGTH_ADJUST = new string[] {
                Resources.String_Value_0_mm,
                Resources.String_Value_1_mm,
                Resources.String_Value_2_mm,
                Resources.String_Value_3_mm,
                Resources.String_Value_4_mm,
                Resources.String_Value_5_mm,
                Resources.String_Value_6_mm,
                Resources.String_Value_7_mm,
                Resources.String_Value_8_mm,
                Resources.String_Value_9_mm,
                Resources.String_Value_10_mm,
                Resources.String_Value_11_mm,
                Resources.String_Value_12_mm,
                Resources.String_Value_13_mm,
                Resources.String_Value_14_mm,
                Resources.String_Value_15_mm
        };

        /// <summary>
        /// Uses the short array-initializer form, which is allowed in a field declaration. Disabled
        /// is at position 0, followed by 5, 10 and 30 minutes.
        /// </summary>
        public string[] PAPER_TAKEN_TIMEOUT =  {
                Resources.String_Value_Disabled,
                Resources.String_Value_5_min,
                Resources.String_Value_10_min,
                Resources.String_Value_30_min
        };

        /// <summary>
        /// A single choice, Level 1, at position 0.
        /// </summary>
        public string[] VERTICAL_PAPER_SAVING_LEVEL =  {
                Resources.String_Value_Level_1
        };

        /// <summary>
        /// Ten one-second steps, so position n reads n + 1 seconds. For example, position 2 is 3
        /// sec and position 9 is 10 sec.
        /// </summary>
        public string[] INTERFACE_LOCK_TIMEOUT = new string[] {
                Resources.String_Value_1_sec,
                Resources.String_Value_2_sec,
                Resources.String_Value_3_sec,
                Resources.String_Value_4_sec,
                Resources.String_Value_5_sec,
                Resources.String_Value_6_sec,
                Resources.String_Value_7_sec,
                Resources.String_Value_8_sec,
                Resources.String_Value_9_sec,
                Resources.String_Value_10_sec
        };

        /// <summary>
        /// Four encodings, with Single Byte at position 0 followed by GB18030, BIG5 and Shift_JIS.
        /// </summary>
        public string[] CHARACTER_CODE = new string[] {
                Resources.String_Value_Single_Byte,
                Resources.String_Value_GB18030,
                Resources.String_Value_BIG5,
                Resources.String_Value_Shift_JIS
        };

        /// <summary>
        /// Standard at position 0 and Thai 1pass at position 1.
        /// </summary>
        public string[] SPECIAL_REGION = new string[] {
                Resources.String_Value_Standard,
                Resources.String_Value_Thai_1pass
        };

        /// <summary>
        /// Sixteen regional character sets, with USA at position 0 and Legal last at position 15.
        /// </summary>
        public string[] INTERNATIONAL_CHARACTER = new string[] {
                Resources.String_Value_USA,
                Resources.String_Value_France,
                Resources.String_Value_Germany,
                Resources.String_Value_UK,
                Resources.String_Value_Denmark_1,
                Resources.String_Value_Sweden,
                Resources.String_Value_Italy,
                Resources.String_Value_Spain_1,
                Resources.String_Value_Japan,
                Resources.String_Value_Norway,
                Resources.String_Value_Denmark_2,
                Resources.String_Value_Spain_2,
                Resources.String_Value_Latin_America,
                Resources.String_Value_Korea,
                Resources.String_Value_Ireland,
                Resources.String_Value_Legal
        };

        /// <summary>
        /// Normal zero at position 0 and slashed zero at position 1.
        /// </summary>
        public string[] ZERO_STYLE = new string[] {
                Resources.String_Value_Normal_Zero,
                Resources.String_Value_Slashed_Zero
        };

        /// <summary>
        /// Standard at position 0 and Wide at position 1. The Kanji and ANK pitch entries both pass
        /// this array.
        /// </summary>
        public string[] CHARACTER_PITCH = new string[] {
                Resources.String_Value_Standard,
                Resources.String_Value_Wide
        };

        /// <summary>
        /// Sixty-one widths in descending order, from 72 mm at position 0 to 15 mm at position 60.
        /// Most steps are 1 mm, but 52.5, 50.8 and 34.5 mm are inserted, so no single formula maps
        /// a position to millimetres. Inserting or removing a width moves every later choice to a
        /// new position.
        /// </summary>
        public string[] PRINT_WIDTH = new string[] {
                Resources.String_Value_72_mm,
                Resources.String_Value_71_mm,
                Resources.String_Value_70_mm,
                Resources.String_Value_69_mm,
                Resources.String_Value_68_mm,
                Resources.String_Value_67_mm,
                Resources.String_Value_66_mm,
                Resources.String_Value_65_mm,
                Resources.String_Value_64_mm,
                Resources.String_Value_63_mm,
                Resources.String_Value_62_mm,
                Resources.String_Value_61_mm,
                Resources.String_Value_60_mm,
                Resources.String_Value_59_mm,
                Resources.String_Value_58_mm,
                Resources.String_Value_57_mm,
                Resources.String_Value_56_mm,
                Resources.String_Value_55_mm,
                Resources.String_Value_54_mm,
                Resources.String_Value_53_mm,
                Resources.String_Value_52_5_mm,
                Resources.String_Value_52_mm,
                Resources.String_Value_51_mm,
                Resources.String_Value_50_8_mm,
                Resources.String_Value_50_mm,
                Resources.String_Value_49_mm,
                Resources.String_Value_48_mm,
                Resources.String_Value_47_mm,
                Resources.String_Value_46_mm,
                Resources.String_Value_45_mm,
                Resources.String_Value_44_mm,
                Resources.String_Value_43_mm,
                Resources.String_Value_42_mm,
                Resources.String_Value_41_mm,
                Resources.String_Value_40_mm,
                Resources.String_Value_39_mm,
                Resources.String_Value_38_mm,
                Resources.String_Value_37_mm,
                Resources.String_Value_36_mm,
                Resources.String_Value_35_mm,
                Resources.String_Value_34_5_mm,
                Resources.String_Value_34_mm,
                Resources.String_Value_33_mm,
                Resources.String_Value_32_mm,
                Resources.String_Value_31_mm,
                Resources.String_Value_30_mm,
                Resources.String_Value_29_mm,
                Resources.String_Value_28_mm,
                Resources.String_Value_27_mm,
                Resources.String_Value_26_mm,
                Resources.String_Value_25_mm,
                Resources.String_Value_24_mm,
                Resources.String_Value_23_mm,
                Resources.String_Value_22_mm,
                Resources.String_Value_21_mm,
                Resources.String_Value_20_mm,
                Resources.String_Value_19_mm,
                Resources.String_Value_18_mm,
                Resources.String_Value_17_mm,
                Resources.String_Value_16_mm,
                Resources.String_Value_15_mm
        };

        /// <summary>
        /// Forty-six code page choices, starting with Normal at position 0 and ending with the
        /// user-setting choice at position 45. Inserting an entry moves every later choice to a new
        /// position.
        /// </summary>
        public string[] CODE_PAGE = new string[]
        {
            Resources.String_Value_CodePage_Normal,
            Resources.String_Value_CodePage_Katakana,
            Resources.String_Value_CodePage_437,
            Resources.String_Value_CodePage_858,
            Resources.String_Value_CodePage_852,
            Resources.String_Value_CodePage_860,
            Resources.String_Value_CodePage_861,
            Resources.String_Value_CodePage_863,
            Resources.String_Value_CodePage_865,
            Resources.String_Value_CodePage_866,
            Resources.String_Value_CodePage_855,
            Resources.String_Value_CodePage_857,
            Resources.String_Value_CodePage_862,
            Resources.String_Value_CodePage_864,
            Resources.String_Value_CodePage_737,
            Resources.String_Value_CodePage_851,
            Resources.String_Value_CodePage_869,
            Resources.String_Value_CodePage_928,
            Resources.String_Value_CodePage_772,
            Resources.String_Value_CodePage_774,
            Resources.String_Value_CodePage_874,
            Resources.String_Value_CodePage_1252,
            Resources.String_Value_CodePage_1250,
            Resources.String_Value_CodePage_1251,
            Resources.String_Value_CodePage_3840,
            Resources.String_Value_CodePage_3841,
            Resources.String_Value_CodePage_3843,
            Resources.String_Value_CodePage_3844,
            Resources.String_Value_CodePage_3845,
            Resources.String_Value_CodePage_3846,
            Resources.String_Value_CodePage_3847,
            Resources.String_Value_CodePage_3848,
            Resources.String_Value_CodePage_1001,
            Resources.String_Value_CodePage_2001,
            Resources.String_Value_CodePage_3001,
            Resources.String_Value_CodePage_3002,
            Resources.String_Value_CodePage_3011,
            Resources.String_Value_CodePage_3012,
            Resources.String_Value_CodePage_3021,
            Resources.String_Value_CodePage_3041,
            Resources.String_Value_CodePage_Thai_42,
            Resources.String_Value_CodePage_Thai_11,
            Resources.String_Value_CodePage_Thai_13,
            Resources.String_Value_CodePage_Thai_18,
            Resources.String_Value_CodePage_UTF_8,
            Resources.String_Value_CodePage_UserSetting
        };

        /// <summary>
        /// USB-C candidate list. Element 0 is a version tag, not a choice, and
        /// GetSupportStarConfigParamsByFwVersion strips it. The remaining two choices are picked
        /// when fwVersion is above 0.0 and at most 1.1.
        /// </summary>
        public string[] USB_C_FUNCTION = new string[]
        {
            "1.1",
            Resources.String_Value_Power_Communication,
            Resources.String_Value_Communication
        };

        /// <summary>
        /// Second USB-C candidate, tagged 1.2, which adds a power-only choice. It is picked when
        /// fwVersion is above 1.1. Because it is the last candidate, it is also picked when
        /// fwVersion is 0.0f or above 1.2.
        /// </summary>
        public string[] USB_C_FUNCTION_WITH_POWER = new string[]
        {
            "1.2",
            Resources.String_Value_Power_Communication,
            Resources.String_Value_Power,
            Resources.String_Value_Communication
        };

        /// <summary>
        /// Stores the model and parses the version string. The try/catch means a bad version string
        /// does not stop construction and simply leaves fwVersion at 0.0f.
        /// </summary>
        public StarConfigDefined_mC_Label3(PrinterDetailModel detailModel, string fwVersionString)
        {
            this.detailModel = detailModel;

            try
            {
                // float.Parse uses the current culture's number format. A null, empty or
                // non-numeric string throws and lands in the empty catch. For example, "abc"
                // leaves 0.0f, while "1.2" gives 1.2f under a culture whose decimal separator is a
                // dot.
                this.fwVersion = float.Parse(fwVersionString);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Returns the settings whose CategoryTag equals the given category exactly. A category
        /// that no map entry carries, such as CATEGORY.ALL, gives an empty set. The StarConfigInfo
        /// objects in the set are new on every call, because the map is rebuilt each time.
        /// </summary>
        public HashSet<StarConfigInfo> GetStarConfigDataList(CATEGORY category)
        {
            HashSet<StarConfigInfo> dataList = new HashSet<StarConfigInfo>();
            // Dictionary and HashSet guarantee no enumeration order, so callers must not rely on
            // the order of the returned settings.
            foreach (StarConfigInfo starConfigInfo in GetDictoinary().Values)
            {
                if (starConfigInfo.CategoryTag == category)
                {
                    dataList.Add(starConfigInfo);
                }
            }
            return dataList;
        }

        /// <summary>
        /// Builds the whole map on every call. Each key is the name callers pass to
        /// GetStarConfigData. Each value carries a category, a JSON key, a control descriptor, a
        /// label resource, a choice array and a trailing number. The choice arrays are the instance
        /// fields, so every call hands out the same array instances.
        /// </summary>
        private Dictionary<string, StarConfigInfo> GetDictoinary()
        {
            // Combo-box descriptor shared within this call by every entry except
            // BlackMarkStopPositionAdjust.
            ControlItemInfo bemCombo = new ControlItemInfo(CONTROL_TYPE.COMBOBOX, null);
            // Numeric up-down descriptor built from the decimals 300.0, -10.0 and 0.5, used only
            // by BlackMarkStopPositionAdjust. That entry also passes "mm" as an extra argument and
            // still gives BM_LENGTH_ADJUST as its choice list.
            ControlItemInfo bemNumericUpDown = new ControlItemInfo(CONTROL_TYPE.NUMERIC_UPDOWN,
                new NumericUpDownInfo(300.0M, -10.0M, 0.5M)
                );

            // The collection initializer calls Add for each pair, so a repeated key throws
            // ArgumentException and every caller of GetDictoinary fails with it. Keys are matched
            // case-sensitively by the default string comparer. UsbCFunction is the only entry
            // whose choices depend on fwVersion, and they are recomputed on each build.
            return new Dictionary<string, StarConfigInfo>()
            {
                { 
                    "PrintWidth", 
                    new StarConfigInfo(
                        CATEGORY.PRINTER_CONTROL, 
                        JSON_KEY.PRINT_WIDTH, 
                        bemCombo, 
                        Resources.String_Key_Print_Width, 
                        PRINT_WIDTH, 
                        0 
                    ) 
                },
                { 
                    "PrintStartupControl", 
                    new StarConfigInfo(
                        CATEGORY.PRINTER_CONTROL, 
                        JSON_KEY.PRINT_STARTUP_CONTROL, 
                        bemCombo, 
                        Resources.String_Key_Print_Startup_Control, 
                        PRINT_STARTUP_CONTROL, 
                        0 
                    ) 
                },
                { 
                    "PrintSpeed", 
                    new StarConfigInfo(
                        CATEGORY.PRINTER_CONTROL, 
                        JSON_KEY.PRINT_SPEED, 
                        bemCombo, 
                        Resources.String_Key_Print_Speed, 
                        PRINT_SPEED, 
                        0 
                    ) 
                },
                { 
                    "ReversePrinting", 
                    new StarConfigInfo(
                        CATEGORY.PRINTER_CONTROL, 
                        JSON_KEY.REVERSE_PRINTING, 
                        bemCombo, 
                        Resources.String_Key_Reverse_Printing, 
                        ENABLE_DISABLE, 
                        0 
                    ) 
                },
                { 
                    "PrintDensity", 
                    new StarConfigInfo(
                        CATEGORY.PRINTER_CONTROL, 
                        JSON_KEY.PRINT_DENSITY, 
                        bemCombo, 
                        Resources.String_Key_Print_Density, 
                        PRINT_DENSITY, 
                        3 
                    ) 
                },
                { 
                    "LineFeedAmount", 
                    new StarConfigInfo(
                        CATEGORY.PRINTER_CONTROL, 
                        JSON_KEY.LINE_FEED_AMOUNT,
                        bemCombo, 
                        Resources.String_Key_Line_Feed_Amount, 
                        LINE_FFED_AMOUNT, 
                        0 
                    ) 
                },
                { 
                    "ProcessingAfterErrorRecovery", 
                    new StarConfigInfo(
                        CATEGORY.PRINTER_CONTROL, 
                        JSON_KEY.PROCESSING_AFTER_ERROR_RECOVERY, 
                        bemCombo, 
                        Resources.String_Key_Processing_After_Error_Recovery, 
                        ERROR_RECOVERY, 
                        0 
                    ) 
                },
                { 
                    "CutterOperation", 
                    new StarConfigInfo(
                        CATEGORY.PRINTER_CONTROL, 
                        JSON_KEY.CUTTER_OPERATION, 
                        bemCombo, 
                        Resources.String_Key_Cutter_Operation, 
                        CUTTER_OPERATION, 
                        0
                    ) 
                },
                { 
                    "CutType", 
                    new StarConfigInfo(
                        CATEGORY.PRINTER_CONTROL, 
                        JSON_KEY.CUT_TYPE, 
                        bemCombo, 
                        Resources.String_Key_Cut_Type, 
                        CUT_TYPE, 
                        1
                    ) 
                },
                { 
                    "TopMargin", 
                    new StarConfigInfo(
                        CATEGORY.PRINTER_CONTROL, 
                        JSON_KEY.TOP_MARGIN, 
                        bemCombo, 
                        Resources.String_Key_Top_Margin, 
                        TOP_MARGIN, 
                        0 
                    ) 
                },
                
                {
                    "Spooler", 
                    new StarConfigInfo(
                        CATEGORY.PRINTER_CONTROL, 
                        JSON_KEY.SPOOLER, 
                        bemCombo, 
                        Resources.String_Key_Spooler, 
                        ENABLE_DISABLE, 
                        0 
                    ) 
                },
                { 
                    "ASBEthernet", 
                    new StarConfigInfo(
                        CATEGORY.PRINTER_STATUS, 
                        JSON_KEY.ASB_ETHERNET, 
                        bemCombo, 
                        Resources.String_Key_ASB_Ethernet, 
                        ENABLE_DISABLE, 
                        0 
                    ) 
                },
                { 
                    "ASBBluetooth", 
                    new StarConfigInfo(
                        CATEGORY.PRINTER_STATUS, 
                        JSON_KEY.ASB_BLUETOOTH, 
                        bemCombo, 
                        Resources.String_Key_ASB_Bluetooth, 
                        ENABLE_DISABLE, 
                        0 
                    ) 
                },
                { 
                    "ASBUsbBC", 
                    new StarConfigInfo(
                        CATEGORY.PRINTER_STATUS, 
                        JSON_KEY.ASB_USB_BUSB_C, 
                        bemCombo, 
                        Resources.String_Key_ASB_USB_B_USB_C, 
                        ENABLE_DISABLE, 
                        0 
                    ) 
                },
                { 
                    "NSBEthernet", 
                    new StarConfigInfo(
                        CATEGORY.PRINTER_STATUS, 
                        JSON_KEY.NSB_ETHERNET, 
                        bemCombo, 
                        Resources.String_Key_NSB_Ethernet, 
                        ENABLE_DISABLE, 
                        0 
                    ) 
                },
                { 
                    "NSBUsbBC", 
                    new StarConfigInfo(
                        CATEGORY.PRINTER_STATUS, 
                        JSON_KEY.NSB_USB_BUSB_C, 
                        bemCombo, 
                        Resources.String_Key_NSB_USB_B_USB_C, 
                        ENABLE_DISABLE, 
                        0 
                    ) 
                },
                { 
                    "PowerButton", 
                    new StarConfigInfo(
                        CATEGORY.PRINTER_BUTTON, 
                        JSON_KEY.POWER_BUTTON, 
                        bemCombo, 
                        Resources.String_Key_Power_Button, 
                        ENABLE_DISABLE, 
                        0
                    ) 
                },
                { 
                    "TopSearchControl", 
                    new StarConfigInfo(
                        CATEGORY.PRINTER_SENSOR, 
                        JSON_KEY.TOP_SEARCH_CONTROL, 
                        bemCombo, 
                        Resources.String_Key_Top_Search_Control, 
                        ENABLE_DISABLE, 
                        0 
                    ) 
                },
                { 
                    "TopSearchSensor", 
                    new StarConfigInfo(
                        CATEGORY.PRINTER_SENSOR, 
                        JSON_KEY.TOP_SEARCH_SENSOR_TYPE, 
                        bemCombo, 
                        Resources.String_Key_Top_Search_Sensor, 
                        SENSOR_TYPE, 
                        0 
                    ) 
                },
                { 
                    "OperationPowerOn", 
                    new StarConfigInfo(
                        CATEGORY.PRINTER_SENSOR, 
                        JSON_KEY.OPERATION_POWER_ON, 
                        bemCombo, 
                        Resources.String_Key_Operation_at_Power_On, 
                        OPERATION_POWER_ON, 
                        0 
                    ) 
                },
                { 
                    "OperationCoverClose", 
                    new StarConfigInfo(
                        CATEGORY.PRINTER_SENSOR, 
                        JSON_KEY.OPERATION_COVER_CLOSE, 
                        bemCombo, 
                        Resources.String_Key_Operation_at_Cover_Close, 
                        OPERATION_COVER_CLOSE, 
                        0 
                    ) 
                },
                { 
                    "BlackMarkMarkLengthAdjust", 
                    new StarConfigInfo(
                        CATEGORY.PRINTER_SENSOR, 
                        JSON_KEY.BLACK_MARK_LENGTH_ACCURACY, 
                        bemCombo, 
                        Resources.String_Key_Black_Mark_Length_Correction, 
                        BM_LENGTH_ADJUST, 
                        0
                    ) 
                },
                { 
                    "BlackMarkStopPositionAdjust", 
                    new StarConfigInfo(
                        CATEGORY.PRINTER_SENSOR, 
                        JSON_KEY.BLACK_MARK_CUT_POSITION_ACCURACY, 
                        bemNumericUpDown, 
                        Resources.String_Key_Black_Mark_Cut_Position_Correction, 
                        BM_LENGTH_ADJUST, 
                        0, 
                        "mm" 
                    ) 
                },
                { 
                    "PaperTakenControl", 
                    new StarConfigInfo(
                        CATEGORY.PRINTER_SENSOR, 
                        JSON_KEY.PAPER_TAKEN_CONTROL, 
                        bemCombo, 
                        Resources.String_Key_Paper_Taken_Control, 
                        ENABLE_DISABLE, 
                        0 
                    ) 
                },
                { 
                    "PaperTakenTimeout", 
                    new StarConfigInfo(
                        CATEGORY.PRINTER_SENSOR, 
                        JSON_KEY.PAPER_TAKEN_TIMEOUT, 
                        bemCombo, 
                        Resources.String_Key_Paper_Taken_Timeout, 
                        PAPER_TAKEN_TIMEOUT, 
                        0 
                    ) 
                },
                { 
                    "PaperTakenAlarm", 
                    new StarConfigInfo(
                        CATEGORY.PRINTER_SENSOR, 
                        JSON_KEY.PAPER_TAKEN_ALARM, 
                        bemCombo, 
                        Resources.String_Key_Paper_Taken_Alarm, 
                        ENABLE_DISABLE, 
                        0 
                    ) 
                },
                { 
                    "PaperTakenStatus", 
                    new StarConfigInfo(
                        CATEGORY.PRINTER_SENSOR, 
                        JSON_KEY.PAPER_TAKEN_STATUS, 
                        bemCombo, 
                        Resources.String_Key_Paper_Taken_Status, 
                        ENABLE_DISABLE, 
                        0 
                    ) 
                },
                { 
                    "PaperTakenLed", 
                    new StarConfigInfo(
                        CATEGORY.PRINTER_SENSOR, 
                        JSON_KEY.PAPER_TAKEN_LED, 
                        bemCombo, 
                        Resources.String_Key_Paper_Taken_LED, 
                        ENABLE_DISABLE, 
                        0 
                    ) 
                },
                { 
                    "HorizontalReducedPrinting", 
                    new StarConfigInfo(
                        CATEGORY.REDUCED_PRINTING, 
                        JSON_KEY.HORIZONTAL_REDUCTION, 
                        bemCombo, 
                        Resources.String_Key_Horizontal_Reduced_Printing, 
                        ENABLE_DISABLE_67, 
                        0 
                    ) 
                },
                { 
                    "BarcodeReducedPrinting", 
                    new StarConfigInfo(
                        CATEGORY.REDUCED_PRINTING, 
                        JSON_KEY.BARCODE_REDUCTION_MODE, 
                        bemCombo, 
                        Resources.String_Key_Barcode_Print_Operation_under_compress_mode, 
                        ENABLE_DISABLE, 
                        0 
                    ) 
                },
                { 
                    "HorizontalPaperSaving", 
                    new StarConfigInfo(
                        CATEGORY.REDUCED_PRINTING, 
                        JSON_KEY.HORIZONTAL_PAPER_SAVING, 
                        bemCombo, 
                        Resources.String_Key_Horizontal_Paper_Saving, 
                        ENABLE_DISABLE, 
                        0 
                    ) 
                },
                { 
                    "VerticalPaperSaving", 
                    new StarConfigInfo(
                        CATEGORY.REDUCED_PRINTING, 
                        JSON_KEY.VERTICAL_PAPER_SAVING, 
                        bemCombo, 
                        Resources.String_Key_Vertical_Paper_Saving, 
                        ENABLE_DISABLE, 
                        0 
                    )
                },
                { 
                    "InterfaceLockTimeout", 
                    new StarConfigInfo(
                        CATEGORY.INTERFACE, 
                        JSON_KEY.INTERFACE_LOCK_TIMEOUT, 
                        bemCombo, 
                        Resources.String_Key_IF_Switch_Wating_Time, 
                        INTERFACE_LOCK_TIMEOUT, 
                        0 
                    ) 
                },
                { 
                    "CommunicationDetection", 
                    new StarConfigInfo(
                        CATEGORY.INTERFACE, 
                        JSON_KEY.COMMUNICATION_DETECTION, 
                        bemCombo, 
                        Resources.String_Key_Hardware_Connection_Check_Data_Timeout, 
                        ENABLE_DISABLE, 
                        0 
                    ) 
                },
                { 
                    "UsbCFunction", 
                    new StarConfigInfo(
                        CATEGORY.INTERFACE, 
                        JSON_KEY.USB_C_FUNCTION, 
                        bemCombo, 
                        Resources.String_Key_USB_C_Function, 
                        GetSupportStarConfigParamsByFwVersion(
                            new List<string[]>()
                                                { 
                                                    USB_C_FUNCTION, 
                                                    USB_C_FUNCTION_WITH_POWER 
                                                }
                            ), 
                        0 
                    ) 
                },
                { 
                    "CharacterCode", 
                    new StarConfigInfo(
                        CATEGORY.CHARACTER, 
                        JSON_KEY.CHARACTER_CODE, 
                        bemCombo, 
                        Resources.String_Key_Character_Code, 
                        CHARACTER_CODE, 
                        0 
                    ) 
                },
                { 
                    "SpecialRegion", 
                    new StarConfigInfo(
                        CATEGORY.CHARACTER, 
                        JSON_KEY.SPECIAL_REGION, 
                        bemCombo, 
                        Resources.String_Key_Special_Region, 
                        SPECIAL_REGION, 
                        0 
                    ) 
                },
                { 
                    "InternationalCharacter", 
                    new StarConfigInfo(
                        CATEGORY.CHARACTER, 
                        JSON_KEY.INTERNATIONAL_CHARACTER, 
                        bemCombo, 
                        Resources.String_Key_International_Character, 
                        INTERNATIONAL_CHARACTER, 
                        0 
                    ) 
                },
                { 
                    "LargeFont", 
                    new StarConfigInfo(
                        CATEGORY.CHARACTER, 
                        JSON_KEY.LARGE_FONT, 
                        bemCombo, 
                        Resources.String_Key_Large_Font, 
                        ENABLE_DISABLE, 
                        0
                    ) 
                },
                { 
                    "CodePage", 
                    new StarConfigInfo(
                        CATEGORY.CHARACTER, 
                        JSON_KEY.CODE_PAGE, 
                        bemCombo, 
                        Resources.String_Key_Code_Page, 
                        CODE_PAGE,
                        0 
                    ) 
                },
                { 
                    "ZeroStyle", 
                    new StarConfigInfo(
                        CATEGORY.CHARACTER, 
                        JSON_KEY.ZERO_STYLE, 
                        bemCombo, 
                        Resources.String_Key_Zero_Character_Font, 
                        ZERO_STYLE, 
                        0 
                    ) 
                },
                { 
                    "KanjiCharacterPitch", 
                    new StarConfigInfo(
                        CATEGORY.CHARACTER, 
                        JSON_KEY.KANJI_CHARACTER_PITCH, 
                        bemCombo, 
                        Resources.String_Key_Kanji_Character_Pitch, 
                        CHARACTER_PITCH, 
                        0 
                    ) 
                },
                { 
                    "AnkCharacterPitch", 
                    new StarConfigInfo(
                        CATEGORY.CHARACTER, 
                        JSON_KEY.ANK_CHARACTER_PITCH, 
                        bemCombo, 
                        Resources.String_Key_Ank_Character_Pitch, 
                        CHARACTER_PITCH, 
                        0 
                    ) 
                },
                { 
                    "MaintenanceCleaningNotificationLED", 
                    new StarConfigInfo(
                        CATEGORY.MAINTENANCE, 
                        JSON_KEY.MAINTENANCE_CLEANING_NOTIFICATION_LED, 
                        bemCombo, 
                        Resources.String_Key_Cleaning_Notification_Led, 
                        ENABLE_DISABLE, 
                        0
                    ) 
                },
                { 
                    "MaintenanceCleaningNotificationPrint", 
                    new StarConfigInfo(
                        CATEGORY.MAINTENANCE, 
                        JSON_KEY.MAINTENANCE_CLEANING_NOTIFICATION_PRINT, 
                        bemCombo, 
                        Resources.String_Key_Cleaning_Notification_Print, 
                        ENABLE_DISABLE, 
                        0
                    ) 
                },
                { 
                    "MaintenanceCleaningNotificationStatus", 
                    new StarConfigInfo(
                        CATEGORY.MAINTENANCE, 
                        JSON_KEY.MAINTENANCE_CLEANING_NOTIFICATION_STATUS, 
                        bemCombo, 
                        Resources.String_Key_Cleaning_Notification_Status, 
                        ENABLE_DISABLE, 
                        0
                    ) 
                },
                { 
                    "MaintenanceReplacementNotificationLED", 
                    new StarConfigInfo(
                        CATEGORY.MAINTENANCE, 
                        JSON_KEY.MAINTENANCE_REPLACEMENT_NOTIFICATION_LED, 
                        bemCombo, 
                        Resources.String_Key_Replacement_Notification_Led, 
                        ENABLE_DISABLE, 
                        0
                    ) 
                },
                { 
                    "MaintenanceReplacementNotificationPrint", 
                    new StarConfigInfo(
                        CATEGORY.MAINTENANCE, 
                        JSON_KEY.MAINTENANCE_REPLACEMENT_NOTIFICATION_PRINT, 
                        bemCombo, 
                        Resources.String_Key_Replacement_Notification_Print, 
                        ENABLE_DISABLE, 
                        0
                    ) 
                },
                { 
                    "MaintenanceReplacementNotificationStatus", 
                    new StarConfigInfo(
                        CATEGORY.MAINTENANCE, 
                        JSON_KEY.MAINTENANCE_REPLACEMENT_NOTIFICATION_STATUS, 
                        bemCombo, 
                        Resources.String_Key_Replacement_Notification_Status, 
                        ENABLE_DISABLE, 
                        0
                    ) 
                },
            };
        }

        // fwVersionが0.0の場合、もっとも大きい Value が選択されます。
        private string[] GetSupportStarConfigParamsByFwVersion(List<string[]> starConfigList)
        {
            // Stays null only when the candidate list is empty. Otherwise it ends up holding the
            // choices of the last candidate the loop reached.
            string[] result = null;
            // Candidates must be in ascending version order, because the loop stops at the first
            // tag at or above fwVersion. Tracing tags 1.1 and 1.2: fwVersion 1.0 or 1.1 stops on
            // 1.1; 1.15 or 1.2 stops on 1.2; 1.3 matches neither, so the loop runs out and keeps
            // the 1.2 choices.
            foreach (string[] starConfig in starConfigList)
            {
                // Element 0 is read outside the try, so an empty candidate array would throw
                // IndexOutOfRangeException to the caller. Every candidate needs at least its
                // version tag.
                string fwVer = starConfig[0];
                // Result is set before the version test. Whether the loop breaks, continues or
                // runs past the last candidate, result always holds the choices of the candidate
                // examined last.
                result = starConfig.Skip(1).ToArray();

                // A tag that float.Parse rejects is caught and skipped. Result already holds that
                // candidate's choices, though, so a bad tag on the last candidate still returns
                // its list when no earlier tag matched.
                try
                {
                    float fVer = float.Parse(fwVer);
                    // The tag is parsed before this zero check, so a bad tag is caught even when
                    // fwVersion is 0.0f.
                    if (fwVersion == 0.0f)
                    {
                        continue;
                    }
                    else if (fVer >= fwVersion)
                    {
                        // Both sides come from float.Parse on the same text form, so a tag written
                        // like the firmware string (1.1 against 1.1) compares equal and stops
                        // here.
                        break;
                    }
                }
                catch (Exception)
                {
                }
            }
            // The returned array is a new one built by ToArray, not the candidate field itself, so
            // it never contains the version tag.
            return result;
        }

        /// <summary>
        /// Looks up one setting by its map key. A missing key gives NOT_SUPPORTED instead of null
        /// or an exception, so callers can recognise it by reference or by its CATEGORY.ALL tag. A
        /// null key makes TryGetValue throw ArgumentNullException.
        /// </summary>
        public StarConfigInfo GetStarConfigData(string keyName)
        {
            StarConfigInfo info;
            // The full map is rebuilt just for this one lookup, so the returned entry is a new
            // object on each call.
            if (!GetDictoinary().TryGetValue(keyName, out info))
            {
                info = NOT_SUPPORTED;
            }
            return info;
        }

        /// <summary>
        /// Builds an empty template: one Configurations object whose nested section objects are
        /// created but not given any values. Callers can then fill fields without checking sections
        /// for null.
        /// </summary>
        public StarConfigurationFormat GetStarConfigurationFormat()
        {
            var starConfigurationFormat = new StarConfigurationFormat()
            {
                Configurations = new List<Configurations>(),
            };

            // Each parent section is assigned before anything is set through it (for example,
            // PrinterStatus before PrinterStatus.Asb), so each child assignment has an object to
            // land on.
            var configuration = new Configurations();
            configuration.PrinterControl = new PrinterControl();
            configuration.PrinterStatus = new PrinterStatus();
            configuration.PrinterStatus.Asb = new Asb();
            configuration.PrinterStatus.Nsb = new Nsb();
            configuration.PrinterButton = new PrinterButton();
            configuration.PrinterSensor = new PrinterSensor();
            // The black-mark part sits two levels under PrinterSensor, so TopSearch must exist
            // before TopSearchBlackMark is set.
            configuration.PrinterSensor.TopSearch = new TopSearch();
            configuration.PrinterSensor.TopSearch.TopSearchBlackMark = new BlackMark();
            configuration.PrinterSensor.PaperTaken = new PaperTaken();
            configuration.ReducedPrinting = new ReducedPrinting();
            // The Interface section gets two parts, General and Usb, each assigned after Interface
            // itself.
            configuration.Interface = new Interface();
            configuration.Interface.General = new General();
            configuration.Interface.Usb = new Usb();
            configuration.Character = new Character();
            // Sound is created even though no entry in this class is tagged with its category, so
            // the template always has every section.
            configuration.Sound = new Sound();
            configuration.Maintenance = new Maintenance();

            // The template list holds exactly one configuration object.
            starConfigurationFormat.Configurations.Add(configuration);

            return starConfigurationFormat;
        }

        /// <summary>
        /// Returns a fixed model name, regardless of the firmware version or the model passed to
        /// the constructor.
        /// </summary>
        public string GetJsonDeviceName()
        {
            return "mC-Label3";
        }
    }
}

/*
 * Describes the configurable settings of one printer model to the generic settings code behind
 * IStarConfigurationDataFactory. Each setting gets a category, a JSON key, a control kind, a
 * display label, a list of localized option strings and a position in that list. The constructor
 * stores the detail model and a parsed firmware version, and the detail model picks which power-on
 * and cover-close lists are used. Every public lookup rebuilds the whole name-to-setting table and
 * filters it by category or picks one entry by name. GetStarConfigurationFormat returns an empty
 * skeleton of section objects.
 */
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.StarConfigurationSettingsFn.Properties;
using MivaDex.StarConfigurationFormatHelpers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MivaDex.PrinterUtility.StarConfigurationSettingsFn
{
    /// <summary>
    /// Both fields are set once in the constructor and only read afterwards, so one instance
    /// answers every lookup for a single detail model and firmware version.
    /// </summary>
    class StarConfigDefined_mC_Label2 : IStarConfigurationDataFactory
    {
        /// <summary>
        /// Compared only against the two label models in GetDictoinary; any other value takes the
        /// option lists that include cutting.
        /// </summary>
        private PrinterDetailModel detailModel;
        /// <summary>
        /// Stays 0 when the constructor cannot parse the version text, and
        /// GetSupportStarConfigParamsByFwVersion reads 0 as an unknown version that selects the
        /// last listed row.
        /// </summary>
        private float fwVersion;

        /// <summary>
        /// Static combo-box descriptor with no extra control data. Only NOT_SUPPORTED uses it,
        /// because GetDictoinary declares a local ComboBox that hides this field inside that
        /// method.
        /// </summary>
        private static ControlItemInfo ComboBox = new ControlItemInfo(CONTROL_TYPE.COMBOBOX, null);

        // Star Printer Settings Items
        public StarConfigInfo NOT_SUPPORTED = new StarConfigInfo(CATEGORY.ALL, MivaDex.StarConfigurationFormatHelpers.JSON_KEY.NONE,
                                                                 ComboBox, string.Empty, new string[] { "not supported" }, 0, string.Empty);
        /// <summary>
        /// Option arrays are positional: the int passed after an array in GetDictoinary is an index
        /// into it. Here 0 is Disabled, which is what every ENABLE_DISABLE entry passes.
        /// </summary>
        public string[] ENABLE_DISABLE = { Resources.String_Value_Disabled, Resources.String_Value_Enabled };
        /// <summary>
        /// Same order as ENABLE_DISABLE, so index 0 is still Disabled and index 1 the alternative
        /// enabled label.
        /// </summary>
        public string[] ENABLE_DISABLE_67 = { Resources.String_Value_Disabled, Resources.String_Value_Enabled_67 };
        public string[] PRINT_STARTUP_CONTROL = { Resources.String_Value_Page, Resources.String_Value_Line };
        /// <summary>
        /// Ordered fastest first, so the 0 that PrintSpeed passes selects high speed.
        /// </summary>
        public string[] PRINT_SPEED = { Resources.String_Value_High_Speed, Resources.String_Value_Middle_Speed, Resources.String_Value_Low_Speed };
        /// <summary>
        /// Seven steps from +3 down to -3. Standard sits at index 3, the value PrintDensity passes
        /// in GetDictoinary.
        /// </summary>
        public string[] PRINT_DENSITY = { Resources.String_Value_plus_3, Resources.String_Value_plus_2, Resources.String_Value_plus_1, Resources.String_Value_Standard,
                                          Resources.String_Value_minus_1, Resources.String_Value_minus_2, Resources.String_Value_minus_3 };
        /// <summary>
        /// LineFeedAmount passes 0, which is the narrow entry, not Standard.
        /// </summary>
        public string[] LINE_FFED_AMOUNT = { Resources.String_Value_Narrow, Resources.String_Value_Standard };
        /// <summary>
        /// ProcessingAfterErrorRecovery passes 0, the discard entry.
        /// </summary>
        public string[] ERROR_RECOVERY = { Resources.String_Value_Discard, Resources.String_Value_Reprint };
        public string[] CUTTER_OPERATION = { Resources.String_Value_Enabled, Resources.String_Value_Feed_To_Cutter_Only, Resources.String_Value_Feed_To_TearoOff_Only };
        /// <summary>
        /// CutType passes 1 for this list, which lands on the partial-cut entry; 0 would be follow
        /// command and 2 full cut.
        /// </summary>
        public string[] CUT_TYPE = { Resources.String_Value_Follow_Command, Resources.String_Value_Partial_Cut, Resources.String_Value_Full_Cut };
        /// <summary>
        /// TopMargin passes 0, the 3 mm entry.
        /// </summary>
        public string[] TOP_MARGIN = { Resources.String_Value_3_mm, Resources.String_Value_10_mm };
        public string[] MULTI_FUNCTION_BUTTON = { Resources.String_Value_Disabled, Resources.String_Value_Feed, Resources.String_Value_One_Touch_Label };
        /// <summary>
        /// TopSearchSensor passes 0, the black-mark entry.
        /// </summary>
        public string[] SENSOR_TYPE = { Resources.String_Value_Black_Mark, Resources.String_Value_Gap };
        /// <summary>
        /// Full list used for models with a cutter; index 2 is the feed-and-cut choice.
        /// </summary>
        public string[] OPERATION_POWER_ON = { Resources.String_Value_Keep, Resources.String_Value_Feed, Resources.String_Value_Feed_Cut };
        /// <summary>
        /// The label-model variant drops feed-and-cut but keeps Keep at 0 and Feed at 1. An index
        /// below 2 therefore means the same choice in either list, and OperationPowerOn passes 0.
        /// </summary>
        public string[] OPERATION_POWER_ON_NO_CUTTER = { Resources.String_Value_Keep, Resources.String_Value_Feed };
        /// <summary>
        /// Feed at 0 and feed-and-cut at 1 for models with a cutter.
        /// </summary>
        public string[] OPERATION_COVER_CLOSE = { Resources.String_Value_Feed, Resources.String_Value_Feed_Cut };
        /// <summary>
        /// Only one entry, so 0 is the sole valid index; it matches position 0 of the full
        /// cover-close list.
        /// </summary>
        public string[] OPERATION_COVER_CLOSE_NO_CUTTER = { Resources.String_Value_Feed };
        /// <summary>
        /// Sixteen entries from 0 mm to 15 mm in 1 mm steps, so an index equals the length in
        /// millimetres. BlackMarkStopPositionAdjust also receives this array.
        /// </summary>
        public string[] BM_LENGTH_ADJUST = { Resources.String_Value_0_mm, Resources.String_Value_1_mm, Resources.String_Value_2_mm, Resources.String_Value_3_mm, Resources.String_Value_4_mm, Resources.String_Value_5_mm,
                                    Resources.String_Value_6_mm, Resources.String_Value_7_mm, Resources.String_Value_8_mm, Resources.String_Value_9_mm, Resources.String_Value_10_mm, Resources.String_Value_11_mm, Resources.String_Value_12_mm,
                                    Resources.String_Value_13_mm, Resources.String_Value_14_mm, Resources.String_Value_15_mm, };

        /// <summary>
        /// Index 0 turns the timeout off; 1 to 3 select 5, 10 and 30 minutes.
        /// </summary>
        public string[] PAPER_TAKEN_TIMEOUT = { Resources.String_Value_Disabled, Resources.String_Value_5_min, Resources.String_Value_10_min, Resources.String_Value_30_min };
        public string[] VERTICAL_PAPER_SAVING_LEVEL = new string[] { Resources.String_Value_Level_1 };
        /// <summary>
        /// Ten entries from 1 to 10 seconds, so the index is one less than the number of seconds.
        /// InterfaceLockTimeout passes 0, which means 1 second.
        /// </summary>
        public string[] INTERFACE_LOCK_TIMEOUT = { Resources.String_Value_1_sec, Resources.String_Value_2_sec, Resources.String_Value_3_sec, Resources.String_Value_4_sec, Resources.String_Value_5_sec, Resources.String_Value_6_sec,
                                                   Resources.String_Value_7_sec, Resources.String_Value_8_sec, Resources.String_Value_9_sec, Resources.String_Value_10_sec };
        /// <summary>
        /// CharacterCode passes 0, the single-byte entry, ahead of the multi-byte encodings.
        /// </summary>
        public string[] CHARACTER_CODE = { Resources.String_Value_Single_Byte, Resources.String_Value_GB18030, Resources.String_Value_BIG5, Resources.String_Value_Shift_JIS };
        public string[] SPECIAL_REGION = { Resources.String_Value_Standard, Resources.String_Value_Thai_1pass };
        /// <summary>
        /// Sixteen entries whose order is both display order and index order. Inserting an entry in
        /// the middle would shift the meaning of every later index.
        /// </summary>
        public string[] INTERNATIONAL_CHARACTER = { Resources.String_Value_USA, Resources.String_Value_France, Resources.String_Value_Germany, Resources.String_Value_UK, Resources.String_Value_Denmark_1, Resources.String_Value_Sweden,
                                                   Resources.String_Value_Italy, Resources.String_Value_Spain_1, Resources.String_Value_Japan, Resources.String_Value_Norway, Resources.String_Value_Denmark_2, Resources.String_Value_Spain_2,
                                                   Resources.String_Value_Latin_America, Resources.String_Value_Korea, Resources.String_Value_Ireland, Resources.String_Value_Legal };
        /// <summary>
        /// ZeroStyle passes 0, the normal zero.
        /// </summary>
        public string[] ZERO_STYLE = { Resources.String_Value_Normal_Zero, Resources.String_Value_Slashed_Zero };
        /// <summary>
        /// Shared by KanjiCharacterPitch and AnkCharacterPitch, both passing 0 for Standard.
        /// </summary>
        public string[] CHARACTER_PITCH = { Resources.String_Value_Standard, Resources.String_Value_Wide };
        /// <summary>
        /// Widest first, from 56.9 mm down to 15 mm with a few fractional stops. The 0 that
        /// PrintWidth passes therefore picks the widest setting.
        /// </summary>
        public string[] PRINT_WIDTH = { Resources.String_Value_56_9_mm, Resources.String_Value_56_mm, Resources.String_Value_55_mm, Resources.String_Value_54_mm, Resources.String_Value_53_mm, Resources.String_Value_52_5_mm,
                                        Resources.String_Value_52_mm, Resources.String_Value_51_mm, Resources.String_Value_50_8_mm, Resources.String_Value_50_mm, Resources.String_Value_49_mm, Resources.String_Value_48_7_mm,
                                        Resources.String_Value_48_mm, Resources.String_Value_47_mm, Resources.String_Value_46_mm, Resources.String_Value_45_mm, Resources.String_Value_44_mm, Resources.String_Value_43_mm,
                                        Resources.String_Value_42_mm, Resources.String_Value_41_mm, Resources.String_Value_40_mm, Resources.String_Value_39_mm, Resources.String_Value_38_mm, Resources.String_Value_37_mm,
                                        Resources.String_Value_36_mm, Resources.String_Value_35_mm, Resources.String_Value_34_5_mm, Resources.String_Value_34_mm, Resources.String_Value_33_mm, Resources.String_Value_32_mm,
                                        Resources.String_Value_31_mm, Resources.String_Value_30_mm, Resources.String_Value_29_mm, Resources.String_Value_28_mm, Resources.String_Value_27_mm, Resources.String_Value_26_mm,
                                        Resources.String_Value_25_mm, Resources.String_Value_24_mm, Resources.String_Value_23_mm, Resources.String_Value_22_mm, Resources.String_Value_21_mm, Resources.String_Value_20_mm,
                                        Resources.String_Value_19_mm, Resources.String_Value_18_mm, Resources.String_Value_17_mm, Resources.String_Value_16_mm, Resources.String_Value_15_mm };
        /// <summary>
        /// Forty-six entries ending with UTF-8 and a user-setting entry. CodePage passes 0, the
        /// normal entry, and any entry added before an existing one changes that entry's index.
        /// </summary>
        public string[] CODE_PAGE = { Resources.String_Value_CodePage_Normal, Resources.String_Value_CodePage_Katakana, Resources.String_Value_CodePage_437, Resources.String_Value_CodePage_858,
                                      Resources.String_Value_CodePage_852, Resources.String_Value_CodePage_860, Resources.String_Value_CodePage_861, Resources.String_Value_CodePage_863,
                                      Resources.String_Value_CodePage_865, Resources.String_Value_CodePage_866, Resources.String_Value_CodePage_855, Resources.String_Value_CodePage_857,
                                      Resources.String_Value_CodePage_862, Resources.String_Value_CodePage_864, Resources.String_Value_CodePage_737, Resources.String_Value_CodePage_851,
                                      Resources.String_Value_CodePage_869, Resources.String_Value_CodePage_928, Resources.String_Value_CodePage_772, Resources.String_Value_CodePage_774,
                                      Resources.String_Value_CodePage_874, Resources.String_Value_CodePage_1252, Resources.String_Value_CodePage_1250, Resources.String_Value_CodePage_1251,
                                      Resources.String_Value_CodePage_3840, Resources.String_Value_CodePage_3841, Resources.String_Value_CodePage_3843, Resources.String_Value_CodePage_3844,
                                      Resources.String_Value_CodePage_3845, Resources.String_Value_CodePage_3846, Resources.String_Value_CodePage_3847, Resources.String_Value_CodePage_3848,
                                      Resources.String_Value_CodePage_1001, Resources.String_Value_CodePage_2001, Resources.String_Value_CodePage_3001, Resources.String_Value_CodePage_3002,
                                      Resources.String_Value_CodePage_3011, Resources.String_Value_CodePage_3012, Resources.String_Value_CodePage_3021, Resources.String_Value_CodePage_3041,
                                      Resources.String_Value_CodePage_Thai_42, Resources.String_Value_CodePage_Thai_11, Resources.String_Value_CodePage_Thai_13, Resources.String_Value_CodePage_Thai_18,
                                      Resources.String_Value_CodePage_UTF_8, Resources.String_Value_CodePage_UserSetting };

        /// <summary>
        /// Index 0, which UsbCFunction passes, is the combined power and communication mode.
        /// </summary>
        public string[] USB_C_FUNCTION = { Resources.String_Value_Power_Communication, Resources.String_Value_Power, Resources.String_Value_Communication };

        /// <summary>
        /// Takes the firmware version as text and parses it once here, so later comparisons work on
        /// a float.
        /// </summary>
        public StarConfigDefined_mC_Label2(PrinterDetailModel detailModel, string fwVersionString)
        {
            this.detailModel = detailModel;

            // Any parse failure, including null or non-numeric text, is swallowed and leaves
            // fwVersion at 0. Later code treats that as an unknown version rather than an error.
            // float.Parse reads the text with the current culture's number format.
            try { this.fwVersion = float.Parse(fwVersionString); }
            catch (Exception) { /* Through */ }
        }

        /// <summary>
        /// Returns the settings of one category, for example to fill one page of controls. The set
        /// holds StarConfigInfo objects newly built for this call.
        /// </summary>
        public HashSet<StarConfigInfo> GetStarConfigDataList(CATEGORY category)
        {
            HashSet<StarConfigInfo> ControlItems = new HashSet<StarConfigInfo>();
            // The full table is built once per call, before filtering, even when only one category
            // is wanted.
            foreach (StarConfigInfo item in GetDictoinary().Values)
            {
                // Plain equality on the tag: CATEGORY.ALL has no special meaning here. Since no
                // table entry is tagged ALL, asking for ALL gives an empty set, and so does any
                // category with no entries; the result is never null.
                if (item.CategoryTag == category)
                {
                    // Whether two entries count as duplicates depends on how StarConfigInfo
                    // defines equality. HashSet enumeration order is not guaranteed, so callers
                    // should not rely on table order.
                    ControlItems.Add(item);
                }
            }

            return ControlItems;
        }

        /// <summary>
        /// Builds the table of every supported setting, keyed by the name GetStarConfigData looks
        /// up. Nothing is cached, so each call allocates every entry again.
        /// </summary>
        private Dictionary<string, StarConfigInfo> GetDictoinary()
        {
            // The two label models get the shorter power-on and cover-close lists without
            // feed-and-cut; every other detail model gets the full lists.
            bool isLBL = detailModel == PrinterDetailModel.MCL21CI_LBL || detailModel == PrinterDetailModel.MCL21CWBI_LBL;

            // Local descriptor that hides the static ComboBox field within this method. Every
            // combo entry below gets this fresh object, while NOT_SUPPORTED keeps the static one.
            ControlItemInfo ComboBox = new ControlItemInfo(CONTROL_TYPE.COMBOBOX, null);
            // Numeric spinner bounded from -10 to 300 in 0.5 steps, so from -10 it moves to -9.5,
            // -9.0 and on up to 300. Only BlackMarkStopPositionAdjust uses it, and that entry also
            // passes the unit text mm.
            ControlItemInfo NumericUpDown = new ControlItemInfo(CONTROL_TYPE.NUMERIC_UPDOWN, new NumericUpDownInfo(maximum: 300.0M, minimum: -10.0M, step: 0.5M));

            // The collection initializer calls Add for each pair, so a repeated key string would
            // throw ArgumentException every time this method runs. Keys are the names callers pass
            // to GetStarConfigData; the JSON_KEY in each entry is a separate identifier.
            return new Dictionary<string, StarConfigInfo>
            {
                { "PrintWidth",                             new StarConfigInfo(CATEGORY.PRINTER_CONTROL,    JSON_KEY.print_width,                             ComboBox, Resources.String_Key_Print_Width,                             PRINT_WIDTH,          0)                },
                { "PrintStartupControl",                    new StarConfigInfo(CATEGORY.PRINTER_CONTROL,    JSON_KEY.print_startup_control,                   ComboBox, Resources.String_Key_Print_Startup_Control,                   PRINT_STARTUP_CONTROL, 0 )                },
                { "PrintSpeed",                             new StarConfigInfo(CATEGORY.PRINTER_CONTROL,    JSON_KEY.print_speed,                             ComboBox, Resources.String_Key_Print_Speed,                             PRINT_SPEED, 0)                   },
                { "ReversePrinting",                        new StarConfigInfo(CATEGORY.PRINTER_CONTROL,    JSON_KEY.reverse_printing,                        ComboBox, Resources.String_Key_Reverse_Printing,                        ENABLE_DISABLE, 0)                },
                { "PrintDensity",                           new StarConfigInfo(CATEGORY.PRINTER_CONTROL,    JSON_KEY.print_density,                           ComboBox, Resources.String_Key_Print_Density,                           PRINT_DENSITY, 3)                 },
                { "LineFeedAmount",                         new StarConfigInfo(CATEGORY.PRINTER_CONTROL,    JSON_KEY.line_feed_amount,                        ComboBox, Resources.String_Key_Line_Feed_Amount,                        LINE_FFED_AMOUNT, 0)              },
                { "ProcessingAfterErrorRecovery",           new StarConfigInfo(CATEGORY.PRINTER_CONTROL,    JSON_KEY.processing_after_error_recovery,         ComboBox, Resources.String_Key_Processing_After_Error_Recovery,         ERROR_RECOVERY, 0)                },
                { "CutterOperation",                        new StarConfigInfo(CATEGORY.PRINTER_CONTROL,    JSON_KEY.cutter_operation,                        ComboBox, Resources.String_Key_Cutter_Operation,                        CUTTER_OPERATION, 0)              },
                { "CutType",                                new StarConfigInfo(CATEGORY.PRINTER_CONTROL,    JSON_KEY.cut_type,                                ComboBox, Resources.String_Key_Cut_Type,                                CUT_TYPE, 1)                      },
                { "TopMargin",                              new StarConfigInfo(CATEGORY.PRINTER_CONTROL,    JSON_KEY.top_margin,                              ComboBox, Resources.String_Key_Top_Margin,                              TOP_MARGIN, 0)                    },

                { "ASBEthernet",                            new StarConfigInfo(CATEGORY.PRINTER_STATUS,     JSON_KEY.asb_ethernet,                            ComboBox, Resources.String_Key_ASB_Ethernet,                            ENABLE_DISABLE, 0)                },
                { "ASBWlan",                                new StarConfigInfo(CATEGORY.PRINTER_STATUS,     JSON_KEY.asb_wlan,                                ComboBox, Resources.String_Key_ASB_Wlan,                                ENABLE_DISABLE, 0)                },
                { "ASBBluetooth",                           new StarConfigInfo(CATEGORY.PRINTER_STATUS,     JSON_KEY.asb_bluetooth,                           ComboBox, Resources.String_Key_ASB_Bluetooth,                           ENABLE_DISABLE, 0)                },
                { "ASBUsbBC",                               new StarConfigInfo(CATEGORY.PRINTER_STATUS,     JSON_KEY.asb_usbb_usbc,                           ComboBox, Resources.String_Key_ASB_USB_B_USB_C,                         ENABLE_DISABLE, 0)                },

                { "NSBEthernet",                            new StarConfigInfo(CATEGORY.PRINTER_STATUS,     JSON_KEY.nsb_ethernet,                            ComboBox, Resources.String_Key_NSB_Ethernet,                            ENABLE_DISABLE, 0)                },
                { "NSBWlan",                                new StarConfigInfo(CATEGORY.PRINTER_STATUS,     JSON_KEY.nsb_wlan,                                ComboBox, Resources.String_Key_NSB_Wlan,                                ENABLE_DISABLE, 0)                },
                { "NSBUsbBC",                               new StarConfigInfo(CATEGORY.PRINTER_STATUS,     JSON_KEY.nsb_usbb_usbc,                           ComboBox, Resources.String_Key_NSB_USB_B_USB_C,                         ENABLE_DISABLE, 0)                },

                { "PowerButton",                            new StarConfigInfo(CATEGORY.PRINTER_BUTTON,     JSON_KEY.power_button,                            ComboBox, Resources.String_Key_Power_Button,                            ENABLE_DISABLE, 0)                },
                { "TopSearchControl",                       new StarConfigInfo(CATEGORY.PRINTER_SENSOR,     JSON_KEY.top_search_control,                      ComboBox, Resources.String_Key_Top_Search_Control,                      ENABLE_DISABLE, 0)                },
                { "TopSearchSensor",                        new StarConfigInfo(CATEGORY.PRINTER_SENSOR,     JSON_KEY.top_search_sensor,                       ComboBox, Resources.String_Key_Top_Search_Sensor,                       SENSOR_TYPE, 0)                   },
                { "OperationPowerOn",                       new StarConfigInfo(CATEGORY.PRINTER_SENSOR,     JSON_KEY.operation_power_on,                      ComboBox, Resources.String_Key_Operation_at_Power_On,                   (isLBL ? OPERATION_POWER_ON_NO_CUTTER : OPERATION_POWER_ON), 0) },
                { "OperationCoverClose",                    new StarConfigInfo(CATEGORY.PRINTER_SENSOR,     JSON_KEY.operation_cover_close,                   ComboBox, Resources.String_Key_Operation_at_Cover_Close,                (isLBL ? OPERATION_COVER_CLOSE_NO_CUTTER : OPERATION_COVER_CLOSE), 0) },
                { "BlackMarkMarkLengthAdjust",              new StarConfigInfo(CATEGORY.PRINTER_SENSOR,     JSON_KEY.bm_length_correction,                    ComboBox, Resources.String_Key_Black_Mark_Length_Correction,            BM_LENGTH_ADJUST, 0)              },
                { "BlackMarkStopPositionAdjust",            new StarConfigInfo(CATEGORY.PRINTER_SENSOR,     JSON_KEY.bm_cut_position_correction,              NumericUpDown, Resources.String_Key_Black_Mark_Cut_Position_Correction,  BM_LENGTH_ADJUST, 0, "mm")                       },
                { "PaperTakenControl",                      new StarConfigInfo(CATEGORY.PRINTER_SENSOR,     JSON_KEY.pt_control,                              ComboBox, Resources.String_Key_Paper_Taken_Control,                     ENABLE_DISABLE, 0)                },
                { "PaperTakenTimeout",                      new StarConfigInfo(CATEGORY.PRINTER_SENSOR,     JSON_KEY.pt_time_out,                             ComboBox, Resources.String_Key_Paper_Taken_Timeout,                     PAPER_TAKEN_TIMEOUT, 0)           },
                { "PaperTakenStatus",                       new StarConfigInfo(CATEGORY.PRINTER_SENSOR,     JSON_KEY.pt_status,                               ComboBox, Resources.String_Key_Paper_Taken_Status,                      ENABLE_DISABLE, 0)                },
                { "PaperTakenLed",                          new StarConfigInfo(CATEGORY.PRINTER_SENSOR,     JSON_KEY.pt_lamp,                                 ComboBox, Resources.String_Key_Paper_Taken_LED,                         ENABLE_DISABLE, 0)                },

                { "HorizontalPaperSaving",                  new StarConfigInfo(CATEGORY.REDUCED_PRINTING,   JSON_KEY.horizontal_paper_saving_level,           ComboBox, Resources.String_Key_Horizontal_Paper_Saving,                 ENABLE_DISABLE, 0)                },
                { "VerticalPaperSaving",                    new StarConfigInfo(CATEGORY.REDUCED_PRINTING,   JSON_KEY.vertical_paper_saving_level,             ComboBox, Resources.String_Key_Vertical_Paper_Saving,                   ENABLE_DISABLE, 0)                },

                { "InterfaceLockTimeout",                   new StarConfigInfo(CATEGORY.INTERFACE,          JSON_KEY.if_if_lock_time,                         ComboBox, Resources.String_Key_IF_Switch_Wating_Time,                   INTERFACE_LOCK_TIMEOUT, 0)        },
                { "CommunicationDetection",                 new StarConfigInfo(CATEGORY.INTERFACE,          JSON_KEY.if_auto_switch,                          ComboBox, Resources.String_Key_Hardware_Connection_Check_Data_Timeout,  ENABLE_DISABLE, 0)                },
                { "UsbCFunction",                           new StarConfigInfo(CATEGORY.INTERFACE,          JSON_KEY.usb_c,                                   ComboBox, Resources.String_Key_USB_C_Function,                          USB_C_FUNCTION, 0)                },

                { "CharacterCode",                          new StarConfigInfo(CATEGORY.CHARACTER,          JSON_KEY.kanji_code,                              ComboBox, Resources.String_Key_Character_Code,                          CHARACTER_CODE, 0)                },
                { "SpecialRegion",                          new StarConfigInfo(CATEGORY.CHARACTER,          JSON_KEY.special_region,                          ComboBox, Resources.String_Key_Special_Region,                          SPECIAL_REGION, 0)                },
                { "InternationalCharacter",                 new StarConfigInfo(CATEGORY.CHARACTER,          JSON_KEY.international_char_set,                  ComboBox, Resources.String_Key_International_Character,                INTERNATIONAL_CHARACTER, 0)       },
                { "LargeFont",                              new StarConfigInfo(CATEGORY.CHARACTER,          JSON_KEY.large_font,                              ComboBox, Resources.String_Key_Large_Font,                              ENABLE_DISABLE, 0)                },
                { "CodePage",                               new StarConfigInfo(CATEGORY.CHARACTER,          JSON_KEY.code_page,                               ComboBox, Resources.String_Key_Code_Page,                               CODE_PAGE, 0)                     },
                { "ZeroStyle",                              new StarConfigInfo(CATEGORY.CHARACTER,          JSON_KEY.zero_style,                              ComboBox, Resources.String_Key_Zero_Character_Font,                     ZERO_STYLE, 0)                    },
                { "KanjiCharacterPitch",                    new StarConfigInfo(CATEGORY.CHARACTER,          JSON_KEY.kanji_character_pitch,                   ComboBox, Resources.String_Key_Kanji_Character_Pitch,                   CHARACTER_PITCH, 0)               },
                { "AnkCharacterPitch",                      new StarConfigInfo(CATEGORY.CHARACTER,          JSON_KEY.ank_character_pitch,                     ComboBox, Resources.String_Key_Ank_Character_Pitch,                     CHARACTER_PITCH, 0)               },

                { "MaintenanceCleaningNotificationLED",         new StarConfigInfo(CATEGORY.MAINTENANCE,    JSON_KEY.cleaning_notification_led,               ComboBox, Resources.String_Key_Cleaning_Notification_Led,               ENABLE_DISABLE, 0)              },
                { "MaintenanceCleaningNotificationPrint",       new StarConfigInfo(CATEGORY.MAINTENANCE,    JSON_KEY.cleaning_notification_print,             ComboBox, Resources.String_Key_Cleaning_Notification_Print,             ENABLE_DISABLE, 0)              },
                { "MaintenanceCleaningNotificationStatus",      new StarConfigInfo(CATEGORY.MAINTENANCE,    JSON_KEY.cleaning_notification_status,            ComboBox, Resources.String_Key_Cleaning_Notification_Status,            ENABLE_DISABLE, 0)              },
                { "MaintenanceReplacementNotificationLED",      new StarConfigInfo(CATEGORY.MAINTENANCE,    JSON_KEY.replacement_notification_led,            ComboBox, Resources.String_Key_Replacement_Notification_Led,            ENABLE_DISABLE, 0)              },
                { "MaintenanceReplacementNotificationPrint",    new StarConfigInfo(CATEGORY.MAINTENANCE,    JSON_KEY.replacement_notification_print,          ComboBox, Resources.String_Key_Replacement_Notification_Print,          ENABLE_DISABLE, 0)              },
                { "MaintenanceReplacementNotificationStatus",   new StarConfigInfo(CATEGORY.MAINTENANCE,    JSON_KEY.replacement_notification_status,         ComboBox, Resources.String_Key_Replacement_Notification_Status,         ENABLE_DISABLE, 0)              },
            };
        }

        /// <summary>
        /// Each row's first string is a firmware version and the rest are parameters. The method
        /// returns the parameters of the first row whose version is at least fwVersion. If no row
        /// qualifies, or fwVersion is 0, the loop runs out and the last row's parameters come back.
        /// </summary>
        private string[] GetSupportStarConfigParamsByFwVersion(List<string[]> starConfigList)
        {
            // Null survives only for an empty list, because every loop pass overwrites this before
            // any check.
            string[] starConfigInfo = null;

            // include FW_VERSION_XXX.
            foreach (string[] starConfigInfoByVersion in starConfigList)
            {
                // Read outside the try block, so a zero-length row throws IndexOutOfRangeException
                // out of the method instead of being skipped.
                string fwKey = starConfigInfoByVersion[0];
                // Assigned before the version test so that a break leaves this row's parameters in
                // place. A row holding only its version yields an empty array.
                starConfigInfo = starConfigInfoByVersion.Skip(1).ToArray();

                try
                {
                    // A version that does not parse goes to the catch and on to the next row. If
                    // it is the last row, its parameters are still returned because they were
                    // assigned above.
                    float configFwVersion = float.Parse(fwKey);

                    // Example: with rows 1.0, 2.0 and 3.0 and fwVersion 1.5, the loop passes 1.0
                    // and stops at 2.0, returning that row. With fwVersion 4.0 nothing stops the
                    // loop, so the 3.0 row is returned. Because the test is >=, an exact match
                    // such as 2.0 against 2.0 also stops there.
                    if (fwVersion == 0.0) { continue; }
                    else if (configFwVersion >= fwVersion) { break; }
                }
                catch (Exception) { /* Through */ }
            }

            return starConfigInfo;
        }

        /// <summary>
        /// Looks up one setting by its table key, building the whole table to do so.
        /// </summary>
        public StarConfigInfo GetStarConfigData(string keyName)
        {
            StarConfigInfo starConfigInfo;
            // Unknown names get the shared NOT_SUPPORTED instance rather than null, so callers
            // always receive an object. That instance is not in the table, so
            // GetStarConfigDataList never returns it. Matching uses the dictionary's default
            // case-sensitive ordinal comparer, and a null name makes TryGetValue throw
            // ArgumentNullException.
            if (!GetDictoinary().TryGetValue(keyName, out starConfigInfo)) { starConfigInfo = NOT_SUPPORTED; }
            return starConfigInfo;
        }

        /// <summary>
        /// Returns a configuration document with one Configurations entry whose section objects
        /// exist but hold no setting values; nothing from the table is copied in.
        /// </summary>
        public StarConfigurationFormat GetStarConfigurationFormat()
        {
            StarConfigurationFormat starConfigFormat = new StarConfigurationFormat
            {
                Configurations = new List<Configurations>()
            };

            // Top-level sections must exist first because the nested objects below are assigned
            // onto them. Setting PrinterStatus.Asb before PrinterStatus existed would throw
            // NullReferenceException.
            Configurations configurations = new Configurations
            {
                PrinterControl = new MivaDex.StarConfigurationFormatHelpers.PrinterControl(),
                PrinterStatus = new MivaDex.StarConfigurationFormatHelpers.PrinterStatus(),
                PrinterButton = new MivaDex.StarConfigurationFormatHelpers.PrinterButton(),
                PrinterSensor = new MivaDex.StarConfigurationFormatHelpers.PrinterSensor(),
                ReducedPrinting = new MivaDex.StarConfigurationFormatHelpers.ReducedPrinting(),
                Interface = new MivaDex.StarConfigurationFormatHelpers.Interface(),
                Character = new MivaDex.StarConfigurationFormatHelpers.Character(),
                Sound = new MivaDex.StarConfigurationFormatHelpers.Sound(),
                Maintenance = new MivaDex.StarConfigurationFormatHelpers.Maintenance()
            };

            // Only some sub-groups are pre-created: the ASB and NSB status groups, the top-search
            // and paper-taken sensor groups, and the general and USB interface groups.
            configurations.PrinterStatus.Asb = new MivaDex.StarConfigurationFormatHelpers.Asb();
            configurations.PrinterStatus.Nsb = new MivaDex.StarConfigurationFormatHelpers.Nsb();
            configurations.PrinterSensor.TopSearch = new MivaDex.StarConfigurationFormatHelpers.TopSearch();
            // Depends on TopSearch having been assigned just above; reversing those two
            // assignments would dereference null.
            configurations.PrinterSensor.TopSearch.TopSearchBlackMark = new MivaDex.StarConfigurationFormatHelpers.BlackMark();
            configurations.PrinterSensor.PaperTaken = new MivaDex.StarConfigurationFormatHelpers.PaperTaken();
            configurations.Interface.General = new MivaDex.StarConfigurationFormatHelpers.General();
            configurations.Interface.Usb = new MivaDex.StarConfigurationFormatHelpers.Usb();

            // The list holds exactly one Configurations object. The whole structure is new on each
            // call, so filling it in does not affect later calls.
            starConfigFormat.Configurations.Add(configurations);

            return starConfigFormat;
        }

        /// <summary>
        /// Returns the fixed device name regardless of detailModel, so label and non-label variants
        /// report the same name.
        /// </summary>
        public string GetJsonDeviceName()
        {
            return "mC-Label2";
        }
    }
}

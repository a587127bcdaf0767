/*
 * Converts between the printer configuration JSON held in StarConfigurationFormat and the values a
 * user sees, and builds or edits that JSON to be written back. Static tables map JSON_KEY members
 * to dotted paths under configurations[0], map raw JSON values to localized display strings, and
 * map localized strings back to raw values per path. The instance methods parse or serialize with
 * Newtonsoft.Json and edit either the model or a JObject tree. Most of the methods that write JSON
 * finish by pruning nulls and empty containers through RemoveNullValues and then emit compact
 * text. Methods that take a jsonKeyPath expect a path relative to configurations[0], in the form
 * GetJsonPath returns, and the only state an instance holds is the two cultures it captures when
 * created.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using MivaDex.StarConfigurationFormatHelpers.Properties;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace MivaDex.StarConfigurationFormatHelpers
{
    /// <summary>
    /// Keeps no per-call state: each method works only on its arguments and the static tables, so
    /// one instance can serve several calls in any order. Paths taken by GetJsonValue, CreateJson
    /// and GetJsonValueFromDictionary are written relative to the first configurations element, not
    /// to the document root, so printer_control.print_speed means
    /// configurations[0].printer_control.print_speed. Values move in two forms: the raw JSON value,
    /// such as 72mm or enabled, and the localized text read from Resources. The static tables
    /// convert between these two forms in each direction.
    /// </summary>
    public class JsonUtil
    {
        // State
        private readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        /// <summary>
        /// Both culture fields are filled from the creating thread while the instance is being
        /// constructed, before the constructor body runs. They therefore hold the culture and UI
        /// culture that were current at construction time. The constructor writes them back onto
        /// the current thread, and no other member of the class reads them.
        /// </summary>
        private readonly CultureInfo uiculture = Thread.CurrentThread.CurrentUICulture;

        // Global
        private static readonly Dictionary<JSON_KEY, string> jsonPathDictionary = new Dictionary<JSON_KEY, string>()
        {
            { JSON_KEY.UNDEFINED, string.Empty },
            { JSON_KEY.MEDIA_TYPE, "printer_control.media_type" },
            { JSON_KEY.PRINT_WIDTH, "printer_control.print_width" },
            { JSON_KEY.REVERSE_PRINTING, "printer_control.reverse_printing" },
            { JSON_KEY.PRINT_STARTUP_CONTROL, "printer_control.print_startup_control" },
            { JSON_KEY.PRINT_SPEED, "printer_control.print_speed" },
            { JSON_KEY.PRINT_DENSITY, "printer_control.print_density" },
            { JSON_KEY.LINE_FEED_AMOUNT, "printer_control.line_feed_amount" },
            { JSON_KEY.PROCESSING_AFTER_ERROR_RECOVERY, "printer_control.processing_after_error_recovery" },
            { JSON_KEY.CUTTER_OPERATION, "printer_control.cutter_operation" },
            { JSON_KEY.CUT_TYPE, "printer_control.cut_type" },
            { JSON_KEY.TOP_MARGIN, "printer_control.top_margin" },
            { JSON_KEY.SPOOLER, "printer_control.spooler" },
            { JSON_KEY.ASB_ETHERNET, "printer_status.asb.ethernet" },
            { JSON_KEY.ASB_WLAN, "printer_status.asb.wlan" },
            { JSON_KEY.ASB_BLUETOOTH, "printer_status.asb.bluetooth" },
            { JSON_KEY.ASB_USB_A, "printer_status.asb.usb_a" },
            { JSON_KEY.ASB_USB_B_C, "printer_status.asb.usb_b_c" },
            { JSON_KEY.ASB_USB_SERIAL, "printer_status.asb.usb_serial" },
            { JSON_KEY.NSB_ETHERNET, "printer_status.nsb.ethernet" },
            { JSON_KEY.NSB_WLAN, "printer_status.nsb.wlan" },
            { JSON_KEY.NSB_USB_B_C, "printer_status.nsb.usb_b_c" },
            { JSON_KEY.MULTI_FUNCTION_BUTTON, "printer_button.multi_function_button" },
            { JSON_KEY.FEED_BUTTON, "printer_button.feed_button" },
            { JSON_KEY.POWER_BUTTON, "printer_button.power_button" },
            { JSON_KEY.NEAR_END, "printer_sensor.near_end" },
            { JSON_KEY.TOP_SEARCH_CONTROL, "printer_sensor.top_search.control" },
            { JSON_KEY.TOP_SEARCH_SENSOR, "printer_sensor.top_search.sensor" },
            { JSON_KEY.OPERATION_POWER_ON, "printer_sensor.top_search.power_on" },
            { JSON_KEY.OPERATION_COVER_CLOSE, "printer_sensor.top_search.cover_close" },
            { JSON_KEY.BLACK_MARK_MARK_LENGTH_ADJUST, "printer_sensor.top_search.black_mark.mark_length_adjust" },
            { JSON_KEY.BLACK_MARK_STOP_POSITION_ADJUST, "printer_sensor.top_search.black_mark.stop_position_adjust" },
            { JSON_KEY.PAPER_TAKEN_CONTROL, "printer_sensor.paper_taken.control" },
            { JSON_KEY.PAPER_TAKEN_TIMEOUT, "printer_sensor.paper_taken.timeout" },
            { JSON_KEY.PAPER_TAKEN_ALARM, "printer_sensor.paper_taken.alarm" },
            { JSON_KEY.PAPER_TAKEN_STATUS, "printer_sensor.paper_taken.status" },
            { JSON_KEY.PAPER_TAKEN_LED, "printer_sensor.paper_taken.led" },
            { JSON_KEY.HORIZONTAL_REDUCED_PRINTING, "reduced_printing.horizontal_reduced_printing" },
            { JSON_KEY.VERTICAL_REDUCED_PRINTING, "reduced_printing.vertical_reduced_printing" },
            { JSON_KEY.BARCODE_REDUCED_PRINTING, "reduced_printing.barcode_reduced_printing" },
            { JSON_KEY.HORIZONTAL_PAPER_SAVING, "reduced_printing.horizontal_paper_saving" },
            { JSON_KEY.VERTICAL_PAPER_SAVING, "reduced_printing.vertical_paper_saving" },
            { JSON_KEY.VERTICAL_PAPER_SAVING_LEVEL, "reduced_printing.vertical_paper_saving_level" },
            { JSON_KEY.INTERFACE_LOOK_TIMEOUT, "interface.general.interface_lock_timeout" },
            { JSON_KEY.COMMUNICATION_DETECTION, "interface.general.communication_detection" },
            { JSON_KEY.USB_C_FUNCTION, "interface.usb.usb_c_function" },
            { JSON_KEY.CHARACTER_CODE, "character.character_code" },
            { JSON_KEY.SPECIAL_REGION, "character.special_region" },
            { JSON_KEY.INTERNATIONAL_CHARACTER, "character.international_character" },
            { JSON_KEY.LARGE_FONT, "character.large_font" },
            { JSON_KEY.CODE_PAGE, "character.code_page" },
            { JSON_KEY.ZERO_STYLE, "character.zero_style" },
            { JSON_KEY.KANJI_CHARACTER_PITCH, "character.kanji_character_pitch" },
            { JSON_KEY.ANK_CHARACTER_PITCH, "character.ank_character_pitch" },
            { JSON_KEY.ERROR_SOUND_PLAYBACK_FUNCTION, "sound.error_sound_playback_function" },
            { JSON_KEY.TETHERLAN, "tetherlan.control" },
            { JSON_KEY.CLEANING_NOTIFICATION_LED, "maintenance.cleaning_notification_led" },
            { JSON_KEY.CLEANING_NOTIFICATION_PRINT, "maintenance.cleaning_notification_print" },
            { JSON_KEY.CLEANING_NOTIFICATION_STATUS, "maintenance.cleaning_notification_status" },
            { JSON_KEY.REPLACEMENT_NOTIFICATION_LED, "maintenance.replacement_notification_led" },
            { JSON_KEY.REPLACEMENT_NOTIFICATION_PRINT, "maintenance.replacement_notification_print" },
            { JSON_KEY.REPLACEMENT_NOTIFICATION_STATUS, "maintenance.replacement_notification_status" }
        };

        /// <summary>
        /// Reverse-lookup table for GetJsonValueFromStarConfigInfoList. Each StarConfigInfo pairs a
        /// dotted key path, the raw value written into the JSON, and the localized text shown for
        /// it. Order matters, because the lookup returns the first entry whose key contains the
        /// requested path and whose localized text matches. Several keys share texts such as the
        /// Disabled and Enabled strings, and the top search setting appears under two paths,
        /// printer_sensor.top_search and printer_sensor.top_search.control. The localized strings
        /// are read from Resources once, when the static fields are initialized, and are never
        /// refreshed afterwards.
        /// </summary>
        private static readonly List<StarConfigInfo> starConfigInfoUsingUtilityList = new List<StarConfigInfo>
        {
            // print_width
            new StarConfigInfo
            {
                // This key path is the same string jsonPathDictionary holds for
                // JSON_KEY.PRINT_WIDTH, so the path GetJsonPath returns finds these entries. The
                // print_width block lists whole millimetres from 72 down to 15, followed by the
                // fractional widths 34.5, 48.7, 50.8, 52.5 and 56.9. Each raw value here uses the
                // same Resources string as the jsonValueAndLocalizeDictionary entry for that
                // value. Because of that, text produced by GetLocalizedJsonValue for 72mm compares
                // equal here and maps back to 72mm.
                JsonKey = "printer_control.print_width",
                JsonValue = "72mm",
                JsonLocalizedValue = Resources.String_Value_72_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "71mm",
                JsonLocalizedValue = Resources.String_Value_71_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "70mm",
                JsonLocalizedValue = Resources.String_Value_70_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "69mm",
                JsonLocalizedValue = Resources.String_Value_69_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "68mm",
                JsonLocalizedValue = Resources.String_Value_68_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "67mm",
                JsonLocalizedValue = Resources.String_Value_67_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "66mm",
                JsonLocalizedValue = Resources.String_Value_66_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "65mm",
                JsonLocalizedValue = Resources.String_Value_65_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "64mm",
                JsonLocalizedValue = Resources.String_Value_64_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "63mm",
                JsonLocalizedValue = Resources.String_Value_63_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "62mm",
                JsonLocalizedValue = Resources.String_Value_62_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "61mm",
                JsonLocalizedValue = Resources.String_Value_61_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "60mm",
                JsonLocalizedValue = Resources.String_Value_60_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "59mm",
                JsonLocalizedValue = Resources.String_Value_59_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "58mm",
                JsonLocalizedValue = Resources.String_Value_58_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "57mm",
                JsonLocalizedValue = Resources.String_Value_57_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "56mm",
                JsonLocalizedValue = Resources.String_Value_56_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "55mm",
                JsonLocalizedValue = Resources.String_Value_55_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "54mm",
                JsonLocalizedValue = Resources.String_Value_54_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "53mm",
                JsonLocalizedValue = Resources.String_Value_53_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "52mm",
                JsonLocalizedValue = Resources.String_Value_52_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "51mm",
                JsonLocalizedValue = Resources.String_Value_51_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "50mm",
                JsonLocalizedValue = Resources.String_Value_50_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "49mm",
                JsonLocalizedValue = Resources.String_Value_49_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "48mm",
                JsonLocalizedValue = Resources.String_Value_48_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "47mm",
                JsonLocalizedValue = Resources.String_Value_47_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "46mm",
                JsonLocalizedValue = Resources.String_Value_46_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "45mm",
                JsonLocalizedValue = Resources.String_Value_45_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "44mm",
                JsonLocalizedValue = Resources.String_Value_44_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "43mm",
                JsonLocalizedValue = Resources.String_Value_43_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "42mm",
                JsonLocalizedValue = Resources.String_Value_42_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "41mm",
                JsonLocalizedValue = Resources.String_Value_41_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "40mm",
                JsonLocalizedValue = Resources.String_Value_40_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "39mm",
                JsonLocalizedValue = Resources.String_Value_39_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "38mm",
                JsonLocalizedValue = Resources.String_Value_38_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "37mm",
                JsonLocalizedValue = Resources.String_Value_37_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "36mm",
                JsonLocalizedValue = Resources.String_Value_36_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "35mm",
                JsonLocalizedValue = Resources.String_Value_35_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "34mm",
                JsonLocalizedValue = Resources.String_Value_34_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "33mm",
                JsonLocalizedValue = Resources.String_Value_33_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "32mm",
                JsonLocalizedValue = Resources.String_Value_32_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "31mm",
                JsonLocalizedValue = Resources.String_Value_31_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "30mm",
                JsonLocalizedValue = Resources.String_Value_30_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "29mm",
                JsonLocalizedValue = Resources.String_Value_29_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "28mm",
                JsonLocalizedValue = Resources.String_Value_28_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "27mm",
                JsonLocalizedValue = Resources.String_Value_27_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "26mm",
                JsonLocalizedValue = Resources.String_Value_26_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "25mm",
                JsonLocalizedValue = Resources.String_Value_25_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "24mm",
                JsonLocalizedValue = Resources.String_Value_24_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "23mm",
                JsonLocalizedValue = Resources.String_Value_23_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "22mm",
                JsonLocalizedValue = Resources.String_Value_22_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "21mm",
                JsonLocalizedValue = Resources.String_Value_21_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "20mm",
                JsonLocalizedValue = Resources.String_Value_20_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "19mm",
                JsonLocalizedValue = Resources.String_Value_19_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "18mm",
                JsonLocalizedValue = Resources.String_Value_18_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "17mm",
                JsonLocalizedValue = Resources.String_Value_17_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "16mm",
                JsonLocalizedValue = Resources.String_Value_16_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "15mm",
                JsonLocalizedValue = Resources.String_Value_15_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "34.5mm",
                JsonLocalizedValue = Resources.String_Value_34_5_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "48.7mm",
                JsonLocalizedValue = Resources.String_Value_48_7_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "50.8mm",
                JsonLocalizedValue = Resources.String_Value_50_8_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "52.5mm",
                JsonLocalizedValue = Resources.String_Value_52_5_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_width",
                JsonValue = "56.9mm",
                JsonLocalizedValue = Resources.String_Value_56_9_mm
            },

            new StarConfigInfo
            {
                JsonKey = "printer_control.reverse_printing",
                JsonValue = "disabled",
                JsonLocalizedValue = Resources.String_Value_Disabled
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.reverse_printing",
                JsonValue = "enabled",
                JsonLocalizedValue = Resources.String_Value_Enabled
            },

            // print_startup_control
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_startup_control",
                JsonValue = "page",
                JsonLocalizedValue = Resources.String_Value_Page
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_startup_control",
                JsonValue = "line",
                JsonLocalizedValue = Resources.String_Value_Line
            },

            // print_speed
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_speed",
                JsonValue = "high",
                JsonLocalizedValue = Resources.String_Value_High_Speed
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_speed",
                JsonValue = "medium",
                JsonLocalizedValue = Resources.String_Value_Middle_Speed
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_speed",
                JsonValue = "low",
                JsonLocalizedValue = Resources.String_Value_Low_Speed
            },

            // print_density
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_density",
                JsonValue = "0",
                JsonLocalizedValue = Resources.String_Value_Standard
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_density",
                JsonValue = "+1",
                JsonLocalizedValue = Resources.String_Value_plus_1
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_density",
                JsonValue = "+2",
                JsonLocalizedValue = Resources.String_Value_plus_2
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_density",
                JsonValue = "+3",
                JsonLocalizedValue = Resources.String_Value_plus_3
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_density",
                JsonValue = "+4",
                JsonLocalizedValue = Resources.String_Value_plus_4
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_density",
                JsonValue = "-1",
                JsonLocalizedValue = Resources.String_Value_minus_1
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_density",
                JsonValue = "-2",
                JsonLocalizedValue = Resources.String_Value_minus_2
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.print_density",
                JsonValue = "-3",
                JsonLocalizedValue = Resources.String_Value_minus_3
            },

            // line_feed_amount
            new StarConfigInfo
            {
                JsonKey = "printer_control.line_feed_amount",
                JsonValue = "4mm",
                JsonLocalizedValue = Resources.String_Value_4_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.line_feed_amount",
                JsonValue = "3mm",
                JsonLocalizedValue = Resources.String_Value_3_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.line_feed_amount",
                JsonValue = "narrow",
                JsonLocalizedValue = Resources.String_Value_Narrow
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.line_feed_amount",
                JsonValue = "standard",
                JsonLocalizedValue = Resources.String_Value_Standard
            },

            // processing_after_error_recovery
            new StarConfigInfo
            {
                JsonKey = "printer_control.processing_after_error_recovery",
                JsonValue = "discard",
                JsonLocalizedValue = Resources.String_Value_Discard
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.processing_after_error_recovery",
                JsonValue = "reprint",
                JsonLocalizedValue = Resources.String_Value_Reprint
            },

            // cutter_operation
            // Enabled
            new StarConfigInfo
            {
                JsonKey = "printer_control.cutter_operation",
                JsonValue = "enabled",
                JsonLocalizedValue = Resources.String_Value_Enabled
            },
            // No cut with feed to cutter
            new StarConfigInfo
            {
                JsonKey = "printer_control.cutter_operation",
                JsonValue = "no_cut_with_feed_to_cutter",
                JsonLocalizedValue = Resources.String_Value_Disabled_Cutter_Operation
            },
            // No cut with feed to tearbar
            new StarConfigInfo
            {
                JsonKey = "printer_control.cutter_operation",
                JsonValue = "no_cut_with_feed_to_tearbar",
                JsonLocalizedValue = Resources.String_Value_Disabled
            },

            // cut_type
            new StarConfigInfo
            {
                JsonKey = "printer_control.cut_type",
                JsonValue = "follow_command",
                JsonLocalizedValue = Resources.String_Value_Follow_Command
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.cut_type",
                JsonValue = "partial_cut",
                JsonLocalizedValue = Resources.String_Value_Partial_Cut
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.cut_type",
                JsonValue = "full_cut",
                JsonLocalizedValue = Resources.String_Value_Full_Cut
            },

            // top_margin
            new StarConfigInfo
            {
                JsonKey = "printer_control.top_margin",
                JsonValue = "3mm",
                JsonLocalizedValue = Resources.String_Value_3_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.top_margin",
                JsonValue = "10mm",
                JsonLocalizedValue = Resources.String_Value_10_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_control.top_margin",
                JsonValue = "11mm",
                JsonLocalizedValue = Resources.String_Value_11_mm
            },

            // spooler
            // Disabled
            new StarConfigInfo
            {
                JsonKey = "printer_control.spooler",
                JsonValue = "disabled",
                JsonLocalizedValue = Resources.String_Value_Disabled
            },
            // Enabled
            new StarConfigInfo
            {
                JsonKey = "printer_control.spooler",
                JsonValue = "enabled",
                JsonLocalizedValue = Resources.String_Value_Enabled
            },

            // printer_status - asb - ethernet
            // Disabled
            new StarConfigInfo
            {
                JsonKey = "printer_status.asb.ethernet",
                JsonValue = "disabled",
                JsonLocalizedValue = Resources.String_Value_Disabled
            },
            // Enabled
            new StarConfigInfo
            {
                JsonKey = "printer_status.asb.ethernet",
                JsonValue = "enabled",
                JsonLocalizedValue = Resources.String_Value_Enabled
            },

            // printer_status - asb - wlan
            // Disabled
            new StarConfigInfo
            {
                JsonKey = "printer_status.asb.wlan",
                JsonValue = "disabled",
                JsonLocalizedValue = Resources.String_Value_Disabled
            },
            // Enabled
            new StarConfigInfo
            {
                JsonKey = "printer_status.asb.wlan",
                JsonValue = "enabled",
                JsonLocalizedValue = Resources.String_Value_Enabled
            },

            // printer_status - asb - bluetooth
            // Disabled
            new StarConfigInfo
            {
                JsonKey = "printer_status.asb.bluetooth",
                JsonValue = "disabled",
                JsonLocalizedValue = Resources.String_Value_Disabled
            },
            // Enabled
            new StarConfigInfo
            {
                JsonKey = "printer_status.asb.bluetooth",
                JsonValue = "enabled",
                JsonLocalizedValue = Resources.String_Value_Enabled
            },

            // printer_status - asb - usb_a
            // Disabled
            new StarConfigInfo
            {
                JsonKey = "printer_status.asb.usb_a",
                JsonValue = "disabled",
                JsonLocalizedValue = Resources.String_Value_Disabled
            },
            // Enabled
            new StarConfigInfo
            {
                JsonKey = "printer_status.asb.usb_a",
                JsonValue = "enabled",
                JsonLocalizedValue = Resources.String_Value_Enabled
            },

            // printer_status - asb - usb_b_c
            // Disabled
            new StarConfigInfo
            {
                JsonKey = "printer_status.asb.usb_b_c",
                JsonValue = "disabled",
                JsonLocalizedValue = Resources.String_Value_Disabled
            },
            // Enabled
            new StarConfigInfo
            {
                JsonKey = "printer_status.asb.usb_b_c",
                JsonValue = "enabled",
                JsonLocalizedValue = Resources.String_Value_Enabled
            },

            // printer_status - asb - usb_serial
            // Disabled
            new StarConfigInfo
            {
                JsonKey = "printer_status.asb.usb_serial",
                JsonValue = "disabled",
                JsonLocalizedValue = Resources.String_Value_Disabled
            },
            // Enabled
            new StarConfigInfo
            {
                JsonKey = "printer_status.asb.usb_serial",
                JsonValue = "enabled",
                JsonLocalizedValue = Resources.String_Value_Enabled
            },

            // printer_status - nsb - ethernet
            // Disabled
            new StarConfigInfo
            {
                JsonKey = "printer_status.nsb.ethernet",
                JsonValue = "disabled",
                JsonLocalizedValue = Resources.String_Value_Disabled
            },
            // Enabled
            new StarConfigInfo
            {
                JsonKey = "printer_status.nsb.ethernet",
                JsonValue = "enabled",
                JsonLocalizedValue = Resources.String_Value_Enabled
            },

            // printer_status - nsb - wlan
            // Disabled
            new StarConfigInfo
            {
                JsonKey = "printer_status.nsb.wlan",
                JsonValue = "disabled",
                JsonLocalizedValue = Resources.String_Value_Disabled
            },
            // Enabled
            new StarConfigInfo
            {
                JsonKey = "printer_status.nsb.wlan",
                JsonValue = "enabled",
                JsonLocalizedValue = Resources.String_Value_Enabled
            },

            // printer_status - nsb - usb_b_c
            // Disabled
            new StarConfigInfo
            {
                JsonKey = "printer_status.nsb.usb_b_c",
                JsonValue = "disabled",
                JsonLocalizedValue = Resources.String_Value_Disabled
            },
            // Enabled
            new StarConfigInfo
            {
                JsonKey = "printer_status.nsb.usb_b_c",
                JsonValue = "enabled",
                JsonLocalizedValue = Resources.String_Value_Enabled
            },

            // multi_function_button
            // Disabled
            new StarConfigInfo
            {
                JsonKey = "printer_button.multi_function_button",
                JsonValue = "none",
                JsonLocalizedValue = Resources.String_Value_Disabled
            },
            // Enabled (Feed operation)
            new StarConfigInfo
            {
                JsonKey = "printer_button.multi_function_button",
                JsonValue = "feed_button",
                JsonLocalizedValue = Resources.String_Value_Feed
            },
            // Enabled (One-Touch Label)
            new StarConfigInfo
            {
                JsonKey = "printer_button.multi_function_button",
                JsonValue = "one_touch_label",
                JsonLocalizedValue = Resources.String_Value_One_Touch_Label
            },

            // feed_button
            // Disabled
            new StarConfigInfo
            {
                JsonKey = "printer_button.feed_button",
                JsonValue = "disabled",
                JsonLocalizedValue = Resources.String_Value_Disabled
            },
            // Enabled
            new StarConfigInfo
            {
                JsonKey = "printer_button.feed_button",
                JsonValue = "enabled",
                JsonLocalizedValue = Resources.String_Value_Enabled
            },

            // power_button
            // Disabled
            new StarConfigInfo
            {
                JsonKey = "printer_button.power_button",
                JsonValue = "disabled",
                JsonLocalizedValue = Resources.String_Value_Disabled
            },
            // Enabled
            new StarConfigInfo
            {
                JsonKey = "printer_button.power_button",
                JsonValue = "enabled",
                JsonLocalizedValue = Resources.String_Value_Enabled
            },

            // near_end
            // Disabled
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.near_end",
                JsonValue = "disabled",
                JsonLocalizedValue = Resources.String_Value_Disabled
            },
            // Enabled
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.near_end",
                JsonValue = "enabled",
                JsonLocalizedValue = Resources.String_Value_Enabled
            },

            // top_search - control
            // top_search: Disabled
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.top_search",
                JsonValue = "disabled",
                JsonLocalizedValue = Resources.String_Value_Disabled
            },
            // top_search: Enabled
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.top_search",
                JsonValue = "enabled",
                JsonLocalizedValue = Resources.String_Value_Enabled
            },
            // printer_sensor.top_search: control - Disabled
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.top_search.control",
                JsonValue = "disabled",
                JsonLocalizedValue = Resources.String_Value_Disabled
            },
            // printer_sensor.top_search: control - Enabled
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.top_search.control",
                JsonValue = "enabled",
                JsonLocalizedValue = Resources.String_Value_Enabled
            },

            // printer_sensor.top_search: sensor
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.top_search.sensor",
                JsonValue = "black_mark",
                JsonLocalizedValue = Resources.String_Value_Black_Mark
            },
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.top_search.sensor",
                JsonValue = "gap",
                JsonLocalizedValue = Resources.String_Value_Gap
            },

            // printer_sensor.top_search - power_on
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.top_search.power_on",
                JsonValue = "keep",
                JsonLocalizedValue = Resources.String_Value_Keep
            },
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.top_search.power_on",
                JsonValue = "feed",
                JsonLocalizedValue = Resources.String_Value_Feed
            },
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.top_search.power_on",
                JsonValue = "cut",
                JsonLocalizedValue = Resources.String_Value_Cut
            },
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.top_search.power_on",
                JsonValue = "feed_cut",
                JsonLocalizedValue = Resources.String_Value_Feed_Cut
            },

            // printer_sensor.top_search - cover_close
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.top_search.cover_close",
                JsonValue = "keep",
                JsonLocalizedValue = Resources.String_Value_Keep
            },
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.top_search.cover_close",
                JsonValue = "feed",
                JsonLocalizedValue = Resources.String_Value_Feed
            },
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.top_search.cover_close",
                JsonValue = "cut",
                JsonLocalizedValue = Resources.String_Value_Cut
            },
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.top_search.cover_close",
                JsonValue = "feed_cut",
                JsonLocalizedValue = Resources.String_Value_Feed_Cut
            },

            // printer_sensor.top_search.black_mark - mark_length_adjust
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.top_search.black_mark.mark_length_adjust",
                JsonValue = "0mm",
                JsonLocalizedValue = Resources.String_Value_0_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.top_search.black_mark.mark_length_adjust",
                JsonValue = "1mm",
                JsonLocalizedValue = Resources.String_Value_1_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.top_search.black_mark.mark_length_adjust",
                JsonValue = "2mm",
                JsonLocalizedValue = Resources.String_Value_2_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.top_search.black_mark.mark_length_adjust",
                JsonValue = "3mm",
                JsonLocalizedValue = Resources.String_Value_3_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.top_search.black_mark.mark_length_adjust",
                JsonValue = "4mm",
                JsonLocalizedValue = Resources.String_Value_4_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.top_search.black_mark.mark_length_adjust",
                JsonValue = "5mm",
                JsonLocalizedValue = Resources.String_Value_5_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.top_search.black_mark.mark_length_adjust",
                JsonValue = "6mm",
                JsonLocalizedValue = Resources.String_Value_6_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.top_search.black_mark.mark_length_adjust",
                JsonValue = "7mm",
                JsonLocalizedValue = Resources.String_Value_7_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.top_search.black_mark.mark_length_adjust",
                JsonValue = "8mm",
                JsonLocalizedValue = Resources.String_Value_8_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.top_search.black_mark.mark_length_adjust",
                JsonValue = "9mm",
                JsonLocalizedValue = Resources.String_Value_9_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.top_search.black_mark.mark_length_adjust",
                JsonValue = "10mm",
                JsonLocalizedValue = Resources.String_Value_10_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.top_search.black_mark.mark_length_adjust",
                JsonValue = "11mm",
                JsonLocalizedValue = Resources.String_Value_11_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.top_search.black_mark.mark_length_adjust",
                JsonValue = "12mm",
                JsonLocalizedValue = Resources.String_Value_12_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.top_search.black_mark.mark_length_adjust",
                JsonValue = "13mm",
                JsonLocalizedValue = Resources.String_Value_13_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.top_search.black_mark.mark_length_adjust",
                JsonValue = "14mm",
                JsonLocalizedValue = Resources.String_Value_14_mm
            },
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.top_search.black_mark.mark_length_adjust",
                JsonValue = "15mm",
                JsonLocalizedValue = Resources.String_Value_15_mm
            },

            // printer_sensor.paper_taken
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.paper_taken.control",
                JsonValue = "disabled",
                JsonLocalizedValue = Resources.String_Value_Disabled
            },
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.paper_taken.control",
                JsonValue = "enabled",
                JsonLocalizedValue = Resources.String_Value_Enabled
            },
            // Disabled
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.paper_taken.timeout",
                JsonValue = "none",
                JsonLocalizedValue = Resources.String_Value_Disabled
            },
            // 5 min
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.paper_taken.timeout",
                JsonValue = "5min",
                JsonLocalizedValue = Resources.String_Value_5_min
            },
            // 10 min
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.paper_taken.timeout",
                JsonValue = "10min",
                JsonLocalizedValue = Resources.String_Value_10_min
            },
            // 30 min
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.paper_taken.timeout",
                JsonValue = "30min",
                JsonLocalizedValue = Resources.String_Value_30_min
            },
            // Disabled
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.paper_taken.alarm",
                JsonValue = "disabled",
                JsonLocalizedValue = Resources.String_Value_Disabled
            },
            // Enabled
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.paper_taken.alarm",
                JsonValue = "enabled",
                JsonLocalizedValue = Resources.String_Value_Enabled
            },
            // Disabled
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.paper_taken.status",
                JsonValue = "disabled",
                JsonLocalizedValue = Resources.String_Value_Disabled
            },
            // Enabled
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.paper_taken.status",
                JsonValue = "enabled",
                JsonLocalizedValue = Resources.String_Value_Enabled
            },
            // Disabled
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.paper_taken.led",
                JsonValue = "disabled",
                JsonLocalizedValue = Resources.String_Value_Disabled
            },
            // Enabled
            new StarConfigInfo
            {
                JsonKey = "printer_sensor.paper_taken.led",
                JsonValue = "enabled",
                JsonLocalizedValue = Resources.String_Value_Enabled
            },

            // reduced_printing.horizontal_reduced_printing
            new StarConfigInfo
            {
                JsonKey = "reduced_printing.horizontal_reduced_printing",
                JsonValue = "disabled",
                JsonLocalizedValue = Resources.String_Value_Disabled
            },
            new StarConfigInfo
            {
                JsonKey = "reduced_printing.horizontal_reduced_printing",
                JsonValue = "67%",
                JsonLocalizedValue = Resources.String_Value_Enabled_67
            },
            // reduced_printing.vertical_reduced_printing
            new StarConfigInfo
            {
                JsonKey = "reduced_printing.vertical_reduced_printing",
                JsonValue = "disabled",
                JsonLocalizedValue = Resources.String_Value_Disabled
            },
            new StarConfigInfo
            {
                JsonKey = "reduced_printing.vertical_reduced_printing",
                JsonValue = "50%",
                JsonLocalizedValue = Resources.String_Value_Enabled_50
            },
            new StarConfigInfo
            {
                JsonKey = "reduced_printing.vertical_reduced_printing",
                JsonValue = "75%",
                JsonLocalizedValue = Resources.String_Value_Enabled_75
            },
            new StarConfigInfo
            {
                JsonKey = "reduced_printing.barcode_reduced_printing",
                JsonValue = "disabled",
                JsonLocalizedValue = Resources.String_Value_Disabled
            },
            new StarConfigInfo
            {
                JsonKey = "reduced_printing.barcode_reduced_printing",
                JsonValue = "enabled",
                JsonLocalizedValue = Resources.String_Value_Enabled
            },
            new StarConfigInfo
            {
                JsonKey = "reduced_printing.horizontal_paper_saving",
                JsonValue = "disabled",
                JsonLocalizedValue = Resources.String_Value_Disabled
            },
            new StarConfigInfo
            {
                JsonKey = "reduced_printing.horizontal_paper_saving",
                JsonValue = "enabled",
                JsonLocalizedValue = Resources.String_Value_Enabled
            },
            new StarConfigInfo
            {
                JsonKey = "reduced_printing.vertical_paper_saving",
                JsonValue = "disabled",
                JsonLocalizedValue = Resources.String_Value_Disabled
            },
            new StarConfigInfo
            {
                JsonKey = "reduced_printing.vertical_paper_saving",
                JsonValue = "enabled",
                JsonLocalizedValue = Resources.String_Value_Enabled
            },
            new StarConfigInfo
            {
                JsonKey = "reduced_printing.vertical_paper_saving_level",
                JsonValue = "level1",
                JsonLocalizedValue = Resources.String_Value_Level_1
            },
            new StarConfigInfo
            {
                JsonKey = "reduced_printing.vertical_paper_saving_level",
                JsonValue = "level2",
                JsonLocalizedValue = Resources.String_Value_Level_2
            },
            // interface_lock_timeout
            new StarConfigInfo
            {
                JsonKey = "interface.general.interface_lock_timeout",
                JsonValue = "1",
                JsonLocalizedValue = Resources.String_Value_1_sec
            },
            new StarConfigInfo
            {
                JsonKey = "interface.general.interface_lock_timeout",
                JsonValue = "2",
                JsonLocalizedValue = Resources.String_Value_2_sec
            },
            new StarConfigInfo
            {
                JsonKey = "interface.general.interface_lock_timeout",
                JsonValue = "3",
                JsonLocalizedValue = Resources.String_Value_3_sec
            },
            new StarConfigInfo
            {
                JsonKey = "interface.general.interface_lock_timeout",
                JsonValue = "4",
                JsonLocalizedValue = Resources.String_Value_4_sec
            },
            new StarConfigInfo
            {
                JsonKey = "interface.general.interface_lock_timeout",
                JsonValue = "5",
                JsonLocalizedValue = Resources.String_Value_5_sec
            },
            new StarConfigInfo
            {
                JsonKey = "interface.general.interface_lock_timeout",
                JsonValue = "6",
                JsonLocalizedValue = Resources.String_Value_6_sec
            },
            new StarConfigInfo
            {
                JsonKey = "interface.general.interface_lock_timeout",
                JsonValue = "7",
                JsonLocalizedValue = Resources.String_Value_7_sec
            },
            new StarConfigInfo
            {
                JsonKey = "interface.general.interface_lock_timeout",
                JsonValue = "8",
                JsonLocalizedValue = Resources.String_Value_8_sec
            },
            new StarConfigInfo
            {
                JsonKey = "interface.general.interface_lock_timeout",
                JsonValue = "9",
                JsonLocalizedValue = Resources.String_Value_9_sec
            },
            new StarConfigInfo
            {
                JsonKey = "interface.general.interface_lock_timeout",
                JsonValue = "10",
                JsonLocalizedValue = Resources.String_Value_10_sec
            },
            new StarConfigInfo
            {
                JsonKey = "interface.general.communication_detection",
                JsonValue = "disabled",
                JsonLocalizedValue = Resources.String_Value_Disabled
            },
            new StarConfigInfo
            {
                JsonKey = "interface.general.communication_detection",
                JsonValue = "enabled",
                JsonLocalizedValue = Resources.String_Value_Enabled
            },
            new StarConfigInfo
            {
                JsonKey = "interface.usb.usb_c_function",
                JsonValue = "power_communication",
                JsonLocalizedValue = Resources.String_Value_Power_Communication
            },
            new StarConfigInfo
            {
                JsonKey = "interface.usb.usb_c_function",
                JsonValue = "power",
                JsonLocalizedValue = Resources.String_Value_Power
            },
            new StarConfigInfo
            {
                JsonKey = "interface.usb.usb_c_function",
                JsonValue = "communication",
                JsonLocalizedValue = Resources.String_Value_Communication
            },
            new StarConfigInfo
            {
                JsonKey = "character.character_code",
                JsonValue = "none",
                JsonLocalizedValue = Resources.String_Value_Single_Byte
            },
            new StarConfigInfo
            {
                JsonKey = "character.character_code",
                JsonValue = "gb2312",
                JsonLocalizedValue = Resources.String_Value_GB2312
            },
            new StarConfigInfo
            {
                JsonKey = "character.character_code",
                JsonValue = "gb18030",
                JsonLocalizedValue = Resources.String_Value_GB18030
            },
            new StarConfigInfo
            {
                JsonKey = "character.character_code",
                JsonValue = "big5",
                JsonLocalizedValue = Resources.String_Value_BIG5
            },
            new StarConfigInfo
            {
                JsonKey = "character.character_code",
                JsonValue = "shift_jis",
                JsonLocalizedValue = Resources.String_Value_Shift_JIS
            },
            new StarConfigInfo
            {
                JsonKey = "character.character_code",
                JsonValue = "japanese_ank",
                JsonLocalizedValue = Resources.String_Value_Japanese_Ank
            },
            new StarConfigInfo
            {
                JsonKey = "character.special_region",
                JsonValue = "standard",
                JsonLocalizedValue = Resources.String_Value_Standard
            },
            new StarConfigInfo
            {
                JsonKey = "character.special_region",
                JsonValue = "thai",
                JsonLocalizedValue = Resources.String_Value_Thai_1pass
            },
            new StarConfigInfo
            {
                JsonKey = "character.international_character",
                JsonValue = "usa",
                JsonLocalizedValue = Resources.String_Value_USA
            },
            new StarConfigInfo
            {
                JsonKey = "character.international_character",
                JsonValue = "france",
                JsonLocalizedValue = Resources.String_Value_France
            },
            new StarConfigInfo
            {
                JsonKey = "character.international_character",
                JsonValue = "germany",
                JsonLocalizedValue = Resources.String_Value_Germany
            },
            new StarConfigInfo
            {
                JsonKey = "character.international_character",
                JsonValue = "uk",
                JsonLocalizedValue = Resources.String_Value_UK
            },
            new StarConfigInfo
            {
                JsonKey = "character.international_character",
                JsonValue = "denmark_1",
                JsonLocalizedValue = Resources.String_Value_Denmark_1
            },
            new StarConfigInfo
            {
                JsonKey = "character.international_character",
                JsonValue = "sweden",
                JsonLocalizedValue = Resources.String_Value_Sweden
            },
            new StarConfigInfo
            {
                JsonKey = "character.international_character",
                JsonValue = "italy",
                JsonLocalizedValue = Resources.String_Value_Italy
            },
            new StarConfigInfo
            {
                JsonKey = "character.international_character",
                JsonValue = "spain_1",
                JsonLocalizedValue = Resources.String_Value_Spain_1
            },
            new StarConfigInfo
            {
                JsonKey = "character.international_character",
                JsonValue = "japan",
                JsonLocalizedValue = Resources.String_Value_Japan
            },
            new StarConfigInfo
            {
                JsonKey = "character.international_character",
                JsonValue = "norway",
                JsonLocalizedValue = Resources.String_Value_Norway
            },
            new StarConfigInfo
            {
                JsonKey = "character.international_character",
                JsonValue = "denmark_2",
                JsonLocalizedValue = Resources.String_Value_Denmark_2
            },
            new StarConfigInfo
            {
                JsonKey = "character.international_character",
                JsonValue = "spain_2",
                JsonLocalizedValue = Resources.String_Value_Spain_2
            },
            new StarConfigInfo
            {
                JsonKey = "character.international_character",
                JsonValue = "latin_america",
                JsonLocalizedValue = Resources.String_Value_Latin_America
            },
            new StarConfigInfo
            {
                JsonKey = "character.international_character",
                JsonValue = "korea",
                JsonLocalizedValue = Resources.String_Value_Korea
            },
            new StarConfigInfo
            {
                JsonKey = "character.international_character",
                JsonValue = "ireland",
                JsonLocalizedValue = Resources.String_Value_Ireland
            },
            new StarConfigInfo
            {
                JsonKey = "character.international_character",
                JsonValue = "legal",
                JsonLocalizedValue = Resources.String_Value_Legal
            },
            new StarConfigInfo
            {
                JsonKey = "character.large_font",
                JsonValue = "disabled",
                JsonLocalizedValue = Resources.String_Value_Disabled
            },
            new StarConfigInfo
            {
                JsonKey = "character.large_font",
                JsonValue = "enabled",
                JsonLocalizedValue = Resources.String_Value_Enabled
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "normal",
                JsonLocalizedValue = Resources.String_Value_CodePage_Normal
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "katakana",
                JsonLocalizedValue = Resources.String_Value_CodePage_Katakana
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "code_page_437",
                JsonLocalizedValue = Resources.String_Value_CodePage_437
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "code_page_858",
                JsonLocalizedValue = Resources.String_Value_CodePage_858
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "code_page_852",
                JsonLocalizedValue = Resources.String_Value_CodePage_852
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "code_page_860",
                JsonLocalizedValue = Resources.String_Value_CodePage_860
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "code_page_861",
                JsonLocalizedValue = Resources.String_Value_CodePage_861
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "code_page_863",
                JsonLocalizedValue = Resources.String_Value_CodePage_863
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "code_page_865",
                JsonLocalizedValue = Resources.String_Value_CodePage_865
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "code_page_866",
                JsonLocalizedValue = Resources.String_Value_CodePage_866
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "code_page_855",
                JsonLocalizedValue = Resources.String_Value_CodePage_855
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "code_page_857",
                JsonLocalizedValue = Resources.String_Value_CodePage_857
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "code_page_862",
                JsonLocalizedValue = Resources.String_Value_CodePage_862
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "code_page_864",
                JsonLocalizedValue = Resources.String_Value_CodePage_864
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "code_page_737",
                JsonLocalizedValue = Resources.String_Value_CodePage_737
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "code_page_851",
                JsonLocalizedValue = Resources.String_Value_CodePage_851
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "code_page_869",
                JsonLocalizedValue = Resources.String_Value_CodePage_869
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "code_page_928",
                JsonLocalizedValue = Resources.String_Value_CodePage_928
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "code_page_772",
                JsonLocalizedValue = Resources.String_Value_CodePage_772
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "code_page_774",
                JsonLocalizedValue = Resources.String_Value_CodePage_774
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "code_page_874",
                JsonLocalizedValue = Resources.String_Value_CodePage_874
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "code_page_1252",
                JsonLocalizedValue = Resources.String_Value_CodePage_1252
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "code_page_1250",
                JsonLocalizedValue = Resources.String_Value_CodePage_1250
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "code_page_1251",
                JsonLocalizedValue = Resources.String_Value_CodePage_1251
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "code_page_3840",
                JsonLocalizedValue = Resources.String_Value_CodePage_3840
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "code_page_3841",
                JsonLocalizedValue = Resources.String_Value_CodePage_3841
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "code_page_3843",
                JsonLocalizedValue = Resources.String_Value_CodePage_3843
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "code_page_3844",
                JsonLocalizedValue = Resources.String_Value_CodePage_3844
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "code_page_3845",
                JsonLocalizedValue = Resources.String_Value_CodePage_3845
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "code_page_3846",
                JsonLocalizedValue = Resources.String_Value_CodePage_3846
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "code_page_3847",
                JsonLocalizedValue = Resources.String_Value_CodePage_3847
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "code_page_3848",
                JsonLocalizedValue = Resources.String_Value_CodePage_3848
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "code_page_1001",
                JsonLocalizedValue = Resources.String_Value_CodePage_1001
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "code_page_2001",
                JsonLocalizedValue = Resources.String_Value_CodePage_2001
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "code_page_3001",
                JsonLocalizedValue = Resources.String_Value_CodePage_3001
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "code_page_3002",
                JsonLocalizedValue = Resources.String_Value_CodePage_3002
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "code_page_3011",
                JsonLocalizedValue = Resources.String_Value_CodePage_3011
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "code_page_3012",
                JsonLocalizedValue = Resources.String_Value_CodePage_3012
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "code_page_3021",
                JsonLocalizedValue = Resources.String_Value_CodePage_3021
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "code_page_3041",
                JsonLocalizedValue = Resources.String_Value_CodePage_3041
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "thai_character_code_42",
                JsonLocalizedValue = Resources.String_Value_CodePage_Thai_42
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "thai_character_code_11",
                JsonLocalizedValue = Resources.String_Value_CodePage_Thai_11
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "thai_character_code_13",
                JsonLocalizedValue = Resources.String_Value_CodePage_Thai_13
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "thai_character_code_18",
                JsonLocalizedValue = Resources.String_Value_CodePage_Thai_18
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "utf-8",
                JsonLocalizedValue = Resources.String_Value_CodePage_UTF_8
            },
            new StarConfigInfo
            {
                JsonKey = "character.code_page",
                JsonValue = "user_setting",
                JsonLocalizedValue = Resources.String_Value_CodePage_UserSetting
            },
            new StarConfigInfo
            {
                JsonKey = "character.zero_style",
                JsonValue = "normal",
                JsonLocalizedValue = Resources.String_Value_Normal_Zero
            },
            new StarConfigInfo
            {
                JsonKey = "character.zero_style",
                JsonValue = "slashed",
                JsonLocalizedValue = Resources.String_Value_Slashed_Zero
            },
            new StarConfigInfo
            {
                JsonKey = "character.kanji_character_pitch",
                JsonValue = "standard",
                JsonLocalizedValue = Resources.String_Value_Standard
            },
            new StarConfigInfo
            {
                JsonKey = "character.kanji_character_pitch",
                JsonValue = "wide",
                JsonLocalizedValue = Resources.String_Value_Wide
            },
            new StarConfigInfo
            {
                JsonKey = "character.ank_character_pitch",
                JsonValue = "standard",
                JsonLocalizedValue = Resources.String_Value_Standard
            },
            new StarConfigInfo
            {
                JsonKey = "character.ank_character_pitch",
                JsonValue = "wide",
                JsonLocalizedValue = Resources.String_Value_Wide
            },
            new StarConfigInfo
            {
                JsonKey = "sound.error_sound_playback_function",
                JsonValue = "disabled",
                JsonLocalizedValue = Resources.String_Value_Disabled
            },
            new StarConfigInfo
            {
                JsonKey = "sound.error_sound_playback_function",
                JsonValue = "enabled",
                JsonLocalizedValue = Resources.String_Value_Enabled
            },
            new StarConfigInfo
            {
                JsonKey = "tetherlan.control",
                JsonValue = "disabled",
                JsonLocalizedValue = Resources.String_Value_Disabled
            },
            new StarConfigInfo
            {
                JsonKey = "tetherlan.control",
                JsonValue = "enabled",
                JsonLocalizedValue = Resources.String_Value_Enabled
            },
            new StarConfigInfo
            {
                JsonKey = "maintenance.cleaning_notification_led",
                JsonValue = "disabled",
                JsonLocalizedValue = Resources.String_Value_Disabled
            },
            new StarConfigInfo
            {
                JsonKey = "maintenance.cleaning_notification_led",
                JsonValue = "enabled",
                JsonLocalizedValue = Resources.String_Value_Enabled
            },
            new StarConfigInfo
            {
                JsonKey = "maintenance.cleaning_notification_print",
                JsonValue = "disabled",
                JsonLocalizedValue = Resources.String_Value_Disabled
            },
            new StarConfigInfo
            {
                JsonKey = "maintenance.cleaning_notification_print",
                JsonValue = "enabled",
                JsonLocalizedValue = Resources.String_Value_Enabled
            },
            new StarConfigInfo
            {
                JsonKey = "maintenance.cleaning_notification_status",
                JsonValue = "disabled",
                JsonLocalizedValue = Resources.String_Value_Disabled
            },
            new StarConfigInfo
            {
                JsonKey = "maintenance.cleaning_notification_status",
                JsonValue = "enabled",
                JsonLocalizedValue = Resources.String_Value_Enabled
            },
            new StarConfigInfo
            {
                JsonKey = "maintenance.replacement_notification_led",
                JsonValue = "disabled",
                JsonLocalizedValue = Resources.String_Value_Disabled
            },
            new StarConfigInfo
            {
                JsonKey = "maintenance.replacement_notification_led",
                JsonValue = "enabled",
                JsonLocalizedValue = Resources.String_Value_Enabled
            },
            new StarConfigInfo
            {
                JsonKey = "maintenance.replacement_notification_print",
                JsonValue = "disabled",
                JsonLocalizedValue = Resources.String_Value_Disabled
            },
            new StarConfigInfo
            {
                JsonKey = "maintenance.replacement_notification_print",
                JsonValue = "enabled",
                JsonLocalizedValue = Resources.String_Value_Enabled
            },
            new StarConfigInfo
            {
                JsonKey = "maintenance.replacement_notification_status",
                JsonValue = "disabled",
                JsonLocalizedValue = Resources.String_Value_Disabled
            },
            new StarConfigInfo
            {
                JsonKey = "maintenance.replacement_notification_status",
                JsonValue = "enabled",
                JsonLocalizedValue = Resources.String_Value_Enabled
            },
        };

        /// <summary>
        /// Key: Value of CloudPRNT JSON Key(default, current, or updated one, etc.) Value: Localized value, according to json value in above "starConfigInfoUsingUtilityList"
        /// </summary>
        private static readonly Dictionary<string, string[]> jsonValueAndLocalizeDictionary = new Dictionary<string, string[]>()
        {
            // Default
            { "default", new string[] { Resources.String_Value_Default } },

            // print_width
            { "72mm", new string[] { Resources.String_Value_72_mm } },
            { "71mm", new string[] { Resources.String_Value_71_mm } },
            { "70mm", new string[] { Resources.String_Value_70_mm } },
            { "69mm", new string[] { Resources.String_Value_69_mm } },
            { "68mm", new string[] { Resources.String_Value_68_mm } },
            { "67mm", new string[] { Resources.String_Value_67_mm } },
            { "66mm", new string[] { Resources.String_Value_66_mm } },
            { "65mm", new string[] { Resources.String_Value_65_mm } },
            { "64mm", new string[] { Resources.String_Value_64_mm } },
            { "63mm", new string[] { Resources.String_Value_63_mm } },
            { "62mm", new string[] { Resources.String_Value_62_mm } },
            { "61mm", new string[] { Resources.String_Value_61_mm } },
            { "60mm", new string[] { Resources.String_Value_60_mm } },
            { "59mm", new string[] { Resources.String_Value_59_mm } },
            { "58mm", new string[] { Resources.String_Value_58_mm } },
            { "57mm", new string[] { Resources.String_Value_57_mm } },
            { "56mm", new string[] { Resources.String_Value_56_mm } },
            { "55mm", new string[] { Resources.String_Value_55_mm } },
            { "54mm", new string[] { Resources.String_Value_54_mm } },
            { "53mm", new string[] { Resources.String_Value_53_mm } },
            { "52mm", new string[] { Resources.String_Value_52_mm } },
            { "51mm", new string[] { Resources.String_Value_51_mm } },
            { "50mm", new string[] { Resources.String_Value_50_mm } },
            { "49mm", new string[] { Resources.String_Value_49_mm } },
            { "48mm", new string[] { Resources.String_Value_48_mm } },
            { "47mm", new string[] { Resources.String_Value_47_mm } },
            { "46mm", new string[] { Resources.String_Value_46_mm } },
            { "45mm", new string[] { Resources.String_Value_45_mm } },
            { "44mm", new string[] { Resources.String_Value_44_mm } },
            { "43mm", new string[] { Resources.String_Value_43_mm } },
            { "42mm", new string[] { Resources.String_Value_42_mm } },
            { "41mm", new string[] { Resources.String_Value_41_mm } },
            { "40mm", new string[] { Resources.String_Value_40_mm } },
            { "39mm", new string[] { Resources.String_Value_39_mm } },
            { "38mm", new string[] { Resources.String_Value_38_mm } },
            { "37mm", new string[] { Resources.String_Value_37_mm } },
            { "36mm", new string[] { Resources.String_Value_36_mm } },
            { "35mm", new string[] { Resources.String_Value_35_mm } },
            { "34mm", new string[] { Resources.String_Value_34_mm } },
            { "33mm", new string[] { Resources.String_Value_33_mm } },
            { "32mm", new string[] { Resources.String_Value_32_mm } },
            { "31mm", new string[] { Resources.String_Value_31_mm } },
            { "30mm", new string[] { Resources.String_Value_30_mm } },
            { "29mm", new string[] { Resources.String_Value_29_mm } },
            { "28mm", new string[] { Resources.String_Value_28_mm } },
            { "27mm", new string[] { Resources.String_Value_27_mm } },
            { "26mm", new string[] { Resources.String_Value_26_mm } },
            { "25mm", new string[] { Resources.String_Value_25_mm } },
            { "24mm", new string[] { Resources.String_Value_24_mm } },
            { "23mm", new string[] { Resources.String_Value_23_mm } },
            { "22mm", new string[] { Resources.String_Value_22_mm } },
            { "21mm", new string[] { Resources.String_Value_21_mm } },
            { "20mm", new string[] { Resources.String_Value_20_mm } },
            { "19mm", new string[] { Resources.String_Value_19_mm } },
            { "18mm", new string[] { Resources.String_Value_18_mm } },
            { "17mm", new string[] { Resources.String_Value_17_mm } },
            { "16mm", new string[] { Resources.String_Value_16_mm } },
            { "15mm", new string[] { Resources.String_Value_15_mm } },
            { "34.5mm", new string[] { Resources.String_Value_34_5_mm } },
            { "48.7mm", new string[] { Resources.String_Value_48_7_mm } },
            { "50.8mm", new string[] { Resources.String_Value_50_8_mm } },
            { "52.5mm", new string[] { Resources.String_Value_52_5_mm } },
            { "56.9mm", new string[] { Resources.String_Value_56_9_mm } },
            { "576", new string[] { Resources.String_Value_72_mm } },
            { "568", new string[] { Resources.String_Value_71_mm } },
            { "560", new string[] { Resources.String_Value_70_mm } },
            { "552", new string[] { Resources.String_Value_69_mm } },
            { "544", new string[] { Resources.String_Value_68_mm } },
            { "536", new string[] { Resources.String_Value_67_mm } },
            { "528", new string[] { Resources.String_Value_66_mm } },
            { "520", new string[] { Resources.String_Value_65_mm } },
            { "512", new string[] { Resources.String_Value_64_mm } },
            { "504", new string[] { Resources.String_Value_63_mm } },
            { "496", new string[] { Resources.String_Value_62_mm } },
            { "488", new string[] { Resources.String_Value_61_mm } },
            { "480", new string[] { Resources.String_Value_60_mm } },
            { "472", new string[] { Resources.String_Value_59_mm } },
            { "464", new string[] { Resources.String_Value_58_mm } },
            { "456", new string[] { Resources.String_Value_57_mm } },
            { "448", new string[] { Resources.String_Value_56_mm } },
            { "440", new string[] { Resources.String_Value_55_mm } },
            { "432", new string[] { Resources.String_Value_54_mm } },
            { "424", new string[] { Resources.String_Value_53_mm } },
            { "416", new string[] { Resources.String_Value_52_mm } },
            { "408", new string[] { Resources.String_Value_51_mm } },
            { "400", new string[] { Resources.String_Value_50_mm } },
            { "392", new string[] { Resources.String_Value_49_mm } },
            { "384", new string[] { Resources.String_Value_48_mm } },
            { "376", new string[] { Resources.String_Value_47_mm } },
            { "368", new string[] { Resources.String_Value_46_mm } },
            { "360", new string[] { Resources.String_Value_45_mm } },
            { "352", new string[] { Resources.String_Value_44_mm } },
            { "344", new string[] { Resources.String_Value_43_mm } },
            { "336", new string[] { Resources.String_Value_42_mm } },
            { "328", new string[] { Resources.String_Value_41_mm } },
            { "320", new string[] { Resources.String_Value_40_mm } },
            { "312", new string[] { Resources.String_Value_39_mm } },
            { "304", new string[] { Resources.String_Value_38_mm } },
            { "296", new string[] { Resources.String_Value_37_mm } },
            { "288", new string[] { Resources.String_Value_36_mm } },
            { "280", new string[] { Resources.String_Value_35_mm } },
            { "272", new string[] { Resources.String_Value_34_mm } },
            { "264", new string[] { Resources.String_Value_33_mm } },
            { "256", new string[] { Resources.String_Value_32_mm } },
            { "248", new string[] { Resources.String_Value_31_mm } },
            { "240", new string[] { Resources.String_Value_30_mm } },
            { "232", new string[] { Resources.String_Value_29_mm } },
            { "224", new string[] { Resources.String_Value_28_mm } },
            { "216", new string[] { Resources.String_Value_27_mm } },
            { "208", new string[] { Resources.String_Value_26_mm } },
            { "200", new string[] { Resources.String_Value_25_mm } },
            { "192", new string[] { Resources.String_Value_24_mm } },
            { "184", new string[] { Resources.String_Value_23_mm } },
            { "176", new string[] { Resources.String_Value_22_mm } },
            { "168", new string[] { Resources.String_Value_21_mm } },
            { "160", new string[] { Resources.String_Value_20_mm } },
            { "152", new string[] { Resources.String_Value_19_mm } },
            { "144", new string[] { Resources.String_Value_18_mm } },
            { "136", new string[] { Resources.String_Value_17_mm } },
            { "128", new string[] { Resources.String_Value_16_mm } },
            { "120", new string[] { Resources.String_Value_15_mm } },
            { "276", new string[] { Resources.String_Value_34_5_mm } },
            { "406", new string[] { Resources.String_Value_50_8_mm } },
            { "420", new string[] { Resources.String_Value_52_5_mm } },
            
            // disabled/enabled
            { "disabled", new string[] { Resources.String_Value_Disabled } },
            { "enabled", new string[] { Resources.String_Value_Enabled } },

            // print_startup_control
            { "page", new string[] { Resources.String_Value_Page } },
            { "line", new string[] { Resources.String_Value_Line } },

            // print_speed
            { "high", new string[] { Resources.String_Value_High_Speed } },
            { "medium", new string[] { Resources.String_Value_Middle_Speed } },
            { "low", new string[] { Resources.String_Value_Low_Speed } },

            // print_density
            { "standard", new string[] { Resources.String_Value_Standard } },
            { "0", new string[] { Resources.String_Value_Standard, Resources.String_Value_0_sec } },
            { "+1", new string[] { Resources.String_Value_plus_1 } },
            { "+2", new string[] { Resources.String_Value_plus_2 } },
            { "+3", new string[] { Resources.String_Value_plus_3 } },
            { "+4", new string[] { Resources.String_Value_plus_4 } },
            { "-1", new string[] { Resources.String_Value_minus_1 } },
            { "-2", new string[] { Resources.String_Value_minus_2 } },
            { "-3", new string[] { Resources.String_Value_minus_3 } },

            // top_margin
            { "14mm", new string[] { Resources.String_Value_14_mm } },
            { "13mm", new string[] { Resources.String_Value_13_mm } },
            { "12mm", new string[] { Resources.String_Value_12_mm } },
            { "11mm", new string[] { Resources.String_Value_11_mm } },
            { "10mm", new string[] { Resources.String_Value_10_mm } },
            { "9mm", new string[] { Resources.String_Value_9_mm } },
            { "8mm", new string[] { Resources.String_Value_8_mm } },
            { "7mm", new string[] { Resources.String_Value_7_mm } },
            { "6mm", new string[] { Resources.String_Value_6_mm } },
            { "5mm", new string[] { Resources.String_Value_5_mm } },
            { "4mm", new string[] { Resources.String_Value_4_mm } },
            { "3mm", new string[] { Resources.String_Value_3_mm } },
            { "2mm", new string[] { Resources.String_Value_2_mm } },
            { "1mm", new string[] { Resources.String_Value_1_mm } },
            { "0mm", new string[] { Resources.String_Value_0_mm } },
            { "0.0mm", new string[] { Resources.String_Value_0_mm } },

            { "narrow", new string[] { Resources.String_Value_Narrow } },
            { "discard", new string[] { Resources.String_Value_Discard } },
            { "reprint", new string[] { Resources.String_Value_Reprint } },
            { "no_cut_with_feed_to_cutter", new string[] { Resources.String_Value_Disabled_Cutter_Operation } },
            { "no_cut_with_feed_to_tearbar", new string[] { Resources.String_Value_Disabled } },
            { "follow_command", new string[] { Resources.String_Value_Follow_Command } },
            { "partial_cut", new string[] { Resources.String_Value_Partial_Cut } },
            { "full_cut", new string[] { Resources.String_Value_Full_Cut } },
            { "none", new string[] { Resources.String_Value_Disabled, Resources.String_Value_Single_Byte } },
            { "feed_button", new string[] { Resources.String_Value_Feed } },
            { "one_touch_label", new string[] { Resources.String_Value_One_Touch_Label } },
            { "black_mark", new string[] { Resources.String_Value_Black_Mark } },
            { "gap", new string[] { Resources.String_Value_Gap } },
            { "keep", new string[] { Resources.String_Value_Keep } },
            { "feed", new string[] { Resources.String_Value_Feed } },
            { "cut", new string[] { Resources.String_Value_Cut } },
            { "feed_cut", new string[] { Resources.String_Value_Feed_Cut } },
            { "5min", new string[] { Resources.String_Value_5_min } },
            { "10min", new string[] { Resources.String_Value_10_min } },
            { "30min", new string[] { Resources.String_Value_30_min } },
            { "67%", new string[] { Resources.String_Value_Enabled_67 } },
            { "50%", new string[] { Resources.String_Value_Enabled_50 } },
            { "75%", new string[] { Resources.String_Value_Enabled_75 } },
            { "level1", new string[] { Resources.String_Value_Level_1 } },
            { "level2", new string[] { Resources.String_Value_Level_2 } },
            { "1", new string[] { Resources.String_Value_1_sec } },
            { "2", new string[] { Resources.String_Value_2_sec } },
            { "3", new string[] { Resources.String_Value_3_sec } },
            { "4", new string[] { Resources.String_Value_4_sec } },
            { "5", new string[] { Resources.String_Value_5_sec } },
            { "6", new string[] { Resources.String_Value_6_sec } },
            { "7", new string[] { Resources.String_Value_7_sec } },
            { "8", new string[] { Resources.String_Value_8_sec } },
            { "9", new string[] { Resources.String_Value_9_sec } },
            { "10", new string[] { Resources.String_Value_10_sec } },

            { "gb2312", new string[] { Resources.String_Value_GB2312 } },
            { "gb18030", new string[] { Resources.String_Value_GB18030 } },
            { "big5", new string[] { Resources.String_Value_BIG5 } },
            { "shift_jis", new string[] { Resources.String_Value_Shift_JIS } },
            { "japanese_ank", new string[] { Resources.String_Value_Japanese_Ank } },
            { "thai", new string[] { Resources.String_Value_Thai_1pass } },
            { "usa", new string[] { Resources.String_Value_USA } },
            { "france", new string[] { Resources.String_Value_France } },
            { "germany", new string[] { Resources.String_Value_Germany } },
            { "uk", new string[] { Resources.String_Value_UK } },
            { "denmark_1", new string[] { Resources.String_Value_Denmark_1 } },
            { "sweden", new string[] { Resources.String_Value_Sweden } },
            { "italy", new string[] { Resources.String_Value_Italy } },
            { "spain_1", new string[] { Resources.String_Value_Spain_1 } },
            { "japan", new string[] { Resources.String_Value_Japan } },
            { "norway", new string[] { Resources.String_Value_Norway } },
            { "denmark_2", new string[] { Resources.String_Value_Denmark_2 } },
            { "spain_2", new string[] { Resources.String_Value_Spain_2 } },
            { "latin_america", new string[] { Resources.String_Value_Latin_America } },
            { "korea", new string[] { Resources.String_Value_Korea } },
            { "ireland", new string[] { Resources.String_Value_Ireland } },
            { "legal", new string[] { Resources.String_Value_Legal } },
            { "katakana", new string[] { Resources.String_Value_CodePage_Katakana } },
            { "code_page_437", new string[] { Resources.String_Value_CodePage_437 } },
            { "code_page_858", new string[] { Resources.String_Value_CodePage_858 } },
            { "code_page_852", new string[] { Resources.String_Value_CodePage_852 } },
            { "code_page_860", new string[] { Resources.String_Value_CodePage_860 } },
            { "code_page_861", new string[] { Resources.String_Value_CodePage_861 } },
            { "code_page_863", new string[] { Resources.String_Value_CodePage_863 } },
            { "code_page_865", new string[] { Resources.String_Value_CodePage_865 } },
            { "code_page_866", new string[] { Resources.String_Value_CodePage_866 } },
            { "code_page_855", new string[] { Resources.String_Value_CodePage_855 } },
            { "code_page_857", new string[] { Resources.String_Value_CodePage_857 } },
            { "code_page_862", new string[] { Resources.String_Value_CodePage_862 } },
            { "code_page_864", new string[] { Resources.String_Value_CodePage_864 } },
            { "code_page_737", new string[] { Resources.String_Value_CodePage_737 } },
            { "code_page_851", new string[] { Resources.String_Value_CodePage_851 } },
            { "code_page_869", new string[] { Resources.String_Value_CodePage_869 } },
            { "code_page_928", new string[] { Resources.String_Value_CodePage_928 } },
            { "code_page_772", new string[] { Resources.String_Value_CodePage_772 } },
            { "code_page_774", new string[] { Resources.String_Value_CodePage_774 } },
            { "code_page_874", new string[] { Resources.String_Value_CodePage_874 } },
            { "code_page_1252", new string[] { Resources.String_Value_CodePage_1252 } },
            { "code_page_1250", new string[] { Resources.String_Value_CodePage_1250 } },
            { "code_page_1251", new string[] { Resources.String_Value_CodePage_1251 } },
            { "code_page_3840", new string[] { Resources.String_Value_CodePage_3840 } },
            { "code_page_3841", new string[] { Resources.String_Value_CodePage_3841 } },
            { "code_page_3843", new string[] { Resources.String_Value_CodePage_3843 } },
            { "code_page_3844", new string[] { Resources.String_Value_CodePage_3844 } },
            { "code_page_3845", new string[] { Resources.String_Value_CodePage_3845 } },
            { "code_page_3846", new string[] { Resources.String_Value_CodePage_3846 } },
            { "code_page_3847", new string[] { Resources.String_Value_CodePage_3847 } },
            { "code_page_3848", new string[] { Resources.String_Value_CodePage_3848 } },
            { "code_page_1001", new string[] { Resources.String_Value_CodePage_1001 } },
            { "code_page_2001", new string[] { Resources.String_Value_CodePage_2001 } },
            { "code_page_3001", new string[] { Resources.String_Value_CodePage_3001 } },
            { "code_page_3002", new string[] { Resources.String_Value_CodePage_3002 } },
            { "code_page_3011", new string[] { Resources.String_Value_CodePage_3011 } },
            { "code_page_3012", new string[] { Resources.String_Value_CodePage_3012 } },
            { "code_page_3021", new string[] { Resources.String_Value_CodePage_3021 } },
            { "code_page_3041", new string[] { Resources.String_Value_CodePage_3041 } },
            { "thai_character_code_42", new string[] { Resources.String_Value_CodePage_Thai_42 } },
            { "thai_character_code_11", new string[] { Resources.String_Value_CodePage_Thai_11 } },
            { "thai_character_code_13", new string[] { Resources.String_Value_CodePage_Thai_13 } },
            { "thai_character_code_18", new string[] { Resources.String_Value_CodePage_Thai_18 } },
            { "utf-8", new string[] { Resources.String_Value_CodePage_UTF_8 } },
            { "user_setting", new string[] { Resources.String_Value_CodePage_UserSetting } },
            { "normal", new string[] { Resources.String_Value_CodePage_Normal, Resources.String_Value_Normal_Zero } },
            { "slashed", new string[] { Resources.String_Value_Slashed_Zero } },
            { "wide", new string[] { Resources.String_Value_Wide } },
            { "power_communication", new string[] { Resources.String_Value_Power_Communication } },
            { "power", new string[] { Resources.String_Value_Power } },
            { "communication", new string[] { Resources.String_Value_Communication } },
        };

        /// <summary>
        /// Creating an instance first runs the field initializers, which copy the current thread's
        /// culture and UI culture, and then this body assigns those copies back to the same thread.
        /// SerializeStarConfigurationFormat creates a fresh instance, so this body runs again on
        /// every serialization made through that method.
        /// </summary>
        public JsonUtil()
        {
            // Only the calling thread is affected and other threads keep their own cultures. The
            // static tables, whose localized strings were read when the type was initialized, are
            // not rebuilt by this assignment.
            Thread.CurrentThread.CurrentUICulture = uiculture;
            // Culture, which governs number, date and casing rules, is set separately from the UI
            // culture used for resource lookups. Neither assignment touches any JSON data held or
            // produced by this class.
            Thread.CurrentThread.CurrentCulture = culture;
        }

        /// <summary>
        /// Get Configuration Utility Setting Json Value
        /// </summary>
        /// <param name="json">Configuration Utility Setting Json</param>
        /// <param name="jsonKeyPath">Json Key Path</param>
        /// <returns></returns>
        public string GetJsonValue(string json, string jsonKeyPath)
        {
            // get Root Element
            JObject rootObj = JObject.Parse(json);
            // The value is looked up inside the first element of the configurations array, so
            // jsonKeyPath is relative to that element. For example, printer_control.print_speed
            // reaches configurations[0].printer_control.print_speed. If the document has no
            // configurations array or the array is empty, SelectToken returns null and the next
            // SelectToken call on rootToken throws NullReferenceException. JObject.Parse throws
            // JsonReaderException for text that is not a JSON object.
            JToken rootToken = rootObj.SelectToken("configurations[0]");

            // set return string
            string value = string.Empty;

            // get JSONToken
            JToken token = rootToken.SelectToken(jsonKeyPath);
            // A missing path leaves value as the empty string, so callers cannot tell an absent
            // key from one holding an empty string. The cast assumes the path names a leaf; if it
            // names an object or array, the cast to JValue throws InvalidCastException. Because of
            // the as-cast, a leaf holding a number, a boolean or null gives null rather than text.
            // For example, a JSON 3 yields null while the string "3" yields "3".
            if (token != null)
            {
                // convet JSOToken to Value Object
                var obj = (JValue)token;

                // set return value
                value = obj.Value as string;   // json value
            }

            // result
            return value;
        }

        /// <summary>
        /// It returns Json Path.
        /// </summary>
        /// <param name="keyName">Enum Value of Json Path.</param>
        /// <returns>Json Path string.</returns>
        public string GetJsonPath(JSON_KEY keyName)
        {
            // Starts as the empty string, which is also the result for JSON_KEY.UNDEFINED because
            // that member's table entry is string.Empty.
            string path = string.Empty;

            // TryGetValue overwrites path even when the key is missing, setting it to null, so the
            // initial assignment above does not survive a miss. This branch covers any JSON_KEY
            // value that has no entry in jsonPathDictionary.
            if (!jsonPathDictionary.TryGetValue(keyName, out path))
            {
                // Restores the empty string after a miss, so callers always receive a non-null
                // path. An empty path passed on to GetJsonValueFromDictionary matches every
                // entry's key, because every string contains the empty string.
                path = string.Empty;
            }

            // Returned paths are relative to configurations[0]. For example,
            // JSON_KEY.PAPER_TAKEN_TIMEOUT gives printer_sensor.paper_taken.timeout. CreateJson
            // prefixes such a path with configurations[0], and GetJsonValue resolves it under the
            // same element.
            return path;
        }

        /// <summary>
        /// Get the localized json value.
        /// </summary>
        /// <param name="jsonValue">CloudPRNT default, current, updated json value.</param>
        /// <returns>Localized json values.</returns>
        public string[] GetLocalizedJsonValue(string jsonValue)
        {
            // Set the initial localized value
            string[] localizedJsonValue = new string[] { string.Empty };

            // Get the localized Json values, like "65mm", "Disabled"..
            if (!jsonValueAndLocalizeDictionary.TryGetValue(jsonValue, out localizedJsonValue))
            {
                // A raw value with no entry, such as a width of 48.5mm or an unlisted code page,
                // is shown as the localized Default text rather than failing. TryGetValue replaces
                // the initial one-element array with null on a miss, so this assignment is what
                // keeps the result non-null. A null jsonValue is not caught:
                // Dictionary.TryGetValue throws ArgumentNullException for a null key. On a hit the
                // caller receives the array stored in the static dictionary itself, shared by
                // every call, so it must be treated as read-only. The values "0", "none" and
                // "normal" map to two texts, because each appears under different keys.
                localizedJsonValue = new string[] { Resources.String_Value_Default };
            }

            // Return any localized Json values
            return localizedJsonValue;
        }

        /// <summary>
        /// It returns a Json value from the given localized one.
        /// </summary>
        /// <param name="jsonLocalizedValue">A localized Json value to be translated as a Json value.</param>
        /// <param name="jsonKeyPath">A path that indicates a key in a Json used in CloudPRNT.</param>
        /// <returns>The Json value. Or it returns null, if it does not find a Json value.</returns>
        public string GetJsonValueFromDictionary(string jsonLocalizedValue, string jsonKeyPath)
        {
            // Argument order is swapped when forwarding: this public method takes the localized
            // text first, while the private one takes the path first. Text shown through
            // GetLocalizedJsonValue, such as the 72 mm string under printer_control.print_width,
            // maps back to 72mm here. Null comes back when nothing matches. A null path makes
            // string.Contains throw ArgumentNullException, while a null localized text simply
            // matches no entry.
            return GetJsonValueFromStarConfigInfoList(jsonKeyPath, jsonLocalizedValue);
        }

        /// <summary>
        /// It returns a Json value from the given localized one.
        /// </summary>
        /// <param name="jsonKeyPath">A path that indicates a key in a Json used in CloudPRNT.</param>
        /// <param name="jsonLocalizedValue">A localized Json value to be translated as a Json value.</param>
        /// <returns>The Json value. Or it returns null, if it does not find a Json value.</returns>
        private string GetJsonValueFromStarConfigInfoList(string jsonKeyPath, string jsonLocalizedValue)
        {
            // Stays null unless an entry matches, which is how callers learn that the localized
            // text has no raw value under this path.
            string jsonValue = null;

            // A linear scan over the static list in declaration order. On a miss, every entry in
            // the list is compared before null is returned.
            foreach (StarConfigInfo starConfigInfo in starConfigInfoUsingUtilityList)
            {
                // Keys are matched by substring, not by equality, so a shorter path also matches
                // longer keys that contain it. For example, printer_sensor.top_search matches its
                // own entries and also the .control, .sensor, .power_on and
                // .black_mark.mark_length_adjust entries, and the first of them in list order
                // wins. Localized text is compared ordinally and exactly. For example, path
                // printer_control.cutter_operation with the Disabled text skips the enabled and
                // no_cut_with_feed_to_cutter entries and returns no_cut_with_feed_to_tearbar.
                if (starConfigInfo.JsonKey.Contains(jsonKeyPath) && starConfigInfo.JsonLocalizedValue.Equals(jsonLocalizedValue))
                {
                    // Only the raw value is taken and the key of the matching entry is not
                    // reported. With a short path, the caller therefore cannot tell which of
                    // several matching keys supplied the value.
                    jsonValue = starConfigInfo.JsonValue;
                    // Stopping at the first hit makes list order the tie-breaker whenever several
                    // entries qualify. With an empty path every entry's key qualifies, so the
                    // Enabled text returns "enabled" from the first entry carrying that text,
                    // which is under printer_control.reverse_printing.
                    break;
                }
            }

            // Returns the raw string to write back into the JSON, or null when no entry matched.
            // For example, the text String_Value_plus_2 under printer_control.print_density
            // returns "+2".
            return jsonValue;
        }

        /// <summary>
        /// It returns a StarConfigurationFormat object from the given Configuration Utility Setting Json.
        /// </summary>
        /// <param name="json">CloudPRNT Configuration Utility Setting json.</param>
        /// <returns>A StarConfigurationFormat object.</returns>
        public StarConfigurationFormat DeserializeStarConfigurationFormat(string json)
        {
            // Binds the whole document to the StarConfigurationFormat model using Newtonsoft's
            // default settings, so no enum converter is added when reading. Malformed JSON makes
            // the call throw a Newtonsoft exception instead of returning a partial object.
            return JsonConvert.DeserializeObject<StarConfigurationFormat>(json);
        }

        /// <summary>
        /// It returns string serialized from the StarConfigurationFormat object.
        /// </summary>
        /// <param name="starConfigurationFormat">A StarConfigurationFormat object to be serialized.</param>
        /// <returns>A Json converted from the StarConfigurationFormat object.</returns>
        public string SerializeStarConfigurationFormat(StarConfigurationFormat starConfigurationFormat)
        {
            // The enum converter makes enum-typed properties of the model serialize as their
            // member names instead of their numeric values. A new settings object is built on each
            // call and is not shared between calls.
            JsonSerializerSettings setting = new JsonSerializerSettings();
            // Add an enum converter for the json formatter
            setting.Converters.Add(new StringEnumConverter());

            // Serializing to text and parsing it back yields a mutable JObject tree, which is the
            // form RemoveNullValues works on. The model object passed in is not modified.
            JObject root = JObject.Parse(JsonConvert.SerializeObject(starConfigurationFormat, setting));

            // A separate instance is created to call RemoveNullValues. Its constructor re-applies
            // the current thread's cultures, and the removal itself depends on no instance state.
            JsonUtil util = new JsonUtil();
            // Drops null properties and empty objects or arrays, so model sections left unset do
            // not appear as null in the output. For example, {"a":null,"b":1} becomes {"b":1}.
            util.RemoveNullValues(root);

            // Formatting.None writes the JSON on one line without indentation, the same compact
            // form that the other pruning methods return.
            return root.ToString(Formatting.None);
        }

        /// <summary>
        /// It returns a Json without Password Protected Setting Section.
        /// </summary>
        /// <param name="json">Configuration Utility Setting Json.</param>
        /// <returns>A Json.</returns>
        public string GetJsonWithoutPasswordProtectedSection(string json)
        {
            // The next statement assumes Configurations holds at least one element. A null list
            // throws NullReferenceException and an empty one throws ArgumentOutOfRangeException.
            // Setting PasswordProtectedSettings to null and then pruning removes that section
            // entirely, instead of writing it as null. The serialize call that follows passes no
            // StringEnumConverter, unlike SerializeStarConfigurationFormat, so enum-typed
            // properties are written as the model's own attributes dictate.
            StarConfigurationFormat starConfigurationFormat = JsonConvert.DeserializeObject<StarConfigurationFormat>(json);

            // remove password_protected_settings
            starConfigurationFormat.Configurations[0].PasswordProtectedSettings = null;

            // parse Json from serialized StarConfigurationFormat
            JObject root = JObject.Parse(JsonConvert.SerializeObject(starConfigurationFormat));

            // remove null sections
            RemoveNullValues(root);

            // Returns compact JSON with the password section and every null or empty container
            // removed. Only the first configuration loses its password section; any further
            // configurations keep theirs.
            return root.ToString(Formatting.None);
        }

        /// <summary>
        /// It returns a default Json for Configuration Utility from the given Json for CloudPRNT.
        /// </summary>
        /// <param name="jsonDefaultSetting">Default Json for CloudPRNT.</param>
        /// <param name="jsonCurrentSetting">Current Json for CloudPRNT.</param>
        /// <returns>A default Json Configuration Utility.</returns>
        public string GetDefaultJsonForUtility(string jsonDefaultSetting, string jsonCurrentSetting)
        {
            // Both documents are bound to the model. The default document is the one modified and
            // returned, and the current document only supplies sections to copy into it. If either
            // argument fails to parse, the method throws before any copying happens.
            StarConfigurationFormat cloudPrntDefaultRoot = JsonConvert.DeserializeObject<StarConfigurationFormat>(jsonDefaultSetting);
            // Both documents must have at least one configuration with non-null PrinterButton,
            // Interface and Interface.Usb, because the copy lines below dereference these on both
            // sides without checks. A missing one throws NullReferenceException partway through
            // the merge.
            StarConfigurationFormat cloudPrntCurrentRoot = JsonConvert.DeserializeObject<StarConfigurationFormat>(jsonCurrentSetting);

            // cloudprnt default setting
            cloudPrntDefaultRoot.Firmwares = cloudPrntCurrentRoot.Firmwares;
            // Together with the Firmwares list copied just before it, this takes the password
            // section from the current settings rather than the default ones. A default document
            // produced here therefore keeps the current password settings object.
            cloudPrntDefaultRoot.Configurations[0].PasswordProtectedSettings = cloudPrntCurrentRoot.Configurations[0].PasswordProtectedSettings;
            // Only the OneTouchLabel member of PrinterButton is copied, so the other button
            // settings keep their values from jsonDefaultSetting.
            cloudPrntDefaultRoot.Configurations[0].PrinterButton.OneTouchLabel = cloudPrntCurrentRoot.Configurations[0].PrinterButton.OneTouchLabel;
            // The Bluetooth section is copied whole, as an object reference. The default root then
            // shares that object with the current root, which is discarded when the method
            // returns.
            cloudPrntDefaultRoot.Configurations[0].Interface.Bluetooth = cloudPrntCurrentRoot.Configurations[0].Interface.Bluetooth;
            // Network settings are copied whole too, so the returned document carries the current
            // network configuration rather than the default one.
            cloudPrntDefaultRoot.Configurations[0].Interface.Network = cloudPrntCurrentRoot.Configurations[0].Interface.Network;
            // Inside Usb only the two serial-number fields are copied, both taken from the current
            // document. Every other USB setting keeps its default value.
            cloudPrntDefaultRoot.Configurations[0].Interface.Usb.UsbSerialNumber = cloudPrntCurrentRoot.Configurations[0].Interface.Usb.UsbSerialNumber;
            cloudPrntDefaultRoot.Configurations[0].Interface.Usb.UsbSerialNumberData = cloudPrntCurrentRoot.Configurations[0].Interface.Usb.UsbSerialNumberData;
            // SteadyLAN and TetherLAN are copied whole. Because of this, the tetherlan.control
            // value in the returned document is the current one, even though that key also appears
            // in the localization tables.
            cloudPrntDefaultRoot.Configurations[0].SteadyLAN = cloudPrntCurrentRoot.Configurations[0].SteadyLAN;
            cloudPrntDefaultRoot.Configurations[0].TetherLAN = cloudPrntCurrentRoot.Configurations[0].TetherLAN;
            // Logo and PrinterServerTLS also keep the current values. Every section not named in
            // these assignments keeps the value from jsonDefaultSetting.
            cloudPrntDefaultRoot.Configurations[0].Logo = cloudPrntCurrentRoot.Configurations[0].Logo;
            cloudPrntDefaultRoot.Configurations[0].PrinterServerTLS = cloudPrntCurrentRoot.Configurations[0].PrinterServerTLS;

            // Serialized with default settings: no enum converter and no RemoveNullValues pass.
            // Null sections in the merged model are therefore written as null unless the model's
            // attributes suppress them, and the text uses Newtonsoft's default non-indented form.
            return JsonConvert.SerializeObject(cloudPrntDefaultRoot);
        }
        /// <summary>
        /// It returns a updated Json with the given Json and a list containing updated items.
        /// </summary>
        /// <param name="starConfigurationFormat">The StarConfigurationFormat object.</param>
        /// <param name="list">The list contains updated items.</param>
        /// <returns>A Json updated with values in the given list.</returns>
        public string CreateJson(StarConfigurationFormat starConfigurationFormat, List<string[]> list)
        {
            // The model is serialized without the enum converter and parsed into a JObject. Edits
            // are then made on the JSON tree by path, not on model properties.
            JObject root = JObject.Parse(JsonConvert.SerializeObject(starConfigurationFormat));

            // Each entry is a [key, value] pair. Elements beyond the second are ignored, and an
            // entry with fewer than two elements throws IndexOutOfRangeException. Entries are
            // applied in list order, so when the same key appears twice, the later value wins.
            foreach (var tmp in list)
            {
                // The key is a path relative to configurations[0], such as
                // printer_control.print_speed, in the form GetJsonPath returns. The
                // configurations[0] prefix is added below.
                var key = tmp[0];   // Json key
                // The value is the raw JSON value, such as high or 72mm, not the localized text.
                // GetJsonValueFromDictionary converts a localized text into this raw form.
                var val = tmp[1];   // Json value

                // Get old value
                var node = root.SelectToken("configurations[0]" + "." + key);
                // SelectToken returns null when the path does not exist in the serialized model,
                // and calling Replace on null throws NullReferenceException. Only keys already
                // present can be edited, including keys present with a null value; missing keys
                // cannot be added. Replace swaps the node for a string JValue, so a value that was
                // a number or boolean becomes a JSON string. For example, replacing 3 with "4"
                // yields "4" in quotes.
                node.Replace(val);
            }

            // Reparsing the serialized text builds an independent copy of the edited tree before
            // pruning. The tree in root is left as it was, with its nulls intact.
            JObject templateWithoutNull = JObject.Parse(root.ToString());
            // Pruning runs after the edits, so a key that was given a value keeps it, while
            // untouched null sections from the model are removed.
            RemoveNullValues(templateWithoutNull);

            // Returns the edited document as compact single-line JSON.
            return templateWithoutNull.ToString(Formatting.None);
        }

        /// <summary>
        /// Set Configuration Utility Setting Json Current Password
        /// </summary>
        /// <param name="json">Configuration Utility Setting Json</param>
        /// <param name="currentPassword">Json Current Password</param>
        /// <returns></returns>
        public string SetJsonPasswordProtectedSection(string json, string currentPassword)
        {
            // Binds the document to the model so the password can be set as a property.
            // Configurations[0].PasswordProtectedSettings must exist in the input, or the
            // assignment that follows throws NullReferenceException. Other fields of that section,
            // including any new-password value in the input, pass through unchanged.
            StarConfigurationFormat root = JsonConvert.DeserializeObject<StarConfigurationFormat>(json);

            // edit password protected Section
            root.Configurations[0].PasswordProtectedSettings.PasswordProtectedSettingsCurrentPassword = currentPassword;

            // Passing StringEnumConverter directly, through the converters overload, writes enums
            // as names, as SerializeStarConfigurationFormat does. The result is parsed into a tree
            // so it can be pruned.
            JToken token = JObject.Parse(JsonConvert.SerializeObject(root, new StringEnumConverter()));

            // Password fields left null, and any other null or empty sections of the model, are
            // pruned rather than written as null.
            RemoveNullValues(token);

            // Returns compact single-line JSON with the current password filled in.
            return token.ToString(Formatting.None);
        }

        /// <summary>
        /// Sets a valid password to edit a password protected Json as "current" and a new password as "new."
        /// </summary>
        /// <param name="json">A Json contains a section of password protected setting items.</param>
        /// <param name="currentPassword">A valid password to remove a password protection.</param>
        /// <param name="newPassword">A new password for the password protected Json settings.</param>
        /// <returns>A Json updated.</returns>
        public string SetJsonPasswordProtectedSection(string json, string currentPassword, string newPassword)
        {
            // Follows the same flow as the two-argument overload, but both the current and the new
            // password fields are set. PasswordProtectedSettings in the first configuration must
            // already exist in the input, or the assignment throws NullReferenceException.
            StarConfigurationFormat root = JsonConvert.DeserializeObject<StarConfigurationFormat>(json);

            // edit password protected Section
            root.Configurations[0].PasswordProtectedSettings.PasswordProtectedSettingsCurrentPassword = currentPassword;
            // If newPassword is null, the property stays null and is pruned from the output. An
            // empty string is kept, because pruning removes only JSON nulls and empty containers,
            // not empty strings.
            root.Configurations[0].PasswordProtectedSettings.PasswordProtectedSettingsNewPassword = newPassword;

            // Enums are written as names, as in the two-argument overload, before the text is
            // parsed back into a tree for pruning.
            JToken token = JObject.Parse(JsonConvert.SerializeObject(root, new StringEnumConverter()));

            // Removes the nulls and empty sections left over from the deserialized model, so only
            // populated settings remain in the output.
            RemoveNullValues(token);

            // Returns compact single-line JSON carrying both passwords.
            return token.ToString(Formatting.None);
        }
        /// <summary>
        /// Sets device name to edit a firmware update and a self test as "selftest_after_writing", or to execute a firmware update
        /// </summary>
        /// <param name="deviceName">Device name of the printer to be updated.</param>
        /// <param name="firmwareFileName">Firmware file name.</param>
        /// <param name="selftestAfterWriting">Firmware update self-test option.</param>
        /// <returns>A Json updated.</returns>
        public string SetJsonFirmwareSection(string deviceName, string firmwareFileName, string selftestAfterWriting)
        {

            // Builds a fresh document instead of editing an existing one, with one firmware entry
            // and one configuration entry that both name the same device. Model properties not set
            // here stay at their model defaults. Those that are null or empty are pruned below, so
            // the output carries little beyond the fields assigned here.
            var root = new StarConfigurationFormat()
            {
                Firmwares = new List<Firmwares>
                {
                    new Firmwares
                    {
                        // The firmware entry carries fixed literal values for action, path type,
                        // file type and print type, with the file name as its path.
                        // SelftestAfterWriting is set to null here so pruning removes it from this
                        // entry, which leaves the self-test option only on the configuration
                        // entry.
                        Action = "force",
                        DeviceName = deviceName,
                        PathType = "internal_file",
                        FileType = "firmware",
                        PrintType = "none",
                        Path = firmwareFileName,
                        SelftestAfterWriting = null
                    }
                },
                Configurations = new List<Configurations>
                {
                    new Configurations
                    {
                        // The configuration entry repeats the device name and carries the
                        // self-test option. A null selftestAfterWriting is pruned like any other
                        // null, so the option is then simply absent from the output.
                        DeviceName = deviceName,
                        SelftestAfterWriting = selftestAfterWriting
                    }
                }
            };

            // Serialized without the enum converter, then parsed into a tree for pruning.
            JToken token = JObject.Parse(JsonConvert.SerializeObject(root));

            // Removes the nulls left by unset model properties in both entries. Empty containers
            // that result from this removal are handled by the second pass inside
            // RemoveNullValues.
            RemoveNullValues(token);

            // Returns compact single-line JSON holding only the firmware and configuration
            // entries.
            return token.ToString(Formatting.None);
        }

        /// <summary>
        /// Removes null values and empty objects or arrays found in a Json token.
        /// </summary>
        /// <param name="token">The Json token to interrogate nulls.</param>
        public void RemoveNullValues(JToken token)
        {
            // One pass removes a property or array item only when it is already null or already
            // empty at the moment its parent is scanned. A container that becomes empty because
            // its own children were removed during that same pass is left behind. For example,
            // {"a":{"b":null},"c":1} becomes {"a":{},"c":1} after the first pass.
            RemoveNullValuesInner(token);
            // The second pass removes containers emptied by the first, so the example ends as
            // {"c":1}. Emptiness that appears only after this second pass is not removed. For
            // example, {"a":{"b":{"c":null}}} ends as {"a":{}}.
            RemoveNullValuesInner(token);
        }
        /// <summary>
        /// Inner method to remove null values and empty objects or arrays found in a Json token.
        /// </summary>
        /// <param name="token">The Json token to interrogate nulls.</param>
        private void RemoveNullValuesInner(JToken token)
        {
            // Returns on a C# null token, whether passed in directly or reached through recursion.
            // A JSON null value is a JValue, not a C# null, and is handled by the checks below.
            if (token == null) return;
            // Only objects and arrays are walked. Strings, numbers, booleans and other leaf tokens
            // are left unchanged, including empty strings and zeros.
            if (token.Type == JTokenType.Object)
            {
                // Properties to drop are collected first and removed after the loop. Removing a
                // property while Children is being enumerated would change the collection under
                // the enumerator.
                var removals = new List<JProperty>();
                // Children<JProperty> yields the object's name/value pairs. The token passed in is
                // never removed itself, even when it ends up empty.
                foreach (JProperty property in token.Children<JProperty>())
                {
                    // A property is dropped when its value is JSON null, an object with no
                    // properties, or an array with no items. Any other object or array is
                    // descended into. HasValues is checked before recursion, so an object holding
                    // only nulls counts as non-empty here, even though it is empty once the
                    // recursive call has run.
                    if (property.Value.Type == JTokenType.Null ||
                    (property.Value.Type == JTokenType.Object &&
                    !property.Value.HasValues) ||
                    (property.Value.Type == JTokenType.Array &&
                    !property.Value.HasValues))
                        removals.Add(property);
                    else RemoveNullValuesInner(property.Value);
                }
                // Each Remove detaches the property from its parent object, and the property's
                // value is discarded along with it.
                foreach (JProperty property in removals) property.Remove();
            }
            else if (token.Type == JTokenType.Array)
            {
                // Array items are handled like object properties: they are collected during the
                // scan and removed afterwards, for the same enumeration reason.
                var removals = new List<JToken>();
                // Items are checked by their own token type, since array members have no property
                // wrapper around them.
                foreach (JToken item in token.Children())
                {
                    // Null items and empty object or array items are dropped, and other objects
                    // and arrays are descended into. For example, [1,null,{},[2]] becomes [1,[2]]
                    // in one pass, and the remaining items shift down so their indices change.
                    if (item.Type == JTokenType.Null ||
                    (item.Type == JTokenType.Object && !item.HasValues) ||
                    (item.Type == JTokenType.Array && !item.HasValues))
                        removals.Add(item);
                    else RemoveNullValuesInner(item);
                }
                // Removing only after the scan means every item is examined before any removal
                // shifts the rest of the array.
                foreach (JToken item in removals) item.Remove();
            }
        }
    }
}

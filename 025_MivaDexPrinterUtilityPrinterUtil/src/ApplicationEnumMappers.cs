/*
 * Converts printer interface types and printer emulations between enum values, fixed uppercase
 * keys and localized display text taken from the resource strings. Interface types can also be
 * inferred from a port name's prefix. The interface mapper keeps key and display lists in the same
 * order, so index i in Values matches index i in DisplayValues. Emulation display text for line
 * mode depends on Definitions.TSP800II_Exists at the moment of each call, so converting from text
 * and back relies on that flag not changing in between.
 */
using System;
using System.Windows.Forms;

using Resources = MivaDex.PrinterUtility.PrinterUtilityFn.Properties.Resources;

namespace MivaDex.PrinterUtility.PrinterUtilityFn
{
    public sealed class InterfaceTypeEnumMapper
    {
        private InterfaceTypeEnumMapper() { }

        /// <summary>
        /// Localized labels, read from the resource strings when the class is first initialized.
        /// </summary>
        public static String DISPLAY_SERIAL = Resources.String_InterfaceType_Serial;
        public static String DISPLAY_PARALLEL = Resources.String_InterfaceType_Parallel;
        public static String DISPLAY_USB = Resources.String_InterfaceType_USB;
        public static String DISPLAY_ETHERNET = Resources.String_InterfaceType_Ethernet;
        public static String DISPLAY_WIFI = Resources.String_InterfaceType_WiFi;
        public static String DISPLAY_BLUETOOTH = Resources.String_InterfaceType_Bluetooth;
        public static String DISPLAY_USB_CDC = Resources.String_InterfaceType_USB_CDC;

        /// <summary>
        /// Fixed keys that do not depend on language.
        /// </summary>
        public static String SERIAL = "SERIAL";
        public static String PARALLEL = "PARALLEL";
        public static String USB = "USB";
        public static String ETHERNET = "ETHERNET";
        public static String WIFI = "WIFI";
        public static String BLUETOOTH = "BLUETOOTH";
        public static String USB_CDC = "USB_CDC";

        public static string[] Values
        {
            get
            {
                // Returns a new array on each call, in the same order as DisplayValues.
                return new string[] { SERIAL, PARALLEL, USB, ETHERNET, WIFI, BLUETOOTH, USB_CDC };
            }
        }

        public static string[] DisplayValues
        {
            get
            {
                return new string[] { 
                    DISPLAY_SERIAL, 
                    DISPLAY_PARALLEL, 
                    DISPLAY_USB, 
                    DISPLAY_ETHERNET, 
                    DISPLAY_WIFI,
                    DISPLAY_BLUETOOTH, 
                    DISPLAY_USB_CDC };
            }
        }

        /// <summary>
        /// Any value not matched above, including Bluetooth, yields the Bluetooth label.
        /// </summary>
        public static string MapDisplayValue(InterfaceType value)
        {
            if (value == InterfaceType.Serial) return InterfaceTypeEnumMapper.DISPLAY_SERIAL;
            else if (value == InterfaceType.Parallel) return InterfaceTypeEnumMapper.DISPLAY_PARALLEL;
            else if (value == InterfaceType.USB) return InterfaceTypeEnumMapper.DISPLAY_USB;
            else if (value == InterfaceType.Ethernet) return InterfaceTypeEnumMapper.DISPLAY_ETHERNET;
            else if (value == InterfaceType.WiFi) return InterfaceTypeEnumMapper.DISPLAY_WIFI;
            else if (value == InterfaceType.USB_CDC) return InterfaceTypeEnumMapper.DISPLAY_USB_CDC;
            else return InterfaceTypeEnumMapper.DISPLAY_BLUETOOTH;
        }

        /// <summary>
        /// Same order of checks as MapDisplayValue, with Bluetooth as the default for any unmatched
        /// value.
        /// </summary>
        public static string MapValue(InterfaceType value)
        {
            if (value == InterfaceType.Serial) return InterfaceTypeEnumMapper.SERIAL;
            else if (value == InterfaceType.Parallel) return InterfaceTypeEnumMapper.PARALLEL;
            else if (value == InterfaceType.USB) return InterfaceTypeEnumMapper.USB;
            else if (value == InterfaceType.Ethernet) return InterfaceTypeEnumMapper.ETHERNET;
            else if (value == InterfaceType.WiFi) return InterfaceTypeEnumMapper.WIFI;
            else if (value == InterfaceType.USB_CDC) return InterfaceTypeEnumMapper.USB_CDC;
            else return InterfaceTypeEnumMapper.BLUETOOTH;
        }

        /// <summary>
        /// Accepts either the fixed key or the localized label, so "USB_CDC" and DISPLAY_USB_CDC
        /// both give USB_CDC. Any other string, including null, gives Bluetooth instead of
        /// throwing.
        /// </summary>
        public static InterfaceType MapValue(string value)
        {
            if (value == InterfaceTypeEnumMapper.SERIAL || value == InterfaceTypeEnumMapper.DISPLAY_SERIAL) return InterfaceType.Serial;
            else if (value == InterfaceTypeEnumMapper.PARALLEL || value == InterfaceTypeEnumMapper.DISPLAY_PARALLEL) return InterfaceType.Parallel;
            else if (value == InterfaceTypeEnumMapper.USB || value == InterfaceTypeEnumMapper.DISPLAY_USB) return InterfaceType.USB;
            else if (value == InterfaceTypeEnumMapper.ETHERNET || value == InterfaceTypeEnumMapper.DISPLAY_ETHERNET) return InterfaceType.Ethernet;
            else if (value == InterfaceTypeEnumMapper.WIFI || value == InterfaceTypeEnumMapper.DISPLAY_WIFI) return InterfaceType.WiFi;
            else if (value == InterfaceTypeEnumMapper.USB_CDC || value == InterfaceTypeEnumMapper.DISPLAY_USB_CDC) return InterfaceType.USB_CDC;
            else return InterfaceType.Bluetooth;
        }

        /// <summary>
        /// The value must be non-null and at least three characters long, or the Substring call
        /// throws. Matching ignores case. This method never returns WiFi, and any unrecognized
        /// prefix gives Bluetooth.
        /// </summary>
        public static InterfaceType IOPortNameInterpreter(string value)
        {
            if (value.Substring(0, 3).ToUpper() == "COM")
                return InterfaceType.Serial;
            else if (value.Substring(0, 3).ToUpper() == "LPT")
                return InterfaceType.Parallel;
            else if (value.ToUpper().StartsWith("USBCDC"))
                return InterfaceType.USB_CDC;
            else if (value.Substring(0, 3).ToUpper() == "USB")
                return InterfaceType.USB;
            else if (value.Substring(0, 3).ToUpper() == "TCP")
                return InterfaceType.Ethernet;
            else
                return InterfaceType.Bluetooth;
        }
    }

    public sealed class PrinterEmulationEnumMapper
    {
        private PrinterEmulationEnumMapper() { }
        /// <summary>
        /// Computed on every access: the line-mode label switches between two resource strings
        /// depending on Definitions.TSP800II_Exists.
        /// </summary>
        public static String STARLINEMODE
        {
            get
            {
                return Definitions.TSP800II_Exists ? Resources.String_Emulation_StatLineMode : Resources.String_Emulation_StatPRNTMode;
            }
        }

        public static String STARPAGEMODE = Resources.String_Emulation_StarPageMode;
        public static String ESCPOS = Resources.String_Emulation_ESCPOSMode;
        /// <summary>
        /// Identifiers sent to the device. Line mode and page mode share "STAR", so
        /// GetDeviceIdEmulation cannot tell them apart.
        /// </summary>
        private static String STARLINEMODEONDEVICE = "STAR";
        private static String ESCPOSMODEONDEVICE = "ESC/POS";
        private static String STARPAGEMODEONDEVICE = "STAR";

        public static string[] Values
        {
            get
            {
                // Order here is line mode, page mode, ESC/POS, matching the checks in MapValue.
                return new string[] { STARLINEMODE, STARPAGEMODE,ESCPOS };
            }
        }

        public static string MapValue(PrinterEmulation value)
        {
            if (value == PrinterEmulation.StarLineMode)
                return PrinterEmulationEnumMapper.STARLINEMODE;
            else if (value == PrinterEmulation.StarPageMode)
                return PrinterEmulationEnumMapper.STARPAGEMODE;
            else 
                return PrinterEmulationEnumMapper.ESCPOS;
        }

        /// <summary>
        /// Compares against the labels as they are at call time. Unlike the interface mapper, it
        /// rejects any other string with an ArgumentException instead of returning a default.
        /// </summary>
        public static PrinterEmulation MapValue(string value)
        {
            if (value == PrinterEmulationEnumMapper.STARLINEMODE)
                return PrinterEmulation.StarLineMode;
            else if (value == PrinterEmulationEnumMapper.STARPAGEMODE)
                return PrinterEmulation.StarPageMode;
            else if (value == PrinterEmulationEnumMapper.ESCPOS)
                return PrinterEmulation.ESCPOS;
            else
                throw new ArgumentException("value must be one of the constants exposed by PrinterEmulationEnumMapper");
        }

        /// <summary>
        /// Any emulation other than the two Star modes maps to the ESC/POS identifier.
        /// </summary>
        public static string GetDeviceIdEmulation(PrinterEmulation value)
        {
            if (value == PrinterEmulation.StarLineMode)
                return PrinterEmulationEnumMapper.STARLINEMODEONDEVICE;
            else if (value == PrinterEmulation.StarPageMode)
                return PrinterEmulationEnumMapper.STARPAGEMODEONDEVICE;
            else
                return PrinterEmulationEnumMapper.ESCPOSMODEONDEVICE;
        }

        /// <summary>
        /// Only StarPageMode returns false; every other emulation returns true.
        /// </summary>
        public static Boolean CanPack(PrinterEmulation emulation)
        {
            if (emulation == PrinterEmulation.StarPageMode)
                return false;
            return true;
        }

    }
}

/*
 * Defines the registry key paths, value names and text-encoded settings for five OPOS device
 * kinds, plus static helpers that turn a printer model, interface type, port name or port-settings
 * string into the strings stored under those keys. Every helper is stateless and only returns a
 * string; none writes to the registry, so a caller must pair each result with the matching KEY_
 * constant. The serial helpers each read one field of the same comma-separated settings string.
 * The port helpers strip a fixed-length prefix, parse the rest as an integer and subtract one. The
 * model lookups return null, or only an interface letter, for models they do not list.
 */
namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
    using System;
    using MivaDex.PrinterUtility.PrinterUtilityFn;

    /// <summary>
    /// The constructor is private and every member is const or static, so the class is only ever
    /// used through its members and is never instantiated.
    /// </summary>
    internal sealed class OPOSValues
    {
        // OPOS POSPrinter values
        public const string REGKEY_POSPRINTER_CO = @"Software\Classes\OPOS.POSPrinter";
        /// <summary>
        /// Control key paths for the printer, all under Software\Classes: a base key, its CLSID and
        /// CurVer subkeys, and a versioned key with its own CLSID subkey. The four other device
        /// blocks below use the same five-key layout.
        /// </summary>
        public const string REGKEY_POSPRINTER_CO_CLSID = @"Software\Classes\OPOS.POSPrinter\CLSID";
        public const string REGKEY_POSPRINTER_CO_CURVER = @"Software\Classes\OPOS.POSPrinter\CurVer";
        public const string REGKEY_POSPRINTER_CO_1_13 = @"Software\Classes\OPOS.POSPrinter.1.13";
        public const string REGKEY_POSPRINTER_CO_1_13_CLSID = @"Software\Classes\OPOS.POSPrinter.1.13\CLSID";
        /// <summary>
        /// This prefix is the leading text of VAL_POSPRINTER_CO, so a StartsWith comparison against
        /// it matches any control description that begins the same way, whatever version text
        /// follows.
        /// </summary>
        public const string VAL_POSPRINTER_CO_PREFIX = @"OPOS POSPrinter Control";
        /// <summary>
        /// VAL_POSPRINTER_CO and VAL_POSPRINTER_CO_1_13 hold identical text, and the two CLSID
        /// constants hold the same GUID. The unversioned key and the versioned key therefore carry
        /// the same data, and changing one without the other would make them disagree.
        /// </summary>
        public const string VAL_POSPRINTER_CO = @"OPOS POSPrinter Control 1.13.000 [Public, by CRM/RCS-Dayton]";
        public const string VAL_POSPRINTER_CO_CLSID = @"{CCB90152-B81E-11D2-AB74-0040054C3719}";
        /// <summary>
        /// Equals the last path segment of REGKEY_POSPRINTER_CO_1_13, so the CurVer value points
        /// from the unversioned key to the versioned key beside it. If the versioned key path
        /// changes, this string must change with it.
        /// </summary>
        public const string VAL_POSPRINTER_CO_CURVER = @"OPOS.POSPrinter.1.13";
        public const string VAL_POSPRINTER_CO_1_13 = @"OPOS POSPrinter Control 1.13.000 [Public, by CRM/RCS-Dayton]";
        public const string VAL_POSPRINTER_CO_1_13_CLSID = @"{CCB90152-B81E-11D2-AB74-0040054C3719}";
        /// <summary>
        /// The CCO and SO version numbers are the only int constants in the class; every other
        /// value is stored as text. All five CCO version constants hold the same number.
        /// </summary>
        public const int VAL_POSPRINTER_CCO_VERSION = 1013000;

        /// <summary>
        /// The printer is the only device with two service-object descriptions, a main one and a
        /// separately named mobile one.
        /// </summary>
        public const string VAL_POSPRINTER_SO = @"DALTEREL OPOS POSPrinter Service Object 2009";
        public const string VAL_POSPRINTER_SO_MOBILE = @"DALTEREL OPOS POSPrinter Service Object Mobile";
        /// <summary>
        /// Unlike the shared CCO version, each device's service-object version is its own number,
        /// so these cannot be collapsed into one constant.
        /// </summary>
        public const int VAL_POSPRINTER_SO_VERSION = 1013012;

        // OPOS CashDrawer values
        public const string REGKEY_CASHDRAWER_CO = @"Software\Classes\OPOS.CashDrawer";
        /// <summary>
        /// Same five-key layout as the printer block. Only the device name in each path and the
        /// GUID differ, and the CurVer value again equals the last segment of the versioned key.
        /// </summary>
        public const string REGKEY_CASHDRAWER_CO_CLSID = @"Software\Classes\OPOS.CashDrawer\CLSID";
        public const string REGKEY_CASHDRAWER_CO_CURVER = @"Software\Classes\OPOS.CashDrawer\CurVer";
        public const string REGKEY_CASHDRAWER_CO_1_13 = @"Software\Classes\OPOS.CashDrawer.1.13";
        public const string REGKEY_CASHDRAWER_CO_1_13_CLSID = @"Software\Classes\OPOS.CashDrawer.1.13\CLSID";
        public const string VAL_CASHDRAWER_CO_PREFIX = @"OPOS CashDrawer Control";
        /// <summary>
        /// The full control description repeats VAL_CASHDRAWER_CO_PREFIX followed by version text,
        /// and the unversioned and versioned descriptions are identical.
        /// </summary>
        public const string VAL_CASHDRAWER_CO = @"OPOS CashDrawer Control 1.13.000 [Public, by CRM/RCS-Dayton]";
        public const string VAL_CASHDRAWER_CO_CLSID = @"{CCB90042-B81E-11D2-AB74-0040054C3719}";
        public const string VAL_CASHDRAWER_CO_CURVER = @"OPOS.CashDrawer.1.13";
        public const string VAL_CASHDRAWER_CO_1_13 = @"OPOS CashDrawer Control 1.13.000 [Public, by CRM/RCS-Dayton]";
        public const string VAL_CASHDRAWER_CO_1_13_CLSID = @"{CCB90042-B81E-11D2-AB74-0040054C3719}";
        public const int VAL_CASHDRAWER_CCO_VERSION = 1013000;

        /// <summary>
        /// The cash-drawer service-object description pairs with VAL_CASHDRAWER_SO_VERSION below.
        /// The printer's separate mobile entry has no cash-drawer counterpart.
        /// </summary>
        public const string VAL_CASHDRAWER_SO = @"DALTEREL OPOS CashDrawer ServiceObject 2009";
        public const int VAL_CASHDRAWER_SO_VERSION = 1013011;

        // OPOS Scanner values
        public const string REGKEY_SCANNER_CO = @"Software\Classes\OPOS.Scanner";
        /// <summary>
        /// The scanner block mirrors the printer block. Its CLSID and CurVer strings stay paired
        /// with the versioned key name in the same way, and both CLSID constants share one GUID.
        /// </summary>
        public const string REGKEY_SCANNER_CO_CLSID = @"Software\Classes\OPOS.Scanner\CLSID";
        public const string REGKEY_SCANNER_CO_CURVER = @"Software\Classes\OPOS.Scanner\CurVer";
        public const string REGKEY_SCANNER_CO_1_13 = @"Software\Classes\OPOS.Scanner.1.13";
        public const string REGKEY_SCANNER_CO_1_13_CLSID = @"Software\Classes\OPOS.Scanner.1.13\CLSID";
        public const string VAL_SCANNER_CO_PREFIX = @"OPOS Scanner Control";
        public const string VAL_SCANNER_CO = @"OPOS Scanner Control 1.13.000 [Public, by CRM/RCS-Dayton]";
        public const string VAL_SCANNER_CO_CLSID = @"{CCB90182-B81E-11D2-AB74-0040054C3719}";
        public const string VAL_SCANNER_CO_CURVER = @"OPOS.Scanner.1.13";
        public const string VAL_SCANNER_CO_1_13 = @"OPOS Scanner Control 1.13.000 [Public, by CRM/RCS-Dayton]";
        public const string VAL_SCANNER_CO_1_13_CLSID = @"{CCB90182-B81E-11D2-AB74-0040054C3719}";
        public const int VAL_SCANNER_CCO_VERSION = 1013000;

        /// <summary>
        /// Scanner service-object description and its own version number.
        /// </summary>
        public const string VAL_SCANNER_SO = @"DALTEREL OPOS Scanner ServiceObject 2009";
        public const int VAL_SCANNER_SO_VERSION = 1013005;

        // OPOS LineDisplay values
        public const string REGKEY_LINEDISPLAY_CO = @"Software\Classes\OPOS.LineDisplay";
        /// <summary>
        /// LineDisplay control keys, in the same five-key layout and with the same paired GUID and
        /// CurVer rules.
        /// </summary>
        public const string REGKEY_LINEDISPLAY_CO_CLSID = @"Software\Classes\OPOS.LineDisplay\CLSID";
        public const string REGKEY_LINEDISPLAY_CO_CURVER = @"Software\Classes\OPOS.LineDisplay\CurVer";
        public const string REGKEY_LINEDISPLAY_CO_1_13 = @"Software\Classes\OPOS.LineDisplay.1.13";
        public const string REGKEY_LINEDISPLAY_CO_1_13_CLSID = @"Software\Classes\OPOS.LineDisplay.1.13\CLSID";
        public const string VAL_LINEDISPLAY_CO_PREFIX = @"OPOS LineDisplay Control";
        public const string VAL_LINEDISPLAY_CO = @"OPOS LineDisplay Control 1.13.000 [Public, by CRM/RCS-Dayton]";
        public const string VAL_LINEDISPLAY_CO_CLSID = @"{CCB90102-B81E-11D2-AB74-0040054C3719}";
        public const string VAL_LINEDISPLAY_CO_CURVER = @"OPOS.LineDisplay.1.13";
        public const string VAL_LINEDISPLAY_CO_1_13 = @"OPOS LineDisplay Control 1.13.000 [Public, by CRM/RCS-Dayton]";
        public const string VAL_LINEDISPLAY_CO_1_13_CLSID = @"{CCB90102-B81E-11D2-AB74-0040054C3719}";
        public const int VAL_LINEDISPLAY_CCO_VERSION = 1013000;

        /// <summary>
        /// The LineDisplay service-object description ends with a different year-like suffix than
        /// the printer, drawer and scanner ones, and its class identifier below carries the same
        /// suffix.
        /// </summary>
        public const string VAL_LINEDISPLAY_SO = @"DALTEREL OPOS LineDisplay ServiceObject 2017";
        public const int VAL_LINEDISPLAY_SO_VERSION = 1013003;

        // OPOS ToneIndicator values
        public const string REGKEY_TONEINDICATOR_CO = @"Software\Classes\OPOS.ToneIndicator";
        /// <summary>
        /// ToneIndicator control keys, following the same layout as the other four blocks.
        /// </summary>
        public const string REGKEY_TONEINDICATOR_CO_CLSID = @"Software\Classes\OPOS.ToneIndicator\CLSID";
        public const string REGKEY_TONEINDICATOR_CO_CURVER = @"Software\Classes\OPOS.ToneIndicator\CurVer";
        public const string REGKEY_TONEINDICATOR_CO_1_13 = @"Software\Classes\OPOS.ToneIndicator.1.13";
        public const string REGKEY_TONEINDICATOR_CO_1_13_CLSID = @"Software\Classes\OPOS.ToneIndicator.1.13\CLSID";
        public const string VAL_TONEINDICATOR_CO_PREFIX = @"OPOS ToneIndicator Control";
        public const string VAL_TONEINDICATOR_CO = @"OPOS ToneIndicator Control 1.13.000 [Public, by CRM/RCS-Dayton]";
        public const string VAL_TONEINDICATOR_CO_CLSID = @"{CCB90202-B81E-11D2-AB74-0040054C3719}";
        public const string VAL_TONEINDICATOR_CO_CURVER = @"OPOS.ToneIndicator.1.13";
        public const string VAL_TONEINDICATOR_CO_1_13 = @"OPOS ToneIndicator Control 1.13.000 [Public, by CRM/RCS-Dayton]";
        public const string VAL_TONEINDICATOR_CO_1_13_CLSID = @"{CCB90202-B81E-11D2-AB74-0040054C3719}";
        public const int VAL_TONEINDICATOR_CCO_VERSION = 1013000;

        /// <summary>
        /// The ToneIndicator service-object description and class identifier share one trailing
        /// suffix, as the LineDisplay pair does.
        /// </summary>
        public const string VAL_TONEINDICATOR_SO = @"DALTEREL OPOS ToneIndicator ServiceObject 2018";
        public const int VAL_TONEINDICATOR_SO_VERSION = 1013002;

        // REGKEY values
        public const string REGKEY_OPOS_BASE = @"SOFTWARE\OLEforRetail\ServiceOPOS";
        /// <summary>
        /// Each per-device service key is REGKEY_OPOS_BASE followed by a backslash and the device
        /// name. These use upper-case SOFTWARE while the class keys above use Software; registry
        /// key names are case-insensitive, so both forms resolve the same way.
        /// </summary>
        public const string REGKEY_POSPRINTER = @"SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter";
        public const string REGKEY_CASHDRAWER = @"SOFTWARE\OLEforRetail\ServiceOPOS\CashDrawer";
        public const string REGKEY_SCANNER = @"SOFTWARE\OLEforRetail\ServiceOPOS\Scanner";
        public const string REGKEY_LINEDISPLAY = @"SOFTWARE\OLEforRetail\ServiceOPOS\LineDisplay";
        public const string REGKEY_TONEINDICATOR = @"SOFTWARE\OLEforRetail\ServiceOPOS\ToneIndicator";

        // VALUE KEYS
        public const string KEY_DEFAULT = @"";

        /// <summary>
        /// Class identifier strings, one per service. The printer has four variants and the cash
        /// drawer three, and the variants within a device differ only in their trailing suffix.
        /// </summary>
        public const string VAL_POSPRINTER_CLASSID = @"DALTEREL.OPOSPOSPrinter.Service.2009";
        public const string VAL_POSPRINTER_MOBILE_CLASSID = @"DALTEREL.OPOSPOSPrinter.Service.Mobile";
        public const string VAL_POSPRINTER_BSC10_CLASSID = @"DALTEREL.OPOSPOSPrinter.Service.2009.BSC10";
        public const string VAL_POSPRINTER_BSC10BR_CLASSID = @"DALTEREL.OPOSPOSPrinter.Service.2009.BSC10BR";
        public const string VAL_CASHDRAWER_CLASSID = @"DALTEREL.OPOSCashDrawer.Service.2009";
        public const string VAL_CASHDRAWER_BSC10_CLASSID = @"DALTEREL.OPOSCashDrawer.Service.2009.BSC10";
        public const string VAL_CASHDRAWER_BSC10BR_CLASSID = @"DALTEREL.OPOSCashDrawer.Service.2009.BSC10BR";
        public const string VAL_SCANNER_CLASSID = @"DALTEREL.OPOSScanner.Service.2009";
        public const string VAL_LINEDISPLAY_CLASSID = @"DALTEREL.OPOSLineDisplay.Service.2017";
        public const string VAL_TONEINDICATOR_CLASSID = @"DALTEREL.OPOSToneIndicator.Service.2018";

        /// <summary>
        /// Value name for the service module. Each device's module file name follows, one per
        /// device kind.
        /// </summary>
        public const string KEY_SERVICE = @"Service";
        public const string VAL_POSPRINTER_SERVICE = @"POSPrinterSO.dll";
        public const string VAL_CASHDRAWER_SERVICE = @"CashDrawerSO.dll";
        public const string VAL_SCANNER_SERVICE = @"ScannerSO.dll";
        public const string VAL_LINEDISPLAY_SERVICE = @"LineDisplaySO.dll";
        public const string VAL_TONEINDICATOR_SERVICE = @"ToneIndicatorSO.dll";

        /// <summary>
        /// Value name for the version string. All five devices currently use the same "1.13" text,
        /// held in separate constants so that one device can change on its own.
        /// </summary>
        public const string KEY_VERSION = @"Version";
        public const string VAL_POSPRINTER_VERSION = @"1.13";
        public const string VAL_CASHDRAWER_VERSION = @"1.13";
        public const string VAL_SCANNER_VERSION = @"1.13";
        public const string VAL_LINEDISPLAY_VERSION = @"1.13";
        public const string VAL_TONEINDICATOR_VERSION = @"1.13";

        /// <summary>
        /// Description pieces, as a prefix and suffix pair per device. All five prefixes are the
        /// same text, including its trailing space, and each suffix starts with a space. A joined
        /// description therefore keeps whatever text sits between them separated by single spaces.
        /// </summary>
        public const string KEY_DESCRIPTION = @"Description";
        public const string VAL_POSPRINTER_DESCRIPTION_PREFIX = @"DALTEREL ";
        public const string VAL_POSPRINTER_DESCRIPTION_SUFFIX = @" OPOS POSPrinter";
        public const string VAL_CASHDRAWER_DESCRIPTION_PREFIX = @"DALTEREL ";
        public const string VAL_CASHDRAWER_DESCRIPTION_SUFFIX = @" OPOS CashDrawer";
        public const string VAL_SCANNER_DESCRIPTION_PREFIX = @"DALTEREL ";
        public const string VAL_SCANNER_DESCRIPTION_SUFFIX = @" OPOS Scanner";
        public const string VAL_LINEDISPLAY_DESCRIPTION_PREFIX = @"DALTEREL ";
        public const string VAL_LINEDISPLAY_DESCRIPTION_SUFFIX = @" OPOS LineDisplay";
        public const string VAL_TONEINDICATOR_DESCRIPTION_PREFIX = @"DALTEREL ";
        public const string VAL_TONEINDICATOR_DESCRIPTION_SUFFIX = @" OPOS ToneIndicator";

        /// <summary>
        /// Single-letter interface designations, appended by MapModel to the end of the model
        /// string: serial "D", parallel "C", USB "U", Ethernet "E" and Bluetooth "B".
        /// </summary>
        public const string VAL_SERIAL_INTERFACE_DESIGNATION = @"D";
        public const string VAL_PARALLEL_INTERFACE_DESIGNATION = @"C";
        public const string VAL_USB_INTERFACE_DESIGNATION = @"U";
        public const string VAL_ETHERNET_INTERFACE_DESIGNATION = @"E";
        public const string VAL_BLUETOOTH_INTERFACE_DESIGNATION = @"B";

        /// <summary>
        /// VAL_FRICTION_AND_STEPPING_MOTOR holds the same "M" that MapModel appends as a literal
        /// for the two SP model families.
        /// </summary>
        public const string VAL_JAPAN_CHARACTER_REGION_DESIGNATION = @"-J";
        public const string VAL_FRICTION_AND_STEPPING_MOTOR = @"M";

        /// <summary>
        /// Value name for the interface code. Each code below is a distinct power of two written as
        /// decimal text.
        /// </summary>
        public const string KEY_INTERFACE = @"Interface";
        public const string VAL_SERIAL_TYPE1_INTERFACE = @"1";
        public const string VAL_SERIAL_TYPE2_INTERFACE = @"2";
        public const string VAL_SERIAL_TYPE3_INTERFACE = @"4";
        public const string VAL_SERIAL_TYPE4_INTERFACE = @"8";
        public const string VAL_PARALLEL_TYPE1_INTERFACE = @"16";
        public const string VAL_PARALLEL_TYPE4_INTERFACE = @"32";    
        public const string VAL_USBPRN_TYPE1_INTERFACE = @"64";
        public const string VAL_USBPRN_TYPE4_INTERFACE = @"128";
        public const string VAL_USBVEN_TYPE1_INTERFACE = @"256";
        public const string VAL_USBVEN_TYPE4_INTERFACE = @"512";
        public const string VAL_ETHERNET_TYPE1_INTERFACE = @"1024";
        /// <summary>
        /// The Bluetooth codes jump from 1024 to 65536 and 131072, so no code between those powers
        /// of two is defined here.
        /// </summary>
        public const string VAL_BLUETOOTH_TYPE1_INTERFACE = @"65536";
        public const string VAL_BLUETOOTH_TYPE4_INTERFACE = @"131072";

        /// <summary>
        /// Value name for the port. This class defines no fixed values for it; the Map*Port helpers
        /// and MapIPAddress compute port text at run time.
        /// </summary>
        public const string KEY_PORT = @"Port";

        /// <summary>
        /// MapSerialBaudRate's switch matches these exact strings and returns them unchanged.
        /// Adding a supported rate needs both a new constant and a new case, or the rate falls
        /// through to the 115200 default.
        /// </summary>
        public const string KEY_BAUD = @"Baud";
        public const string VAL_SERIALBAUDRATE_4800 = "4800";
        public const string VAL_SERIALBAUDRATE_9600 = "9600";
        public const string VAL_SERIALBAUDRATE_19200 = "19200";
        public const string VAL_SERIALBAUDRATE_38400 = "38400";
        public const string VAL_SERIALBAUDRATE_57600 = "57600";
        public const string VAL_SERIALBAUDRATE_115200 = "115200";

        /// <summary>
        /// Parity codes stored as "0", "1" and "2". MapSerialParity turns the lower-case letters of
        /// the settings string into these codes.
        /// </summary>
        public const string KEY_PARITY = @"Parity";
        public const string VAL_SERIALPARITY_NONE = "0";  //NONE
        public const string VAL_SERIALPARITY_ODD = "1";   //ODD
        public const string VAL_SERIALPARITY_EVEN = "2";  //EVEN

        /// <summary>
        /// Data bits are stored as an index, "0" for seven and "1" for eight, not as the bit count
        /// itself. MapSerialDataBits chooses between them.
        /// </summary>
        public const string KEY_DATA = @"Data";
        public const string VAL_SERIALDATABITS_7 = "0";
        public const string VAL_SERIALDATABITS_8 = "1";

        /// <summary>
        /// Stop bits use the same index scheme: "0" for one stop bit and "1" for two.
        /// MapSerialStopBits chooses between them.
        /// </summary>
        public const string KEY_STOP = @"Stop";
        public const string VAL_SERIALSTOPBITS_1 = "0";
        public const string VAL_SERIALSTOPBITS_2 = "1";

        /// <summary>
        /// Value name and default text for the timeout setting.
        /// </summary>
        public const string KEY_TIMEOUT = @"Timeout";
        public const string VAL_TIMEOUT_DEFAULT = @"10000";

        // POSPrinter
        public const string KEY_CAP_POSPRINTER_RECNVBITIMAGE = @"CapRecNvBitImage";
        public const string VAL_NOTCAP_POSPRINTER_RECNVBITIMAGE = @"0";
        public const string VAL_CAP_POSPRINTER_RECNVBITIMAGE = @"1";

        /// <summary>
        /// Paper-cut capability flag, with the same "0"/"1" encoding as the bit-image flag above.
        /// </summary>
        public const string KEY_CAP_POSPRINTER_RECPAPERCUT = @"CapRecPaperCut";
        public const string VAL_NOTCAP_POSPRINTER_RECPAPERCUT = @"0";
        public const string VAL_CAP_POSPRINTER_RECPAPERCUT = @"1";

        // CashDrawer
        public const string KEY_CASHDRAWER_CHANNEL1 = @"Channel1";
        public const string VAL_CASHDRAWER_CHANNEL1 = @"1";
        public const string VAL_CASHDRAWER_CHANNEL2 = @"0";

        /// <summary>
        /// Drawer status capability flag, with the same "0"/"1" encoding as the printer capability
        /// flags.
        /// </summary>
        public const string KEY_CAP_CASHDRAWER_STATUS = @"CapStatus";
        public const string VAL_NOTCAP_CASHDRAWER_STATUS = @"0";
        public const string VAL_CAP_CASHDRAWER_STATUS = @"1";
        
        /// <summary>
        /// Drawer signal polarity under the value name "Active": "0" means active low and "1" means
        /// active high.
        /// </summary>
        public const string KEY_CASHDRAWER_ACTIVEHIGH = @"Active";
        public const string VAL_CASHDRAWER_ACTIVE_LOW = @"0";
        public const string VAL_CASHDRAWER_ACTIVE_HIGH = @"1";
        
        /// <summary>
        /// The off-pulse and on-pulse defaults both hold "200".
        /// </summary>
        public const string KEY_CASHDRAWER_OFFPULSE = @"OffPulse";
        public const string VAL_CASHDRAWER_OFFPULSE_DEFAULT = @"200";
        
        public const string KEY_CASHDRAWER_ONPULSE = @"OnPulse";
        public const string VAL_CASHDRAWER_ONPULSE_DEFAULT = @"200";

        /// <summary>
        /// Marker text for the second-drawer variant of a model.
        /// </summary>
        public const string VAL_SECONDDRAWER_MODEL_INDICATOR = @"(2)";

        // LineDisplay & Receipt
        public const string KEY_RECDOTSTO_PAPERCUT = @"RecDotsToPaperCut";
        public const string VAL_RECDOTSTO_PAPERCUT_72DOT = @"72";
        public const string VAL_RECDOTSTO_PAPERCUT_120DOT = @"120";
        public const string VAL_RECDOTSTO_PAPERCUT_136DOT = @"136";
        public const string VAL_RECDOTSTO_PAPERCUT_144DOT = @"144";
        public const string VAL_RECDOTSTO_PAPERCUT_152DOT = @"152";
        public const string VAL_RECDOTSTO_PAPERCUT_165DOT = @"165";

        /// <summary>
        /// Candidate values for RecDotsToTearBar. MapRecDotsToTearBar returns one of them for each
        /// model it lists.
        /// </summary>
        public const string KEY_RECDOTSTO_TEARBAR = @"RecDotsToTearBar";
        public const string VAL_RECDOTSTO_TEARBAR_60DOT = @"60";
        public const string VAL_RECDOTSTO_TEARBAR_96DOT = @"96";
        public const string VAL_RECDOTSTO_TEARBAR_120DOT = @"120";
        public const string VAL_RECDOTSTO_TEARBAR_136DOT = @"136";
        public const string VAL_RECDOTSTO_TEARBAR_152DOT = @"152";
        public const string VAL_RECDOTSTO_TEARBAR_200DOT = @"200";
        public const string VAL_RECDOTSTO_TEARBAR_390DOT = @"390";

        /// <summary>
        /// Receipt line widths in dots, listed in descending order from 832 down to 150. Most
        /// neighbours are 8 apart, but several are not, so do not assume a fixed step when adding
        /// entries.
        /// </summary>
        public const string KEY_RECLINEWIDTH = @"RecLineWidth";
        public const string VAL_RECLINEWIDTH_832DOT = @"832";
        public const string VAL_RECLINEWIDTH_672DOT = @"672";
        public const string VAL_RECLINEWIDTH_640DOT = @"640";
        public const string VAL_RECLINEWIDTH_638DOT = @"638";
        public const string VAL_RECLINEWIDTH_632DOT = @"632";
        public const string VAL_RECLINEWIDTH_624DOT = @"624";
        public const string VAL_RECLINEWIDTH_620DOT = @"620";
        public const string VAL_RECLINEWIDTH_616DOT = @"616";
        public const string VAL_RECLINEWIDTH_608DOT = @"608";
        public const string VAL_RECLINEWIDTH_600DOT = @"600";
        public const string VAL_RECLINEWIDTH_592DOT = @"592";
        public const string VAL_RECLINEWIDTH_584DOT = @"584";
        public const string VAL_RECLINEWIDTH_576DOT = @"576";
        public const string VAL_RECLINEWIDTH_568DOT = @"568";
        public const string VAL_RECLINEWIDTH_560DOT = @"560";
        public const string VAL_RECLINEWIDTH_552DOT = @"552";
        public const string VAL_RECLINEWIDTH_544DOT = @"544";
        public const string VAL_RECLINEWIDTH_536DOT = @"536";
        public const string VAL_RECLINEWIDTH_528DOT = @"528";
        public const string VAL_RECLINEWIDTH_520DOT = @"520";
        public const string VAL_RECLINEWIDTH_512DOT = @"512";
        public const string VAL_RECLINEWIDTH_504DOT = @"504";
        public const string VAL_RECLINEWIDTH_496DOT = @"496";
        public const string VAL_RECLINEWIDTH_488DOT = @"488";
        public const string VAL_RECLINEWIDTH_480DOT = @"480";
        public const string VAL_RECLINEWIDTH_472DOT = @"472";
        public const string VAL_RECLINEWIDTH_464DOT = @"464";
        public const string VAL_RECLINEWIDTH_456DOT = @"456";
        public const string VAL_RECLINEWIDTH_448DOT = @"448";
        public const string VAL_RECLINEWIDTH_440DOT = @"440";
        public const string VAL_RECLINEWIDTH_432DOT = @"432";
        public const string VAL_RECLINEWIDTH_424DOT = @"424";
        public const string VAL_RECLINEWIDTH_420DOT = @"420";
        public const string VAL_RECLINEWIDTH_416DOT = @"416";
        public const string VAL_RECLINEWIDTH_408DOT = @"408";
        public const string VAL_RECLINEWIDTH_406DOT = @"406";
        public const string VAL_RECLINEWIDTH_400DOT = @"400";
        public const string VAL_RECLINEWIDTH_392DOT = @"392";
        public const string VAL_RECLINEWIDTH_384DOT = @"384";
        public const string VAL_RECLINEWIDTH_376DOT = @"376";
        public const string VAL_RECLINEWIDTH_368DOT = @"368";
        public const string VAL_RECLINEWIDTH_360DOT = @"360";
        public const string VAL_RECLINEWIDTH_352DOT = @"352";
        public const string VAL_RECLINEWIDTH_344DOT = @"344";
        public const string VAL_RECLINEWIDTH_336DOT = @"336";
        public const string VAL_RECLINEWIDTH_328DOT = @"328";
        public const string VAL_RECLINEWIDTH_320DOT = @"320";
        public const string VAL_RECLINEWIDTH_276DOT = @"276";
        public const string VAL_RECLINEWIDTH_256DOT = @"256";
        public const string VAL_RECLINEWIDTH_210DOT = @"210";
        public const string VAL_RECLINEWIDTH_200DOT = @"200";
        public const string VAL_RECLINEWIDTH_190DOT = @"190";
        public const string VAL_RECLINEWIDTH_180DOT = @"180";
        public const string VAL_RECLINEWIDTH_178DOT = @"178";
        public const string VAL_RECLINEWIDTH_160DOT = @"160";
        public const string VAL_RECLINEWIDTH_150DOT = @"150";

        // BSC10/BSC10BR
        public const string KEY_BASETEXTMAGNIFICATION = @"BaseTextMagnification";
        public const string VAL_BASETEXTMAGNIFICATION_STANDARD = @"1";
        public const string VAL_BASETEXTMAGNIFICATION_X1_5 = @"2";

        /// <summary>
        /// Emulation mode codes: "1" and "2".
        /// </summary>
        public const string KEY_EMULATION = @"Emulation";
        public const string VAL_EMULATION_STARLINE = @"1";
        public const string VAL_EMULATION_ESCPOS = @"2";

        /// <summary>
        /// Flow-control codes. MapSerialFlowControl returns these from the fifth settings field:
        /// "0" for none, "1" for "h" and "2" for "c".
        /// </summary>
        public const string KEY_FLOWCONTROL = @"FlowControl";
        public const string VAL_FLOWCONTROL_NON = @"0";
        public const string VAL_FLOWCONTROL_DSR = @"1";
        public const string VAL_FLOWCONTROL_CTS = @"2";

        /// <summary>
        /// Display labels keyed by dot width. The BSC10 and BSC10BR sets hold identical text, and
        /// each label pairs with the VAL_RECLINEWIDTH constant of the same dot count.
        /// </summary>
        public const string VAL_BSC10_576DOT_STRING = @"80mm x Receipt (48 Columns)";
        public const string VAL_BSC10_512DOT_STRING = @"80mm x Receipt (42 Columns)";
        public const string VAL_BSC10_406DOT_STRING = @"50.8mm x Receipt (33 Columns)";
        public const string VAL_BSC10_360DOT_STRING = @"50.8mm x Receipt (30 Columns)";

        public const string VAL_BSC10BR_576DOT_STRING = @"80mm x Receipt (48 Columns)";
        public const string VAL_BSC10BR_512DOT_STRING = @"80mm x Receipt (42 Columns)";
        public const string VAL_BSC10BR_406DOT_STRING = @"50.8mm x Receipt (33 Columns)";
        public const string VAL_BSC10BR_360DOT_STRING = @"50.8mm x Receipt (30 Columns)";


        // KEYS
        public const string KEY_DEVICECLASS = @"DeviceClass";
        /// <summary>
        /// The TSP651 codes equal the TSP654 codes, so MapDeviceClass gives both models the same
        /// result even though it uses separate constants for them.
        /// </summary>
        public const string VAL_TSP651_DEVICECLASS = @"9";
        public const string VAL_TSP651J_DEVICECLASS = @"10";
        public const string VAL_TSP654_DEVICECLASS = @"9";
        public const string VAL_TSP654J_DEVICECLASS = @"10";
        public const string VAL_TSP654II_DEVICECLASS = @"15";
        public const string VAL_TSP654IIJ_DEVICECLASS = @"16";
        public const string VAL_TSP743II_DEVICECLASS = @"9";
        public const string VAL_TSP743IIJ_DEVICECLASS = @"10";
        public const string VAL_TSP847_DEVICECLASS = @"7";
        public const string VAL_TSP847J_DEVICECLASS = @"8";
        public const string VAL_TSP847II_DEVICECLASS = @"9";
        public const string VAL_TSP847IIJ_DEVICECLASS = @"10";
        public const string VAL_TUP942_DEVICECLASS = @"7";
        public const string VAL_TUP942J_DEVICECLASS = @"8";
        public const string VAL_TUP992_DEVICECLASS = @"7";
        public const string VAL_TUP992J_DEVICECLASS = @"8";
        public const string VAL_TUP542_DEVICECLASS = @"9";
        public const string VAL_TUP542J_DEVICECLASS = @"10";
        public const string VAL_TUP592_DEVICECLASS = @"9";
        public const string VAL_TUP592J_DEVICECLASS = @"10";
        public const string VAL_FVP10_DEVICECLASS = @"11";
        public const string VAL_FVP10J_DEVICECLASS = @"12";
        public const string VAL_BSC10_DEVICECLASS = @"13";
        public const string VAL_BSC10J_DEVICECLASS = @"14";
        public const string VAL_BSC10BR_DEVICECLASS = @"13";
        public const string VAL_BSC10BRJ_DEVICECLASS = @"14";
        /// <summary>
        /// Here the Japan code is lower than the export code, unlike the TSP and TUP pairs where
        /// the Japan code is one higher. Do not derive one from the other arithmetically.
        /// </summary>
        public const string VAL_SM_T300i_DEVICECLASS = @"17";
        public const string VAL_SM_T300iJ_DEVICECLASS = @"16";
        public const string VAL_SM_T400i_DEVICECLASS = @"17";
        public const string VAL_SM_T400iJ_DEVICECLASS = @"16";
        public const string VAL_SM_L200_DEVICECLASS = @"15";
        public const string VAL_SM_L200J_DEVICECLASS = @"16";
        public const string VAL_SM_S210i_DEVICECLASS = @"17";
        public const string VAL_SM_S210iJ_DEVICECLASS = @"16";
        public const string VAL_SM_S220i_DEVICECLASS = @"17";
        public const string VAL_SM_S220iJ_DEVICECLASS = @"16";
        public const string VAL_SM_S230i_DEVICECLASS = @"17";
        public const string VAL_SM_S230iJ_DEVICECLASS = @"16";
        public const string VAL_POP10_DEVICECLASS = @"15";
        public const string VAL_POP10J_DEVICECLASS = @"16";
        public const string VAL_MCP20_DEVICECLASS = @"15";
        public const string VAL_MCP20J_DEVICECLASS = @"16";
        public const string VAL_MCP30_DEVICECLASS = @"15";
        public const string VAL_MCP30J_DEVICECLASS = @"16";
        public const string VAL_MCP31_DEVICECLASS = @"15";
        public const string VAL_MCP31J_DEVICECLASS = @"16";
        public const string VAL_MCL21_DEVICECLASS = @"15";
        public const string VAL_MCL21J_DEVICECLASS = @"16";
        public const string VAL_MCL32_DEVICECLASS = @"15";
        public const string VAL_MCL32J_DEVICECLASS = @"16";
        public const string VAL_TSP100IV_DEVICECLASS = @"15";
        public const string VAL_TSP100IVJ_DEVICECLASS = @"16";
        public const string VAL_BSC10II_DEVICECLASS = @"15";
        public const string VAL_BSC10IIJ_DEVICECLASS = @"16";
        /// <summary>
        /// BSC20 has an export code not used by any other model, while its Japan code matches many
        /// of the other Japan codes.
        /// </summary>
        public const string VAL_BSC20_DEVICECLASS = @"18";
        public const string VAL_BSC20J_DEVICECLASS = @"16";
        /// <summary>
        /// SP codes run from 1 to 6. MapDeviceClass uses the SP746 pair for two-color ribbons and
        /// the SP742 pair for black ribbons across the whole SP7xx family.
        /// </summary>
        public const string VAL_SP512_DEVICECLASS = @"1";
        public const string VAL_SP512J_DEVICECLASS = @"2";
        public const string VAL_SP542_DEVICECLASS = @"1";
        public const string VAL_SP542J_DEVICECLASS = @"2";
        public const string VAL_SP742_DEVICECLASS = @"3";
        public const string VAL_SP742J_DEVICECLASS = @"4";
        public const string VAL_SP746_DEVICECLASS = @"5";
        public const string VAL_SP746J_DEVICECLASS = @"6";

        /// <summary>
        /// Value name and base model strings. For several families MapModel picks a specific model
        /// name when the target device is EPOS and a family name otherwise, then appends the suffix
        /// letters.
        /// </summary>
        public const string KEY_MODEL = @"Model";
        public const string VAL_SP542_MODEL = @"SP542";
        public const string VAL_SP500_MODEL = @"SP500";
        public const string VAL_SP742_MODEL = @"SP742";
        public const string VAL_SP746_MODEL = @"SP746";
        public const string VAL_SP700_MODEL = @"SP700";
        public const string VAL_TSP654_MODEL = @"TSP654";
        public const string VAL_TSP650_MODEL = @"TSP650";
        public const string VAL_TSP654II_MODEL = @"TSP654II";
        public const string VAL_TSP650II_MODEL = @"TSP650II";
        public const string VAL_TSP743II_MODEL = @"TSP743II";
        public const string VAL_TSP700II_MODEL = @"TSP700II";
        public const string VAL_TSP847_MODEL = @"TSP847";
        public const string VAL_TSP800_MODEL = @"TSP800";
        public const string VAL_TSP847II_MODEL = @"TSP847II";
        public const string VAL_TSP800II_MODEL = @"TSP800II";
        public const string VAL_TUP942_MODEL = @"TUP942";
        public const string VAL_TUP992_MODEL = @"TUP992";
        public const string VAL_TUP900_MODEL = @"TUP900";
        public const string VAL_TUP542_MODEL = @"TUP542";
        public const string VAL_TUP592_MODEL = @"TUP592";
        public const string VAL_TUP500_MODEL = @"TUP500";
        public const string VAL_FVP10_MODEL = @"FVP10";
        public const string VAL_BSC10_MODEL = @"BSC10";
        public const string VAL_BSC10BR_MODEL = @"BSC10BR";
        /// <summary>
        /// This base string contains spaces and a slash. MapModel appends the interface letter
        /// directly after it, with no separator.
        /// </summary>
        public const string VAL_SM_T300i_MODEL = @"SM-T300 / T300i";
        public const string VAL_SM_T400i_MODEL = @"SM-T400i";
        public const string VAL_SM_L200_MODEL = @"SM-L200";
        public const string VAL_SM_S210i_MODEL = @"SM-S210i";
        public const string VAL_SM_S220i_MODEL = @"SM-S220i";
        public const string VAL_SM_S230i_MODEL = @"SM-S230i";
        public const string VAL_SAC10_MODEL = @"SAC10";
        public const string VAL_POP10_MODEL = @"POP10";
        /// <summary>
        /// Also contains a slash. It is used as-is for its model, with the interface letter
        /// appended directly.
        /// </summary>
        public const string VAL_MCP20_MODEL = @"MCP20/21";
        public const string VAL_MCP30_MODEL = @"MCP30";
        public const string VAL_MCP31_MODEL = @"MCP31";
        public const string VAL_MCL21_MODEL = @"MCL21";
        public const string VAL_MCL32_MODEL = @"MCL32";
        public const string VAL_BSC20_MODEL = @"BSC20";
        public const string VAL_TSP100IV_MODEL = @"TSP100IV";
        public const string VAL_BSC10II_MODEL = @"BSC10II";
        /// <summary>
        /// MCD10 has a model string but no case in the dot-distance or device-class mappings.
        /// </summary>
        public const string VAL_MCD10_MODEL = @"MCD10";

        /// <summary>
        /// Private and empty so that no instance can be created.
        /// </summary>
        private OPOSValues()
        {
        }

        /// <summary>
        /// Two-argument overload that fixes the ink ribbon to BlackAndRed. For the SP7xx models it
        /// therefore always yields the two-color codes (VAL_SP746_DEVICECLASS or its J pair), never
        /// the black-only ones.
        /// </summary>
        public static string MapDeviceClass(PrinterModel printerModel, POSPrinterCharacterRegion characterRegion)
        {
            return (OPOSValues.MapDeviceClass(printerModel, characterRegion, InkRibbon.BlackAndRed));
        }

        /// <summary>
        /// Overload that always passes true for two-color printing. For SP7xx models with an EPOS
        /// target it therefore always selects VAL_SP746_MODEL rather than VAL_SP742_MODEL.
        /// </summary>
        public static string MapModel(PrinterModel printerModel, InterfaceType interfaceType, TargetDevice targetDevice)
        {
            return (OPOSValues.MapModel(printerModel, interfaceType, targetDevice, true)); // two_color_printing is always ON!!
        }

        /// <summary>
        /// Drops the first three characters, parses the rest as an integer and subtracts one,
        /// turning a one-based port number into a zero-based one. For example, a three-character
        /// prefix followed by 3 gives "2", and a trailing 0 gives "-1". A name shorter than three
        /// characters throws ArgumentOutOfRangeException, a non-numeric remainder throws
        /// FormatException, and a null name throws NullReferenceException.
        /// </summary>
        public static string MapSerialPort(string portName)
        {
            return ((int.Parse(portName.Substring(3)) - 1).ToString());
        }

        /// <summary>
        /// The settings string is comma-separated, with baud rate first. Only the first field is
        /// read here. For example, "9600,n,8,1,h" returns "9600".
        /// </summary>
        public static string MapSerialBaudRate(string portSettings)
        {
            string val = portSettings.Split(',')[0];
            // Only the six listed rates are recognised, by exact text. Anything else, such as
            // "2400", " 9600" with a space, or an empty string, falls through to the 115200
            // default below rather than raising an error.
            switch (val)
            {
                case VAL_SERIALBAUDRATE_4800: { return (VAL_SERIALBAUDRATE_4800); }
                case VAL_SERIALBAUDRATE_9600: { return (VAL_SERIALBAUDRATE_9600); }
                case VAL_SERIALBAUDRATE_19200: { return (VAL_SERIALBAUDRATE_19200); }
                case VAL_SERIALBAUDRATE_38400: { return (VAL_SERIALBAUDRATE_38400); }
                case VAL_SERIALBAUDRATE_57600: { return (VAL_SERIALBAUDRATE_57600); }
                case VAL_SERIALBAUDRATE_115200: { return (VAL_SERIALBAUDRATE_115200); }
            }
            // Unknown or empty baud text ends up here. Because Split on an empty string yields one
            // empty field, an empty settings string also returns "115200" instead of throwing.
            return (VAL_SERIALBAUDRATE_115200);
        }

        /// <summary>
        /// Reads the second comma-separated field. A settings string with fewer than two fields
        /// throws IndexOutOfRangeException.
        /// </summary>
        public static string MapSerialParity(string portSettings)
        {
            string val = portSettings.Split(',')[1];
            // Matching is case-sensitive: only lower-case "n" and "e" are recognised. Any other
            // text, including "o", "N" or "E", falls through to odd parity.
            switch (val)
            {
                case "n": { return (VAL_SERIALPARITY_NONE); }
                case "e": { return (VAL_SERIALPARITY_EVEN); }
            }
            return (VAL_SERIALPARITY_ODD);
        }

        /// <summary>
        /// Reads the third field. Only "7" maps to the seven-bit code. Every other value, including
        /// "8" and unexpected text, maps to the eight-bit code. Fewer than three fields throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static string MapSerialDataBits(string portSettings)
        {
            string val = portSettings.Split(',')[2];
            switch (val)
            {
                case "7": { return (VAL_SERIALDATABITS_7); }
            }
            return (VAL_SERIALDATABITS_8);
        }

        /// <summary>
        /// Reads the fourth field. Only the exact text "1" gives the one-stop-bit code. Anything
        /// else, such as "2" or "1.5", gives the two-stop-bit code. Fewer than four fields throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static string MapSerialStopBits(string portSettings)
        {
            string val = portSettings.Split(',')[3];
            switch (val)
            {
                case "1": { return (VAL_SERIALSTOPBITS_1); }
            }
            return (VAL_SERIALSTOPBITS_2);
        }

        /// <summary>
        /// Reads the fifth field, so the settings string must carry all five fields in order: baud,
        /// parity, data bits, stop bits, flow control. "h" maps to the DSR code and "c" to the CTS
        /// code, case-sensitively, and anything else means no flow control. Fewer than five fields
        /// throws IndexOutOfRangeException.
        /// </summary>
        public static string MapSerialFlowControl(string portSettings)
        {
            string val = portSettings.Split(',')[4];
            switch (val)
            {
                case "h": { return (VAL_FLOWCONTROL_DSR); }
                case "c": { return (VAL_FLOWCONTROL_CTS); }
            }
            return (VAL_FLOWCONTROL_NON);
        }

        /// <summary>
        /// Same arithmetic as MapSerialPort: skip three characters, parse, subtract one. The same
        /// out-of-range, format and null failures apply.
        /// </summary>
        public static string MapParallelPort(string portName)
        {
            return ((int.Parse(portName.Substring(3)) - 1).ToString());
        }

        /// <summary>
        /// Works in two steps. It skips the first seven characters of queueInfo and passes the rest
        /// to PrinterPortManager.GetPortName. It then skips the first three characters of the
        /// returned name, parses the remainder and subtracts one. queueInfo must be at least seven
        /// characters long, and the returned name must end in a number after a three-character
        /// prefix, or the call throws.
        /// </summary>
        public static string MapUSBPrnPort(string queueInfo)
        {
            return ((int.Parse(PrinterPortManager.GetPortName(queueInfo.Substring(7)).Substring(3)) - 1).ToString());
        }

        /// <summary>
        /// Skips a ten-character prefix, parses the remainder and subtracts one. For example, a
        /// ten-character prefix followed by 2 gives "1". This is the same arithmetic as
        /// MapUsbCdcPort.
        /// </summary>
        public static string MapUSBVenPort(string portName)
        {
            return ((int.Parse(portName.Substring(10)) - 1).ToString());
        }

        /// <summary>
        /// Skips a four-character prefix and reads a dotted four-part address. It returns the
        /// decimal text of a 32-bit integer whose bytes are the four parts in reverse order, which
        /// is the same as reading the address bytes in little-endian order.
        /// </summary>
        public static string MapIPAddress(string portName)
        {
            // Only the first four parts are used, so extra parts are ignored. Fewer than four
            // parts throws IndexOutOfRangeException.
            string[] ipAddressParts = portName.Substring(4).Split('.');

            // byte.Parse limits each part to 0–255. A part such as 256 throws OverflowException,
            // and non-numeric text throws FormatException.
            byte byteIPAddressPart1 = byte.Parse(ipAddressParts[0]);
            byte byteIPAddressPart2 = byte.Parse(ipAddressParts[1]);
            byte byteIPAddressPart3 = byte.Parse(ipAddressParts[2]);
            byte byteIPAddressPart4 = byte.Parse(ipAddressParts[3]);

            return (int.Parse((byteIPAddressPart4.ToString("X2") + byteIPAddressPart3.ToString("X2") + byteIPAddressPart2.ToString("X2") + byteIPAddressPart1.ToString("X2")), System.Globalization.NumberStyles.HexNumber).ToString());
        }

        /// <summary>
        /// Skips a six-character prefix, parses the remainder and subtracts one, with the same
        /// failures as the other port helpers when the prefix is short or the remainder is not a
        /// number.
        /// </summary>
        public static string MapBluetoothPort(string portName)
        {
            return ((int.Parse(portName.Substring(6)) - 1).ToString());
        }

        /// <summary>
        /// Identical arithmetic to MapUSBVenPort: skip ten characters, parse, subtract one.
        /// </summary>
        public static string MapUsbCdcPort(string portName)
        {
            return ((int.Parse(portName.Substring(10)) - 1).ToString());
        }

        /// <summary>
        /// Returns the paper-cut distance text for each listed model. Several models share a value,
        /// for example the 120-dot value for most of the newer models. Any model not listed, such
        /// as SAC10 or MCD10, reaches the null return, so callers must check for null before
        /// storing the result.
        /// </summary>
        public static string MapRecDotsToPaperCut(PrinterModel printerModel)
        {
            switch (printerModel)
            {
                case PrinterModel.SP712:
                case PrinterModel.SP717:
                case PrinterModel.SP742:
                case PrinterModel.SP747:
                case PrinterModel.SP512:
                // All six SP models share the 72-dot distance here, even though the tear-bar
                // mapping below splits them into two groups.
                case PrinterModel.SP542: { return (VAL_RECDOTSTO_PAPERCUT_72DOT); }

                case PrinterModel.TSP651:
                case PrinterModel.TSP654:
                case PrinterModel.TSP654II: { return (VAL_RECDOTSTO_PAPERCUT_120DOT); }

                case PrinterModel.TSP743II: { return (VAL_RECDOTSTO_PAPERCUT_136DOT); }

                case PrinterModel.TSP847:
                case PrinterModel.TSP847II: { return (VAL_RECDOTSTO_PAPERCUT_144DOT); }

                case PrinterModel.TUP942:
                case PrinterModel.TUP992: { return (VAL_RECDOTSTO_PAPERCUT_152DOT); }

                case PrinterModel.TUP542:
                case PrinterModel.TUP592: { return (VAL_RECDOTSTO_PAPERCUT_120DOT); }

                case PrinterModel.FVP10: { return (VAL_RECDOTSTO_PAPERCUT_136DOT); }

                case PrinterModel.BSC10:
                case PrinterModel.BSC10BR: { return (VAL_RECDOTSTO_PAPERCUT_120DOT); }

                case PrinterModel.SMT300i: { return (VAL_RECDOTSTO_PAPERCUT_120DOT); }

                case PrinterModel.SMT400i: { return (VAL_RECDOTSTO_PAPERCUT_144DOT); }

                case PrinterModel.SML200:
                case PrinterModel.SMS210i:
                case PrinterModel.SMS220i:
                case PrinterModel.SMS230i: { return (VAL_RECDOTSTO_PAPERCUT_120DOT); }

                case PrinterModel.POP10: { return (VAL_RECDOTSTO_PAPERCUT_120DOT); }

                case PrinterModel.MCP20: { return (VAL_RECDOTSTO_PAPERCUT_120DOT); }

                case PrinterModel.MCP30:
                case PrinterModel.MCP31: { return (VAL_RECDOTSTO_PAPERCUT_120DOT); }

                // MCL21 is the only model given 165 dots for the cut distance, and it also has the
                // largest tear-bar distance below.
                case PrinterModel.MCL21: { return (VAL_RECDOTSTO_PAPERCUT_165DOT); }

                case PrinterModel.MCL32: { return (VAL_RECDOTSTO_PAPERCUT_120DOT); }

                case PrinterModel.BSC20: { return (VAL_RECDOTSTO_PAPERCUT_120DOT); }

                case PrinterModel.TSP100IV: { return (VAL_RECDOTSTO_PAPERCUT_120DOT); }

                case PrinterModel.BSC10II: { return (VAL_RECDOTSTO_PAPERCUT_120DOT); }
            }

            // Reached for every model without a case above. The result is null, not an empty
            // string.
            return null;
        }

        /// <summary>
        /// Returns the tear-bar distance text for each listed model. It uses the same set of models
        /// as MapRecDotsToPaperCut, but often with different values. Unlisted models return null.
        /// </summary>
        public static string MapRecDotsToTearBar(PrinterModel printerModel)
        {
            switch (printerModel)
            {
                case PrinterModel.SP512:
                // The SP5xx pair gets 60 dots, while the SP7xx group below gets 96, although both
                // groups share 72 dots for the paper cut.
                case PrinterModel.SP542: { return (VAL_RECDOTSTO_TEARBAR_60DOT); }

                case PrinterModel.SP712:
                case PrinterModel.SP717:
                case PrinterModel.SP742:
                case PrinterModel.SP747: { return (VAL_RECDOTSTO_TEARBAR_96DOT); }

                case PrinterModel.TSP651:
                case PrinterModel.TSP654:
                case PrinterModel.TSP654II: { return (VAL_RECDOTSTO_TEARBAR_120DOT); }

                // TSP743II gets 200 dots here but 136 for the paper cut, so the two mappings
                // cannot be derived from each other.
                case PrinterModel.TSP743II: { return (VAL_RECDOTSTO_TEARBAR_200DOT); }

                case PrinterModel.TSP847:
                case PrinterModel.TSP847II: { return (VAL_RECDOTSTO_TEARBAR_200DOT); }

                case PrinterModel.TUP942:
                case PrinterModel.TUP992: { return (VAL_RECDOTSTO_TEARBAR_152DOT); }

                case PrinterModel.TUP542:
                case PrinterModel.TUP592: { return (VAL_RECDOTSTO_TEARBAR_120DOT); }

                case PrinterModel.FVP10: { return (VAL_RECDOTSTO_TEARBAR_136DOT); }

                case PrinterModel.BSC10:
                case PrinterModel.BSC10BR: { return (VAL_RECDOTSTO_TEARBAR_120DOT); }

                case PrinterModel.SMT300i: { return (VAL_RECDOTSTO_TEARBAR_120DOT); }

                case PrinterModel.SMT400i: { return (VAL_RECDOTSTO_TEARBAR_200DOT); }

                case PrinterModel.SML200:
                case PrinterModel.SMS210i:
                case PrinterModel.SMS220i:
                case PrinterModel.SMS230i: { return (VAL_RECDOTSTO_TEARBAR_120DOT); }

                case PrinterModel.POP10: { return (VAL_RECDOTSTO_TEARBAR_120DOT); }

                case PrinterModel.MCP20: { return (VAL_RECDOTSTO_TEARBAR_120DOT); }

                case PrinterModel.MCP30:
                case PrinterModel.MCP31: { return (VAL_RECDOTSTO_TEARBAR_120DOT); }

                case PrinterModel.MCL21: { return (VAL_RECDOTSTO_TEARBAR_390DOT); }

                case PrinterModel.MCL32: { return (VAL_RECDOTSTO_TEARBAR_120DOT); }

                case PrinterModel.BSC20: { return (VAL_RECDOTSTO_TEARBAR_120DOT); }

                case PrinterModel.TSP100IV: { return (VAL_RECDOTSTO_TEARBAR_120DOT); }

                case PrinterModel.BSC10II: { return (VAL_RECDOTSTO_TEARBAR_120DOT); }
            }

            // Reached for models with no case. The result is null.
            return null;
        }

        /// <summary>
        /// Chooses the device class by model and character region, and for the SP7xx group also by
        /// ink ribbon. Only Export and Japan are handled: any other region value leaves the case
        /// through break and returns null. Models with no case also return null.
        /// </summary>
        public static string MapDeviceClass(PrinterModel printerModel, POSPrinterCharacterRegion characterRegion, InkRibbon inkRibbon)
        {
            switch (printerModel)
            {
                case PrinterModel.SP542:
                {
                    if (characterRegion == POSPrinterCharacterRegion.Export) { return (VAL_SP542_DEVICECLASS); }
                    else if (characterRegion == POSPrinterCharacterRegion.Japan) { return (VAL_SP542J_DEVICECLASS); }
                    break;
                }

                case PrinterModel.SP512:
                {
                    if (characterRegion == POSPrinterCharacterRegion.Export) { return (VAL_SP512_DEVICECLASS); }
                    else if (characterRegion == POSPrinterCharacterRegion.Japan) { return (VAL_SP512J_DEVICECLASS); }
                    break;
                }

                case PrinterModel.SP712:
                case PrinterModel.SP717:
                case PrinterModel.SP742:
                case PrinterModel.SP747:
                {
                    // The SP7xx group is the only case that reads the ink ribbon. BlackAndRed with
                    // Export gives VAL_SP746_DEVICECLASS, and Black with Export gives
                    // VAL_SP742_DEVICECLASS, with the J constants for Japan. A ribbon value other
                    // than these two makes every test fail, and the method returns null.
                    if (characterRegion == POSPrinterCharacterRegion.Export && inkRibbon == InkRibbon.BlackAndRed) { return (VAL_SP746_DEVICECLASS); }
                    else if (characterRegion == POSPrinterCharacterRegion.Japan && inkRibbon == InkRibbon.BlackAndRed) { return (VAL_SP746J_DEVICECLASS); }
                    else if (characterRegion == POSPrinterCharacterRegion.Export && inkRibbon == InkRibbon.Black) { return (VAL_SP742_DEVICECLASS); }
                    else if (characterRegion == POSPrinterCharacterRegion.Japan && inkRibbon == InkRibbon.Black) { return (VAL_SP742J_DEVICECLASS); }
                    break;
                }

                case PrinterModel.TSP654:
                {
                    if (characterRegion == POSPrinterCharacterRegion.Export) { return (VAL_TSP654_DEVICECLASS); }
                    else if (characterRegion == POSPrinterCharacterRegion.Japan) { return (VAL_TSP654J_DEVICECLASS); }
                    break;
                }

                // Uses its own constants, but they hold the same text as the TSP654 constants, so
                // the result matches TSP654 for both regions.
                case PrinterModel.TSP651: //SpecialCase!!!Defined as TSP654
                {
                    if (characterRegion == POSPrinterCharacterRegion.Export) { return (VAL_TSP651_DEVICECLASS); }
                    else if (characterRegion == POSPrinterCharacterRegion.Japan) { return (VAL_TSP651J_DEVICECLASS); }
                    break;
                }

                case PrinterModel.TSP654II:
                {
                    if (characterRegion == POSPrinterCharacterRegion.Export) { return (VAL_TSP654II_DEVICECLASS); }
                    else if (characterRegion == POSPrinterCharacterRegion.Japan) { return (VAL_TSP654IIJ_DEVICECLASS); }
                    break;
                }

                case PrinterModel.TSP743II:
                {
                    if (characterRegion == POSPrinterCharacterRegion.Export) { return (VAL_TSP743II_DEVICECLASS); }
                    else if (characterRegion == POSPrinterCharacterRegion.Japan) { return (VAL_TSP743IIJ_DEVICECLASS); }
                    break;
                }

                case PrinterModel.TSP847:
                {
                    if (characterRegion == POSPrinterCharacterRegion.Export) { return (VAL_TSP847_DEVICECLASS); }
                    else if (characterRegion == POSPrinterCharacterRegion.Japan) { return (VAL_TSP847J_DEVICECLASS); }
                    break;
                }

                case PrinterModel.TSP847II:
                {
                    if (characterRegion == POSPrinterCharacterRegion.Export) { return (VAL_TSP847II_DEVICECLASS); }
                    else if (characterRegion == POSPrinterCharacterRegion.Japan) { return (VAL_TSP847IIJ_DEVICECLASS); }
                    break;
                }

                // Returns the TUP992 constants, not TUP942 ones, so TUP942 and TUP992 always get
                // the same device class.
                case PrinterModel.TUP942: //SpecialCase!!!Defined as TUP992
                {
                    if (characterRegion == POSPrinterCharacterRegion.Export) { return (VAL_TUP992_DEVICECLASS); }
                    else if (characterRegion == POSPrinterCharacterRegion.Japan) { return (VAL_TUP992J_DEVICECLASS); }
                    break;
                }

                case PrinterModel.TUP992:
                {
                    if (characterRegion == POSPrinterCharacterRegion.Export) { return (VAL_TUP992_DEVICECLASS); }
                    else if (characterRegion == POSPrinterCharacterRegion.Japan) { return (VAL_TUP992J_DEVICECLASS); }
                    break;
                }

                // Returns the TUP592 constants, so TUP542 and TUP592 always get the same device
                // class.
                case PrinterModel.TUP542: //SpecialCase!!!Defined as TUP592
                {
                    if (characterRegion == POSPrinterCharacterRegion.Export) { return (VAL_TUP592_DEVICECLASS); }
                    else if (characterRegion == POSPrinterCharacterRegion.Japan) { return (VAL_TUP592J_DEVICECLASS); }
                    break;
                }

                case PrinterModel.TUP592:
                {
                    if (characterRegion == POSPrinterCharacterRegion.Export) { return (VAL_TUP592_DEVICECLASS); }
                    else if (characterRegion == POSPrinterCharacterRegion.Japan) { return (VAL_TUP592J_DEVICECLASS); }
                    break;
                }

                case PrinterModel.FVP10:
                {
                    if (characterRegion == POSPrinterCharacterRegion.Export) { return (VAL_FVP10_DEVICECLASS); }
                    else if (characterRegion == POSPrinterCharacterRegion.Japan) { return (VAL_FVP10J_DEVICECLASS); }
                    break;
                }

                case PrinterModel.BSC10:
                {
                    if (characterRegion == POSPrinterCharacterRegion.Export) { return (VAL_BSC10_DEVICECLASS); }
                    else if (characterRegion == POSPrinterCharacterRegion.Japan) { return (VAL_BSC10J_DEVICECLASS); }
                    break;
                }

                // BSC10BR uses its own constants, but their values equal the BSC10 pair.
                case PrinterModel.BSC10BR:
                {
                    if (characterRegion == POSPrinterCharacterRegion.Export) { return (VAL_BSC10BR_DEVICECLASS); }
                    else if (characterRegion == POSPrinterCharacterRegion.Japan) { return (VAL_BSC10BRJ_DEVICECLASS); }
                    break;
                }

                case PrinterModel.SMT300i:
                {
                    if (characterRegion == POSPrinterCharacterRegion.Export) { return (VAL_SM_T300i_DEVICECLASS); }
                    else if (characterRegion == POSPrinterCharacterRegion.Japan) { return (VAL_SM_T300iJ_DEVICECLASS); }
                    break;
                }

                case PrinterModel.SMT400i:
                {
                    if (characterRegion == POSPrinterCharacterRegion.Export) { return (VAL_SM_T400i_DEVICECLASS); }
                    else if (characterRegion == POSPrinterCharacterRegion.Japan) { return (VAL_SM_T400iJ_DEVICECLASS); }
                    break;
                }

                case PrinterModel.SML200:
                {
                    if (characterRegion == POSPrinterCharacterRegion.Export) { return (VAL_SM_L200_DEVICECLASS); }
                    else if (characterRegion == POSPrinterCharacterRegion.Japan) { return (VAL_SM_L200J_DEVICECLASS); }
                    break;
                }

                case PrinterModel.SMS210i:
                {
                    if (characterRegion == POSPrinterCharacterRegion.Export) { return (VAL_SM_S210i_DEVICECLASS); }
                    else if (characterRegion == POSPrinterCharacterRegion.Japan) { return (VAL_SM_S210iJ_DEVICECLASS); }
                    break;
                }

                case PrinterModel.SMS220i:
                {
                    if (characterRegion == POSPrinterCharacterRegion.Export) { return (VAL_SM_S220i_DEVICECLASS); }
                    else if (characterRegion == POSPrinterCharacterRegion.Japan) { return (VAL_SM_S220iJ_DEVICECLASS); }
                    break;
                }

                case PrinterModel.SMS230i:
                {
                    if (characterRegion == POSPrinterCharacterRegion.Export) { return (VAL_SM_S230i_DEVICECLASS); }
                    else if (characterRegion == POSPrinterCharacterRegion.Japan) { return (VAL_SM_S230iJ_DEVICECLASS); }
                    break;
                }

                case PrinterModel.POP10:
                {
                    if (characterRegion == POSPrinterCharacterRegion.Export) { return (VAL_POP10_DEVICECLASS); }
                    else if (characterRegion == POSPrinterCharacterRegion.Japan) { return (VAL_POP10J_DEVICECLASS); }
                    break;
                }

                case PrinterModel.MCP20:
                {
                    if (characterRegion == POSPrinterCharacterRegion.Export) { return (VAL_MCP20_DEVICECLASS); }
                    else if (characterRegion == POSPrinterCharacterRegion.Japan) { return (VAL_MCP20J_DEVICECLASS); }
                    break;
                }

                case PrinterModel.MCP30:
                {
                    if (characterRegion == POSPrinterCharacterRegion.Export) { return (VAL_MCP30_DEVICECLASS); }
                    else if (characterRegion == POSPrinterCharacterRegion.Japan) { return (VAL_MCP30J_DEVICECLASS); }
                    break;
                }

                case PrinterModel.MCP31:
                {
                    if (characterRegion == POSPrinterCharacterRegion.Export) { return (VAL_MCP31_DEVICECLASS); }
                    else if (characterRegion == POSPrinterCharacterRegion.Japan) { return (VAL_MCP31J_DEVICECLASS); }
                    break;
                }

                case PrinterModel.MCL21:
                {
                    if (characterRegion == POSPrinterCharacterRegion.Export) { return (VAL_MCL21_DEVICECLASS); }
                    else if (characterRegion == POSPrinterCharacterRegion.Japan) { return (VAL_MCL21J_DEVICECLASS); }
                    break;
                }

                case PrinterModel.MCL32:
                {
                    if (characterRegion == POSPrinterCharacterRegion.Export) { return (VAL_MCL32_DEVICECLASS); }
                    else if (characterRegion == POSPrinterCharacterRegion.Japan) { return (VAL_MCL32J_DEVICECLASS); }
                    break;
                }

                case PrinterModel.BSC20:
                {
                    if (characterRegion == POSPrinterCharacterRegion.Export) { return (VAL_BSC20_DEVICECLASS); }
                    else if (characterRegion == POSPrinterCharacterRegion.Japan) { return (VAL_BSC20J_DEVICECLASS); }
                    break;
                }

                case PrinterModel.TSP100IV:
                {
                    if (characterRegion == POSPrinterCharacterRegion.Export) { return (VAL_TSP100IV_DEVICECLASS); }
                    else if (characterRegion == POSPrinterCharacterRegion.Japan) { return (VAL_TSP100IVJ_DEVICECLASS); }
                    break;
                }

                case PrinterModel.BSC10II:
                {
                    if (characterRegion == POSPrinterCharacterRegion.Export) { return (VAL_BSC10II_DEVICECLASS); }
                    else if (characterRegion == POSPrinterCharacterRegion.Japan) { return (VAL_BSC10IIJ_DEVICECLASS); }
                    break;
                }
            }

            // Reached when the model has no case, or when a listed model's region or ribbon
            // matched none of its tests. Both outcomes give null.
            return null;
        }

        /// <summary>
        /// Builds the model string in two steps. First a base name is chosen from the model, and
        /// for some families from whether the target is EPOS. Then one interface letter is
        /// appended. For example, SP742 with TargetDevice.EPOS, two-color on and a serial interface
        /// gives VAL_SP746_MODEL, then "M", then "D".
        /// </summary>
        public static string MapModel(PrinterModel printerModel, InterfaceType interfaceType, TargetDevice targetDevice, bool isTwoColorPrinting)
        {
            // Starts empty rather than null, so a model with no case still yields a string: just
            // the interface letter, or an empty string for an interface type not listed below.
            string modelString = "";

            switch (printerModel)
            {
                case PrinterModel.SP512:
                case PrinterModel.SP542:
                    // The SP5xx pair picks the specific model name for an EPOS target and the
                    // family name otherwise. Both branches then get the "M" letter before the
                    // interface letter.
                    modelString = (targetDevice == TargetDevice.EPOS ? VAL_SP542_MODEL : VAL_SP500_MODEL);
                    modelString += @"M";
                    break;

                case PrinterModel.SP712:
                case PrinterModel.SP717:
                case PrinterModel.SP742:
                case PrinterModel.SP747:
                    // For an EPOS target the two-color flag picks between the SP746 and SP742
                    // names. For other targets the flag is ignored and the family name is used.
                    modelString = (targetDevice == TargetDevice.EPOS ? (isTwoColorPrinting ? VAL_SP746_MODEL : VAL_SP742_MODEL) : VAL_SP700_MODEL);
                    modelString += @"M";
                    break;

                case PrinterModel.TSP654:
                case PrinterModel.TSP651: //SpecialCase!!!Defined as TSP654
                    // TSP651 shares this case, so it produces exactly the same string as TSP654
                    // for every target and interface.
                    modelString = (targetDevice == TargetDevice.EPOS ? VAL_TSP654_MODEL : VAL_TSP650_MODEL);
                    break;

                case PrinterModel.TSP654II:
                    modelString = (targetDevice == TargetDevice.EPOS ? VAL_TSP654II_MODEL : VAL_TSP650II_MODEL);
                    break;

                case PrinterModel.TSP743II:
                    modelString = (targetDevice == TargetDevice.EPOS ? VAL_TSP743II_MODEL : VAL_TSP700II_MODEL);
                    break;

                case PrinterModel.TSP847:
                    modelString = (targetDevice == TargetDevice.EPOS ? VAL_TSP847_MODEL : VAL_TSP800_MODEL);
                    break;

                case PrinterModel.TSP847II:
                    modelString = (targetDevice == TargetDevice.EPOS ? VAL_TSP847II_MODEL : VAL_TSP800II_MODEL);
                    break;

                case PrinterModel.TUP992:
                case PrinterModel.TUP942: //SpecialCase!!!Defined as TUP992
                    // TUP942 falls into the TUP992 case and receives the same names.
                    modelString = (targetDevice == TargetDevice.EPOS ? VAL_TUP992_MODEL : VAL_TUP900_MODEL);
                    break;

                case PrinterModel.TUP592:
                case PrinterModel.TUP542: //SpecialCase!!!Defined as TUP592
                    // TUP542 falls into the TUP592 case and receives the same names.
                    modelString = (targetDevice == TargetDevice.EPOS ? VAL_TUP592_MODEL : VAL_TUP500_MODEL);
                    break;

                case PrinterModel.FVP10:
                    // The only base string with an interface letter already built in. The USB
                    // branch below skips appending "U" for this model so that it does not end up
                    // with two.
                    modelString = @"FVP10U";
                    break;

                case PrinterModel.BSC10:
                    // From here on, each model uses one fixed name whatever the target device, and
                    // only the interface letter varies.
                    modelString = VAL_BSC10_MODEL;
                    break;

                case PrinterModel.BSC10BR:
                    modelString = VAL_BSC10BR_MODEL;
                    break;

                case PrinterModel.SMT300i:
                    modelString = VAL_SM_T300i_MODEL;
                    break;

                case PrinterModel.SMT400i:
                    modelString = VAL_SM_T400i_MODEL;
                    break;

                case PrinterModel.SML200:
                    modelString = VAL_SM_L200_MODEL;
                    break;

                case PrinterModel.SMS210i:
                    modelString = VAL_SM_S210i_MODEL;
                    break;

                case PrinterModel.SMS220i:
                    modelString = VAL_SM_S220i_MODEL;
                    break;

                case PrinterModel.SMS230i:
                    modelString = VAL_SM_S230i_MODEL;
                    break;

                // SAC10 and MCD10 have model strings here but no case in the dot-distance or
                // device-class mappings, which return null for them.
                case PrinterModel.SAC10:
                    modelString = VAL_SAC10_MODEL;
                    break;

                case PrinterModel.POP10:
                    modelString = VAL_POP10_MODEL;
                    break;

                case PrinterModel.MCP20:
                    modelString = VAL_MCP20_MODEL;
                    break;

                case PrinterModel.MCP30:
                    modelString = VAL_MCP30_MODEL;
                    break;

                case PrinterModel.MCP31:
                    modelString = VAL_MCP31_MODEL;
                    break;

                case PrinterModel.MCL21:
                    modelString = VAL_MCL21_MODEL;
                    break;

                case PrinterModel.MCL32:
                    modelString = VAL_MCL32_MODEL;
                    break;

                case PrinterModel.BSC20:
                    modelString = VAL_BSC20_MODEL;
                    break;

                case PrinterModel.TSP100IV:
                    modelString = VAL_TSP100IV_MODEL;
                    break;

                case PrinterModel.BSC10II:
                    modelString = VAL_BSC10II_MODEL;
                    break;

                case PrinterModel.MCD10:
                    modelString = VAL_MCD10_MODEL;
                    break;
            }

            // Exactly one letter is appended, chosen by interface type. An interface type not
            // named in this chain appends nothing, and the base string is returned unchanged.
            if (interfaceType == InterfaceType.Serial) { modelString += VAL_SERIAL_INTERFACE_DESIGNATION; }
            else if (interfaceType == InterfaceType.Parallel) { modelString += VAL_PARALLEL_INTERFACE_DESIGNATION; }
            else if (interfaceType == InterfaceType.USB)
            {
                // For FVP10 on USB nothing is appended, because its base already ends in "U". On
                // any other interface FVP10 still gets its letter, so serial gives the base
                // followed by "D".
                if (printerModel != PrinterModel.FVP10) { modelString += VAL_USB_INTERFACE_DESIGNATION; }
            }
            else if (interfaceType == InterfaceType.Ethernet) { modelString += VAL_ETHERNET_INTERFACE_DESIGNATION; } // Ethernet Model for Model Source!!
            else if (interfaceType == InterfaceType.Bluetooth) { modelString += VAL_BLUETOOTH_INTERFACE_DESIGNATION; }

            // For unlisted models the result is only the interface letter, or an empty string for
            // an unlisted interface type. It is never null.
            return (modelString);
        }
    }
}

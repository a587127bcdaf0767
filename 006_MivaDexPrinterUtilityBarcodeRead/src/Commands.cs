/*
 * Stores the barcode reader's settings as lookup tables. Each setting is a Dictionary<string,
 * string> built in the constructor of a nested class, mapping option labels to command strings.
 * BOOL tables hold DATA_TYPE, a DEFAULT that names either the "True" or "False" key, and one
 * command for each of those two keys. STRINGS tables hold DATA_TYPE, a numeric-string DEFAULT, and
 * option labels placed between COMMAND_START and COMMAND_END entries that carry null values. Each
 * instance of a nested class builds its own tables, so two instances never share a dictionary. The
 * FUNCTION_GROUP array and the FUNCTION_GROUP_INDEX enum list the same three groups in the same
 * order.
 */
using System;
using System.Collections.Generic;

using MivaDex.PrinterUtility.BarcodeReaderSettingsFn.Properties;

namespace MivaDex.PrinterUtility.BarcodeReaderSettings
{

    #region Constants

    /// <summary>
    /// As a static class it cannot be instantiated. Its nested classes are reached through it by
    /// name, for example new Commands.BarcodeType.UPC_A(), and they use the constants below
    /// unqualified.
    /// </summary>
    internal static class Commands
    {
        /// <summary>
        /// The literal spells out the namespace and the name of this class by hand, so renaming
        /// either one leaves this string out of step until it is edited too.
        /// </summary>
        public const string COMMANDS_CLASS_NAME = "MivaDex.PrinterUtility.BarcodeReaderSettings.Commands";
        /// <summary>
        /// Matches the name of the nested BarcodeType class below and element 2 of FUNCTION_GROUP;
        /// all three have to change together.
        /// </summary>
        public const string BARCODE_TYPE_CLASS_NAME = "BarcodeType";

        /// <summary>
        /// These two are the only byte values in the class; every other constant is a string. Being
        /// const, their values are compiled into any code that reads them.
        /// </summary>
        public const Byte HEADER = 0x1b;
        public const Byte FOOTER = 0x0d;

        /// <summary>
        /// Every table in this file has a DATA_TYPE key and a DEFAULT key. DATA_TYPE holds BOOL or
        /// STRINGS, and that value decides how DEFAULT and the remaining keys are to be read.
        /// </summary>
        public const string DEFAULT = "Default";
        public const string DATA_TYPE = "Data Type";
        public const string BOOL = "Bool";
        public const string DECIMAL = "Decimal";
        public const string STRINGS = "Strings";
        /// <summary>
        /// Each STRINGS table inserts these two keys with null values, one before its first option
        /// label and one after its last. No BOOL table contains them.
        /// </summary>
        public const string COMMAND_START = "Command Start";
        public const string COMMAND_END = "Command End";
        public const string UINT = "Unit";
        public const string MAXIMUM = "Max";
        public const string MINIMUM = "Min";

        /// <summary>
        /// STRING_INVALID is the first option label in Code_93's VerifyChecksum table. These
        /// display words are separate from BOOL_DISABLE and BOOL_ENABLE, which are the only keys
        /// the BOOL tables use.
        /// </summary>
        public const string STRING_DISABLE = "Disable";
        public const string STRING_ENABLE = "Enable";
        public const string STRING_INVALID = "Invalid";

        /// <summary>
        /// "False" and "True" are exactly what Boolean.ToString returns, so a bool's ToString()
        /// gives the key directly. These strings also serve as DEFAULT values. For example, DEFAULT
        /// "True" selects the BOOL_ENABLE entry of the same table.
        /// </summary>
        public const string BOOL_DISABLE = "False";
        public const string BOOL_ENABLE = "True";

        /// <summary>
        /// NONE and the three ADDON labels are the four option keys in the AddOn tables of UPC_A,
        /// UPC_E, EAN_13 and EAN_8, and they appear in that order in each table.
        /// </summary>
        public const string NONE = "None";
        public const string ADD_ON = "AddOn";
        public const string ADDON2 = "Addon 2";
        public const string ADDON5 = "Addon 5";
        public const string ADDON2AND5 = "Addon 2+5";

        /// <summary>
        /// The same label keys Code_128.Type, Code_39.Type and SystemControl.ScanMode, so changing
        /// this text renames the option in all three tables.
        /// </summary>
        public const string CODE_TYPE_STANDARD = "Standard";
        /// <summary>
        /// Dictionary&lt;string, string&gt; created without a comparer compares keys ordinally and
        /// case-sensitively. That is why these upper- and lower-case variants can sit side by side
        /// as distinct keys in Codabar_NW7.Type.
        /// </summary>
        public const string NW7_TYPE_ABCD = "ABCD/ABCD";
        public const string NW7_TYPE_abcd = "abcd/abcd";
        public const string NW7_TYPE_TN_E = "ABCD/TN*E";
        public const string NW7_TYPE_tn_e = "abcd/tn*e";
        public const string CODE128_TYPE_UCC = "UCC-128";
        public const string CODE128_TYPE_GS1 = "GS1-128";
        /// <summary>
        /// Labels for Code_93's VerifyChecksum options, which sit between STRING_INVALID and
        /// COMMAND_END in that table.
        /// </summary>
        public const string CODE93_VERIFY_ONE = "1 character";
        public const string CODE93_VERIFY_TWO = "2 characters";
        public const string CODE39_TYPE_FULL_ASCII = "Full ASCII";

        /// <summary>
        /// Positions here match the explicit values of FUNCTION_GROUP_INDEX: 0 is "All", 1 is
        /// "SystemControl" and 2 is "BarcodeType". Entries 1 and 2 also equal the names of nested
        /// classes in this file, so reordering or renaming needs the enum and those classes changed
        /// to match.
        /// </summary>
        public static readonly string[] FUNCTION_GROUP = { "All", "SystemControl", "BarcodeType" };

        /// <summary>
        /// Has no members of its own, only one nested class per symbology. Each nested class holds
        /// one to three setting tables and exposes them through getter-only properties.
        /// </summary>
        public class BarcodeType
        {

            #region Public Properties

            /// <summary>
            /// Represents the typical symbology shape: a BOOL Read table plus a STRINGS AddOn table
            /// with four add-on options, both built when an instance is constructed.
            /// </summary>
            public class UPC_A
            {
                /// <summary>
                /// Set only in the constructor, and never null after it completes.
                /// </summary>
                private Dictionary<string, string> _read;
                private Dictionary<string, string> _addOn;

                /// <summary>
                /// Returns the same dictionary object on every call. The property has no setter,
                /// but entries changed through the returned reference stay changed for later
                /// readers of this instance.
                /// </summary>
                public Dictionary<string, string> Read
                {
                    get
                    {
                        return _read;
                    }
                }

                public Dictionary<string, string> AddOn
                {
                    get
                    {
                        return _addOn;
                    }
                }

                /// <summary>
                /// A collection initializer calls Add for each entry. A duplicate key would
                /// therefore throw ArgumentException here when the object is constructed, rather
                /// than silently overwriting an earlier entry.
                /// </summary>
                public UPC_A()
                {
                    // Traced: DEFAULT holds "True", the "True" key holds "AA71", so the default
                    // state's command is "AA71". Switching to disabled uses the "False" entry,
                    // "AA70".
                    _read = new Dictionary<string, string>()
                    {
                        { DATA_TYPE, BOOL },
                        { DEFAULT, BOOL_ENABLE },
                        { BOOL_DISABLE, "AA70" },
                        { BOOL_ENABLE, "AA71" }
                    };

                    // Null values are allowed for the marker keys because Dictionary accepts null
                    // values, although it rejects null keys. The four labels between the markers
                    // map to "AB90" through "AB93".
                    _addOn = new Dictionary<string, string>()
                    {
                        { DATA_TYPE, STRINGS },
                        { DEFAULT, "0" },
                        { COMMAND_START, null },
                        { NONE, "AB90" },
                        { ADDON2, "AB91" },
                        { ADDON5, "AB92" },
                        { ADDON2AND5, "AB93" },
                        { COMMAND_END, null }
                    };
                }
            }

            /// <summary>
            /// Same shape and option labels as UPC_A; only the command strings differ.
            /// </summary>
            public class UPC_E
            {
                private Dictionary<string, string> _read;
                private Dictionary<string, string> _addOn;

                public Dictionary<string, string> Read
                {
                    get
                    {
                        return _read;
                    }
                }

                public Dictionary<string, string> AddOn
                {
                    get
                    {
                        return _addOn;
                    }
                }

                public UPC_E()
                {
                    _read = new Dictionary<string, string>()
                    {
                        { DATA_TYPE, BOOL },
                        { DEFAULT, BOOL_ENABLE },
                        { BOOL_DISABLE, "BA70" },
                        { BOOL_ENABLE, "BA71" }
                    };

                    // Identical key set to UPC_A's AddOn table, so a caller can look up the same
                    // labels in either.
                    _addOn = new Dictionary<string, string>()
                    {
                        { DATA_TYPE, STRINGS },
                        { DEFAULT, "0" },
                        { COMMAND_START, null },
                        { NONE, "BB90" },
                        { ADDON2, "BB91" },
                        { ADDON5, "BB92" },
                        { ADDON2AND5, "BB93" },
                        { COMMAND_END, null }
                    };
                }
            }

            /// <summary>
            /// Same two tables as UPC_A plus a third, TopDigitZeroReading, which is a STRINGS table
            /// with two options.
            /// </summary>
            public class EAN_13
            {
                private Dictionary<string, string> _read;
                private Dictionary<string, string> _addOn;
                private Dictionary<string, string> _topDigitZeroReading;

                public Dictionary<string, string> Read
                {
                    get
                    {
                        return _read;
                    }
                }

                public Dictionary<string, string> AddOn
                {
                    get
                    {
                        return _addOn;
                    }
                }

                public Dictionary<string, string> TopDigitZeroReading
                {
                    get
                    {
                        return _topDigitZeroReading;
                    }
                }

                public EAN_13()
                {
                    _read = new Dictionary<string, string>()
                    {
                        { DATA_TYPE, BOOL },
                        { DEFAULT, BOOL_ENABLE },
                        { BOOL_DISABLE, "CA70" },
                        { BOOL_ENABLE, "CA71" }
                    };

                    _addOn = new Dictionary<string, string>()
                    {
                        { DATA_TYPE, STRINGS },
                        { DEFAULT, "0" },
                        { COMMAND_START, null },
                        { NONE, "CB90" },
                        { ADDON2, "CB91" },
                        { ADDON5, "CB92" },
                        { ADDON2AND5, "CB93" },
                        { COMMAND_END, null }
                    };

                    // These are the only keys in the file not taken from a constant. They are read
                    // from Resources when the constructor runs, so the label text is fixed per
                    // instance. If a resource string came back null, Add would throw
                    // ArgumentNullException, and two equal strings would throw ArgumentException.
                    _topDigitZeroReading = new Dictionary<string, string>()
                    {
                        { DATA_TYPE, STRINGS },
                        { DEFAULT, "0" },
                        { COMMAND_START, null },
                        { Resources.String_Command_EAN_13_TopDigitZeroReading_Op1, "A082001" },
                        { Resources.String_Command_EAN_13_TopDigitZeroReading_Op2, "A082000" },
                        { COMMAND_END, null }
                    };
                }
            }

            /// <summary>
            /// Same shape as UPC_A: a Read table defaulting to enabled and a four-option AddOn
            /// table.
            /// </summary>
            public class EAN_8
            {
                private Dictionary<string, string> _read;
                private Dictionary<string, string> _addOn;

                public Dictionary<string, string> Read
                {
                    get
                    {
                        return _read;
                    }
                }

                public Dictionary<string, string> AddOn
                {
                    get
                    {
                        return _addOn;
                    }
                }

                public EAN_8()
                {
                    _read = new Dictionary<string, string>()
                    {
                        { DATA_TYPE, BOOL },
                        { DEFAULT, BOOL_ENABLE },
                        { BOOL_DISABLE, "DA70" },
                        { BOOL_ENABLE, "DA71" }
                    };

                    _addOn = new Dictionary<string, string>()
                    {
                        { DATA_TYPE, STRINGS },
                        { DEFAULT, "0" },
                        { COMMAND_START, null },
                        { NONE, "DB90" },
                        { ADDON2, "DB91" },
                        { ADDON5, "DB92" },
                        { ADDON2AND5, "DB93" },
                        { COMMAND_END, null }
                    };
                }
            }

            /// <summary>
            /// Combines three tables: a BOOL Read table, a STRINGS Type table with four
            /// case-sensitive labels, and a BOOL SameStartEndPair table.
            /// </summary>
            public class Codabar_NW7
            {
                private Dictionary<string, string> _read;
                private Dictionary<string, string> _type;
                private Dictionary<string, string> _sameStartEndPair;

                public Dictionary<string, string> Read
                {
                    get
                    {
                        return _read;
                    }
                }

                public Dictionary<string, string> Type
                {
                    get
                    {
                        return _type;
                    }
                }

                public Dictionary<string, string> SameStartEndPair
                {
                    get
                    {
                        return _sameStartEndPair;
                    }
                }

                public Codabar_NW7()
                {
                    _read = new Dictionary<string, string>()
                    {
                        { DATA_TYPE, BOOL },
                        { DEFAULT, BOOL_ENABLE },
                        { BOOL_DISABLE, "GA70" },
                        { BOOL_ENABLE, "GA71" }
                    };

                    // All four labels are distinct only under case-sensitive comparison, because
                    // "ABCD/ABCD" and "abcd/abcd" differ only in case.
                    _type = new Dictionary<string, string>()
                    {
                        { DATA_TYPE, STRINGS },
                        { DEFAULT, "0" },
                        { COMMAND_START, null },
                        { NW7_TYPE_ABCD, "GB90" },
                        { NW7_TYPE_abcd, "GB91" },
                        { NW7_TYPE_TN_E, "GB92" },
                        { NW7_TYPE_tn_e, "GB93" },
                        { COMMAND_END, null }
                    };

                    // Unlike Read, this BOOL table defaults to BOOL_DISABLE, so its default
                    // command is "GA00" and enabling it uses "GA01".
                    _sameStartEndPair = new Dictionary<string, string>()
                    {
                        { DATA_TYPE, BOOL },
                        { DEFAULT, BOOL_DISABLE },
                        { BOOL_DISABLE, "GA00" },
                        { BOOL_ENABLE, "GA01" }
                    };
                }
            }

            /// <summary>
            /// Holds a BOOL Read table, a STRINGS Type table with three options, and a BOOL
            /// VerifyChecksum table.
            /// </summary>
            public class Code_128
            {
                private Dictionary<string, string> _read;
                private Dictionary<string, string> _type;
                private Dictionary<string, string> _verifyChecksum;

                public Dictionary<string, string> Read
                {
                    get
                    {
                        return _read;
                    }
                }

                public Dictionary<string, string> Type
                {
                    get
                    {
                        return _type;
                    }
                }

                public Dictionary<string, string> VerifyChecksum
                {
                    get
                    {
                        return _verifyChecksum;
                    }
                }

                public Code_128()
                {
                    _read = new Dictionary<string, string>()
                    {
                        { DATA_TYPE, BOOL },
                        { DEFAULT, BOOL_ENABLE },
                        { BOOL_DISABLE, "FA70" },
                        { BOOL_ENABLE, "FA71" }
                    };

                    // Three labels sit between the markers. CODE_TYPE_STANDARD is the same key
                    // used by Code_39.Type and SystemControl.ScanMode.
                    _type = new Dictionary<string, string>()
                    {
                        { DATA_TYPE, STRINGS },
                        { DEFAULT, "0" },
                        { COMMAND_START, null },
                        { CODE_TYPE_STANDARD, "FB90" },
                        { CODE128_TYPE_UCC, "FB91" },
                        { CODE128_TYPE_GS1, "FB92" },
                        { COMMAND_END, null }
                    };

                    // Traced: DEFAULT "True" leads to the "True" key, so the default command is
                    // "FBB1".
                    _verifyChecksum = new Dictionary<string, string>()
                    {
                        { DATA_TYPE, BOOL },
                        { DEFAULT, BOOL_ENABLE },
                        { BOOL_DISABLE, "FBB0" },
                        { BOOL_ENABLE, "FBB1" }
                    };
                }
            }

            /// <summary>
            /// Pairs a BOOL Read table with a VerifyChecksum table that, unlike Code_128's table of
            /// the same name, is a STRINGS table.
            /// </summary>
            public class Code_93
            {
                private Dictionary<string, string> _read;
                private Dictionary<string, string> _verifyChecksum;

                public Dictionary<string, string> Read
                {
                    get
                    {
                        return _read;
                    }
                }

                public Dictionary<string, string> VerifyChecksum
                {
                    get
                    {
                        return _verifyChecksum;
                    }
                }

                public Code_93()
                {
                    _read = new Dictionary<string, string>()
                    {
                        { DATA_TYPE, BOOL },
                        { DEFAULT, BOOL_ENABLE },
                        { BOOL_DISABLE, "KA70" },
                        { BOOL_ENABLE, "KA71" }
                    };

                    // A property name does not fix the table shape. Code_128.VerifyChecksum is
                    // BOOL and this one is STRINGS, so a caller has to check DATA_TYPE. This
                    // DEFAULT is "2", the only "2" in the file, alongside three option labels.
                    _verifyChecksum = new Dictionary<string, string>()
                    {
                        { DATA_TYPE, STRINGS },
                        { DEFAULT, "2" },
                        { COMMAND_START, null },
                        { STRING_INVALID, "KBB0" },
                        { CODE93_VERIFY_ONE, "KBB1" },
                        { CODE93_VERIFY_TWO, "KBB2" },
                        { COMMAND_END, null }
                    };
                }
            }

            /// <summary>
            /// The enable table here is exposed as Scanning rather than Read, so any code that
            /// fetches every symbology's Read table needs a separate case for this class.
            /// </summary>
            public class Code_39
            {
                private Dictionary<string, string> _scanning;
                private Dictionary<string, string> _type;

                public Dictionary<string, string> Scanning
                {
                    get
                    {
                        return _scanning;
                    }
                }

                public Dictionary<string, string> Type
                {
                    get
                    {
                        return _type;
                    }
                }

                public Code_39()
                {
                    // The trailing comma after the last entry is legal in a C# collection
                    // initializer and adds no entry.
                    _scanning = new Dictionary<string, string>()
                    {
                        { DATA_TYPE, BOOL },
                        { DEFAULT, BOOL_ENABLE },
                        { BOOL_DISABLE, "EA70" },
                        { BOOL_ENABLE, "EA71" },
                    };

                    _type = new Dictionary<string, string>()
                    {
                        { DATA_TYPE, STRINGS },
                        { DEFAULT, "0" },
                        { COMMAND_START, null },
                        { CODE_TYPE_STANDARD, "EB90" },
                        { CODE39_TYPE_FULL_ASCII, "EB91" },
                        { COMMAND_END, null }
                    };
                }
            }

            /// <summary>
            /// From here through RSSExpansionStack, each class holds only a Read table, and every
            /// one of those defaults to BOOL_DISABLE. By contrast, the symbology classes above all
            /// default their enable table to BOOL_ENABLE.
            /// </summary>
            public class Code_11
            {
                private Dictionary<string, string> _read;

                public Dictionary<string, string> Read
                {
                    get
                    {
                        return _read;
                    }
                }

                public Code_11()
                {
                    // Traced: DEFAULT "False" leads to the "False" key, so the default command is
                    // "LA70".
                    _read = new Dictionary<string, string>()
                    {
                        { DATA_TYPE, BOOL },
                        { DEFAULT, BOOL_DISABLE },
                        { BOOL_DISABLE, "LA70" },
                        { BOOL_ENABLE, "LA71" }
                    };
                }
            }

            /// <summary>
            /// Same single-table shape as Code_11: disabled by default, "HA70" for off and "HA71"
            /// for on.
            /// </summary>
            public class Interleaved2of5_ITF
            {
                private Dictionary<string, string> _read;

                public Dictionary<string, string> Read
                {
                    get
                    {
                        return _read;
                    }
                }

                public Interleaved2of5_ITF()
                {
                    _read = new Dictionary<string, string>()
                    {
                        { DATA_TYPE, BOOL },
                        { DEFAULT, BOOL_DISABLE },
                        { BOOL_DISABLE, "HA70" },
                        { BOOL_ENABLE, "HA71" }
                    };
                }
            }

            /// <summary>
            /// Same single-table shape as Code_11, with "IA70" and "IA71" as its two commands.
            /// </summary>
            public class Industrial2of5
            {
                private Dictionary<string, string> _read;

                public Dictionary<string, string> Read
                {
                    get
                    {
                        return _read;
                    }
                }

                public Industrial2of5()
                {
                    _read = new Dictionary<string, string>()
                    {
                        { DATA_TYPE, BOOL },
                        { DEFAULT, BOOL_DISABLE },
                        { BOOL_DISABLE, "IA70" },
                        { BOOL_ENABLE, "IA71" }
                    };
                }
            }

            /// <summary>
            /// Same single-table shape as Code_11, with "JA70" and "JA71" as its two commands.
            /// </summary>
            public class Matrix2of5
            {
                private Dictionary<string, string> _read;

                public Dictionary<string, string> Read
                {
                    get
                    {
                        return _read;
                    }
                }

                public Matrix2of5()
                {
                    _read = new Dictionary<string, string>()
                    {
                        { DATA_TYPE, BOOL },
                        { DEFAULT, BOOL_DISABLE },
                        { BOOL_DISABLE, "JA70" },
                        { BOOL_ENABLE, "JA71" }
                    };
                }
            }

            /// <summary>
            /// Same single-table shape as Code_11, with "MA70" and "MA71" as its two commands.
            /// </summary>
            public class MSI_Plessey
            {
                private Dictionary<string, string> _read;

                public Dictionary<string, string> Read
                {
                    get
                    {
                        return _read;
                    }
                }

                public MSI_Plessey()
                {
                    _read = new Dictionary<string, string>()
                    {
                        { DATA_TYPE, BOOL },
                        { DEFAULT, BOOL_DISABLE },
                        { BOOL_DISABLE, "MA70" },
                        { BOOL_ENABLE, "MA71" }
                    };
                }
            }

            /// <summary>
            /// Same single-table shape as Code_11, with "NA70" and "NA71" as its two commands.
            /// </summary>
            public class UK_Plessey
            {
                private Dictionary<string, string> _read;

                public Dictionary<string, string> Read
                {
                    get
                    {
                        return _read;
                    }
                }

                public UK_Plessey()
                {
                    _read = new Dictionary<string, string>()
                    {
                        { DATA_TYPE, BOOL },
                        { DEFAULT, BOOL_DISABLE },
                        { BOOL_DISABLE, "NA70" },
                        { BOOL_ENABLE, "NA71" }
                    };
                }
            }

            /// <summary>
            /// Same single-table shape as Code_11, with "OA70" and "OA71" as its two commands.
            /// </summary>
            public class Telepen
            {
                private Dictionary<string, string> _read;

                public Dictionary<string, string> Read
                {
                    get
                    {
                        return _read;
                    }
                }

                public Telepen()
                {
                    _read = new Dictionary<string, string>()
                    {
                        { DATA_TYPE, BOOL },
                        { DEFAULT, BOOL_DISABLE },
                        { BOOL_DISABLE, "OA70" },
                        { BOOL_ENABLE, "OA71" }
                    };
                }
            }

            /// <summary>
            /// Starts a run of five RSS-named classes. Each holds one Read table disabled by
            /// default, and they differ only in their command strings.
            /// </summary>
            public class RSS
            {
                private Dictionary<string, string> _read;

                public Dictionary<string, string> Read
                {
                    get
                    {
                        return _read;
                    }
                }

                public RSS()
                {
                    _read = new Dictionary<string, string>()
                    {
                        { DATA_TYPE, BOOL },
                        { DEFAULT, BOOL_DISABLE },
                        { BOOL_DISABLE, "PA70" },
                        { BOOL_ENABLE, "PA71" }
                    };
                }
            }

            /// <summary>
            /// Same shape as RSS, with "QA70" and "QA71" as its two commands.
            /// </summary>
            public class RSSLimit
            {
                private Dictionary<string, string> _read;

                public Dictionary<string, string> Read
                {
                    get
                    {
                        return _read;
                    }
                }

                public RSSLimit()
                {
                    _read = new Dictionary<string, string>()
                    {
                        { DATA_TYPE, BOOL },
                        { DEFAULT, BOOL_DISABLE },
                        { BOOL_DISABLE, "QA70" },
                        { BOOL_ENABLE, "QA71" }
                    };
                }
            }

            /// <summary>
            /// Same shape as RSS, with "RA70" and "RA71" as its two commands.
            /// </summary>
            public class RSSStack
            {
                private Dictionary<string, string> _read;

                public Dictionary<string, string> Read
                {
                    get
                    {
                        return _read;
                    }
                }

                public RSSStack()
                {
                    _read = new Dictionary<string, string>()
                    {
                        { DATA_TYPE, BOOL },
                        { DEFAULT, BOOL_DISABLE },
                        { BOOL_DISABLE, "RA70" },
                        { BOOL_ENABLE, "RA71" }
                    };
                }
            }

            /// <summary>
            /// Same shape as RSS, with "SA70" and "SA71" as its two commands.
            /// </summary>
            public class RSSExpansionLimit
            {
                private Dictionary<string, string> _read;

                public Dictionary<string, string> Read
                {
                    get
                    {
                        return _read;
                    }
                }

                public RSSExpansionLimit()
                {
                    _read = new Dictionary<string, string>()
                    {
                        { DATA_TYPE, BOOL },
                        { DEFAULT, BOOL_DISABLE },
                        { BOOL_DISABLE, "SA70" },
                        { BOOL_ENABLE, "SA71" }
                    };
                }
            }

            /// <summary>
            /// Same shape as RSS, with "TA70" and "TA71" as its two commands.
            /// </summary>
            public class RSSExpansionStack
            {
                private Dictionary<string, string> _read;

                public Dictionary<string, string> Read
                {
                    get
                    {
                        return _read;
                    }
                }

                public RSSExpansionStack()
                {
                    _read = new Dictionary<string, string>()
                    {
                        { DATA_TYPE, BOOL },
                        { DEFAULT, BOOL_DISABLE },
                        { BOOL_DISABLE, "TA70" },
                        { BOOL_ENABLE, "TA71" }
                    };
                }
            }
            #endregion Public Properties
        }

        /// <summary>
        /// All three tables are BOOL tables whose "False" entry is null and whose "True" entry
        /// alone carries a command, with DEFAULT "False". Looking up the default state's command
        /// therefore returns null rather than throwing, so a caller must handle a null command.
        /// </summary>
        public class HostInterface
        {
            #region Private Member Variables

            private Dictionary<string, string> _allDefault;
            private Dictionary<string, string> _barcodeDefault;
            private Dictionary<string, string> _version;

            #endregion Private Member Variables

            #region Public Properties

            public Dictionary<string, string> AllDefault
            {
                get
                {
                    return _allDefault;
                }
            }

            public Dictionary<string, string> BarcodeDefault
            {
                get
                {
                    return _barcodeDefault;
                }
            }

            public Dictionary<string, string> Version
            {
                get
                {
                    return _version;
                }
            }

            #endregion Public Properties

            #region Constructor

            public HostInterface()
            {
                // Traced: DEFAULT "False" leads to the "False" key, whose value is null. Only
                // selecting "True" yields "ZADE".
                _allDefault = new Dictionary<string, string>()
                {
                    { DATA_TYPE, BOOL },
                    { DEFAULT, BOOL_DISABLE },
                    { BOOL_DISABLE, null },
                    { BOOL_ENABLE, "ZADE" }
                };

                // Same pattern as AllDefault, with "ZDEF" as the only non-null command.
                _barcodeDefault = new Dictionary<string, string>()
                {
                    { DATA_TYPE, BOOL },
                    { DEFAULT, BOOL_DISABLE },
                    { BOOL_DISABLE, null },
                    { BOOL_ENABLE, "ZDEF" }
                };

                // Same pattern as AllDefault, with "ZVER" as the only non-null command.
                _version = new Dictionary<string, string>()
                {
                    { DATA_TYPE, BOOL },
                    { DEFAULT, BOOL_DISABLE },
                    { BOOL_DISABLE, null },
                    { BOOL_ENABLE, "ZVER" }
                };
            }

            #endregion Constructor
        }

        /// <summary>
        /// Holds seven tables: three BOOL tables (power-on music, good-read beep, reject-same) and
        /// four STRINGS tables (scan mode, beep volume, beep tone, beep time).
        /// </summary>
        public class SystemControl
        {
            #region Private Member Variables

            private Dictionary<string, string> _powerOnMusic;
            private Dictionary<string, string> _goodReadBeep;
            private Dictionary<string, string> _rejectSame;
            private Dictionary<string, string> _scanMode;
            private Dictionary<string, string> _beepVolume;
            private Dictionary<string, string> _beepTone;
            private Dictionary<string, string> _beepTime;

            #endregion Private Member Variables

            #region Public Properties

            /// <summary>
            /// Property names here use their own spelling, PoweronMusic and GoodreadBeep, which
            /// differs in case from the backing fields; code referring to them must use these exact
            /// names.
            /// </summary>
            public Dictionary<string, string> PoweronMusic
            {
                get
                {
                    return _powerOnMusic;
                }
            }

            public Dictionary<string, string> GoodreadBeep
            {
                get
                {
                    return _goodReadBeep;
                }
            }

            public Dictionary<string, string> RejectSame
            {
                get
                {
                    return _rejectSame;
                }
            }

            public Dictionary<string, string> ScanMode
            {
                get
                {
                    return _scanMode;
                }
            }

            public Dictionary<string, string> BeepVolume
            {
                get
                {
                    return _beepVolume;
                }
            }

            public Dictionary<string, string> BeepTone
            {
                get
                {
                    return _beepTone;
                }
            }

            public Dictionary<string, string> BeepTime
            {
                get
                {
                    return _beepTime;
                }
            }

            #endregion Public Properties

            #region Constructor

            public SystemControl()
            {
                // Defaults to enabled, so the default command is "0A41".
                _powerOnMusic = new Dictionary<string, string>()
                {
                    { DATA_TYPE, BOOL },
                    { DEFAULT, BOOL_ENABLE },
                    { BOOL_DISABLE, "0A40" },
                    { BOOL_ENABLE, "0A41" }
                };

                _goodReadBeep = new Dictionary<string, string>()
                {
                    { DATA_TYPE, BOOL },
                    { DEFAULT, BOOL_ENABLE },
                    { BOOL_DISABLE, "8B00" },
                    { BOOL_ENABLE, "8B01" }
                };

                // Defaults to disabled, so the default command is "8B60".
                _rejectSame = new Dictionary<string, string>()
                {
                    { DATA_TYPE, BOOL },
                    { DEFAULT, BOOL_DISABLE },
                    { BOOL_DISABLE, "8B60" },
                    { BOOL_ENABLE, "8B61" }
                };

                // Apart from CODE_TYPE_STANDARD, the labels here are literal strings with no
                // matching constant, so they must be spelled the same wherever they are looked up.
                _scanMode = new Dictionary<string, string>()
                {
                    { DATA_TYPE, STRINGS },
                    { DEFAULT, "0" },
                    { COMMAND_START, null },
                    { CODE_TYPE_STANDARD, "8AC2" },
                    { "Momentary", "8AC4" },
                    { "Continue", "8AC1" },
                    { COMMAND_END, null }
                };

                // This DEFAULT is "1", whereas most STRINGS tables default to "0"; the three
                // labels are literal strings.
                _beepVolume = new Dictionary<string, string>()
                {
                    { DATA_TYPE, STRINGS },
                    { DEFAULT, "1" },
                    { COMMAND_START, null },
                    { "Low Level", "8142001" },
                    { "Middle Level", "8142005" },
                    { "High Level", "8142009" },
                    { COMMAND_END, null }
                };

                // Also defaults to "1", with three literal labels between the markers.
                _beepTone = new Dictionary<string, string>()
                {
                    { DATA_TYPE, STRINGS },
                    { DEFAULT, "1" },
                    { COMMAND_START, null },
                    { "Low Tone", "8162014" },
                    { "Middle Tone", "8162027" },
                    { "High Tone", "8162040" },
                    { COMMAND_END, null }
                };

                // The only STRINGS table in this class with just two options; its DEFAULT is "0".
                _beepTime = new Dictionary<string, string>()
                {
                    { DATA_TYPE, STRINGS },
                    { DEFAULT, "0" },
                    { COMMAND_START, null },
                    { "100 mSec", "8152010" },
                    { "200 mSec", "8152020" },
                    { COMMAND_END, null }
                };
            }

            #endregion Constructor
        }

        /// <summary>
        /// Inside Commands and its nested classes, the simple name System resolves to this nested
        /// class before the System namespace. A qualified name such as System.String written inside
        /// Commands would therefore need global::System. The unqualified Byte type above is
        /// unaffected because it comes through the using directive.
        /// </summary>
        public class System
        {
            #region Private Member Variables

            private Dictionary<string, string> _configLoad;

            #endregion Private Member Variables

            #region Public Properties

            public Dictionary<string, string> ConfigLoad
            {
                get
                {
                    return _configLoad;
                }
            }

            #endregion Public Properties

            #region Constructor

            public System()
            {
                // Same null-for-disabled pattern as HostInterface. DEFAULT "False" gives a null
                // command, and only "True" yields "ZLST".
                _configLoad = new Dictionary<string, string>()
                {
                    { DATA_TYPE, BOOL },
                    { DEFAULT, BOOL_DISABLE },
                    { BOOL_DISABLE, null },
                    { BOOL_ENABLE, "ZLST" }
                };
            }
            #endregion Constructor
        }

        #region Enumerated Function Names

        /// <summary>
        /// The members get the implicit values 0 and 1; the trailing comma adds no member.
        /// </summary>
        public enum CONTROL_NAME
        {
            CLASS_NAME,
            TYPE_NAME,
        }

        /// <summary>
        /// The explicit values equal positions in FUNCTION_GROUP. For example,
        /// FUNCTION_GROUP[(int)FUNCTION_GROUP_INDEX.BARCODE_TYPE] gives "BarcodeType", the same
        /// string as BARCODE_TYPE_CLASS_NAME.
        /// </summary>
        public enum FUNCTION_GROUP_INDEX
        {
            ALL = 0,
            SYSTEM_CONTROL = 1,
            BARCODE_TYPE = 2,
        }

        #endregion Enumerated Function Names
    }
    #endregion Constants
}

/*
 * Describes one printer's configurable settings as a table of StarConfigInfo entries keyed by
 * string and tagged with a category, and builds an empty settings structure with matching
 * sections. Every lookup rebuilds the table through GetDictoinary: GetStarConfigDataList filters
 * it by category, and GetStarConfigData finds one entry by key or falls back to NOT_SUPPORTED. The
 * label arrays such as ENABLE_DISABLE are instance fields, and every entry built in one call
 * refers to the same array. GetStarConfigurationFormat returns a structure with one Configurations
 * holding the printer control, status and interface sections.
 */
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.StarConfigurationFormatHelpers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MivaDex.PrinterUtility.StarConfigurationSettingsFn
{
    class StarConfigDefined_mC_Connect_Drawer : IStarConfigurationDataFactory
    {
        private PrinterDetailModel detailModel;
        /// <summary>
        /// Parsed firmware version; it stays at the default 0 when the constructor's parse fails.
        /// </summary>
        private float fwVersion;

        /// <summary>
        /// Creates a new StarConfigDefined_mC_Connect_Drawer instance.
        /// </summary>
        /// <param name="detailModel">Object containing printer model data.</param>
        /// <param name="fwVersionString">The Firmware version.</param>
        public StarConfigDefined_mC_Connect_Drawer(PrinterDetailModel detailModel, string fwVersionString)
        {
            this.detailModel = detailModel;

            // An unparsable or null version string is swallowed here, so construction never fails
            // on it and fwVersion keeps 0; float.Parse uses the current culture's number format.
            try
            {
                fwVersion = float.Parse(fwVersionString);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Static and shared by every instance, but only NOT_SUPPORTED uses it; GetDictoinary
        /// builds its own control item instead.
        /// </summary>
        private static ControlItemInfo ComboBox = new ControlItemInfo(CONTROL_TYPE.COMBOBOX, null);
        /// <summary>
        /// Fallback returned by GetStarConfigData for unknown keys. Its CATEGORY.ALL tag matches no
        /// entry in the table, so it never appears in GetStarConfigDataList results.
        /// </summary>
        public StarConfigInfo NOT_SUPPORTED = new StarConfigInfo(
            CATEGORY.ALL,
            JSON_KEY.NONE,
            ComboBox,
            string.Empty,
            new String[] { "not supported" },
            0,
            string.Empty, ""
        );

        /// <summary>
        /// Index 0 holds the disabled label and index 1 the enabled one, so entries that use this
        /// array list the options in that order.
        /// </summary>
        public string[] ENABLE_DISABLE = new string[]
        {
            Properties.Resources.String_Value_Disabled,
            Properties.Resources.String_Value_Enabled
        };

        public string[] VERTICAL_PAPER_SAVING_LEVEL = new string[]
        {
            Properties.Resources.String_Value_Level_1
        };

        /// <summary>
        /// Ten labels, ordered from the 1-second resource to the 10-second resource; only the
        /// InterfaceLockTimeout entry uses it.
        /// </summary>
        public string[] INTERFACE_LOCK_TIMEOUT = new string[]
        {
            Properties.Resources.String_Value_1_sec,
            Properties.Resources.String_Value_2_sec,
            Properties.Resources.String_Value_3_sec,
            Properties.Resources.String_Value_4_sec,
            Properties.Resources.String_Value_5_sec,
            Properties.Resources.String_Value_6_sec,
            Properties.Resources.String_Value_7_sec,
            Properties.Resources.String_Value_8_sec,
            Properties.Resources.String_Value_9_sec,
            Properties.Resources.String_Value_10_sec,
        };

        /// <summary>
        /// Gets the configuration data with the specified category.
        /// </summary>
        /// <param name="category">The category to find configuration data for.</param>
        /// <returns>A HashSet of the data.</returns>
        public HashSet<StarConfigInfo> GetStarConfigDataList(CATEGORY category)
        {
            // Starts empty, so a category with no entries returns an empty set, not null. For
            // example, INTERFACE yields 2 entries, PRINTER_STATUS 4, PRINTER_CONTROL 1, and ALL
            // none.
            HashSet<StarConfigInfo> retHashSet = new HashSet<StarConfigInfo>();
            // The table is rebuilt on every call, so each result holds new StarConfigInfo objects
            // rather than ones from an earlier call.
            foreach (StarConfigInfo info in GetDictoinary().Values)
            {
                if (info.CategoryTag == category)
                {
                    // Set membership depends on how StarConfigInfo defines equality; the table's
                    // keys play no part here.
                    retHashSet.Add(info);
                }
            }
            return retHashSet;
        }

        /// <summary>
        /// Builds a new table on each call. The string keys are what GetStarConfigData matches
        /// against, using the default case-sensitive comparer.
        /// </summary>
        private Dictionary<string, StarConfigInfo> GetDictoinary()
        {
            // Creates combo box control items.
            ControlItemInfo comboBox = new ControlItemInfo(CONTROL_TYPE.COMBOBOX, null);

            // The collection initializer adds entries one by one through Dictionary.Add, so a
            // repeated key throws ArgumentException the first time the table is built.
            Dictionary<string, StarConfigInfo> dictionary = new Dictionary<string, StarConfigInfo>()
            {
                /**************************
                 * PrinterControl Category
                 **************************/
                // Ext.Device/External devise channel assign
                {
                    "ExtDeviceChannelAssign",
                    new StarConfigInfo(
                            CATEGORY.PRINTER_CONTROL,
                            JSON_KEY.extDeviceChannelAssign,
                            comboBox,
                            Properties.Resources.String_Key_Ext_Device_Channel_Assign,
                            ENABLE_DISABLE,
                            0,
                            string.Empty,
                            Properties.Resources.String_ToolTip_Ext_Device_Channel_Assign
                        )
                },



                /***********************
                 * PrinterStatus Category
                 ***********************/
                // Ethernet
                {
                    "ASBEthernet",
                    new StarConfigInfo(
                            CATEGORY.PRINTER_STATUS,
                            JSON_KEY.ASB_Ethernet,
                            comboBox,
                            Properties.Resources.String_Key_ASB_Ethernet,
                            ENABLE_DISABLE,
                            0,
                            string.Empty
                        )
                },
                // WLAN
                {
                    "ASBWlan",
                    new StarConfigInfo(
                            CATEGORY.PRINTER_STATUS,
                            JSON_KEY.ASB_Wlan,
                            comboBox,
                            Properties.Resources.String_Key_ASB_Wlan,
                            ENABLE_DISABLE,
                            0,
                            string.Empty
                        )
                },
                // Bluetooth
                {
                    "ASBBle",
                    new StarConfigInfo(
                            CATEGORY.PRINTER_STATUS,
                            JSON_KEY.ASB_Ble,
                            comboBox,
                            Properties.Resources.String_Key_ASB_Ble,
                            ENABLE_DISABLE,
                            0,
                            string.Empty
                        )
                },
                // USB
                {
                    "ASBUsbCdc",
                    new StarConfigInfo(
                            CATEGORY.PRINTER_STATUS,
                            JSON_KEY.ASB_Usb,
                            comboBox,
                            Properties.Resources.String_Key_ASB_Usb_C_CDC,
                            ENABLE_DISABLE,
                            0,
                            string.Empty
                        )
                },



                /**************************
                 * Interface Category (general)
                 **************************/
                // Interface lock timeout
                {
                    "InterfaceLockTimeout",
                    new StarConfigInfo(
                            CATEGORY.INTERFACE,
                            JSON_KEY.InterfaceLockTimeout,
                            comboBox,
                            Properties.Resources.String_Key_IF_Switch_Wating_Time,
                            INTERFACE_LOCK_TIMEOUT,
                            0,
                            string.Empty
                        )
                },
                // Communication detection
                {
                    "CommunicationDetection",
                    new StarConfigInfo(
                            CATEGORY.INTERFACE,
                            JSON_KEY.CommunicationDetection,
                            comboBox,
                            Properties.Resources.String_Key_Hardware_Connection_Check_Data_Timeout,
                            ENABLE_DISABLE,
                            0,
                            string.Empty
                        )
                },

            };

            // The category sections here line up with the skeleton in GetStarConfigurationFormat:
            // the printer control entry, the four status entries and the interface general
            // entries.
            return dictionary;
        }

        private string[] GetSupportStarConfigParamsByFwVersion(List<string[]> starConfigList)
        {
            string[] currentConfigArray = null;
            foreach (string[] value in starConfigList)
            {
                string configFwVersion = value[0];
                currentConfigArray = value.Skip(1).ToArray();

                try
                {
                    float fwVersionFromConfig = float.Parse(configFwVersion);
                    // Does not compare if FW version is 0 (if it can not get FW version)
                    if (fwVersion == 0)
                    {
                        continue;
                    }
                    if (fwVersionFromConfig >= fwVersion)
                    {
                        break;
                    }
                }
                catch (Exception) { }
            }

            return currentConfigArray;
        }

        /// <summary>
        /// Gets the configuration data with the specified keyName.
        /// </summary>
        /// <param name="keyName">The keyName to find configuration data for.</param>
        /// <returns>The data if found; otherwise a item indicating not supported.</returns>
        public StarConfigInfo GetStarConfigData(string keyName)
        {
            StarConfigInfo retItem;
            // A null keyName makes TryGetValue throw ArgumentNullException. Any other key not in
            // the table, including one that differs only in case, falls through to NOT_SUPPORTED.
            if (GetDictoinary().TryGetValue(keyName, out retItem))
            {
                return retItem;
            }
            else
            {
                // The same field instance is returned on every miss, unlike hits, which come from
                // a freshly built table.
                return this.NOT_SUPPORTED;
            }
        }


        /// <summary>
        /// Gets an initialized StarConfigurationFormat object able to hold all possible
        /// parameters for this printer.
        /// This object is then populated using data from the json file.
        /// </summary>
        /// <returns>The initialized StarConfigurationFormat.</returns>
        public StarConfigurationFormat GetStarConfigurationFormat()
        {
            // Create a skeleton JSON structure to have all categories ready.
            StarConfigurationFormat format = new StarConfigurationFormat() { Configurations = new List<Configurations>() };

            // The 'skeleton'
            Configurations configs = new Configurations();
            // Only these sections are created; any other section of Configurations is left at
            // whatever default its type gives.
            configs.PrinterControl = new PrinterControl();
            configs.PrinterStatus = new PrinterStatus();
            // Has to follow the PrinterStatus assignment, since Asb is set on that new object.
            configs.PrinterStatus.Asb = new Asb();
            configs.Interface = new Interface();
            // Likewise General is nested in the Interface object created on the line before.
            configs.Interface.General = new General();

            // The list holds exactly one Configurations entry.
            format.Configurations.Add(configs);

            return format;
        }

        /// <summary>
        /// Returns a fixed literal that does not depend on detailModel or the firmware version.
        /// </summary>
        public string GetJsonDeviceName()
        {
            return "mC-Connect Drawer";
        }
    }
}

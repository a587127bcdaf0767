/*
 * Tests JsonUtil's round trip between the configuration model and its JSON, the lookup of values
 * by key path, the editing of values by path and the merge of default JSON with a device's current
 * JSON. Every test builds its input with Format. Format fills one configuration whose
 * device-specific strings all carry the device name, so after a merge each value shows which input
 * it came from. Values are checked through the typed model after deserializing and through
 * JObject.SelectToken on the raw JSON, which ties the JSON property names to the model's members.
 */
using System;
using System.Collections.Generic;
using MivaDex.StarConfigurationFormatHelpers;
using MivaDex.StarConfigurationFormatHelpers.StarConfigurationFormatData;
using Newtonsoft.Json.Linq;
using Xunit;

namespace PrinterUtility.Tests
{
    public class StarConfigurationJsonTests
    {
        /// <summary>
        /// Builds a format with one firmware entry and one configuration. Only printWidth and
        /// deviceName vary. deviceName is built into every device-specific value: for "dev" these
        /// are "dev.bin", "dev-pw", "dev-ssid", "dev-bt", "dev-ip", "dev-sn", "dev-logo",
        /// "dev-cert", "dev-steady" and "dev-tether".
        /// </summary>
        private static StarConfigurationFormat Format(string printWidth, string deviceName)
        {
            return new StarConfigurationFormat
            {
                Firmwares = new List<Firmwares> { new Firmwares { DeviceName = deviceName, Path = deviceName + ".bin" } },
                Configurations = new List<Configurations>
                {
                    new Configurations
                    {
                        DeviceName = deviceName,
                        PasswordProtectedSettings = new PasswordProtectedSettings
                        {
                            PasswordProtectedSettingsCurrentPassword = deviceName + "-pw",
                            PasswordProtectedSettingsCloudprnt = new Cloudprnt { CloudprntService = SimpleSelection.Enabled, CloudprntPollingTime = 5 },
                            PasswordProtectedSettingsInterfacePasswordProtected = new InterfacePasswordProtected
                            {
                                NetworkPasswordProtected = new List<NetworkPasswordProtected>
                                {
                                    new NetworkPasswordProtected
                                    {
                                        // The target device and security type are fixed, so two
                                        // formats differ only in print width and the values built
                                        // from the device name.
                                        NetworkPasswordProtectedTargetDevice = "wlan0",
                                        NetworkPasswordProtectedWlan = new Wlan { Ssid = deviceName + "-ssid", SecurityType = "wpa2_psk" }
                                    }
                                }
                            }
                        },
                        PrinterControl = new PrinterControl { MediaType = "receipt", PrintWidth = printWidth, CutType = "partial_cut" },
                        PrinterButton = new PrinterButton
                        {
                            FeedButton = "enabled",
                            OneTouchLabel = new List<OneTouchLabel> { new OneTouchLabel { OneTouchLabelNumber = 1, OneTouchLabelLogoKeycode = deviceName } }
                        },
                        Interface = new Interface
                        {
                            Bluetooth = new Bluetooth { BluetoothDeviceName = deviceName + "-bt" },
                            Network = new List<Network> { new Network { NetworkTargetDevice = "eth0", Static = new Static { IPAddress = deviceName + "-ip" } } },
                            Usb = new Usb { UsbCFunction = "power", UsbSerialNumber = "enabled", UsbSerialNumberData = deviceName + "-sn" }
                        },
                        Logo = new List<Logo> { new Logo { LogoKeycode = deviceName + "-logo" } },
                        PrinterServerTLS = new PrinterServerTLS { CertificatePrinterServerTLS = deviceName + "-cert" },
                        SteadyLAN = new SteadyLAN { SteadyLANControl = deviceName + "-steady" },
                        TetherLAN = new TetherLAN { TetherLANControl = deviceName + "-tether" }
                    }
                }
            };
        }

        [Fact]
        public void SerializedConfiguration_ReadsBack()
        {
            var util = new JsonUtil();
            // Serializes and then deserializes the same object, so the checks below cover both
            // directions of the mapping.
            string json = util.SerializeStarConfigurationFormat(Format("72mm", "dev"));
            var back = util.DeserializeStarConfigurationFormat(json);

            // Read from the raw JSON: SimpleSelection.Enabled must come out as the string
            // "enabled" under the snake_case path password_protected_settings.cloudprnt.service.
            Assert.Equal("enabled", (string)JObject.Parse(json).SelectToken("configurations[0].password_protected_settings.cloudprnt.service"));
            // Format sets no sound section, so the property must be absent. A property written as
            // JSON null would give a null token, not C# null, and fail here.
            Assert.Null(JObject.Parse(json).SelectToken("configurations[0].sound"));
            var c = back.Configurations[0];
            Assert.Equal("72mm", c.PrinterControl.PrintWidth);
            Assert.Equal(SimpleSelection.Enabled, c.PasswordProtectedSettings.PasswordProtectedSettingsCloudprnt.CloudprntService);
            Assert.Equal(5, c.PasswordProtectedSettings.PasswordProtectedSettingsCloudprnt.CloudprntPollingTime);
            var wlan = c.PasswordProtectedSettings.PasswordProtectedSettingsInterfacePasswordProtected.NetworkPasswordProtected[0].NetworkPasswordProtectedWlan;
            Assert.Equal("dev-ssid", wlan.Ssid);
            Assert.Equal("dev.bin", back.Firmwares[0].Path);
            // Serializing the read-back object must give the identical string, so no member is
            // lost or changed on the way through the model.
            Assert.Equal(json, util.SerializeStarConfigurationFormat(back));
        }

        [Fact]
        public void GetJsonValue_ReadsTheValueAtTheKeysPath()
        {
            var util = new JsonUtil();
            string json = util.SerializeStarConfigurationFormat(Format("72mm", "dev"));

            // GetJsonPath gives a path relative to one configuration entry, without the
            // configurations[0] prefix. GetJsonValue resolves it inside the configuration.
            Assert.Equal("printer_control.print_width", util.GetJsonPath(JSON_KEY.PRINT_WIDTH));
            Assert.Equal("72mm", util.GetJsonValue(json, util.GetJsonPath(JSON_KEY.PRINT_WIDTH)));
            Assert.Equal("receipt", util.GetJsonValue(json, util.GetJsonPath(JSON_KEY.PAPER_TYPE)));
            Assert.Equal("partial_cut", util.GetJsonValue(json, util.GetJsonPath(JSON_KEY.cut_type)));
            // Format sets no spooler value, and reading its path gives an empty string rather than
            // null or an exception.
            Assert.Equal("", util.GetJsonValue(json, util.GetJsonPath(JSON_KEY.SPOOLER)));
            // The raw value and its display text map both ways through the resource tables.
            Assert.Equal(new[] { "72 mm" }, util.GetLocalizedJsonValue("72mm"));
            // The reverse of the line above: the display text plus the key's path gives back the
            // raw value "72mm".
            Assert.Equal("72mm", util.GetJsonValueFromDictionary("72 mm", util.GetJsonPath(JSON_KEY.print_width)));
        }

        [Fact]
        public void CreateJson_ChangesExactlyTheValueAtThePath()
        {
            var util = new JsonUtil();
            var format = Format("72mm", "dev");
            string path = util.GetJsonPath(JSON_KEY.PRINT_WIDTH);

            // With an empty list CreateJson serializes the format unchanged. Each string[] in the
            // list is a pair of path and new value.
            var before = JObject.Parse(util.CreateJson(format, new List<string[]>()));
            var after = JObject.Parse(util.CreateJson(format, new List<string[]> { new[] { path, "58mm" } }));

            Assert.Equal("72mm", util.GetJsonValue(before.ToString(), path));
            Assert.Equal("58mm", util.GetJsonValue(after.ToString(), path));
            // Makes the same edit by hand on the unchanged JSON, prefixing the relative path with
            // configurations[0]. Deep equality then proves that CreateJson changed only that one
            // value and left every other token alone.
            before.SelectToken("configurations[0]." + path).Replace("58mm");
            Assert.True(JToken.DeepEquals(before, after));
        }

        [Fact]
        public void DefaultJsonForUtility_KeepsDeviceSpecificSections()
        {
            var util = new JsonUtil();
            // The defaults use "factory" and 72mm, the current JSON "device" and 58mm, so each
            // checked value names the input it came from.
            string defaults = util.SerializeStarConfigurationFormat(Format("72mm", "factory"));
            string current = util.SerializeStarConfigurationFormat(Format("58mm", "device"));

            // The defaults are the first argument and the current JSON the second; swapping them
            // would swap every expectation below.
            var c = util.DeserializeStarConfigurationFormat(util.GetDefaultJsonForUtility(defaults, current)).Configurations[0];

            // Settings come from the defaults ...
            Assert.Equal("72mm", c.PrinterControl.PrintWidth);
            // The configuration's DeviceName comes from the defaults too.
            Assert.Equal("factory", c.DeviceName);
            // Both inputs hold "power" here, so this only checks that the member survives beside
            // the serial number data taken from the current JSON.
            Assert.Equal("power", c.Interface.Usb.UsbCFunction);
            // ... the device-specific sections from the current JSON.
            Assert.Equal("device-pw", c.PasswordProtectedSettings.PasswordProtectedSettingsCurrentPassword);
            Assert.Equal("device-ssid", c.PasswordProtectedSettings.PasswordProtectedSettingsInterfacePasswordProtected.NetworkPasswordProtected[0].NetworkPasswordProtectedWlan.Ssid);
            Assert.Equal("device", c.PrinterButton.OneTouchLabel[0].OneTouchLabelLogoKeycode);
            Assert.Equal("device-bt", c.Interface.Bluetooth.BluetoothDeviceName);
            Assert.Equal("device-ip", c.Interface.Network[0].Static.IPAddress);
            Assert.Equal("device-sn", c.Interface.Usb.UsbSerialNumberData);
            Assert.Equal("device-steady", c.SteadyLAN.SteadyLANControl);
            Assert.Equal("device-tether", c.TetherLAN.TetherLANControl);
            Assert.Equal("device-logo", c.Logo[0].LogoKeycode);
            Assert.Equal("device-cert", c.PrinterServerTLS.CertificatePrinterServerTLS);
        }

        [Fact]
        public void KeyWithoutPath_GivesTheErrorPathCallersMeet()
        {
            var util = new JsonUtil();
            string json = util.SerializeStarConfigurationFormat(Format("72mm", "dev"));

            // A key without a path gives an empty string, not null or an exception.
            Assert.Equal("", util.GetJsonPath(JSON_KEY.UNDEFINED));
            Assert.Equal("", util.GetJsonPath(JSON_KEY.NOT_SUPPORTED));
            Assert.Equal("", util.GetJsonPath(JSON_KEY.extDeviceChannelAssign));
            // An empty path selects the whole configuration, which is no value: 027's load catches this.
            Assert.Throws<InvalidCastException>(() => util.GetJsonValue(json, util.GetJsonPath(JSON_KEY.extDeviceChannelAssign)));
        }
    }
}

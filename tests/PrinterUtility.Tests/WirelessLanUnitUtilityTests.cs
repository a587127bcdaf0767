using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using MivaDex.VelvoRia;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WirelessLANUnitUtility;
using Xunit;
using Resources = WirelessLANUnitUtility.Properties.Resources;

namespace PrinterUtility.Tests
{
    /// <summary>
    /// 032 is a WPF program, and WPF does not load under Mono: these tests drive the classes of
    /// its exe that use no WPF type (the setup rules, the printer communication and the status
    /// parsing its pages rest on), with the printer SDK stand-in and a loopback printer.
    /// </summary>
    public class WirelessLanUnitUtilityTests
    {
        /// <summary>
        /// Exact request bytes registered with LoopbackPrinter.Answer; the reply given to them is
        /// these same bytes followed by the information text.
        /// </summary>
        private static readonly byte[] InformationRequest = { 0x1b, 0x1d, 0x29, 0x49, 0x01, 0x00, 0x31 };
        private static readonly byte[] DiagnosisRequest = { 0x1b, 0x1d, 0x29, 0x4e, 0x02, 0x00, (byte)'D', 0x02 };

        /// <summary>
        /// Each call builds a new Communication to the local address, so a test holds one instance
        /// for all its queries.
        /// </summary>
        private static Communication Printer()
        {
            return new Communication(new StarPrinter(new StarConnectionSettings(MivaDex.VelvoRia.InterfaceType.Lan, "127.0.0.1", false)));
        }

        /// <summary>
        /// The AddressType value fills the seventh byte, so each address kind is a distinct request
        /// key for Answer; DiagnosisRequest has the same shape with 'D' in that place.
        /// </summary>
        private static byte[] AddressRequest(AddressType type)
        {
            return new byte[] { 0x1b, 0x1d, 0x29, 0x4e, 0x02, 0x00, (byte)type, 0x02 };
        }

        /// <summary>
        /// The easy setups' write (WirelessLanConfigurationManager.SetWlanSettings, as
        /// McwConfigurationManager does it): the printer's configuration is read, the destination
        /// network is put into it, and it is written back; no password means an open network.
        /// </summary>
        [Theory]
        [InlineData("ShopNet", "secret-key", "auto")]
        [InlineData("OpenNet", "", "open")]
        public async Task EasySetup_WritesTheDestinationNetworkIntoThePrinterConfiguration(string ssid, string password, string securityType)
        {
            // A Guid-named folder per case keeps the two theory rows from reading each other's
            // stored configuration.
            string folder = Path.Combine(Path.GetTempPath(), "pu-wlan-" + Guid.NewGuid().ToString("N"));
            // The variable is process-wide and is set before any Communication exists; the finally
            // block clears it again.
            Environment.SetEnvironmentVariable("VELVORIA_CONFIG_DIR", folder);
            Directory.CreateDirectory(folder);
            // The password file sits beside the 127.0.0.1.json read below and holds the same
            // "login" passed to GetStarConfig and CreateNetworkSettingsJsonFormat.
            File.WriteAllText(Path.Combine(folder, "127.0.0.1.json.password"), "login");
            try
            {
                using (new LoopbackPrinter())
                {
                    Communication printer = Printer();
                    // The current configuration is read first so the network settings are merged
                    // into it instead of replacing it.
                    string current = await printer.GetStarConfig("login");
                    string config = new StarConfiguration().CreateNetworkSettingsJsonFormat(current, "login", ssid, password);
                    Assert.Equal(StarConfigurationSetResult.Success, await printer.SetStarConfig(config));
                }

                // Read after the using block has disposed the loopback, so the assertions check
                // what was persisted to the file.
                JObject stored = JObject.Parse(File.ReadAllText(Path.Combine(folder, "127.0.0.1.json")));
                JToken settings = stored.SelectToken("configurations[0].password_protected_settings");
                // The JSONPath filter selects only the network entry whose target_device is wlan0.
                JToken wlan = settings.SelectToken("interface.network[?(@.target_device == 'wlan0')].wlan");
                Assert.Equal("infrastructure_mode", (string)wlan["network_mode"]);
                Assert.Equal(ssid, (string)wlan["ssid"]);
                // The security type follows the password: "secret-key" gives "auto", while an
                // empty password gives "open" and an empty security_key.
                Assert.Equal(securityType, (string)wlan["security_type"]);
                Assert.Equal(password, (string)wlan["security_key"]);
                // Checking the unchanged device name shows the write kept the fields it did not
                // set.
                Assert.Equal("TSP100IV", (string)stored.SelectToken("configurations[0].device_name"));
            }
            finally
            {
                // Setting the variable to null removes it, so later tests do not inherit the temp
                // folder.
                Environment.SetEnvironmentVariable("VELVORIA_CONFIG_DIR", null);
            }
        }

        /// <summary>
        /// True means forbidden: spaces, symbols and the empty string pass, while accented letters,
        /// a tab and non-Latin characters are refused.
        /// </summary>
        [Theory]
        [InlineData("Shop Wi-Fi_2.4G", false)]
        [InlineData("~!@#$%^&*()", false)]
        [InlineData("", false)]
        [InlineData("Café", true)]
        [InlineData("tab\there", true)]
        [InlineData("店舗", true)]
        public void SsidCheck_RefusesCharactersOutsidePrintableAscii(string ssid, bool forbidden)
        {
            Assert.Equal(forbidden, McwPortInfo.ContainsSsidForbiddenChars(ssid));
        }

        /// <summary>
        /// The wireless settings shown on the status page come from the last wlan target of a
        /// configuration the printer answered with success; any other answer gives empty values.
        /// </summary>
        [Theory]
        [InlineData("success", "infrastructure_mode", "Home", "wpa2_psk")]
        [InlineData("wrong_password", "", "", "")]
        public void WirelessLanSettings_AreReadFromASuccessfulAnswer(string information, string mode, string ssid, string security)
        {
            // Two wlan targets are present; with "success" the expected values come from wlan1,
            // the last one, not "Old" from wlan0, and the ethernet entry has no wlan block to
            // read.
            string json = @"{""configurations"":[{""device_name"":""TSP654IIBI"",""password_protected_settings"":{""information"":""" + information + @""",
                ""interface"":{""network"":[{""target_device"":""wlan0"",""wlan"":{""network_mode"":""ap_mode"",""ssid"":""Old""}},
                {""target_device"":""ethernet""},
                {""target_device"":""wlan1"",""wlan"":{""network_mode"":""infrastructure_mode"",""ssid"":""Home"",""security_type"":""wpa2_psk""}}]}}}]}";

            WirelessLanSettings settings = new StarConfiguration().ParseWirelessLanSettings(json);

            // Comparing arrays reports all three fields in one failure message.
            Assert.Equal(new[] { mode, ssid, security }, new[] { settings.NetworkMode, settings.Ssid, settings.SecurityType });
        }

        /// <summary>
        /// CheckStatus's queries: the three addresses (ESC GS ) N), the WLAN diagnosis JSON and the
        /// serial number (ESC GS ) I), each answered by the loopback printer after an echo of the request.
        /// </summary>
        [Fact]
        public async Task DeviceStatus_IsReadFromThePrinterReplies()
        {
            string diagnosis = @"{""wlan_diagnosis"":{""result"":""ok"",""channel"":""11"",""channel_congestion"":""crowded"",""signal_strength"":""strong""}}";
            using (var loopback = new LoopbackPrinter())
            {
                loopback.Answer(AddressRequest(AddressType.ipAddress), AddressRequest(AddressType.ipAddress).Concat(new byte[] { 192, 168, 1, 20, 0x0a, 0x00 }).ToArray())
                    .Answer(AddressRequest(AddressType.subnetMask), AddressRequest(AddressType.subnetMask).Concat(new byte[] { 255, 255, 255, 0, 0x0a, 0x00 }).ToArray())
                    .Answer(AddressRequest(AddressType.defaultGateway), AddressRequest(AddressType.defaultGateway).Concat(new byte[] { 192, 168, 1, 1, 0x0a, 0x00 }).ToArray())
                    .Answer(DiagnosisRequest, DiagnosisRequest.Concat(Encoding.UTF8.GetBytes(diagnosis + "\n\0")).ToArray())
                    .Answer(InformationRequest, InformationRequest.Concat(Encoding.ASCII.GetBytes("PrMdL=TSP654IIBI,PrSrN=2550042\n\0")).ToArray());
                Communication printer = Printer();

                Assert.Equal("192.168.1.20", await printer.FetchAddress(AddressType.ipAddress, 5000));
                Assert.Equal("255.255.255.0", await printer.FetchAddress(AddressType.subnetMask, 5000));
                Assert.Equal("192.168.1.1", await printer.FetchAddress(AddressType.defaultGateway, 5000));
                var diag = JsonConvert.DeserializeObject<WirelesslanDiagnosisJsonFormat>(await printer.SendWirelesslanDiagnosisCommandAsync(5000));
                Assert.Equal(new[] { "ok", "11", "crowded", "strong" },
                    new[] { diag.WlanDiagnosis.Result, diag.WlanDiagnosis.Channel, diag.WlanDiagnosis.ChannelCongestion, diag.WlanDiagnosis.SignalStrength });
                Assert.Equal("2550042", (await printer.FetchPrinterInformationCommandAsync(5000))[MivaDex.StarCommandManager.Command.PrinterInformation.ProductSerialNumber]);
            }
        }

        [Fact]
        public async Task DeviceStatus_PrinterThatDoesNotAnswerGivesTheCommunicationError()
        {
            using (new LoopbackPrinter())
            {
                // No request is registered, so the call times out; ThrowsAsync needs exactly
                // Exception, and its message must be the communication-failure resource string.
                var error = await Assert.ThrowsAsync<Exception>(() => Printer().FetchAddress(AddressType.ipAddress, 1500));
                Assert.Equal(Resources.WlanSetting_FailureMessage_RemoveBluetoothDeveice, error.Message);
            }
        }

        /// <summary>
        /// The status page's texts, as CheckStatus builds them from the configuration, the
        /// diagnosis, the IP address and the printer's WlanSettingServiceStatus.
        /// </summary>
        [Theory]
        [InlineData(true, "infrastructure_mode", "ok", "192.168.1.20", "", "TroubleShoot_Connected", "String_EasySetup_Success")]
        [InlineData(true, "infrastructure_mode", "ok", "0.0.0.0", "", "TroubleShoot_Connected", "WlanSetupComplete_IPAddressNotObtained")]
        [InlineData(true, "infrastructure_mode", "wrong_password", "0.0.0.0", "", "TroubleShoot_NotConnected", "WlanSetupComplete_Infrastructure_WrongPassword")]
        [InlineData(true, "infrastructure_mode", "ok", "192.168.1.20", "wired_lan_connected", "TroubleShoot_Connected", "TroubleShoot_WlanSetting_ErrorConnectedLANCable")]
        [InlineData(false, "ap_mode", "ok", "192.168.1.20", "", "TroubleShoot_Connected", "TroubleShoot_AP_Unset")]
        [InlineData(false, "infrastructure_mode", "ssid_not_found", "0.0.0.0", "infrastructure_mode", "TroubleShoot_NotConnected", "TroubleShoot_Infrastructure_SsidNotFound")]
        [InlineData(false, "infrastructure_mode", "ok", "192.168.1.20", "infrastructure_mode,wlan_disabled", "TroubleShoot_NotConnected", "WlanSetting_DiagnosisFailureMessage")]
        public void DeviceStatus_TextsFollowTheDiagnosis(bool easySetup, string mode, string result, string ip, string serviceStatus, string statusKey, string messageKey)
        {
            // serviceStatus is a comma-separated flag list: "infrastructure_mode,wlan_disabled"
            // sets IsInfrastructureMode and IsWlanDisabled, and "" sets none.
            var status = new WirelesslanSettingServiceStatusParser(serviceStatus);

            WirelesslanTroubleShooting info = new WirelesslanTroubleShootingBuilder()
                .SetNetworkMode(mode).SetSsid("Home").SetSecurityType("auto")
                .SetIPAddress(ip).SetSubnetMask("255.255.255.0").SetDefaultGateway("192.168.1.1").SetProductSerialNumber("2550042")
                .SetChannel("11").SetChannelCongestion("clear").SetSignalStrength("strong").SetConnectionStatus(result)
                .SetAlreadySetup(status.IsInfrastructureMode).SetWiredConnection(status.IsConnectedWiredLan).SetWlanDisabled(status.IsWlanDisabled)
                .SetMessage(easySetup)
                .Build();

            Assert.Equal(Resources.ResourceManager.GetString(statusKey), info.ConnectionStatus);
            Assert.Equal(Resources.ResourceManager.GetString(messageKey), info.Message);
            // The raw congestion value "clear" is expected back as the TroubleShoot_Clear display
            // text.
            Assert.Equal(Resources.TroubleShoot_Clear, info.ChannelCongestion);
            // The already-set-up flag passes straight through to IsInfrastructureMode, independent
            // of the mode string.
            Assert.Equal(status.IsInfrastructureMode, info.IsInfrastructureMode);
        }
    }
}

/*
 * Resets a printer's cloud printing settings to fixed defaults by building a one-device
 * configuration, serializing it to JSON with null members stripped, and writing it to the printer
 * on its port. Execute fills a Cloudprnt block with the service disabled and text fields set to
 * "default", and wraps it in password-protected settings that carry the caller's current login
 * password under the given device name. After the write it pauses, then blocks until the printer
 * reconnects. Any exception is printed to the console and rethrown.
 */
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.StarConfigurationFormatHelpers;
using MivaDex.StarConfigurationFormatHelpers.StarConfigurationFormatData;
using MivaDex.StarConfigurationFormatHelpers.StarConfigurationFormatData.PasswordProtectedSettings.CloudPrnt;
using MivaDex.VelvoRiaHelpers.StarPrinterWrapper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace MivaDex.PrinterUtility.CloudPRNTSettingsFn.StarConfigType
{
    public class SetDefaultCloudPrntSettingsUseCase
    {
        /**
         * <summary> 
         * Executes the process 
         *  1. Reset CloudPrnt settings.
         * </summary>
         * <param name="printerConnection"></param> <c>IPrinterConnection</c> Printer connection.
         * <param name="password"></param> <c>String</c> Login password.
         * <param name="deviceName"></param> <c>String</c> Device Name.
         * <returns>None</returns>
         */
        public async Task Execute(IPrinterConnection printerConnection, string password, string deviceName)
        {
            try
            {
                StarConfigurationFormat starConfigurationFormat = new StarConfigurationFormat();
                // Only one Configurations entry is added, so the request targets just deviceName.
                starConfigurationFormat.Configurations = new List<Configurations>();

                // Initial value.
                string initialValue = "default";
                // Each of the eleven properties set here gets an explicit value, and the four
                // string ones share initialValue.
                Cloudprnt cloudprnt = new Cloudprnt
                {
                    CloudprntService                 = SimpleSelection.Disabled,                      // Service
                    CloudprntServerUrl               = initialValue,                                 // Server URL
                    CloudprntPollingTime             = -1,                                           // Polling time
                    CloudprntUserName                = initialValue,                                 // User name
                    CloudprntPassword                = initialValue,                                 // Password
                    CloudprntHttpsTrustLevel         = HttpsTrustLevel.List,   // Trust level
                    CloudprntNtpServer               = NtpServer.Star,                     // NTP server
                    CloudprntNtpServerOption         = initialValue,                                 // Custom NTP Server
                    CloudprntCipherSuitesEncryptionLevel = CipherSuitesEncryptionLevel.Medium,       // Cipher suites
                    CloudprntUseTls13                = SimpleSelection.Disabled,                      // TLS1.3
                    CloudprntHttpResponseTimeout     = HttpResponseTimeout.Second_5
                };

                //password protected settings
                PasswordProtectedSettings passwordProtectedSettings = new PasswordProtectedSettings
                {
                    PasswordProtectedSettingsCloudprnt  = cloudprnt,
                    PasswordProtectedSettingsCurrentPassword = password
                };
                //configurations
                Configurations configurations = new Configurations
                {
                    DeviceName = deviceName,
                    PasswordProtectedSettings = passwordProtectedSettings
                };

                starConfigurationFormat.Configurations.Add(configurations);

                var serializeUtil = new JsonUtil();
                // The format is serialized to text and parsed back into a JObject so the tree can
                // be pruned before it is sent.
                JObject newSettingsParams = JObject.Parse(serializeUtil.SerializeStarConfigurationFormat(starConfigurationFormat));
                // Unset properties, such as a new password, would otherwise go out as null
                // members.
                serializeUtil.RemoveNullValues(newSettingsParams);

                // Formatting.None gives compact single-line JSON.
                string settings = newSettingsParams.ToString(Formatting.None);

                // Apply the new settings.
                var printer = VelvoRiaHelpers.StarPrinterWrapper.Factory.I.New_StarPrinterWrapper(printerConnection.PortName);
                // A new wrapper is made from the connection's port name on each call, and the
                // write finishes before the pause.
                await printer.SetStarConfigurationAsync(settings, 60000);
                // 2024/01/11 For WFL128 new interface. Printer cannot be restarted immediately after setting starconfiguration.
                System.Threading.Thread.Sleep(2000);    // 2 sec.
                // Wait blocks the thread until reconnection ends; if that task faults, Wait raises
                // an AggregateException, which the catch prints and rethrows.
                printer.WaitForReconnection(60000).Wait();

            }
            catch (Exception e)
            {
                // Only the message is printed; the same exception object is then rethrown to the
                // caller.
                System.Console.WriteLine(e.Message);
                // Initialization failed.
                throw e;
            }
        }
    }
}

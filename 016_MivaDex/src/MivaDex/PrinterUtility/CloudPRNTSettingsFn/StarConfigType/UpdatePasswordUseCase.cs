using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.StarConfigurationFormatHelpers;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using MivaDex.VelvoRiaHelpers.StarPrinterWrapper;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace MivaDex.PrinterUtility.CloudPRNTSettingsFn.StarConfigType
{
    /// <summary>
    /// Changes the printer's web login password by sending a document that holds only the current
    /// and new passwords.
    /// </summary>
    public class UpdatePasswordUseCase
    {
        /**
          * <summary> 
          * Executes the process 
          *  1. Update the login password to the printer.
          * </summary>
          * <param name="printerConnection"></param> <c>IPrinterConnection</c>        Current connection of printer.
          * <param name="cloudPrntParameter"></param> <c>CloudPrntParameter</c>       Value set on the application screen.
          * <returns>None</returns>
          */
        public async Task Execute(IPrinterConnection printerConnection, CloudPrntParameter cloudPrntParameter)
        {
            // Failures are logged and rethrown to the caller.
            try
            {
                // No CloudPRNT block is set here, so after null removal only the device name and
                // the two passwords are sent and other settings are left unchanged.
                StarConfigurationFormat starConfigurationFormat = new StarConfigurationFormat();
                starConfigurationFormat.Configurations = new List<Configurations>();

                PasswordProtectedSettings passwordProtectedSettings = new PasswordProtectedSettings
                {
                    PasswordProtectedSettingsCurrentPassword = cloudPrntParameter.webConfigurationPassword,
                    PasswordProtectedSettingsNewPassword = cloudPrntParameter.newWebConfigurationPassword
                };

                // DeviceName comes from the screen value and selects which device entry the
                // printer applies.
                Configurations configurations = new Configurations
                {
                    DeviceName = cloudPrntParameter.DeviceName,
                    PasswordProtectedSettings = passwordProtectedSettings
                };

                starConfigurationFormat.Configurations.Add(configurations);

                // This use case serializes with its own settings rather than
                // JsonUtil.SerializeStarConfigurationFormat.
                string settings = SerializeStarConfigurationFormat(starConfigurationFormat);

                var printer = VelvoRiaHelpers.StarPrinterWrapper.Factory.I.New_StarPrinterWrapper(printerConnection.PortName);
                // Apply the new settings.
                await printer.SetStarConfigurationAsync(settings, 60000);
                // 2024/01/11 For WFL128 new interface. Printer cannot be restarted immediately after setting starconfiguration.
                System.Threading.Thread.Sleep(2000);    // 2 sec.
                // After this returns, further logins must use the new password.
                await printer.WaitForReconnection(60000);
            }
            catch (Exception e)
            {
                // Initialization failed.
                System.Console.WriteLine(e.Message);
                throw e;
            }
        }
        /// <summary>
        /// StarConfigurationFormat to be serialized and converted to json format by Newtonsoft.json
        /// </summary>
        /// <param name="starConfigurationFormat"></param> a class for a new parameter
        /// <returns>string</returns> Json format
        public string SerializeStarConfigurationFormat(object starConfigurationFormat)
        {
            // StringEnumConverter writes enum members by name instead of as numbers.
            JsonSerializerSettings settings = new JsonSerializerSettings();
            settings.Converters.Add(new StringEnumConverter());
            // The result is reparsed into a JObject so null-valued properties can be removed.
            JObject newSettingsParams = JObject.Parse(JsonConvert.SerializeObject(starConfigurationFormat, settings));
            new JsonUtil().RemoveNullValues(newSettingsParams);

            return newSettingsParams.ToString(Formatting.None);
        }
    }
}

using System;
using System.Threading;
using System.Windows.Forms;
using MivaDex.Helpers.ProgressDisplay;
using MivaDex.PrinterUtility.CloudPRNTSettingsFn;
using MivaDex.PrinterUtility.StarConfigurationSettingsFn.Properties;
using MivaDex.StarConfigurationFormatHelpers;
using Newtonsoft.Json.Linq;

namespace MivaDex.PrinterUtility.StarConfigurationSettingsFn
{
    internal partial class StarConfigurationPresenter
    {
        /// <summary>
        /// (スレッド用)ファイル設定メソッド: stores the file read by WhenImportButtonClick. The
        /// login password (and, if given, a new one) goes into the password protected section, if
        /// the file has one; wireless LAN settings are taken out of the file and left to the
        /// Wireless LAN Utility.
        /// </summary>
        private void ImportSettingsWorker(object parameter)
        {
            ThreadStartSettings();
            var progressDisplay = (IProgressDisplay)parameter;
            try
            {
                var (importJson, wlanRemoved) = RemoveWlanSettings(json);
                var starPrinterWrapper = MivaDex.VelvoRiaHelpers.StarPrinterWrapper.Factory.I.New_StarPrinterWrapper(printerConnection.PortName);
                // A file exported without the password protected settings is stored as it is.
                if (JObject.Parse(importJson).SelectToken("configurations[0].password_protected_settings") != null)
                {
                    if (ShowInputMessageBox(view.View, Resources.String_Input_login_password, Resources.String_Confirmation, MessageBoxButtons.OKCancel, out string loginPassword) != DialogResult.OK)
                    {
                        return;
                    }
                    var jsonUtil = new JsonUtil();
                    // As the export does: the printer reads its configuration with the login
                    // password and says whether it is wrong; then nothing is stored.
                    if (jsonUtil.GetJsonValue(starPrinterWrapper.GetStarConfigurationAsync(loginPassword, 60000).Result, "password_protected_settings.information").Contains("wrong_password"))
                    {
                        view.ShowMessageBox(Resources.String_Warning_Wrong_Password, Resources.String_Warning, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    importJson = ShowInputPasswordMessageBox(view.View, out string newPassword) == DialogResult.OK
                        ? jsonUtil.SetJsonPasswordProtectedSection(importJson, loginPassword, newPassword)
                        : jsonUtil.SetJsonPasswordProtectedSection(importJson, loginPassword);
                }

                starPrinterWrapper.SetStarConfigurationAsync(importJson, 60000).Wait();

                //Storeしてからの待ち時間
                Thread.Sleep(2000);

                starPrinterWrapper.WaitForReconnection(60000).Wait();
                if (wlanRemoved)
                {
                    view.View.Invoke(new MethodInvoker(() => view.ImportMessage = Resources.String_Import_Notice_WLANSetting_for_WirelessLANUtility));
                }
                view.ShowMessageBox(wlanRemoved ? Resources.String_Import_Success_for_WirelessLANUtility : Resources.String_Import_Success_for_WebConfiguration,
                    Resources.String_Success, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception)
            {
                view.ShowMessageBox(Resources.String_FileCouldNotBeLoaded, Resources.String_Failure_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                progressDisplay.Close();
            }
        }
    }
}

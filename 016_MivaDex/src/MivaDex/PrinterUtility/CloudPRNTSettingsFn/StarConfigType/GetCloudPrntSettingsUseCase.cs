/*
 * Reads a printer's CloudPRNT settings. The printer wrapper fetches the printer's
 * StarConfiguration JSON using the web configuration password, and JsonUtil turns it into a
 * StarConfigurationFormat; only the first configuration entry is used. When that entry's
 * password-protected communication result is Success, ParseCloudPrntParameter copies its cloudprnt
 * block into a CloudPrntParameter. Otherwise a parameter holding just the result and the device
 * name is returned, so the caller can still tell why the read did not succeed.
 */
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.StarConfigurationFormatHelpers;
using MivaDex.StarConfigurationFormatHelpers.StarConfigurationFormatData;
using MivaDex.VelvoRiaHelpers.StarPrinterWrapper;
using System;
using System.Linq;
using System.Threading.Tasks;
using CommunicationResult = MivaDex.StarConfigurationFormatHelpers.StarConfigurationFormatData.PasswordProtectedSettings.CommunicationResult;


namespace MivaDex.PrinterUtility.CloudPRNTSettingsFn.StarConfigType
{
    public class GetCloudPrntSettingsUseCase
    {
        /// <summary>
        /// CloudPRNT 設定の取得
        /// </summary>
        /// <param name="printerConnection">プリンタ接続情報</param>
        /// <param name="password">Web設定パスワード</param>
        /// <returns>CloudPRNT設定 (取得失敗時はnull)</returns>
        public async Task<CloudPrntParameter> Execute(IPrinterConnection printerConnection, string password)
        {
            // Failures reach the caller as exceptions and are not turned into a null result; both
            // branches below build a new object. These include a wrapper timeout, JSON that cannot
            // be deserialized, or an empty Configurations list, where First throws.
            try
            {
                //プリンタから StarConfiguration形式(JSON) のデータを取得する
                string str = await VelvoRiaHelpers.StarPrinterWrapper.Factory.I.New_StarPrinterWrapper(printerConnection.PortName)
                    .GetStarConfigurationAsync(password, 60 * 1000);

                //  JSON を StarConfigurationFormatクラスに変換する
                var starConfigurationFormat = new JsonUtil().DeserializeStarConfigurationFormat(str);

                //プリンタから取得したパスワードの結果情報(有効な情報)を取得する
                var information = starConfigurationFormat.Configurations.First()
                    .PasswordProtectedSettings.information ?? CommunicationResult.Timeout;
                // A missing information value is treated as Timeout, so a response without a
                // result also takes the else branch and is reported as Timeout along with the
                // device name.
                if (information == CommunicationResult.Success)
                {
                    //StarConfigurationFormatのパスワード保護機能設定 (CloudPrntParameter) を読み取る
                    return ParseCloudPrntParameter(starConfigurationFormat);
                }
                else
                {
                    //通信エラー時の戻り値
                    return new CloudPrntParameter()
                    {
                        CommunicationResult = information,
                        DeviceName = starConfigurationFormat.Configurations.First().DeviceName,
                    };
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //wiki > 9-iv-① CloudPRNT 設定情報- 2) StarConfigurationFormat(cloudPrnt)
        private CloudPrntParameter ParseCloudPrntParameter(StarConfigurationFormat starConfigurationFormat)
        {
            // Only the first configuration is read. The cloudprnt block is dereferenced without a
            // check, so if it is null the member accesses below throw, and the exception is
            // rethrown from Execute.
            Cloudprnt cloudprnt = starConfigurationFormat.Configurations.First()
                .PasswordProtectedSettings.PasswordProtectedSettingsCloudprnt;

            // The two on/off fields become bools by comparison with Enabled, so Disabled or any
            // other SimpleSelection value reads as false.
            SimpleSelection simpleSelectionEnabled = SimpleSelection.Enabled;

            // Fields the printer does not return here are fixed: the user-file switch is false,
            // and the CA certificate bytes and both web passwords are null. Passing this object
            // unchanged to SetCloudPrntSettingsUseCase therefore writes the user name and password
            // as null, because that path keeps them only when the switch is true.
            CloudPrntParameter cloudPrntParameter = new CloudPrntParameter()
            {
                //プリンタのDeviceNameパラメータ (任意で機種名等) [string]
                DeviceName = starConfigurationFormat.Configurations.First().DeviceName,

                //CloudPRNT-サービス [bool]
                IsCloudPrntServiceEnabled = cloudprnt.CloudprntService == simpleSelectionEnabled,
                //CloudPRNT-サーバーURL [string]
                CloudPrntServiceUrl = cloudprnt.CloudprntServerUrl,
                //CloudPRNT-ポーリング間隔時間 [string]
                CloudPrntServicePollingTime = cloudprnt.CloudprntPollingTime.ToString(),
                //CloudPRNT-ユーザファイル [bool]
                IsChangeUserNameAndPasswordEnabled = false,
                //CloudPRNT-ユーザ名 [string]
                CloudPrntServiceUserName = cloudprnt.CloudprntUserName,
                //CloudPRNT-パスワード [string]
                CloudPrntServicePassword = cloudprnt.CloudprntPassword,

                //CloudPRNT-サーバー認証方式 [int 0:mozilla, 1:システムデフォルト, 2:カスタム]
                HttpsTrustLevel = cloudprnt.CloudprntHttpsTrustLevel,
                //CloudPRNT-CA証明書ファイル [byte[]]
                CustomCACertificationFile = null,
                //CloudPRNT-NTPサーバーアドレス [int 0:OFF, 1:更新, 2:カスタム]
                NTPServer = cloudprnt.CloudprntNtpServer,
                //CloudPRNT-カスタムNTPサーバーアドレス [string]
                CustomNTPServerUrl = cloudprnt.CloudprntNtpServerOption,

                //CloudPRNT-TLS1.2暗号化強度 [int 0:低, 1:中, 2:高]
                TLS12CipherSuiteLevel = cloudprnt.CloudprntCipherSuitesEncryptionLevel,
                //CloudPRNT-TLS1.3暗号スイート使用 [bool]
                IsEnableTLS13 = cloudprnt.CloudprntUseTls13 == simpleSelectionEnabled,

                //CloudPRNT-HTTP応答時間 [int 0～30秒]
                HttpResponseTimeout = cloudprnt.CloudprntHttpResponseTimeout,

                webConfigurationPassword = null,
                newWebConfigurationPassword = null,

                CommunicationResult = CommunicationResult.Success,
            };

            // CommunicationResult is set to Success so callers can read the result field the same
            // way on the success object and on the failure object built in Execute.
            return cloudPrntParameter;
        }
    }
}

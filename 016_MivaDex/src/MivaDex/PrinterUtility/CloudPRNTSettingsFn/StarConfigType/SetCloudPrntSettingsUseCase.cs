/*
 * Writes CloudPRNT settings to a printer. When the trust level is Custom, the CA certificate bytes
 * are first stored on the printer as an internal file named ca.csr, using raw ESC GS ] F commands.
 * The settings are then built into a fresh StarConfigurationFormat with a single configuration,
 * serialized by JsonUtil and sent with SetStarConfigurationAsync. Switches that are off, and
 * options that only apply to a custom choice, are written as null instead of the caller's values.
 * After the write, the method waits a fixed 2 seconds and then for the printer to reconnect before
 * it completes.
 */
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.StarConfigurationFormatHelpers;
using MivaDex.StarConfigurationFormatHelpers.StarConfigurationFormatData;
using MivaDex.StarConfigurationFormatHelpers.StarConfigurationFormatData.PasswordProtectedSettings.CloudPrnt;
using MivaDex.VelvoRiaHelpers.StarPrinterWrapper;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Threading.Tasks;


namespace MivaDex.PrinterUtility.CloudPRNTSettingsFn.StarConfigType
{
    public class SetCloudPrntSettingsUseCase
    {
        /// <summary>
        /// The upload command stores the certificate under this name, and the JSON points the
        /// custom trust path at it, so both must use this one value.
        /// </summary>
        private const string caFileName = "ca.csr";

        /// <summary>
        /// CloudPRNT 設定の書き込み
        /// </summary>
        /// <param name="printerConnection">プリンタ接続情報</param>
        /// <param name="cloudPrntParameter">CloudPRNT設定</param>
        /// <returns>なし</returns>
        public async Task Execute(IPrinterConnection printerConnection, CloudPrntParameter cloudPrntParameter)
        {
            try
            {
                //カスタム証明書設定時のみ CA証明書 ファイルのアップロードを実施
                if (cloudPrntParameter.HttpsTrustLevel == HttpsTrustLevel.Custom)
                {
                    // This runs synchronously and before the JSON write, so the file the
                    // configuration refers to is already stored when the settings are sent. If the
                    // upload throws, no JSON is written.
                    SendCustomCACertificationFile(printerConnection, cloudPrntParameter.CustomCACertificationFile);
                }

                //新規の StarConfigurationFormat を生成する
                StarConfigurationFormat starConfigurationFormat = new StarConfigurationFormat();
                // Only one configuration is added below, holding just the device name and the
                // password-protected settings built here.
                starConfigurationFormat.Configurations = new List<Configurations>();

                //StarConfigurationFormatに設定するパスワード保護機能設定 (PasswordProtectedSettings) を生成する
                Cloudprnt cloudprnt = new Cloudprnt();

                //CloudPRNT-サービス
                cloudprnt.CloudprntService = cloudPrntParameter.IsCloudPrntServiceEnabled == true ?
                        SimpleSelection.Enabled :
                        SimpleSelection.Disabled;

                //CloudPRNT-サーバーURL, CloudPRNT-ポーリング間隔時間, CloudPRNT-HTTP応答時間 スイッチOFF時は対応する値を クリア)
                if (cloudPrntParameter.IsCloudPrntServiceEnabled == true) {
                    cloudprnt.CloudprntServerUrl = cloudPrntParameter.CloudPrntServiceUrl;
                    // A polling time that is not an integer string, such as an empty string or
                    // "10s", is skipped, and the field keeps whatever a new Cloudprnt holds. "30"
                    // becomes 30.
                    if (int.TryParse(cloudPrntParameter.CloudPrntServicePollingTime, out int pollingTime))
                    {
                        cloudprnt.CloudprntPollingTime = pollingTime;
                    }
                    cloudprnt.CloudprntHttpResponseTimeout = cloudPrntParameter.HttpResponseTimeout;
                } else
                {
                    // With the service off, the URL, polling time and response timeout are sent as
                    // null, whatever the caller put in them.
                    cloudprnt.CloudprntServerUrl = null;
                    cloudprnt.CloudprntPollingTime = null;
                    cloudprnt.CloudprntHttpResponseTimeout = null;
                }

                //CloudPRNT-ユーザファイル (スイッチOFF時は対応する値を クリア)
                if (cloudPrntParameter.IsChangeUserNameAndPasswordEnabled == true)
                {
                    cloudprnt.CloudprntUserName = cloudPrntParameter.CloudPrntServiceUserName;
                    cloudprnt.CloudprntPassword = cloudPrntParameter.CloudPrntServicePassword;
                }
                else
                {
                    // Unless the user-file switch is true, the user name and password are sent as
                    // null, even if the caller filled them in.
                    cloudprnt.CloudprntUserName = null;
                    cloudprnt.CloudprntPassword = null;
                }

                //MFi Wi-Fi モジュールのみ使用可能な設定 (CloudPRNT-サーバー認証方式,
                //                                        CloudPRNT-カスタムルート証明書アドレスのパスの指定方法,
                //                                        CloudPRNT-カスタムルート証明書アドレスのパス,
                //                                        CloudPRNT-NTPサーバーアドレス,
                //                                        CloudPRNT-カスタムNTPサーバーアドレス,
                //                                        CloudPRNT-TLS1.2暗号化強度,
                //                                        CloudPRNT-TLS1.3暗号スイート使用)

                //CloudPRNT-サーバー認証方式
                cloudprnt.CloudprntHttpsTrustLevel = cloudPrntParameter.HttpsTrustLevel;

                //カスタム認証時の値設定 (MFiのみ)
                if (cloudPrntParameter.HttpsTrustLevel == HttpsTrustLevel.Custom)
                {
                    //CloudPRNT-カスタムルート証明書アドレスのパスの指定方法 : ファイル指定
                    //CloudPRNT-カスタムルート証明書アドレスのパス         : ファイル名
                    cloudprnt.CloudprntHttpsTrustLevelPathType = HttpsTrustLevelPathType.InternalFile;
                    // InternalFile plus the file name point the printer at the certificate that
                    // SendCustomCACertificationFile wrote earlier in this call.
                    cloudprnt.CloudprntHttpsTrustLevelPath = caFileName;
                }
                else
                {//上記以外はデフォルト値
                    cloudprnt.CloudprntHttpsTrustLevelPathType = null;
                    cloudprnt.CloudprntHttpsTrustLevelPath = null;
                }

                //CloudPRNT-NTPサーバーアドレス
                cloudprnt.CloudprntNtpServer = cloudPrntParameter.NTPServer;

                //カスタムNTPサーバーアドレス設定時のみ URL指定
                if (cloudPrntParameter.NTPServer == NtpServer.Custom)
                {
                    // The custom URL is sent only for Custom; every other NTP mode sends null
                    // here.
                    cloudprnt.CloudprntNtpServerOption = cloudPrntParameter.CustomNTPServerUrl;
                }
                else
                {//上記以外はデフォルト値
                    cloudprnt.CloudprntNtpServerOption = null;
                }
                
                //CloudPRNT-TLS1.2暗号化強度
                cloudprnt.CloudprntCipherSuitesEncryptionLevel = cloudPrntParameter.TLS12CipherSuiteLevel;

                //CloudPRNT-TLS1.3暗号スイート使用
                cloudprnt.CloudprntUseTls13 = cloudPrntParameter.IsEnableTLS13 == true ? 
                        SimpleSelection.Enabled : 
                        SimpleSelection.Disabled;

                //PasswordProtectedSettingsのJSON要素を作る
                PasswordProtectedSettings passwordProtectedSettings = new PasswordProtectedSettings();
                passwordProtectedSettings.PasswordProtectedSettingsCloudprnt = cloudprnt;
                // The current and new web passwords travel inside the same settings element as the
                // CloudPRNT block; the get use case leaves both null.
                passwordProtectedSettings.PasswordProtectedSettingsCurrentPassword = cloudPrntParameter.webConfigurationPassword;
                passwordProtectedSettings.PasswordProtectedSettingsNewPassword = cloudPrntParameter.newWebConfigurationPassword;

                var configurations = new Configurations()
                {
                    DeviceName = cloudPrntParameter.DeviceName,
                    PasswordProtectedSettings = passwordProtectedSettings
                };
                starConfigurationFormat.Configurations.Add(configurations);

                //StarConfigurationFormatクラスをJSONに変換する
                var jsonString = new JsonUtil().SerializeStarConfigurationFormat(starConfigurationFormat);

                //プリンタへのパスワード保護機能設定 (PasswordProtectedSettings) を書き込む
                IStarPrinterWrapper starPrinterWrapper = VelvoRiaHelpers.StarPrinterWrapper.Factory.I.New_StarPrinterWrapper(printerConnection.PortName);
                // The timeout is 60 * 1000 = 60000, the same value used for the read in the get
                // use case and for the reconnection wait below.
                await starPrinterWrapper.SetStarConfigurationAsync(jsonString, 60 * 1000);

                //LANモジュール搭載機 出荷時は待ち時間不要、 個体差を考慮して2秒待ち
                await Task.Delay(2000);
                //PLUS SERIERS Wi-Fi等は、スリープ後に再接続なので、下記ウエイトが必要
                await starPrinterWrapper.WaitForReconnection(60 * 1000);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                // The message is printed and the exception is rethrown, so callers still see every
                // failure, including one from the certificate upload or the reconnection wait.
                throw ex;
            }
        }

        //wiki > 9-iv-① CloudPRNT 設定情報- 6) カスタムCA証明書のファイル送信コマンド (mPOP以外の製品向け)
        private void SendCustomCACertificationFile(IPrinterConnection printerConnection, byte[] fileData)
        {
            StarPrinterWrapper starPrinterWrapper = new StarPrinterWrapper(printerConnection);
            // Opening, both writes and closing all block the calling thread, unlike the async
            // wrapper used for the JSON.
            starPrinterWrapper.Open(10000);
            //CA証明書ファイルを更新する為、予め削除する
            starPrinterWrapper.Write(CreateDeleteInternalFileCommand());
            Thread.Sleep(500);
            //証明書のインストールを行ってからCloudPRNT設定を行ってください
            starPrinterWrapper.Write(CreateInternalFileCommand(fileData));
            starPrinterWrapper.Close();
        }

		/// <summary>
		/// 内部ファイル情報の(全て)設定削除回答
		/// </summary>
		/// <returns>バイナリデータ (5 Byte) ESC GS ] F 2</returns>  
        public byte[] CreateDeleteInternalFileCommand()
        {
            // Five bytes with no parameters. Per the summary this deletes all internal files, not
            // only ca.csr.
            byte[] commandBytes = new byte[]
            {
                0x1B, //ESC
                0x1D, 0x5D, //GS ]
                0x46, 0x32, //F 2
            };
            return commandBytes;
        }
        /// <summary>
        /// The command consists of a 5-byte header, a 2-byte name length with the low byte first,
        /// the UTF-8 file name, a 4-byte data length with the low byte first, and then the file
        /// data.
        /// </summary>
        private byte[] CreateInternalFileCommand(byte[] data)
        {
            byte[] fileName = Encoding.UTF8.GetBytes(caFileName);

            long sizeFileNameByte = fileName.Length;
            // For "ca.csr" the UTF-8 name is 6 bytes, so n1 = 6 and n2 = 0, and n1 + n2 * 256 = 6.
            long n1L = sizeFileNameByte % 256;
            long n2L = (sizeFileNameByte / 256) % 256;

            //判定要素用の変数群
            long sizeFileDataByte = data.Length;
            long O1fileDataByte = sizeFileDataByte % 256;
            // The length bytes are taken lowest first. For 70000 bytes (0x011170): O1 = 0x70 =
            // 112, O2 = 0x11 = 17, O3 = 1, O4 = 0, and 112 + 17 * 256 + 65536 = 70000.
            long O2fileDataByte = (sizeFileDataByte & 0xFF00) >> 8;
            long O3fileDataByte = (sizeFileDataByte & 0xFF0000) >> 16;
            long O4fileDataByte = (sizeFileDataByte & 0xFF000000) >> 24;

            //書き込むコマンドをリスト化
            List<byte> rowData = new List<byte>();
			//フォーマット：CloudPRNTの設定値を内蔵ストレージの指定ファイルを参照し、適用するよう指示
            rowData.AddRange(new byte[] { 0x1B, 0x1D, 0x5D, 0x46, 0x31 });
			
            rowData.AddRange(new byte[] { (byte)n1L, (byte)n2L });//n1 + (n2 * 256) = 書き込むファイル名のバイトサイズ
            rowData.AddRange(fileName);//書き込むファイル名

            rowData.AddRange(new byte[] { (byte)O1fileDataByte, (byte)O2fileDataByte, (byte)O3fileDataByte, (byte)O4fileDataByte });//O1+(O2*256)+(O3*65536)+O4*16777216=書き込むファイルのデータサイズ
            rowData.AddRange(data);//書き込むファイルの内容
			
            // The command is returned as one array, so the header, the name and the whole file go
            // to the printer in a single Write.
            return rowData.ToArray();
        }
    }

}

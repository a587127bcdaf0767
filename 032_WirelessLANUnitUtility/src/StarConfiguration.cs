/*
 * Converts between JSON configuration text and the values this utility works with.
 * CreateNetworkSettingsJsonFormat parses a received JSON document and keeps only its version and
 * first device name. It then builds a new request carrying the login password and a single wlan0
 * infrastructure-mode entry with the given SSID and key. ParseLoingPasswordState and
 * ParseWirelessLanSettings each deserialize a response and read the information field of the first
 * configuration's password-protected settings. The first maps that field to a LoginState; the
 * second, on success, extracts the wireless entry's SSID, security type and network mode. No state
 * is kept between calls.
 */
using System;
using MivaDex.StarConfigurationFormatHelpers;
using System.Collections.Generic;

namespace WirelessLANUnitUtility
{
    class StarConfiguration
    {
        #region ログインパスワード確認

        /// <summary>
        /// Result of a login attempt, mapped from the response's information text by
        /// ParseLoingPasswordState.
        /// </summary>
        public enum LoginState
        {
            /// <summary>
            /// Covers any information text other than the three recognised values.
            /// </summary>
            Unknown,
            Success,
            WrongPassword,
            NeedNewPassword
        }

        #endregion

        #region IFパラメータ生成

        /// <summary>
        /// IFパラメータに送る情報 Scf形式に変換
        /// </summary>
        public string CreateNetworkSettingsJsonFormat(string json, string loginPassword, string ssid, string ssidPassword)
        {
            // One JsonUtil instance both parses the incoming text and serializes the new format.
            JsonUtil ju = new JsonUtil();
            // Only Version and the first configuration's DeviceName are taken from this parsed
            // input.
            StarConfigurationFormat sc = ju.DeserializeStarConfigurationFormat(json);
            StarConfigurationFormat scf = new StarConfigurationFormat()
            {
                Version = sc.Version,
                Configurations = new List<Configurations>()
                {
                    new Configurations()
                    {
                        // Indexes the first configuration, so input with an empty Configurations
                        // list throws here.
                        DeviceName = sc.Configurations[0].DeviceName,
                        PasswordProtectedSettings = new PasswordProtectedSettings()
                        {
                            PasswordProtectedSettingsCurrentPassword = loginPassword,
                            PasswordProtectedSettingsInterfacePasswordProtected = new InterfacePasswordProtected()
                            {
                                NetworkPasswordProtected = new List<NetworkPasswordProtected>()
                                {
                                    new NetworkPasswordProtected()
                                    {
                                        // The target device is fixed and only this one network
                                        // entry is written, so other interfaces in the input are
                                        // not carried over.
                                        NetworkPasswordProtectedTargetDevice = "wlan0",
                                        NetworkPasswordProtectedWlan = new Wlan()
                                        {
                                            NetWorkMode = "infrastructure_mode",
                                            Ssid = ssid,
                                            SecurityType = CreateSecurityType(ssidPassword),
                                            SecurityKey = ssidPassword,
                                            AutoReset = "enabled"
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            };

            return ju.SerializeStarConfigurationFormat(scf);
        }
        #endregion

        /// <summary>
        /// Returns "open" for a null or empty key and "auto" otherwise, e.g. "" gives open and
        /// "abc" gives auto.
        /// </summary>
        private string CreateSecurityType(string ssidPassword)
        {
            if (string.IsNullOrEmpty(ssidPassword))
            {
                return "open";
            }
            return "auto";
        }

        #region ログインパスワードの通信結果を取得

        /// <summary>
        /// パスワード通信結果を取得しStarConfigのEnumで返却
        /// </summary>
        public LoginState ParseLoingPasswordState(string json)
        {
            try
            {
                // Assumes the first configuration, its PasswordProtectedSettings and its
                // information field all exist; a missing one throws, and the catch passes the
                // exception to the caller.
                string info = new JsonUtil().DeserializeStarConfigurationFormat(json)
                    .Configurations[0].PasswordProtectedSettings.information.ToString();
                // Comparisons ignore case, so "SUCCESS" and "success" both map to Success.
                if (info.Equals("success", StringComparison.OrdinalIgnoreCase))
                {
                    return LoginState.Success;
                }
                else if (info.Equals("passwordunchanged", StringComparison.OrdinalIgnoreCase))
                {
                    return LoginState.NeedNewPassword;
                }
                else if (info.Equals("wrongpassword", StringComparison.OrdinalIgnoreCase))
                {
                    return LoginState.WrongPassword;
                }
                else
                {
                    // Any other text, including an empty string, yields Unknown rather than an
                    // error.
                    return LoginState.Unknown;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion

        #region Wifiプロパティ設定取得

        /// <summary>
        /// ワイヤレスモジュールの設定値を取得
        /// </summary>
        public WirelessLanSettings ParseWirelessLanSettings(string json)
        {
            try
            {
                // These empty strings are returned when the response does not report success or
                // holds no wlan entry.
                string ssid = "";
                string authMethod = "";
                string infraMode = "";
                JsonUtil ju = new JsonUtil();

                StarConfigurationFormat sc = ju.DeserializeStarConfigurationFormat(json);

                // Entries are read only when the information field equals success, ignoring case.
                if (sc.Configurations[0].PasswordProtectedSettings.information.ToString()
                    .Equals("success", StringComparison.OrdinalIgnoreCase))
                {
                    //各ターゲットを回し、ワイヤレスLANの場合格納
                    int targetCount = sc.Configurations[0].PasswordProtectedSettings
                        .PasswordProtectedSettingsInterfacePasswordProtected.NetworkPasswordProtected.Count;
                    for (int i = 0; i < targetCount; i++)
                    {
                        // Matches any target device name containing "wlan", such as wlan0; if
                        // several entries match, the loop keeps the values of the last one.
                        if (sc.Configurations[0].PasswordProtectedSettings.PasswordProtectedSettingsInterfacePasswordProtected
                            .NetworkPasswordProtected[i].NetworkPasswordProtectedTargetDevice.Contains("wlan"))
                        {
                            ssid = sc.Configurations[0].PasswordProtectedSettings.PasswordProtectedSettingsInterfacePasswordProtected
                            .NetworkPasswordProtected[i].NetworkPasswordProtectedWlan.Ssid;
                            authMethod = sc.Configurations[0].PasswordProtectedSettings.PasswordProtectedSettingsInterfacePasswordProtected
                                .NetworkPasswordProtected[i].NetworkPasswordProtectedWlan.SecurityType;
                            infraMode = sc.Configurations[0].PasswordProtectedSettings.PasswordProtectedSettingsInterfacePasswordProtected
                                .NetworkPasswordProtected[i].NetworkPasswordProtectedWlan.NetWorkMode;
                        }
                    }
                }
                // The constructor takes the mode first, then the SSID, then the security type.
                return new WirelessLanSettings(infraMode, ssid, authMethod);
            }
            catch(Exception e)
            {
                throw e;
            }
        }

        #endregion
    }
}

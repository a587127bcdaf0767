/*
 * Models the password-protected settings section: the current and new password, CloudPRNT options,
 * per-network DNS and WLAN settings, and an smcs control. Unlike most sections, several members
 * use nullable types from StarConfigurationFormatData instead of strings. This lets such a member
 * be left null rather than take a default value. The remaining leaves are strings that pass
 * through as given text.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace MivaDex.StarConfigurationFormatHelpers
{
    [DataContract]
    public class PasswordProtectedSettings
    {
        /// <summary>
        /// Typed as a communication result and nullable, so it stays null until something assigns
        /// it.
        /// </summary>
        [DataMember(Order = 1, Name = "information")]
        public StarConfigurationFormatData.PasswordProtectedSettings.CommunicationResult? information { get; set; }

        /// <summary>
        /// The passwords are plain string properties, so they are held and serialized as the given
        /// text.
        /// </summary>
        [DataMember(Order = 1, Name = "current_password")]
        public string PasswordProtectedSettingsCurrentPassword { get; set; }

        [DataMember(Order = 2, Name = "new_password")]
        public string PasswordProtectedSettingsNewPassword { get; set; }

        [DataMember(Order = 3, Name = "cloudprnt")]
        public Cloudprnt PasswordProtectedSettingsCloudprnt { get; set; }

        [DataMember(Order = 4, Name = "interface")]
        public InterfacePasswordProtected PasswordProtectedSettingsInterfacePasswordProtected { get; set; }

        [DataMember(Order = 5, Name = "smcs")]
        public Smcs Smcs { get; set; }
    }

    [DataContract]
    public class Cloudprnt
    {
        [DataMember(Order = 0, Name = "service")]
        public StarConfigurationFormatData.SimpleSelection? CloudprntService { get; set; }

        [DataMember(Order = 1, Name = "server_url")]
        public string CloudprntServerUrl { get; set; }

        /// <summary>
        /// This is the only numeric member in this file. It is nullable, so an unset polling time
        /// stays distinct from 0.
        /// </summary>
        [DataMember(Order = 2, Name = "polling_time")]
        public int? CloudprntPollingTime { get; set; }
		
        [DataMember(Order = 3, Name = "user_name")]
        public string CloudprntUserName { get; set; }
		
        [DataMember(Order = 4, Name = "password")]
        public string CloudprntPassword { get; set; }

        /// <summary>
        /// The trust level, its path type and the path belong together. The level and the path type
        /// are nullable typed values, while the path itself is a string.
        /// </summary>
        [DataMember(Order = 5, Name = "https_trust_level")]
        public StarConfigurationFormatData.PasswordProtectedSettings.CloudPrnt.HttpsTrustLevel? CloudprntHttpsTrustLevel { get; set; }

        [DataMember(Order = 6, Name = "https_trust_level_path_type")]
        public StarConfigurationFormatData.PasswordProtectedSettings.CloudPrnt.HttpsTrustLevelPathType? CloudprntHttpsTrustLevelPathType { get; set; }

        [DataMember(Order = 7, Name = "https_trust_level_path")]
        public string CloudprntHttpsTrustLevelPath { get; set; }

        /// <summary>
        /// A nullable typed choice, with ntp_server_option kept beside it as a separate free-form
        /// string.
        /// </summary>
        [DataMember(Order = 8, Name = "ntp_server")]
        public StarConfigurationFormatData.PasswordProtectedSettings.CloudPrnt.NtpServer? CloudprntNtpServer { get; set; }

        [DataMember(Order = 9, Name = "ntp_server_option")]
        public string CloudprntNtpServerOption { get; set; }

        [DataMember(Order = 10, Name = "cipher_suites_encryption_level")]
        public StarConfigurationFormatData.PasswordProtectedSettings.CloudPrnt.CipherSuitesEncryptionLevel? CloudprntCipherSuitesEncryptionLevel { get; set; }

        /// <summary>
        /// TLS 1.3 use is a SimpleSelection like service, so the same nullable choice type covers
        /// both switches.
        /// </summary>
        [DataMember(Order = 11, Name = "use_tls_13")]
        public StarConfigurationFormatData.SimpleSelection? CloudprntUseTls13 { get; set; }

        [DataMember(Order = 12, Name = "http_response_timeout")]
        public StarConfigurationFormatData.PasswordProtectedSettings.CloudPrnt.HttpResponseTimeout? CloudprntHttpResponseTimeout { get; set; }
    }

    [DataContract]
    public class InterfacePasswordProtected
    {
        /// <summary>
        /// A list of per-device entries, each naming its device through target_device, which
        /// mirrors the network list in the unprotected interface section.
        /// </summary>
        [DataMember(Order = 0, Name = "network")]
        public List<NetworkPasswordProtected> NetworkPasswordProtected { get; set; }
    }

    [DataContract]
    public class NetworkPasswordProtected
    {
        [DataMember(Order = 0, Name = "target_device")]
        public string NetworkPasswordProtectedTargetDevice { get; set; }

        /// <summary>
        /// The DNS servers are held as two fixed string members rather than a list.
        /// </summary>
        [DataMember(Order = 1, Name = "dns")]
        public Dns NetworkPasswordProtectedDns { get; set; }

        [DataMember(Order = 2, Name = "wlan")]
        public Wlan NetworkPasswordProtectedWlan { get; set; }
    }

    [DataContract]
    public class Dns
    {
        [DataMember(Order = 0, Name = "dns1")]
        public string Dns1 { get; set; }

        [DataMember(Order = 1, Name = "dns2")]
        public string Dns2 { get; set; }
    }

    [DataContract]
    public class Smcs
    {
        [DataMember(Order = 0, Name = "control")]
        public StarConfigurationFormatData.SimpleSelection Control { get; set; }
    }
}

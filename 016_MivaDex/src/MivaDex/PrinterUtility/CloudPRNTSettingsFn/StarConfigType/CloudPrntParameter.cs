/*
 * Holds one printer's CloudPRNT settings as plain settable properties: service URL and polling,
 * credentials, HTTPS trust and certificate, NTP, TLS and timeout options, web-configuration
 * passwords, and a communication result. It has no logic of its own.
 */
using MivaDex.StarConfigurationFormatHelpers.StarConfigurationFormatData.PasswordProtectedSettings;
using MivaDex.StarConfigurationFormatHelpers.StarConfigurationFormatData.PasswordProtectedSettings.CloudPrnt;

namespace MivaDex.PrinterUtility.CloudPRNTSettingsFn.StarConfigType
{
    public class CloudPrntParameter
    {
        public string DeviceName { set; get; }

        /// <summary>
        /// The nullable bool and enum types let an instance hold no value for a setting, which is
        /// distinct from false or an enum member.
        /// </summary>
        public bool? IsCloudPrntServiceEnabled { set; get; }
        public string CloudPrntServiceUrl { set; get; }
        public string CloudPrntServicePollingTime { set; get; }

        public bool? IsChangeUserNameAndPasswordEnabled { set; get; }
        public string CloudPrntServiceUserName { set; get; }
        public string CloudPrntServicePassword { set; get; }

        public HttpsTrustLevel? HttpsTrustLevel { set; get; }
        public string CustomCACertificationFilePath { set; get; }
        /// <summary>
        /// Holds the certificate's bytes, while the path property beside it holds a path string.
        /// </summary>
        public byte[] CustomCACertificationFile { set; get; }

        public NtpServer? NTPServer { set; get; }
        public string CustomNTPServerUrl { set; get; }

        public CipherSuitesEncryptionLevel? TLS12CipherSuiteLevel { set; get; }
        public bool? IsEnableTLS13 { set; get; }

        public HttpResponseTimeout? HttpResponseTimeout { set; get; }

        public string webConfigurationPassword { get; set; }

        public string newWebConfigurationPassword { get; set; }

        public CommunicationResult? CommunicationResult { set; get; }
    }
}

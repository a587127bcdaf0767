/*
 * Plain data holder for one printer's CloudPRNT settings: Communication fills it when reading from
 * the printer and later turns it back into commands that apply it. Every property starts at its
 * type default, which is false, 0 or null.
 */
namespace MivaDex.PrinterUtility.CloudPRNTSettingsFn
{
	internal class CloudPRNTSettingsInfo
	{
		public bool IsEnableCloudPrntService { set; get; } = default(bool);
		public string CloudPrntServiceUrl { set; get; } = default(string);
		public int CloudPrntServicePollingTime { set; get; } = default(int);
		public string CloudPrntServiceUserName { set; get; } = default(string);
		public string CloudPrntServicePassword { set; get; } = default(string);
		public int HttpsTrustLevel { set; get; } = default(int);
		public bool IsEnableCustomNTPServer { set; get; } = default(bool);
		public string CustomNTPServer { set; get; } = default(string);
		public int TLS12CipherSuiteLevel { set; get; } = default(int);
		/// <summary>
		/// Holds the TLS 1.2 cipher levels offered for this printer, copied from the firmware
		/// check.
		/// </summary>
		public string[] SupportTLS12Param { set; get; } = default(string[]);
		public bool IsEnableTLS13 { set; get; } = default(bool);
		public int HttpResponseTimeout { set; get; } = default(int);
		public bool IsEnableChangeUserPassword { set; get; } = default(bool);
		public byte[] CustomCACertificationFile { set; get; } = default(byte[]);
		/// <summary>
		/// Becomes true only when TLS 1.3 support was confirmed and its state was read;
		/// CreateApplyCommands checks the Communication flag instead.
		/// </summary>
		public bool IsSupportedTLS13 { set; get; } = default(bool);
		public bool SupportedHttpResponseTimeout { set; get; } = default(bool);
	}
}

using System.Collections.Generic;
using System.Text;

namespace MivaDex.PrinterUtility.CloudPRNTSettingsFn
{
	/// <summary>
	/// The commands that set the CloudPRNT settings: ESC GS ) N pL pH 'C' item data, where
	/// pL + pH * 256 is the count of the bytes after pH. Numbers and flags are sent as decimal text,
	/// names as UTF-8 text; the items are those the 012 CloudPrnt parsers read. These bytes are this
	/// build's choice (see the README); the save command is the network settings' write command.
	/// </summary>
	internal static class CloudPrntCommand
	{
		public static byte[] CreateLogin(string password) { return Create('L', password); }

		public static byte[] CreateSetLoginPassword(string password) { return Create('P', password); }

		/// <summary>ESC GS ) N 03 00 70 01 00: stores the settings and restarts the printer.</summary>
		public static byte[] CreateSaveNetworkParameter()
		{
			return new byte[] { 0x1B, 0x1D, 0x29, 0x4E, 0x03, 0x00, 0x70, 0x01, 0x00 };
		}

		public static byte[] CreateSetServiceIsEnabled(bool isEnabled) { return Create('S', isEnabled ? "1" : "0"); }

		public static byte[] CreateSetServiceUrl(string url) { return Create('U', url); }

		public static byte[] CreateSetPollingTime(int seconds) { return Create('T', seconds.ToString()); }

		public static byte[] CreateSetHttpResponseTimeout(int seconds) { return Create('R', seconds.ToString()); }

		public static byte[] CreateSetUserName(string userName) { return Create('N', userName); }

		public static byte[] CreateSetPassword(string password) { return Create('W', password); }

		/// <summary>The level's digit, then the CA certificate file when there is one.</summary>
		public static byte[] CreateSetHttpsTrustLevel(int level, byte[] caFile)
		{
			var data = new List<byte>(Encoding.UTF8.GetBytes(level.ToString()));
			data.AddRange(caFile ?? new byte[0]);
			return Create('H', data.ToArray());
		}

		/// <summary>"0", or "1," and the custom NTP server.</summary>
		public static byte[] CreateSetNtpServer(int isCustom, string server)
		{
			return Create('M', isCustom == 0 ? "0" : isCustom + "," + server);
		}

		public static byte[] CreateSetTLS12CipherSuitesEncryptionLevel(int level) { return Create('C', level.ToString()); }

		public static byte[] CreateSetTLS13IsEnabled(int isEnabled) { return Create('V', isEnabled.ToString()); }

		private static byte[] Create(char item, string text)
		{
			return Create(item, Encoding.UTF8.GetBytes(text ?? string.Empty));
		}

		private static byte[] Create(char item, byte[] data)
		{
			int length = data.Length + 2;
			var command = new List<byte> { 0x1B, 0x1D, 0x29, 0x4E, (byte)(length % 256), (byte)(length / 256), 0x43, (byte)item };
			command.AddRange(data);
			return command.ToArray();
		}
	}
}

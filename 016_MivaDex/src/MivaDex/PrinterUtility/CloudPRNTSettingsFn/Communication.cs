/*
 * Reads and changes one Star printer's CloudPRNT network settings through a StarPrinterWrapper.
 * Every query goes through RetrieveInformationAsync, which pairs a response parser with the
 * wrapper's write and read calls. IsSupportedFirmwareVersionAsync must run before reading or
 * applying settings, because it sets the TLS 1.3 flag and the TLS 1.2 option list that
 * ReadCloutPrntSettingsAsync and CreateApplyCommands rely on. Applying builds one command buffer
 * and writes it on a freshly opened port. It then waits while the printer stops answering and
 * comes back, and closes the port.
 */
using MivaDex.StarCommandManager.Command;
using MivaDex.StarCommandManager.CommandParser;
using MivaDex.StarIO;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace MivaDex.PrinterUtility.CloudPRNTSettingsFn
{
	internal class Communication
	{
		public StarPrinterWrapper PrinterWrapper { get; }

		public Communication(StarPrinterWrapper printerWrapper)
		{
			this.PrinterWrapper = printerWrapper;
		}

		/// <summary>
		/// Set by IsSupportedFirmwareVersionAsync; gates both the TLS 1.3 read in
		/// ReadCloutPrntSettingsAsync and the TLS 1.3 command in CreateApplyCommands.
		/// </summary>
		public bool IsSupportedTLS13 { set; get; }
		public string[] SupportTLS12Param { set; get; }
		/// <summary>
		/// Not assigned in this class; the caller sets it to allow reading the HTTP response
		/// timeout.
		/// </summary>
		public bool supportedHttpResponseTimeout { set; get; }

		/// <summary>
		/// Lets the parser drive the exchange: it hands over command bytes, which are written
		/// through WriteForRetrieve, and each read it requests returns whatever the wrapper's Read
		/// yields. The timeout is passed to the parser.
		/// </summary>
		public async Task RetrieveInformationAsync(StarCommandManager.CommandParser.CommandParser parser, int timeout)
		{
			await parser.RetrieveInformationAsync(
				async (commands, writetimeout) => { this.PrinterWrapper.WriteForRetrieve(commands.ToArray()); },
				async (size) => this.PrinterWrapper.Read(), timeout);
		}

		public async Task<bool> IsSupportedFirmwareVersionAsync()
		{
			// Reset before the query so values from an earlier call are not kept: no TLS 1.3, and
			// both TLS 1.2 levels offered.
			this.IsSupportedTLS13 = false;
			this.SupportTLS12Param = new string[] { "HIGH + MEDIUM", "MEDIUM" };
			bool isSupportedFirmwareVersion = false;
			var fwParser = new StarFirmwareInformationParser();
			await RetrieveInformationAsync(fwParser, 10000);
			// Per-model thresholds: the integer part of the version must reach the major value to
			// count as supported. For non-TSP100 models, the whole version must also reach the
			// minor value to enable TLS 1.3.
			Dictionary<string, int> firmwareVersionMajor = new Dictionary<string, int>
				{
					{ "TSP100IV", 1 },
					{ "TSP100IVSK", 2 },
					{ "mC-Print3", 3 },
					{ "mC-Print2", 3 },
					{ "mC-Label3", 1 },
				};

			Dictionary<string, float> firmwareVersionMinor = new Dictionary<string, float>
				{
					{ "TSP100IV", 1.0f },
					{ "TSP100IVSK", 2.0f },
					{ "mC-Print3", 3.50f },
					{ "mC-Print2", 3.50f },
					{ "mC-Label3", 1.0f },
				};

			// mC-Label models skip the version check: they always count as supported, with TLS 1.3
			// on and only the HIGH + MEDIUM level.
			if (fwParser.Name.Contains("mC-Label"))
			{
				this.IsSupportedTLS13 = true;
				this.SupportTLS12Param = new string[] { "HIGH + MEDIUM" };
				return true;
			}

			// A model name missing from these tables throws KeyNotFoundException here.
			int firmwareVersionMajorThreshold = firmwareVersionMajor[fwParser.Name];
			float firmwareVersionMinorThreshold = firmwareVersionMinor[fwParser.Name];

			float currentFirmwareVersion;
			int currentFirmwareVersionMajor;

			try
			{
				// Example: mC-Print3 reporting "3.4" gives 3.4f and major 3. Since 3 ≥ 3 it is
				// supported, but 3.4 < 3.50 keeps TLS 1.3 off. A report of "2.9" gives major 2 <
				// 3, so the method returns false.
				currentFirmwareVersion = float.Parse(fwParser.Version, CultureInfo.InvariantCulture);
				currentFirmwareVersionMajor = Int32.Parse(fwParser.Version.Split('.')[0]);
			}
			catch (FormatException)
			{
				// An unparsable version is treated as exactly the model's minor threshold. For
				// mC-Print3 that is 3.5, whose integer part 3 meets the major threshold, so the
				// printer counts as supported with TLS 1.3.
				currentFirmwareVersion = firmwareVersionMinor[fwParser.Name];
				currentFirmwareVersionMajor = Int32.Parse(currentFirmwareVersion.ToString(CultureInfo.InvariantCulture).Split('.')[0]);
			}

			if (currentFirmwareVersionMajor >= firmwareVersionMajorThreshold)
			{
				// TSP100 models get TLS 1.3 on the major check alone.
				if (fwParser.Name.Contains("TSP100"))
				{
					this.IsSupportedTLS13 = true;
				}
				else
				{
					if (currentFirmwareVersion >= firmwareVersionMinorThreshold)
					{
						this.IsSupportedTLS13 = true;
					}
					else
					{
						this.IsSupportedTLS13 = false;
					}
				}
				isSupportedFirmwareVersion = true;
			}
			return isSupportedFirmwareVersion;
		}

		public async Task<bool> IsLoggedInToPrinterAsync()
		{
			var loginParser = new CloudPrntLoginStateParser();
			await RetrieveInformationAsync(loginParser, 10000);
			return loginParser.IsLoggedIn;
		}

		public async Task<bool> IsChanedLogInPasswordAsync()
		{
			var changedParser = new CloudPrntLoginPasswordChangedStateParser();
			await RetrieveInformationAsync(changedParser, 10000);
			return changedParser.IsChanged;
		}
		public void LongInToPrinter(string password)
		{
			byte[] loginCommand = CloudPrntCommand.CreateLogin(password);
			// Write reports how many bytes were written, and a short write is raised as a bare
			// Exception; SetNewLogInPassword and SaveNetworkParameter follow the same rule.
			if (this.PrinterWrapper.Write(loginCommand) != loginCommand.Length)
			{
				throw new Exception();
			}
		}

		public void SetNewLogInPassword(string newLoginPassword)
		{
			byte[] setLoginPasswordCommand = CloudPrntCommand.CreateSetLoginPassword(newLoginPassword);
			if (this.PrinterWrapper.Write(setLoginPasswordCommand) != setLoginPasswordCommand.Length)
			{
				throw new Exception();
			}
		}

		public void SaveNetworkParameter()
		{
			byte[] saveNetworkParameterCommand = CloudPrntCommand.CreateSaveNetworkParameter();
			if (this.PrinterWrapper.Write(saveNetworkParameterCommand) != saveNetworkParameterCommand.Length)
			{
				throw new Exception();
			}
		}

		/// <summary>
		/// Get the response from a printer in the amount of time specified in timeout.
		/// </summary>
		/// <param name="timeout">timeout time as milliseconds</param>
		/// <returns>Return true if response is obtained within the timeout time, false is the other way around.</returns>
		public bool QuickResponseCheck(int timeout)
		{
			bool checkFlag = false;
			Stopwatch stopWatch = new Stopwatch();
			stopWatch.Start();
			var fwParser = new StarFirmwareInformationParser();
			try
			{
				// Blocks on the async query. A reply that took longer than timeout by the
				// stopwatch still yields false, as does any exception.
				this.RetrieveInformationAsync(fwParser, timeout).Wait();
				if (timeout < stopWatch.ElapsedMilliseconds)
				{
					throw new Exception("Not Haradware Reset.");
				}
				checkFlag = true;
			}
			catch (Exception)
			{
				checkFlag = false;
			}
			return checkFlag;
		}

		/// <summary>
		/// Although marked async it never awaits; it blocks the caller with Thread.Sleep and
		/// synchronous checks. One stopwatch bounds three phases against waitResetTimeout: wait for
		/// the printer to stop answering, reopen until it answers, then confirm.
		/// </summary>
		public async Task WaitHardwareRest(int waitResetTimeout)
		{
			bool checkFlag = true;
			Stopwatch stopWatch = new Stopwatch();
			stopWatch.Start();


			try
			{
				// Phase one polls with 1 s checks until one fails, meaning the printer went
				// silent. Its timeout exception is swallowed, so the method moves on even if the
				// printer never went silent.
				Thread.Sleep(1000);
				while (true)
				{
					checkFlag = QuickResponseCheck(1000);
					if (waitResetTimeout < stopWatch.ElapsedMilliseconds)
					{
						throw new Exception("Wait Reset Timeout. 1");
					}
					if (!checkFlag) break;
				}

			}
			catch (Exception)
			{
			}

			// Close errors are ignored; phase two reopens only while Port is null.
			try
			{
				this.PrinterWrapper.Close();
			}
			catch (Exception) // Do not use TimeoutException to support .NET4 (no support on .NET4).
			{
			}


			checkFlag = false;
			do
			{
				if (this.PrinterWrapper.Port == null)
				{
					try
					{
						this.PrinterWrapper.Open(5000);
					}
					catch (Exception e) // Do not use TimeoutException to support .NET4 (no support on .NET4).
					{
					}
				}

				// Phase two keeps checking while a port is held. On its timeout the port is
				// closed, and the outer loop decides whether to retry.
				try
				{
					while (this.PrinterWrapper.Port != null)
					{
						checkFlag = QuickResponseCheck(1000);
						if (checkFlag)
						{
							break;
						}

						if (waitResetTimeout < stopWatch.ElapsedMilliseconds)
						{
							throw new Exception("Wait Reset Timeout. 2");
						}
					}

				}
				catch (Exception e) // Do not use TimeoutException to support .NET4 (no support on .NET4).
				{
					try
					{
						this.PrinterWrapper.Close();
					}
					catch
					{

					}
				}

				// Pauses between reopen attempts. Once the overall deadline has passed, this throw
				// is not caught and reaches the caller.
				Thread.Sleep(500);
				if (waitResetTimeout < stopWatch.ElapsedMilliseconds)
				{
					throw new Exception("Wait Reset Timeout. 3");
				}
			} while (false == checkFlag);

			// Phase three requires one more successful reply. A timeout here is swallowed, and the
			// finally block closes the port in every case.
			try
			{
				while (true)
				{
					checkFlag = QuickResponseCheck(1000);
					if (checkFlag)
					{
						break;
					}

					if (waitResetTimeout < stopWatch.ElapsedMilliseconds)
					{
						throw new Exception("Wait Reset Timeout. 4");
					}

					if (checkFlag) break;
				}
			}
			catch (Exception e) // Do not use TimeoutException to support .NET4 (no support on .NET4).
			{
				//these catchs are used when you have an exception, but you will not do anything and just
				//continue with the use of this function
			}
			finally
			{
				this.PrinterWrapper.Close();
			}
		}

		/// <summary>
		/// Reads each setting with its own 10 s query, one after another. A failing query aborts
		/// the whole read, except for the TLS 1.3 and HTTP response timeout queries, whose failures
		/// leave defaults.
		/// </summary>
		public async Task<CloudPRNTSettingsInfo> ReadCloutPrntSettingsAsync()
		{
			CloudPRNTSettingsInfo SettingsInfo = new CloudPRNTSettingsInfo();

			//get cloudPRNT service activity and set it to the UI
			var cloudPrntServiceIsEnabled = new CloudPrntServiceIsEnabledParser();
			await RetrieveInformationAsync(cloudPrntServiceIsEnabled, 10000);
			SettingsInfo.IsEnableCloudPrntService = cloudPrntServiceIsEnabled.IsEnableService;

			//get cloudPRNT Https communication URL and set it to the UI
			var cloudPrntServiceURLParser = new CloudPrntServiceURLParser();
			await RetrieveInformationAsync(cloudPrntServiceURLParser, 10000);
			SettingsInfo.CloudPrntServiceUrl = cloudPrntServiceURLParser.ServiceUrl;

			//get cloudPRNT Polling Time and set it to the UI
			var cloudPrntPollingTimeParser = new CloudPrntPollingTimeParser();
			await RetrieveInformationAsync(cloudPrntPollingTimeParser, 10000);
			SettingsInfo.CloudPrntServicePollingTime = cloudPrntPollingTimeParser.PollingTime;

			//get cloudPRNT user name and set it to the UI
			var cloudPrntUserNameParser = new CloudPrntUserNameParser();
			await RetrieveInformationAsync(cloudPrntUserNameParser, 10000);
			SettingsInfo.CloudPrntServiceUserName = cloudPrntUserNameParser.UserName;

			//get cloudPRNT password and set it to the UI
			var cloudPrntPasswordParser = new CloudPrntPasswordParser();
			await RetrieveInformationAsync(cloudPrntPasswordParser, 10000);
			SettingsInfo.CloudPrntServicePassword = cloudPrntPasswordParser.Password;

			//get cloudPRNT https trust level and set it to the UI
			var cloudPrntHTTPSTrustLevel = new CloudPrntHTTPSTrustLevelParser();
			await RetrieveInformationAsync(cloudPrntHTTPSTrustLevel, 10000);
			SettingsInfo.HttpsTrustLevel = cloudPrntHTTPSTrustLevel.HttpsTrustLevel;

			//get cloudPRNT NTP Server and set it to the UI
			var cloudPrntNTPServerParser = new CloudPrntNTPServerParser();
			await RetrieveInformationAsync(cloudPrntNTPServerParser, 10000);
			SettingsInfo.IsEnableCustomNTPServer = cloudPrntNTPServerParser.IsEnableCustomNTPServer;
			SettingsInfo.CustomNTPServer = cloudPrntNTPServerParser.CustomNTPServer;

			//get cloudPRNT TLS1.2 Cipher Suite Level and set it to the UI
			var cloudPrntTLS12CipherSuiteParser = new CloudPrntTLS12CipherSuiteParser();
			await RetrieveInformationAsync(cloudPrntTLS12CipherSuiteParser, 10000);
			SettingsInfo.TLS12CipherSuiteLevel = cloudPrntTLS12CipherSuiteParser.TLS12CipherSuiteLevel;
			// Copies the list chosen by IsSupportedFirmwareVersionAsync; it is null if that method
			// never ran.
			SettingsInfo.SupportTLS12Param = SupportTLS12Param;
			//get cloudPRNT TSL1.3 Is Enabled
			if (IsSupportedTLS13)
			{
				// IsSupportedTLS13 on the result is set only after this query succeeds.
				try
				{
					var cloudPrntTLS13IsEnabledParser = new CloudPrntTLS13IsEnabledParser();
					await RetrieveInformationAsync(cloudPrntTLS13IsEnabledParser, 10000);
					SettingsInfo.IsEnableTLS13 = cloudPrntTLS13IsEnabledParser.IsEnableTLS13;
					SettingsInfo.IsSupportedTLS13 = IsSupportedTLS13;
				}
				catch (Exception) { }
			}

			//get cloudPRNT HTTP Response Timeout and set it to the UI
			if (supportedHttpResponseTimeout)
			{
				try
				{
					var httpResponseTimeoutParser = new CloudPrntHttpResponseTimeoutParser();
					await RetrieveInformationAsync(httpResponseTimeoutParser, 10000);
					SettingsInfo.HttpResponseTimeout = httpResponseTimeoutParser.HttpResponseTimeout;
					SettingsInfo.SupportedHttpResponseTimeout = supportedHttpResponseTimeout;
				}
				catch (Exception) { }
			}

			return SettingsInfo;
		}

		/// <summary>
		/// Concatenates the setting commands into one buffer for a single write. The service
		/// switch, HTTPS trust level, NTP server and cipher level are always included; URL, polling
		/// time, response timeout and credentials only when the service is enabled. The save
		/// command comes last.
		/// </summary>
		public byte[] CreateApplyCommands(CloudPRNTSettingsInfo SettingsInfo)
		{
			List<byte> result = new List<byte>();

			byte[] command = CloudPrntCommand.CreateSetServiceIsEnabled(SettingsInfo.IsEnableCloudPrntService);
			result.AddRange(command);

			if (SettingsInfo.IsEnableCloudPrntService == true)
			{
				command = CloudPrntCommand.CreateSetServiceUrl(SettingsInfo.CloudPrntServiceUrl);
				result.AddRange(command);

				command = CloudPrntCommand.CreateSetPollingTime(SettingsInfo.CloudPrntServicePollingTime);
				result.AddRange(command);
				if (SettingsInfo.SupportedHttpResponseTimeout)
				{
					command = CloudPrntCommand.CreateSetHttpResponseTimeout(SettingsInfo.HttpResponseTimeout);
					result.AddRange(command);
				}

				if (SettingsInfo.IsEnableChangeUserPassword == true)
				{
					command = CloudPrntCommand.CreateSetUserName(SettingsInfo.CloudPrntServiceUserName);
					result.AddRange(command);

					command = CloudPrntCommand.CreateSetPassword(SettingsInfo.CloudPrntServicePassword);
					result.AddRange(command);
				}
			}

			command = CloudPrntCommand.CreateSetHttpsTrustLevel(SettingsInfo.HttpsTrustLevel, SettingsInfo.CustomCACertificationFile);
			result.AddRange(command);

			// Convert.ToInt32 turns the flag into 1 or 0.
			command = CloudPrntCommand.CreateSetNtpServer(Convert.ToInt32(SettingsInfo.IsEnableCustomNTPServer), SettingsInfo.CustomNTPServer);
			result.AddRange(command);

			command = CloudPrntCommand.CreateSetTLS12CipherSuitesEncryptionLevel(SettingsInfo.TLS12CipherSuiteLevel);
			result.AddRange(command);

			// Uses this instance's flag from the firmware check, not the field on SettingsInfo.
			if (IsSupportedTLS13)
			{
				command = CloudPrntCommand.CreateSetTLS13IsEnabled(Convert.ToInt32(SettingsInfo.IsEnableTLS13));
				result.AddRange(command);
			}

			command = CloudPrntCommand.CreateSaveNetworkParameter();
			result.AddRange(command);

			return result.ToArray();

		}

		public async Task SendApplyCommandWithWaitHardwareResetAsync(CloudPRNTSettingsInfo SettingsInfo)
		{

			try
			{
				// The buffer is built before the port opens, so a failure while building it never
				// opens the port.
				byte[] applyCommand = CreateApplyCommands(SettingsInfo);

				this.PrinterWrapper.Open(10000);
				var PrinterStatus = this.PrinterWrapper.GetPrinterStatus();

				int addWaitHardwareResetTimeout = 0;
				// Interface value 20 adds 20 s, making the reset wait 50000 ms instead of 30000
				// ms.
				if (PrinterStatus.ConnectedInterface == 20)
				{
					addWaitHardwareResetTimeout += 20000;
				}

				// An empty raw status aborts before anything is written.
				if (PrinterStatus.RawStatus.Length == 0)
				{
					throw new Exception();
				}

				if (this.PrinterWrapper.Write(applyCommand) != applyCommand.Length)
				{
					throw new Exception();
				}
				await WaitHardwareRest(30000 + addWaitHardwareResetTimeout);
			}
			catch (Exception e) // Do not use TimeoutException to support .NET4 (no support on .NET4).
			{
				// Rethrows as a plain Exception carrying only the message, so callers see neither
				// the original type nor its stack trace.
				throw new Exception(e.Message);
			}
			finally
			{
				this.PrinterWrapper.Close();
			}
		}
	}
}

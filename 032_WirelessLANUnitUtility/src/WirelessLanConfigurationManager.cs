/*
 * Configures a printer's wireless LAN over Bluetooth, diagnoses its connection and reports its
 * network status. The three public work methods can run on their own or be handed to a modal
 * ProgressBarWindow as a delegate. EasySetup and TroubleShooting first call SearchTargetDevice,
 * which scans, picks the strongest nearby printer and stores the connection in StarPrinter. Every
 * later step uses that connection, so a search must have succeeded before CheckStatus,
 * SetWlanSettings or PreconditionCheck run. Results go to TroubleShootingInfo, EasySetupResult and
 * the IsComplete flags, and the public methods catch errors and show them in a message box.
 */
using Newtonsoft.Json;
using MivaDex.VelvoRia;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using System.Windows;
using WirelessLANUnitUtility.Properties;

/// <summary>
/// WLAN設定ユーティリティ実装
/// </summary>
namespace WirelessLANUnitUtility
{
	/// <summary>
	/// 本ユーティリティライブラリーの利用者はApplication.xaml.cs のApplicationでインスタンス化すること
	///  ・静的クラスだと型だけは参照できて、インスタンスがnullになる
	/// </summary>
	public class WirelessLanConfigurationManager
	{
		/// <summary>
		/// 進捗表示ウィンドウ
		/// </summary>
		private ProgressBarWindow progressBarWindow;

		/// <summary>
		/// Wlanユーザーパスワードをプライベートプロパティで持たせる
		/// </summary>
		private string WlanLoginPassword { get; set; } = @"<WLAN_LOGIN_PASSWORD>";

		/// <summary>
		/// WirelessLanConfigurationManagerのコンストラクタ
		/// </summary>
		public WirelessLanConfigurationManager()
		{ }

		/// <summary>
		/// 接続先SSID
		/// </summary>
		public string DestinationSSID { get; set; }

		/// <summary>
		/// 接続先のパスワード
		/// </summary>
		public string DestinationSSIDPassword { get; set; }

		/// <summary>
		/// BluetoothのPasskey
		/// </summary>
		public string BlePasskey { get; set; }

		/// <summary>
		/// トラブルシューティン情報
		/// </summary>
		public WirelesslanTroubleShooting TroubleShootingInfo { get; set; }

		/// <summary>
		/// かんたんセットアップ完了可否
		/// </summary>
		public bool IsCompleteEasySetup { get; set; }

		/// <summary>
		/// トラブルシューティン取得完了可否
		/// </summary>
		public bool IsCompleteTroubleShooting { get; set; }

		/// <summary>
		/// かんたんセットアップ結果
		/// </summary>
		public string EasySetupResult { get; set; }

		/// <summary>
		/// Communication
		/// </summary>
		private Communication StarPrinter { get; set; }

		/// <summary>
		/// かんたんセットアップ：ProgressBar
		/// </summary>
		public void EasySetupWithProgressBar(){
			// The window gets EasySetup as a delegate and is shown with ShowDialog, so this call
			// returns only after the window closes.
			this.progressBarWindow = new ProgressBarWindow(Resources.String_ProgressBar_ApplyingSetting_Title, this.EasySetup);
			this.progressBarWindow.ShowDialog();
		}
		/// <summary>
		/// トラブルシューティング：ProgressBar
		/// </summary>
		public void TroubleShootingWithProgressBar(){
			this.progressBarWindow = new ProgressBarWindow(Resources.String_ProgressBar_Communication_Title, this.TroubleShooting);
			this.progressBarWindow.ShowDialog();
		}

		/// <summary>
		/// FetchDeviceStatus：ProgressBar
		/// </summary>
		public void FetchDeviceStatusWithProgressBar(){
			this.progressBarWindow = new ProgressBarWindow(Resources.String_ProgressBar_Communication_Title, this.DeviceStatus);
			this.progressBarWindow.ShowDialog();
		}

		/// <summary>
		/// かんたんセットアップ
		/// </summary>
		public void EasySetup(){
			// The result and flag are set to failure before any step runs, so an early return or
			// an exception leaves failure showing.
			try
			{
				// 初期化
				this.EasySetupResult = Resources.String_EasySetup_Result_Failure;	// 結果
				this.IsCompleteEasySetup = false;                           //かんたんセットアップ完了可否

				// 対象デバイスを検索
				this.SearchTargetDevice();

				// 前提条件チェック
				if (!this.PreconditionCheck()){
					// The user declined or the printer is unsuitable; PreconditionCheck has
					// already shown its own dialog, so no exception is raised.
					return;
				}

				// WLAN設定
				this.SetWlanSettings();

                // 再接続
                this.StarPrinter.WaitForReconnection(20000).Wait();

				// ステータス確認
				this.CheckStatus(true);
			}
			catch (Exception ex)
			{
				IsCompleteEasySetup = false;
				EasySetupResult = Resources.String_EasySetup_Result_Failure;

				// The inner exception's message is preferred because blocking on a Task with
				// .Result wraps the real error in an AggregateException. A failure with an empty
				// message is swallowed without a dialog.
				if(!string.IsNullOrEmpty(ex.Message)){
					string errorMessage = ex.Message;
					if(ex.InnerException != null){
						errorMessage = ex.InnerException.Message;
					}
					MessageBox.Show(errorMessage, Resources.String_MessageBoxCaption_Error, MessageBoxButton.OK, MessageBoxImage.Hand);
				}
			}
		}

		/// <summary>
		/// トラブルシューティン
		/// </summary>
		public void TroubleShooting(){
			try {

				// Reset first so that a throw in any later step leaves the flag false.
				this.IsCompleteTroubleShooting = false;

				// Bluetooth OFFチェック
				this.CheckBluetoothSettings();

				// 対象デバイスを検索
				this.SearchTargetDevice();

				// ステータス確認
				this.CheckStatus(false);

				// Reached only when the Bluetooth check, search and status check all finished
				// without throwing.
				this.IsCompleteTroubleShooting = true;
			}catch (Exception ex){
				this.IsCompleteTroubleShooting = false;

				if(!string.IsNullOrEmpty(ex.Message)){
					string errorMessage = ex.Message;
					if(ex.InnerException != null){
						errorMessage = ex.InnerException.Message;
					}
					MessageBox.Show(errorMessage, Resources.String_MessageBoxCaption_Error, MessageBoxButton.OK, MessageBoxImage.Hand);
				}
			}
		}

		/// <summary>
		/// FetchDeviceStatus
		/// </summary>
		public void DeviceStatus(){
			// No search happens here, so StarPrinter must already hold a connection from an
			// earlier EasySetup or TroubleShooting; otherwise CheckStatus throws and the error is
			// shown below.
			try{
				// ステータス確認
				this.CheckStatus(true);
			}catch (Exception ex){
				if(!string.IsNullOrEmpty(ex.Message)){
					string errorMessage = ex.Message;
					if(ex.InnerException != null){
						errorMessage = ex.InnerException.Message;
					}
					MessageBox.Show(errorMessage, Resources.String_MessageBoxCaption_Error, MessageBoxButton.OK, MessageBoxImage.Hand);
				}
			}
		}

		private void CheckBluetoothSettings(){
			// Blocks on the async check; when Bluetooth is off, the throw stops TroubleShooting
			// before any scan.
			if(BluetoothHelper.IsBluetoothOffAsync().Result){
				throw new Exception(Resources.String_Error_BT_Settings_OFF);
			}
		}

		/// <summary>
		/// Runs three blocking scans of about 10 seconds each, so this takes at least 30 seconds
		/// before the connection attempt.
		/// </summary>
		private void SearchTargetDevice(){
			// ペアリング情報のIDごとのRSSI値を記録。
			List<List<StarPrinter>> resultBundle = new List<List<StarPrinter>>();

			// 3回分のペアリング情報を取得する
			resultBundle.Add(SearchDevice());
			// Scanning repeatedly lets a printer missed in one scan still be found, and gives
			// several RSSI samples per printer.
			resultBundle.Add(SearchDevice());
			resultBundle.Add(SearchDevice());

			// 取得したペアリング情報から、重複を削除してRSSI値を比較したデータのリストを生成する
			var printerList = new Dictionary<string, StarPrinter>();
			// Merges the scans by identifier and keeps each printer's strongest reading; for
			// readings -80, -60 and -65, the -60 entry is kept.
			foreach (var detectList in resultBundle)
			{
				foreach (var device in detectList)
				{
					// Devices with no connection identifier can't be merged and are dropped.
					var id = device.ConnectionSettings?.Identifier;
					if (string.IsNullOrEmpty(id))
					{
						continue;
					}

					// 既存のIDの場合
					if (printerList.TryGetValue(id, out var value))
					{
						// 今回のRSSI値のほうが大きくなければ値を更新しない
						if (GetRssi(value) >= GetRssi(device))
						{
							// A tie or a weaker reading keeps the entry stored first.
							continue;
						}
					}

					// 値を更新
					printerList[id] = device;
				}
			}

			// 取得したペアリング情報からRSSI値が-1～-70のデータを抽出する
			var favoriteRangeList = printerList.Values.ToList();

			//なるべく近いプリンターに接続させたい
			favoriteRangeList = GetDeviceNearBy(favoriteRangeList, new RSSIRange(-1, -70));
			// Nothing fell inside the range, so the search fails with "device not found".
			if (favoriteRangeList.Count == 0)
			{
				throw new Exception(Resources.String_Error_DeviceNotFound);
			}

			// RSSI値で降順に並び替える
			favoriteRangeList = OrderbyStrongRssi(favoriteRangeList);

			// Bluetoothパスキーを利用して近くにある（RSSIが大きい方）プリンターとの疎通を試みる
			StarPrinter = Communication.CheckConnectionWithPasskey(favoriteRangeList.First(), BlePasskey);
			// A null connection means the passkey check failed, reported as a wrong passkey.
			if (StarPrinter == null)
			{
				throw new Exception(Resources.String_Error_ConnectFailed_WrongPassKey);
			}
		}

		/// <summary>
		/// プリンター検索
		/// </summary>
		/// <returns>プリンター</returns>
		private List<StarPrinter> SearchDevice()
		{
			// ペアリング済みデバイスの検索
			var printerDiscoverer = new StarPrinterDiscoverer(new InterfaceType[1] { InterfaceType.Bluetooth });

			// Discovery runs for a fixed 10 seconds and blocks the calling thread meanwhile.
			printerDiscoverer.StartDiscovery();
			Thread.Sleep(10000);
			printerDiscoverer.StopDiscovery();

			// Returns whatever list the discoverer collected during that window.
			return printerDiscoverer.foundPrinterList;
		}

		/// <summary>
		/// RSSIが一定値の範囲のデバイスのリストを返す
		/// </summary>
		/// <param name="deviceList">ペアリング済みデバイスのリスト</param>
		/// <param name="rSSIRange">RSSI値の範囲</param>
		/// <returns>RSSI値が一定値の範囲のデバイスのリスト</returns>
		private List<StarPrinter> GetDeviceNearBy(List<StarPrinter> deviceList, RSSIRange rSSIRange)
		{
			var nearByDevice = new List<StarPrinter>();

			foreach (var device in deviceList){
				// RSSI値が一定値の範囲のデバイスの場合、リストに追加
				var rssi = this.GetRssi(device);

				// Both bounds are inclusive; a missing RSSI reads as int.MinValue and falls
				// outside any range.
				if (rSSIRange.Min <= rssi && rssi <= rSSIRange.Max){
					nearByDevice.Add(device);
				}
			}

			return nearByDevice;
		}

		/// <summary>
		/// RSSI値が大きい順にソートする
		/// </summary>
		/// <param name="deviceList">ペアリング済みデバイスのリスト</param>
		/// <returns>ソートしたデバイスのリスト</returns>
		private List<StarPrinter> OrderbyStrongRssi(List<StarPrinter> deviceList)
		{
			// Sorts the given list in place and returns that same instance.
			deviceList.Sort(new StarPrinterRssiComparer());

			return deviceList;
		}

		/// <summary>
		/// Rssi値の比較クラス
		/// </summary>
		private class StarPrinterRssiComparer : IComparer<StarPrinter>
		{
			/// <summary>
			/// Rssi値を比較する
			/// </summary>
			/// <param name="a">比較するオブジェクト</param>
			/// <param name="b">比較対象のオブジェクト</param>
			/// <returns>戻り値:
			/// 0未満		thisがオブジェクトより小さい場合
			/// 0			等しい場合
			/// 0より大きい	thisがオブジェクトより大きい場合
			/// </returns>
			public int Compare(StarPrinter a, StarPrinter b)
			{
				((IReadOnlyDictionary<string, object>)a.Information.Reserved).TryGetValue("Rssi", out var aRssi);
				((IReadOnlyDictionary<string, object>)b.Information.Reserved).TryGetValue("Rssi", out var bRssi);

				// b is compared to a, reversing the usual order so the strongest signal comes
				// first; for a = -50 and b = -60, (-60).CompareTo(-50) is negative, so a sorts
				// ahead.
				return ((int)bRssi).CompareTo((int)aRssi);
			}
		}

		/// <summary>
		/// 引数に指定したスタープリンターからRSSI値を取得する
		/// </summary>
		/// <param name="printer">StarPrinterオブジェクト</param>
		/// <returns>RSSI値</returns>
		private int GetRssi(StarPrinter printer)
		{
			// A null printer gets int.MinValue so it loses every comparison and fails every range
			// check.
			if (printer == null)
			{
				return int.MinValue;
			}

			// Stays null when Information or Reserved is null or the key is absent, which leads to
			// the int.MinValue fallback.
			object rssi = null;
			((IReadOnlyDictionary<string, object>)printer.Information?.Reserved)?.TryGetValue("Rssi", out rssi);

			//取得した値の型の判定
			if (rssi is int)
			{
				// Only a boxed int is accepted; any other stored type also falls back to
				// int.MinValue.
				return (int)rssi;
			}

			return int.MinValue;
		}

		/// <summary>
		/// WLAN設定
		/// </summary>
		private void SetWlanSettings()
		{
			// Reads the printer's current configuration and builds a new one from it; the result
			// of writing it is not inspected here.
			var currentDeviceType = CreateWlanSettings();

			// Wlan Stateを設定
			var setResult      = this.StarPrinter.SetStarConfig(currentDeviceType).Result;
		}

		/// <summary>
		/// 設定用のパラメータを作成する
		/// </summary>
		/// <returns>wlan設定パラメータ</returns>
		private string CreateWlanSettings()
		{
			// The current configuration is read with the login password, then combined with
			// DestinationSSID and DestinationSSIDPassword into the settings JSON.
			string currentDeviceType = this.StarPrinter.GetStarConfig(this.WlanLoginPassword).Result;

			var config = new StarConfiguration();

			return config.CreateNetworkSettingsJsonFormat(currentDeviceType, WlanLoginPassword, this.DestinationSSID, this.DestinationSSIDPassword);
		}

		/// <summary>
		/// 通信ステータス確認
		/// </summary>
		/// <param name="isEsaySetup">かんたんセットアップ実行時はtrue、トラブルシューティン実行時はfalseを設定</param>
		private void CheckStatus(bool isEsaySetup)
		{
			// Network情報を取得する
			var deviceStatus = this.StarPrinter.GetStarConfig(this.WlanLoginPassword).Result;
			var config = new StarConfiguration();
			// Network mode, SSID and security type for the report come from this parsed
			// configuration.
			var wlanSettings = config.ParseWirelessLanSettings(deviceStatus);

			// WlanDiagnosis
			var diag = FetchWirelesslanDiagnosis(45000);

			// Fetch Address
			var ipAddress = "";
			var subnetMask = "";
			var defaultGateway = "";

			// Address情報を取得（3回試行）
			for (int i = 0; i < 3; i++){
				// Waits a second before each of up to three attempts; each attempt makes three
				// fetches with 20-second timeouts.
				Thread.Sleep(1000);
				ipAddress      = this.StarPrinter.FetchAddress(AddressType.ipAddress     , 20000).Result;
				subnetMask     = this.StarPrinter.FetchAddress(AddressType.subnetMask    , 20000).Result;
				defaultGateway = this.StarPrinter.FetchAddress(AddressType.defaultGateway, 20000).Result;

				// すべてのアドレスが取得できた場合は取得完了
				if (ipAddress != "0.0.0.0" && subnetMask != "0.0.0.0" && defaultGateway != "0.0.0.0"){
					// Stops early only when all three addresses are non-zero; otherwise the last
					// attempt's values are used.
					break;
				}
			}

			// 製番を取得
			var result = this.StarPrinter.FetchPrinterInformationCommandAsync(20000).Result;

			// The serial number is read from the printer information dictionary by its command
			// key.
			var productSerialNumber = result[MivaDex.StarCommandManager.Command.PrinterInformation.ProductSerialNumber];

			//＜画面表示するためのデータを格納＞
			var builder = new WirelesslanTroubleShootingBuilder()
				.SetNetworkMode(wlanSettings.NetworkMode)
				.SetSsid(wlanSettings.Ssid)
				.SetSecurityType(wlanSettings.SecurityType)
				.SetIPAddress(ipAddress)
				.SetSubnetMask(subnetMask)
				.SetDefaultGateway(defaultGateway)
				.SetProductSerialNumber(productSerialNumber)
				.SetChannel(diag.WlanDiagnosis.Channel)
				.SetChannelCongestion(diag.WlanDiagnosis.ChannelCongestion)
				.SetSignalStrength(diag.WlanDiagnosis.SignalStrength)
				.SetConnectionStatus(diag.WlanDiagnosis.Result)
				.SetAlreadySetup(WlanSettingServiceStatusParser().IsInfrastructureMode)
				.SetWiredConnection(WlanSettingServiceStatusParser().IsConnectedWiredLan)
				.SetWlanDisabled(WlanSettingServiceStatusParser().IsWlanDisabled)
				.SetMessage(isEsaySetup);

			// The report is rebuilt on every call, for both setup and troubleshooting.
			this.TroubleShootingInfo = builder.Build();

			// Success needs a diagnosis result of "ok", no wired LAN and a call from easy setup.
			// The status parser is rebuilt from the printer's reserved information each time it is
			// called.
			if (diag.WlanDiagnosis.Result == "ok" && !WlanSettingServiceStatusParser().IsConnectedWiredLan && isEsaySetup){
				this.EasySetupResult = Resources.String_EasySetup_Result_Success;

				// IPアドレスが取得できていない場合は失敗とする
				if (ipAddress == "0.0.0.0")
				{
					// A diagnosis of "ok" with no IP address still counts as failure, though
					// IsCompleteEasySetup becomes true below.
					this.EasySetupResult = Resources.String_EasySetup_Result_Failure;
				}
				// The completion flag marks that the diagnosis check passed; whether setup
				// succeeded is in EasySetupResult.
				this.IsCompleteEasySetup = true;
			}
		}

		/// <summary>
		/// WlanDiagnosisコマンドの実行
		/// </summary>
		/// <returns>WlanDiagnosis</returns>
		private WirelesslanDiagnosisJsonFormat FetchWirelesslanDiagnosis(int timeout = 45000)
		{
			WirelesslanDiagnosisJsonFormat diag = null;

			// WLAN診断コマンド送信のタイムアウトチェック用
			var sw = new System.Diagnostics.Stopwatch();
			// The stopwatch limits the overall retry loop, not single commands.
			sw.Start();

			// WLAN診断情報の取得を試行
			// "undefine"が含まれている場合：失敗したので再度取得を試みる
			// タイムアウト時間を経過したら取得失敗とする
			do
			{
				// string から型変換（Json → C#）をしてる
				diag = JsonConvert.DeserializeObject<WirelesslanDiagnosisJsonFormat>(this.StarPrinter.SendWirelesslanDiagnosisCommandAsync(20000).Result);

				// 失敗したらスリープする
				if (diag.WlanDiagnosis.Result.Contains("undefine")){
					// A result containing "undefine" is retried after 10 ms. Each send can wait up
					// to 20 seconds, so the total time can go past the timeout.
					Thread.Sleep(10);
				}else{
					// The first result without "undefine" is returned, whether or not it is "ok".
					return diag;
				}
			}
			while (timeout >= sw.ElapsedMilliseconds);

			// タイムアウトまでの間に診断情報が取得できない場合は、取得失敗扱いとする
			throw new Exception("Request timed out.");
		}

		/// <summary>
		/// WlanSettingServiceStatus
		/// </summary>
		private WirelesslanSettingServiceStatusParser WlanSettingServiceStatusParser()
		{
			// WlanSettingServiceStatus の値を取り出す
			((IReadOnlyDictionary<string, object>) StarPrinter.Printer.Information.Reserved).TryGetValue("WlanSettingServiceStatus", out var param);

			// When the key is missing, the parser is built with null.
			return param == null ? new WirelesslanSettingServiceStatusParser(null) : new WirelesslanSettingServiceStatusParser(param);
		}

		/// <summary>
		/// 前提条件チェック
		/// </summary>
		/// <returns>true：続行, false：中断</returns>
		private bool PreconditionCheck()
		{
			// The decision rests on the service status stored in the connected printer's reserved
			// information.
			var stateValue = WlanSettingServiceStatusParser();

			// 既にWLAN設定を行っている場合はWLAN設定の初期化を促す
			if (stateValue.IsInfrastructureMode){
				if (MessageBox.Show(Resources.TroubleShoot_Wlansetting_ErrorConfigured, Resources.String_MessageBoxCaption_Error, MessageBoxButton.YesNo, MessageBoxImage.Hand) == MessageBoxResult.Yes){
					// Answering Yes opens the reset instructions link through the shell; either
					// answer stops the setup.
					System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo { FileName = Resources.TroubleShoot_HowToReset_URL , UseShellExecute = true });
					return false;
				}
				return false;
			}

			// 有線LANに接続している場合はエラーとする
			if (stateValue.IsConnectedWiredLan){
				// A wired LAN connection blocks wireless setup.
				MessageBox.Show(Resources.TroubleShoot_WlanSetting_ErrorConnectedLANCable, Resources.String_MessageBoxCaption_Error, MessageBoxButton.OK, MessageBoxImage.Hand);
				return false;
			}

			// Neither blocking condition holds, so setup continues.
			return true;
		}
	}
}

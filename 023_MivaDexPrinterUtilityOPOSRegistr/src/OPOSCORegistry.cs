/*
 * Registers and unregisters five OPOS control OCX files (printer, cash drawer, scanner, line
 * display and tone indicator) by running regsvr32 silently. It also reports whether each control
 * is registered by checking for its class keys under HKEY_LOCAL_MACHINE. The constructor reads the
 * registration state once and fixes each OCX path to the folder of the running executable. Each
 * Add method unregisters and then registers one OCX, and each Delete method unregisters it; both
 * wait for regsvr32 to exit before returning. None of them changes the registered flags, so each
 * flag keeps the value last read until LoadRegistration runs again or a caller sets it.
 */
using System;
using System.IO;
using System.Diagnostics;
using Microsoft.Win32;
using MivaDex.Helpers.Registry;

namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
	/// <summary>
	/// OPOS登録クラス
	/// </summary>
	internal class OPOSCORegistry : IOPOSCORegistry
	{
		// プリンタ（*.OCX）ファイルパス
		private string posPrinterOcxPath;
		// キャッシュドロア（*.OCX）ファイルパス
		private string cashDrawerOcxPath;
		// スキャナ（*.OCX）ファイルパス
		private string scannerOcxPath;
		// ラインディスプレイ（*.OCX）ファイルパス
		private string linedisplayOcxPath;
		// トーンインジケータ（*.OCX）ファイルパス
		private string toneIndicatorOcxPath;
		// プリンタOCX登録フラグ
		private bool isPOSPrinterCORegistered;
		// キャッシュドロアOCX登録フラグ
		private bool isCashDrawerCORegistered;
		// スキャナOCX登録フラグ
		private bool isScannerCORegistered;
		// ラインディスプレイOCX登録フラグ
		private bool isLineDisplayCORegistered;
		// トーンインジケータOCX登録フラグ
		private bool isToneIndicatorCORegistered;

		/// <summary>
		/// プリンタ（*.OCX）ファイルパス
		/// </summary>
		public string POSPrinterOcxPath
		{
			// Read-only; the value is fixed in the constructor and no member changes it later.
			get{ return this.posPrinterOcxPath; }
		}

		/// <summary>
		/// キャッシュドロア（*.OCX）ファイルパス
		/// </summary>
		public string CashDrawerOcxPath
		{
			get{ return this.cashDrawerOcxPath; }
		}

		/// <summary>
		/// スキャナ（*.OCX）ファイルパス
		/// </summary>
		public string ScannerOcxPath
		{
			get { return this.scannerOcxPath; }
		}

		/// <summary>
		/// ラインディスプレイ（*.OCX）ファイルパス
		/// </summary>
		public string LineDisplayOcxPath
		{
			get { return this.linedisplayOcxPath; }
		}

		/// <summary>
		/// トーンインジケータ（*.OCX）ファイルパス
		/// </summary>
		public string ToneIndicatorOcxPath
		{
			get { return this.toneIndicatorOcxPath; }
		}

		/// <summary>
		/// プリンタOCX登録フラグ
		/// </summary>
		public bool IsPOSPrinterCORegistered
		{
			get { return this.isPOSPrinterCORegistered; }
			// A caller can overwrite this flag, but the next LoadRegistration call replaces it
			// with the state read from the registry; the same holds for the other four flags.
			set { this.isPOSPrinterCORegistered = value; }
		}

		/// <summary>
		/// キャッシュドロアOCX登録フラグ
		/// </summary>
		public bool IsCashDrawerCORegistered
		{
			get { return this.isCashDrawerCORegistered; }
			set { this.isCashDrawerCORegistered = value; }
		}

		/// <summary>
		/// スキャナOCX登録フラグ
		/// </summary>
		public bool IsScannerCORegistered
		{
			get { return this.isScannerCORegistered; }
			set { this.isScannerCORegistered = value; }
		}

		/// <summary>
		/// ラインディスプレイOCX登録フラグ
		/// </summary>
		public bool IsLineDisplayCORegistered
		{
			get { return this.isLineDisplayCORegistered; }
			set { this.isLineDisplayCORegistered = value; }
		}

		/// <summary>
		/// トーンインジケータOCX登録フラグ
		/// </summary>
		public bool IsToneIndicatorCORegistered
		{
			get { return this.isToneIndicatorCORegistered; }
			set { this.isToneIndicatorCORegistered = value; }
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public OPOSCORegistry()
		{
			// Fills all five flags from the registry before the paths are built; LoadRegistration
			// does not read the paths, so its result does not depend on this order.
			this.LoadRegistration();

			// OCX格納パスを取得
			string ocxDir = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
			// Each path is the executable's folder, a separator and the OCX file name; for
			// example, an executable in C:\Tools gives C:\Tools\OPOSPOSPrinter.ocx.
			posPrinterOcxPath = ocxDir + Path.DirectorySeparatorChar + "OPOSPOSPrinter.ocx";
			cashDrawerOcxPath = ocxDir + Path.DirectorySeparatorChar + "OPOSCashDrawer.ocx";
			scannerOcxPath = ocxDir + Path.DirectorySeparatorChar + "OPOSScanner.ocx";
			linedisplayOcxPath = ocxDir + Path.DirectorySeparatorChar + "OPOSLineDisplay.ocx";
			toneIndicatorOcxPath = ocxDir + Path.DirectorySeparatorChar + "OPOSToneIndicator.ocx";
		}

		/// <summary>
		/// プリンタドライバの登録
		/// </summary>
		public void AddPOSPrinterCO()
		{
			// 古い登録を解除
			Process.Start("regsvr32", "/u /s \"" + this.POSPrinterOcxPath + "\"").WaitForExit();

			// Starts only after the silent unregister above has exited, so the OCX is registered
			// over a cleared entry. The path is quoted so that a folder containing spaces stays
			// one argument. IsPOSPrinterCORegistered is not updated here.
			Process proc = Process.Start("regsvr32", "/s \"" + this.POSPrinterOcxPath + "\"");
			proc.WaitForExit();

			if (proc != null)
			{
				return;
			}
			else
			{
				throw new Exception("Couldn't start process.");
			}
		}

		/// <summary>
		/// プリンタドライバ登録の削除
		/// </summary>
		public void DeletePOSPrinterCO()
		{
			// /u unregisters and /s suppresses regsvr32's message box; the call blocks until the
			// process exits, and the flag keeps its old value until LoadRegistration runs.
			Process proc = Process.Start("regsvr32", "/u /s \"" + this.POSPrinterOcxPath + "\"");
			proc.WaitForExit();

			if (proc != null)
			{
				return;
			}
			else
			{
				throw new Exception("Couldn't start process.");
			}
		}

		/// <summary>
		/// キャッシュドロアドライバの登録
		/// </summary>
		public void AddCashDrawerCO()
		{
			// 古い登録を解除
			Process.Start("regsvr32", "/u /s \"" + this.CashDrawerOcxPath + "\"").WaitForExit();

			// Same unregister-then-register sequence as the printer, applied to the cash drawer
			// OCX.
			Process proc = Process.Start("regsvr32", "/s \"" + this.CashDrawerOcxPath + "\"");
			proc.WaitForExit();

			if (proc != null)
			{
				return;
			}
			else
			{
				throw new Exception("Couldn't start process.");
			}
		}

		/// <summary>
		/// キャッシュドロアドライバ登録の削除
		/// </summary>
		public void DeleteCashDrawerCO()
		{
			// Silent unregister of the cash drawer OCX, blocking until regsvr32 exits.
			Process proc = Process.Start("regsvr32", "/s /u \"" + this.CashDrawerOcxPath + "\"");
			proc.WaitForExit();

			if (proc != null)
			{
				return;
			}
			else
			{
				throw new Exception("Couldn't start process.");
			}
		}

		/// <summary>
		/// スキャナドライバの登録
		/// </summary>
		public void AddScannerCO()
		{
			// 古い登録を解除
			Process.Start("regsvr32", "/u /s \"" + this.ScannerOcxPath + "\"").WaitForExit();

			// Registers the scanner OCX after the unregister above has finished.
			Process proc = Process.Start("regsvr32", "/s \"" + this.ScannerOcxPath + "\"");
			proc.WaitForExit();

			if (proc != null)
			{
				return;
			}
			else
			{
				throw new Exception("Couldn't start process.");
			}
		}

		/// <summary>
		/// スキャナドライバ登録の削除
		/// </summary>
		public void DeleteScannerCO()
		{
			// Silent unregister of the scanner OCX, blocking until regsvr32 exits.
			Process proc = Process.Start("regsvr32", "/s /u \"" + this.ScannerOcxPath + "\"");
			proc.WaitForExit();

			if (proc != null)
			{
				return;
			}
			else
			{
				throw new Exception("Couldn't start process.");
			}
		}

		/// <summary>
		/// ラインディスプレイドライバの登録
		/// </summary>
		public void AddLineDisplayCO()
		{
			// 古い登録を解除
			Process.Start("regsvr32", "/u /s \"" + this.LineDisplayOcxPath + "\"").WaitForExit();

			// Registers the line display OCX after the unregister above has finished.
			Process proc = Process.Start("regsvr32", "/s \"" + this.LineDisplayOcxPath + "\"");
			proc.WaitForExit();

			if (proc != null)
			{
				return;
			}
			else
			{
				throw new Exception("Couldn't start process.");
			}
		}

		/// <summary>
		/// ラインディスプレイドライバ登録の削除
		/// </summary>
		public void DeleteLineDisplayCO()
		{
			// Silent unregister of the line display OCX, blocking until regsvr32 exits.
			Process proc = Process.Start("regsvr32", "/s /u \"" + this.LineDisplayOcxPath + "\"");
			proc.WaitForExit();

			if (proc != null)
			{
				return;
			}
			else
			{
				throw new Exception("Couldn't start process.");
			}
		}

		/// <summary>
		/// トーンインジケータの登録
		/// </summary>
		public void AddToneIndicatorCO()
		{
			// 古い登録を解除
			Process.Start("regsvr32", "/u /s \"" + this.ToneIndicatorOcxPath + "\"").WaitForExit();

			// Registers the tone indicator OCX after the unregister above has finished.
			Process proc = Process.Start("regsvr32", "/s \"" + this.ToneIndicatorOcxPath + "\"");
			proc.WaitForExit();

			if (proc != null)
			{
				return;
			}
			else
			{
				throw new Exception("Couldn't start process.");
			}
		}

		/// <summary>
		/// トーンインジケータ登録の削除
		/// </summary>
		public void DeleteToneIndicatorCO()
		{
			// Silent unregister of the tone indicator OCX, blocking until regsvr32 exits.
			Process proc = Process.Start("regsvr32", "/s /u \"" + this.ToneIndicatorOcxPath + "\"");
			proc.WaitForExit();

			if (proc != null)
			{
				return;
			}
			else
			{
				throw new Exception("Couldn't start process.");
			}
		}

		/// <summary>
		/// 登録情報読み込み
		/// </summary>
		public void LoadRegistration()
		{
			// This single plumber serves all twenty key checks below, and every path it checks is
			// under HKEY_LOCAL_MACHINE.
			MivaDex.Helpers.Registry.IRegistryPlumber plumber = MivaDex.Helpers.Registry.Factory.I.New_RegistryPlumber();

			// プリンター登録情報読み込み
			this.isPOSPrinterCORegistered = false;

			// The flag was just cleared, so it ends true only when all five keys exist: the
			// ProgID, its CLSID and CurVer subkeys, and the 1.13 ProgID with its CLSID. The &&
			// chain stops at the first missing key; for example, if OPOS.POSPrinter exists but
			// OPOS.POSPrinter.1.13 does not, the flag stays false.
			if (
				plumber.DoesKeyExist(Microsoft.Win32.Registry.LocalMachine, @"Software\Classes\OPOS.POSPrinter") &&
				plumber.DoesKeyExist(Microsoft.Win32.Registry.LocalMachine, @"Software\Classes\OPOS.POSPrinter\CLSID") &&
				plumber.DoesKeyExist(Microsoft.Win32.Registry.LocalMachine, @"Software\Classes\OPOS.POSPrinter\CurVer") &&
				plumber.DoesKeyExist(Microsoft.Win32.Registry.LocalMachine, @"Software\Classes\OPOS.POSPrinter.1.13") &&
				plumber.DoesKeyExist(Microsoft.Win32.Registry.LocalMachine, @"Software\Classes\OPOS.POSPrinter.1.13\CLSID")
			   )
			{
				this.isPOSPrinterCORegistered = true;
			}

			// キャッシュドロア登録情報読み込み
			this.isCashDrawerCORegistered = false;

			// Same five-key test for the cash drawer; if only a ProgID with a version suffix other
			// than 1.13 is present, the control reads as not registered.
			if (
				plumber.DoesKeyExist(Microsoft.Win32.Registry.LocalMachine, @"Software\Classes\OPOS.CashDrawer") &&
				plumber.DoesKeyExist(Microsoft.Win32.Registry.LocalMachine, @"Software\Classes\OPOS.CashDrawer\CLSID") &&
				plumber.DoesKeyExist(Microsoft.Win32.Registry.LocalMachine, @"Software\Classes\OPOS.CashDrawer\CurVer") &&
				plumber.DoesKeyExist(Microsoft.Win32.Registry.LocalMachine, @"Software\Classes\OPOS.CashDrawer.1.13") &&
				plumber.DoesKeyExist(Microsoft.Win32.Registry.LocalMachine, @"Software\Classes\OPOS.CashDrawer.1.13\CLSID")
				)
			{
				this.isCashDrawerCORegistered = true;
			}

			// スキャナ登録情報読み込み
			this.isScannerCORegistered = false;

			// Same five-key test for the scanner; any single missing key leaves the flag false.
			if (
				plumber.DoesKeyExist(Microsoft.Win32.Registry.LocalMachine, @"Software\Classes\OPOS.Scanner") &&
				plumber.DoesKeyExist(Microsoft.Win32.Registry.LocalMachine, @"Software\Classes\OPOS.Scanner\CLSID") &&
				plumber.DoesKeyExist(Microsoft.Win32.Registry.LocalMachine, @"Software\Classes\OPOS.Scanner\CurVer") &&
				plumber.DoesKeyExist(Microsoft.Win32.Registry.LocalMachine, @"Software\Classes\OPOS.Scanner.1.13") &&
				plumber.DoesKeyExist(Microsoft.Win32.Registry.LocalMachine, @"Software\Classes\OPOS.Scanner.1.13\CLSID")
				)
			{
				this.isScannerCORegistered = true;
			}

			// ラインディスプレイ登録情報読み込み
			this.isLineDisplayCORegistered = false;

			// Same five-key test for the line display.
			if (
				plumber.DoesKeyExist(Microsoft.Win32.Registry.LocalMachine, @"Software\Classes\OPOS.LineDisplay") &&
				plumber.DoesKeyExist(Microsoft.Win32.Registry.LocalMachine, @"Software\Classes\OPOS.LineDisplay\CLSID") &&
				plumber.DoesKeyExist(Microsoft.Win32.Registry.LocalMachine, @"Software\Classes\OPOS.LineDisplay\CurVer") &&
				plumber.DoesKeyExist(Microsoft.Win32.Registry.LocalMachine, @"Software\Classes\OPOS.LineDisplay.1.13") &&
				plumber.DoesKeyExist(Microsoft.Win32.Registry.LocalMachine, @"Software\Classes\OPOS.LineDisplay.1.13\CLSID")
				)
			{
				this.isLineDisplayCORegistered = true;
			}

			// トーンインジケータ登録情報読み込み
			this.isToneIndicatorCORegistered = false;

			// Same five-key test for the tone indicator, the last of the five flags refreshed on
			// each call.
			if (
				plumber.DoesKeyExist(Microsoft.Win32.Registry.LocalMachine, @"Software\Classes\OPOS.ToneIndicator") &&
				plumber.DoesKeyExist(Microsoft.Win32.Registry.LocalMachine, @"Software\Classes\OPOS.ToneIndicator\CLSID") &&
				plumber.DoesKeyExist(Microsoft.Win32.Registry.LocalMachine, @"Software\Classes\OPOS.ToneIndicator\CurVer") &&
				plumber.DoesKeyExist(Microsoft.Win32.Registry.LocalMachine, @"Software\Classes\OPOS.ToneIndicator.1.13") &&
				plumber.DoesKeyExist(Microsoft.Win32.Registry.LocalMachine, @"Software\Classes\OPOS.ToneIndicator.1.13\CLSID")
				)
			{
				this.isToneIndicatorCORegistered = true;
			}
		}
	}
}

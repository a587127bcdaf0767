/*
 * Reads, adds and removes OPOS device registrations in the local machine registry for five device
 * classes: POSPrinter, CashDrawer, Scanner, LineDisplay and ToneIndicator. The interface members
 * of each class pass the class key name as a string to shared static helpers. A path is built as
 * ServiceOPOS plus the class, plus a backslash and the device name when one device is meant.
 * Registration objects come from the factory with the connection given at construction, while the
 * static lookups and Delete need no instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Win32;
using MivaDex.Helpers.Registry;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
	/// <summary>
	/// The devices registered under HKLM\SOFTWARE\OLEforRetail\ServiceOPOS\&lt;class&gt;, one key per
	/// device. A class key that does not exist yet holds no devices. The Delete members are static
	/// as well, as the "see all" lists call them without the connection.
	/// </summary>
	internal class OPOSRegistry : IOPOSRegistry
	{
		/// <summary>
		/// Relative to HKEY_LOCAL_MACHINE; the trailing backslash lets a class name be appended
		/// directly, so "POSPrinter" gives SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter.
		/// </summary>
		private const string ServiceOPOS = @"SOFTWARE\OLEforRetail\ServiceOPOS\";

		/// <summary>
		/// Passed on unchanged to every registration the Get and Add members create; the registry
		/// helpers in this class never read it.
		/// </summary>
		private readonly IPrinterConnection printerConnection;

		public OPOSRegistry(IPrinterConnection printerConnection)
		{
			this.printerConnection = printerConnection;
		}

		/// <summary>
		/// Calls the helper factory on every access; Delete takes one into a local so that its
		/// several calls share it.
		/// </summary>
		private static IRegistryPlumber Plumber
		{
			get { return Helpers.Registry.Factory.I.New_RegistryPlumber(); }
		}

		/// <summary>
		/// The existence check comes first so that a class with nothing registered yields an empty
		/// array instead of asking a missing key for its subkeys.
		/// </summary>
		private static string[] Registered(string deviceClass)
		{
			if (!Plumber.DoesKeyExist(Registry.LocalMachine, ServiceOPOS + deviceClass))
				return new string[0];
			return Plumber.GetSubKeyNames(Registry.LocalMachine, ServiceOPOS + deviceClass);
		}

		/// <summary>
		/// True only when the device key itself exists under the class key; the logical name values
		/// are not consulted.
		/// </summary>
		private static bool IsRegistered(string deviceClass, string deviceName)
		{
			return Plumber.DoesKeyExist(Registry.LocalMachine, ServiceOPOS + deviceClass + @"\" + deviceName);
		}

		/// <summary>
		/// The devices that can be read as registered for the current connection; the others are
		/// left out.
		/// </summary>
		private static T[] Enumerate<T>(string deviceClass, Func<string, T> get)
		{
			// A failure is swallowed per device, so one unreadable device drops out and the rest
			// are still returned; the result can be shorter than Registered for the same class.
			List<T> registrations = new List<T>();
			foreach (string deviceName in Registered(deviceClass))
			{
				try { registrations.Add(get(deviceName)); }
				catch (Exception) { }
			}
			return registrations.ToArray();
		}

		/// <summary>
		/// Removes the device key and the logical names that point at the device.
		/// </summary>
		private static void Delete(string deviceClass, string deviceName)
		{
			// The device key goes first, then the class key's string values are scanned: a value
			// whose data equals the device name in any letter case is deleted, and values pointing
			// at other devices stay. Data that is not a string reads as null and never matches.
			IRegistryPlumber plumber = Plumber;
			plumber.DeleteKey(Registry.LocalMachine, ServiceOPOS + deviceClass + @"\" + deviceName);

			Hashtable logicalNames = plumber.ReadKeyValues(Registry.LocalMachine, ServiceOPOS + deviceClass, RegistryValueKind.String);
			foreach (DictionaryEntry logicalName in logicalNames)
			{
				if (string.Equals(deviceName, logicalName.Value as string, StringComparison.OrdinalIgnoreCase))
					plumber.DeleteKeyValue(Registry.LocalMachine, ServiceOPOS + deviceClass, (string)logicalName.Key);
			}
		}

		/// <summary>
		/// Public static so that lists can delete without a connection; each one only names the
		/// class key and calls Delete.
		/// </summary>
		public static void DeletePOSPrinter(string deviceName) { Delete("POSPrinter", deviceName); }
		public static void DeleteCashDrawer(string deviceName) { Delete("CashDrawer", deviceName); }
		public static void DeleteScanner(string deviceName) { Delete("Scanner", deviceName); }
		public static void DeleteLineDisplay(string deviceName) { Delete("LineDisplay", deviceName); }
		public static void DeleteToneIndicator(string deviceName) { Delete("ToneIndicator", deviceName); }

		string[] IOPOSRegistry.RegisteredPOSPrinters { get { return Registered("POSPrinter"); } }
		bool IOPOSRegistry.IsPOSPrinterDeviceRegistered(string deviceName) { return IsRegistered("POSPrinter", deviceName); }
		/// <summary>
		/// The cast is needed because GetPOSPrinter is an explicit interface member, reachable only
		/// through the interface; the other four classes repeat this pattern.
		/// </summary>
		IPOSPrinterRegistration[] IOPOSRegistry.EnumeratePOSPrinters() { return Enumerate("POSPrinter", ((IOPOSRegistry)this).GetPOSPrinter); }
		/// <summary>
		/// Get and Add differ only in their first two factory arguments: Get passes false for both,
		/// and Add passes true and then overwriteExisting as given.
		/// </summary>
		IPOSPrinterRegistration IOPOSRegistry.GetPOSPrinter(string deviceName) { return Factory.I.New_POSPrinterRegistration(false, false, deviceName, printerConnection); }
		IPOSPrinterRegistration IOPOSRegistry.AddPOSPrinter(string deviceName, bool overwriteExisting) { return Factory.I.New_POSPrinterRegistration(true, overwriteExisting, deviceName, printerConnection); }
		void IOPOSRegistry.DeletePOSPrinter(string deviceName) { DeletePOSPrinter(deviceName); }

		string[] IOPOSRegistry.RegisteredCashDrawers { get { return Registered("CashDrawer"); } }
		bool IOPOSRegistry.IsCashDrawerDeviceRegistered(string deviceName) { return IsRegistered("CashDrawer", deviceName); }
		ICashDrawerRegistration[] IOPOSRegistry.EnumerateCashDrawers() { return Enumerate("CashDrawer", ((IOPOSRegistry)this).GetCashDrawer); }
		ICashDrawerRegistration IOPOSRegistry.GetCashDrawer(string deviceName) { return Factory.I.New_CashDrawerRegistration(false, false, deviceName, printerConnection); }
		ICashDrawerRegistration IOPOSRegistry.AddCashDrawer(string deviceName, bool overwriteExisting) { return Factory.I.New_CashDrawerRegistration(true, overwriteExisting, deviceName, printerConnection); }
		void IOPOSRegistry.DeleteCashDrawer(string deviceName) { DeleteCashDrawer(deviceName); }

		string[] IOPOSRegistry.RegisteredScanners { get { return Registered("Scanner"); } }
		bool IOPOSRegistry.IsScannerDeviceRegistered(string deviceName) { return IsRegistered("Scanner", deviceName); }
		IScannerRegistration[] IOPOSRegistry.EnumerateScanners() { return Enumerate("Scanner", ((IOPOSRegistry)this).GetScanner); }
		IScannerRegistration IOPOSRegistry.GetScanner(string deviceName) { return Factory.I.New_ScannerRegistration(false, false, deviceName, printerConnection); }
		IScannerRegistration IOPOSRegistry.AddScanner(string deviceName, bool overwriteExisting) { return Factory.I.New_ScannerRegistration(true, overwriteExisting, deviceName, printerConnection); }
		void IOPOSRegistry.DeleteScanner(string deviceName) { DeleteScanner(deviceName); }

		string[] IOPOSRegistry.RegisteredLineDisplays { get { return Registered("LineDisplay"); } }
		bool IOPOSRegistry.IsLineDisplayDeviceRegistered(string deviceName) { return IsRegistered("LineDisplay", deviceName); }
		ILineDisplayRegistration[] IOPOSRegistry.EnumerateLineDisplays() { return Enumerate("LineDisplay", ((IOPOSRegistry)this).GetLineDisplay); }
		ILineDisplayRegistration IOPOSRegistry.GetLineDisplay(string deviceName) { return Factory.I.New_LineDisplayRegistration(false, false, deviceName, printerConnection); }
		ILineDisplayRegistration IOPOSRegistry.AddLineDisplay(string deviceName, bool overwriteExisting) { return Factory.I.New_LineDisplayRegistration(true, overwriteExisting, deviceName, printerConnection); }
		void IOPOSRegistry.DeleteLineDisplay(string deviceName) { DeleteLineDisplay(deviceName); }

		string[] IOPOSRegistry.RegisteredToneIndicators { get { return Registered("ToneIndicator"); } }
		bool IOPOSRegistry.IsToneIndicatorDeviceRegistered(string deviceName) { return IsRegistered("ToneIndicator", deviceName); }
		IToneIndicatorRegistration[] IOPOSRegistry.EnumerateToneIndicators() { return Enumerate("ToneIndicator", ((IOPOSRegistry)this).GetToneIndicator); }
		IToneIndicatorRegistration IOPOSRegistry.GetToneIndicator(string deviceName) { return Factory.I.New_ToneIndicatorRegistration(false, false, deviceName, printerConnection); }
		IToneIndicatorRegistration IOPOSRegistry.AddToneIndicator(string deviceName, bool overwriteExisting) { return Factory.I.New_ToneIndicatorRegistration(true, overwriteExisting, deviceName, printerConnection); }
		void IOPOSRegistry.DeleteToneIndicator(string deviceName) { DeleteToneIndicator(deviceName); }
	}
}

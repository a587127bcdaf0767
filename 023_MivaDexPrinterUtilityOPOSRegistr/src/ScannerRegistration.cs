/*
 * Keeps one scanner device's registration in the local machine registry. The registration is a
 * subkey named after the device that holds service and connection settings, plus logical-name
 * values in the parent Scanner key whose data is the device name. The constructor either loads an
 * existing subkey and checks it against the printer connection's current model, interface,
 * emulation and port, or creates the subkey, first deleting an old one and its logical names if
 * asked to. Settings live in the values Hashtable between construction and SaveRegistration.
 * TimeOut and ResetDefaults change only that table, so nothing reaches the registry until
 * SaveRegistration runs.
 */
using System;
using System.Collections;
using MivaDex.Helpers.Registry;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using Microsoft.Win32;
using System.Collections.Generic;


namespace MivaDex.PrinterUtility.OPOSRegistryFn
{

	/// <summary>
	/// Once construction succeeds, values is filled and matches what is stored in the device
	/// subkey.
	/// </summary>
	internal class ScannerRegistration
		:IScannerRegistration
	{
		/// <summary>
		/// Used as the name of the device subkey and as the data of each logical-name value, which
		/// is how GetLogicalNames and CreateRegistration find the names that belong to this device.
		/// </summary>
		private string deviceName;

		IPrinterConnection printerConnection;

		IRegistryPlumber registryPlumber;
		/// <summary>
		/// String settings for the device subkey, keyed by value name. The "" key is the key's
		/// default value. Only LoadRegistration and CreateRegistration assign the table.
		/// </summary>
		Hashtable values;

		/// <summary>
		/// addRequest picks creating over loading, and overwriteExisting is only read when
		/// creating. Either path can throw, and then no object is returned.
		/// </summary>
		public ScannerRegistration(string _deviceName, IPrinterConnection _printerConnection, bool addRequest, bool overwriteExisting)
		{
			deviceName = _deviceName;
			printerConnection = _printerConnection;
			registryPlumber = Helpers.Registry.Factory.I.New_RegistryPlumber();

			//if this is not a new registration request, read the
			//registration
			if (!addRequest)
			{
				LoadRegistration();
			}
			else
			{
				CreateRegistration(overwriteExisting);
			}

			return;
		}

		/// <summary>
		/// Compares each value's data with deviceName by exact, case-sensitive string equality.
		/// Names come back in Hashtable enumeration order, which is not sorted. If no name matches,
		/// the result is an empty array.
		/// </summary>
		string[] IScannerRegistration.GetLogicalNames()
		{
			//get all logical names
			Hashtable logicalNames = registryPlumber.ReadKeyValues(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\Scanner", RegistryValueKind.String);

			List<string> deviceLogicalNames = new List<string>();

			//Collect all logical names with a matching device name
			foreach (var logicalName in logicalNames.Keys)
			{
				if ((string)logicalNames[logicalName] == deviceName)
				{
					deviceLogicalNames.Add((string)logicalName);
				}
			}
			return deviceLogicalNames.ToArray();
		}

		/// <summary>
		/// Checks for an existing value by reading it and treats an IOException from that read as
		/// meaning the name is free. Any other exception passes to the caller.
		/// </summary>
		void IScannerRegistration.AddLogicalName(string logicalName)
		{
			bool nameExists = false;
			//see if this logical name is already registered
			try
			{
				registryPlumber.ReadKeyValue(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\Scanner", logicalName, RegistryValueKind.String);
				nameExists = true;
			}
			catch (System.IO.IOException) { }

			// A name that is already present throws ArgumentException, even when it already points
			// to this same device.
			if (nameExists)
			{
				throw new ArgumentException();
			}
			else
			{
				registryPlumber.WriteKeyValue(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\Scanner", logicalName, deviceName, RegistryValueKind.String);
			}
		}

		/// <summary>
		/// Removes the value whatever device its data names, so it can also remove another device's
		/// logical name.
		/// </summary>
		void IScannerRegistration.DeleteLogicalName(string logicalName)
		{
			registryPlumber.DeleteKeyValue(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\Scanner", logicalName);
		}

		string IScannerRegistration.DeviceName
		{
			get
			{
				return deviceName;
			}
		}

		/// <summary>
		/// The getter parses the stored string and throws if Timeout is missing or is not an
		/// unsigned number.
		/// </summary>
		uint IScannerRegistration.TimeOut
		{
			get
			{
				return UInt32.Parse((string)values["Timeout"]);
			}
			set
			{
				// The accepted range is 200 to 30000 inclusive: 199 throws, 200 is stored as
				// "200". The new value stays in memory until SaveRegistration.
				if (value < 200 || value > 30000) { throw new Exception(); }
				values["Timeout"] = value.ToString();
			}
		}

		void IScannerRegistration.SaveRegistration()
		{
			SaveRegistration();
		}

		#region Methods


		/// <summary>
		/// Overwrites only Model, Description and Timeout in the in-memory table and keeps every
		/// other entry. Timeout gets the same 10000 that CreateRegistration writes.
		/// </summary>
		void IScannerRegistration.ResetDefaults()
		{
			PrinterModel m = printerConnection.PrinterModel;
			InterfaceType i = printerConnection.InterfaceType;
			// These use TargetDevice.Scanner, the same mapping CreateRegistration and
			// LoadRegistration use.
			values["Model"] = OPOSValues.MapModel(m, i, TargetDevice.Scanner);
			values["Description"] = "DALTEREL " + OPOSValues.MapModel(m, i, TargetDevice.Scanner) + " OPOS Scanner";
			values["Timeout"] = "10000";
		}


		/// <summary>
		/// Writes every entry in values as a string value under the device subkey.
		/// </summary>
		private void SaveRegistration()
		{
			registryPlumber.WriteKeyValues(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\Scanner\" + deviceName, values, RegistryValueKind.String);
		}

		/// <summary>
		/// When the subkey exists and overwriteExisting is true, it deletes the subkey and every
		/// logical name whose data is this device name, so no name is left pointing at a deleted
		/// device. When overwriteExisting is false, it throws NameAlreadyRegisteredException with
		/// the names of the existing device subkeys.
		/// </summary>
		private void CreateRegistration(bool overwriteExisting)
		{

			if (registryPlumber.DoesKeyExist(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\Scanner\" + deviceName))
			{
				if (overwriteExisting)
				{
					registryPlumber.DeleteKey(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\Scanner\" + deviceName);

					Hashtable logicalNames = registryPlumber.ReadKeyValues(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\Scanner", RegistryValueKind.String);

					foreach (DictionaryEntry logicalName in logicalNames)
					{
						if (deviceName == (string)logicalName.Value)
						{
							registryPlumber.DeleteKeyValue(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\Scanner", (string)logicalName.Key);
						}
					}
				}
				else
				{
					string[] deviceNames = registryPlumber.GetSubKeyNames(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\Scanner");
					throw new NameAlreadyRegisteredException(deviceName, deviceNames);
				}
			}

			registryPlumber.CreateKey(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\Scanner\" + deviceName);

			PrinterModel m = printerConnection.PrinterModel;
			InterfaceType i = printerConnection.InterfaceType;
			PrinterEmulation e = printerConnection.PrinterEmulation;
			string portName = printerConnection.PortName;
			string portSettings = printerConnection.PortSettings;

			// Starts from a new table, so no entry from a deleted subkey carries over.
			values = new Hashtable();

			values[""] = "DALTEREL.OPOSScanner.Service.2009";
			values["Service"] = "ScannerSO.dll";
			values["Version"] = "1.13";

			values["DeviceClass"] = "1";
			values["Model"] = OPOSValues.MapModel(m, i, TargetDevice.Scanner);
			values["Description"] = "DALTEREL " + OPOSValues.MapModel(m, i, TargetDevice.Scanner) + " OPOS Scanner";

			// Any emulation other than StarLine or StarGraphic leaves Emulation out of the table.
			if (e == PrinterEmulation.StarLine) { values["Emulation"] = "1"; }
			else if (e == PrinterEmulation.StarGraphic) { values["Emulation"] = "2"; }
			
				// Branch order matters. A USB port name starting with "USBPRN:" must be caught
				// before the general USB branches, or it would get 256 or 512 instead of 64 or
				// 128. Lan matches any emulation. For example, Serial with StarGraphic gives
				// Interface "4". If no branch matches, Interface, Port and the serial fields are
				// left out and only Timeout follows.
				if (i == InterfaceType.Serial && e == PrinterEmulation.StarLine)
				{
					values["Interface"] = "1";
					values["Port"] = OPOSValues.MapSerialPort(portName);
					values["Baud"] = OPOSValues.MapSerialBaudRate(portSettings);
					values["Parity"] = OPOSValues.MapSerialParity(portSettings);
					values["Data"] = OPOSValues.MapSerialDataBits(portSettings);
					values["Stop"] = OPOSValues.MapSerialStopBits(portSettings);
					values["FlowControl"] = OPOSValues.MapSerialFlowControl(portSettings);
				}
				else if (i == InterfaceType.Serial && e == PrinterEmulation.StarGraphic)
				{
					values["Interface"] = "4";
					values["Port"] = OPOSValues.MapSerialPort(portName);
					values["Baud"] = OPOSValues.MapSerialBaudRate(portSettings);
					values["Parity"] = OPOSValues.MapSerialParity(portSettings);
					values["Data"] = OPOSValues.MapSerialDataBits(portSettings);
					values["Stop"] = OPOSValues.MapSerialStopBits(portSettings);
					values["FlowControl"] = OPOSValues.MapSerialFlowControl(portSettings);
				}
				//Parallel Types
				else if (i == InterfaceType.Parallel && e == PrinterEmulation.StarLine)
				{
					values["Interface"] = "16";
					values["Port"] = OPOSValues.MapParallelPort(portName);
					// Only the serial branches derive these fields from portSettings; every other
					// interface writes the same fixed set.
					values["Baud"] = "9600";
					values["Parity"] = "0";
					values["Data"] = "1";
					values["Stop"] = "0";
					values["FlowControl"] = "1";
				}
				else if (i == InterfaceType.Parallel && e == PrinterEmulation.StarGraphic)
				{
					values["Interface"] = "32";
					values["Port"] = OPOSValues.MapParallelPort(portName);
					values["Baud"] = "9600";
					values["Parity"] = "0";
					values["Data"] = "1";
					values["Stop"] = "0";
					values["FlowControl"] = "1";
				}
				//USB Types
				else if (i == InterfaceType.Usb && portName.StartsWith("USBPRN:") && e == PrinterEmulation.StarLine)
				{
					values["Interface"] = "64";
					values["Port"] = OPOSValues.MapUSBPrnPort(portName);
					values["Baud"] = "9600";
					values["Parity"] = "0";
					values["Data"] = "1";
					values["Stop"] = "0";
					values["FlowControl"] = "1";
				}
				else if (i == InterfaceType.Usb && portName.StartsWith("USBPRN:") && e == PrinterEmulation.StarGraphic)
				{
					values["Interface"] = "128";
					values["Port"] = OPOSValues.MapUSBPrnPort(portName);
					values["Baud"] = "9600";
					values["Parity"] = "0";
					values["Data"] = "1";
					values["Stop"] = "0";
					values["FlowControl"] = "1";
				}
				else if (i == InterfaceType.Usb && e == PrinterEmulation.StarLine)
				{
					values["Interface"] = "256";
					values["Port"] = OPOSValues.MapUSBVenPort(portName);
					values["Baud"] = "9600";
					values["Parity"] = "0";
					values["Data"] = "1";
					values["Stop"] = "0";
					values["FlowControl"] = "1";
				}
				else if (i == InterfaceType.Usb && e == PrinterEmulation.StarGraphic)
				{
					values["Interface"] = "512";
					values["Port"] = OPOSValues.MapUSBVenPort(portName);
					values["Baud"] = "9600";
					values["Parity"] = "0";
					values["Data"] = "1";
					values["Stop"] = "0";
					values["FlowControl"] = "1";
				}
				//Ethernet types
				else if (i == InterfaceType.Lan)
				{
					values["Interface"] = "1024";
					values["Port"] = OPOSValues.MapIPAddress(portName);
					values["Baud"] = "9600";
					values["Parity"] = "0";
					values["Data"] = "1";
					values["Stop"] = "0";
					values["FlowControl"] = "1";
				}
				//Bluetooth types
				else if (i == InterfaceType.Bluetooth && e == PrinterEmulation.StarLine)
				{
					values["Interface"] = "65536";
					values["Port"] = OPOSValues.MapBluetoothPort(portName);
					values["Baud"] = "9600";
					values["Parity"] = "0";
					values["Data"] = "1";
					values["Stop"] = "0";
					values["FlowControl"] = "1";
				}
				else if (i == InterfaceType.Bluetooth && e == PrinterEmulation.StarGraphic)
				{
					values["Interface"] = "131072";
					values["Port"] = OPOSValues.MapBluetoothPort(portName);
					values["Baud"] = "9600";
					values["Parity"] = "0";
					values["Data"] = "1";
					values["Stop"] = "0";
					values["FlowControl"] = "1";
				}

			// 10000 lies inside the 200 to 30000 range that the TimeOut setter and
			// LoadRegistration enforce.
			values["Timeout"] = "10000";

			registryPlumber.WriteKeyValues(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\Scanner\" + deviceName, values, RegistryValueKind.String);
		}

		/// <summary>
		/// Reads the subkey and then rebuilds the expected entries from the current connection with
		/// the same branch table as CreateRegistration. Any difference throws a plain Exception, so
		/// this registration only loads while the connection still describes the same device
		/// settings.
		/// </summary>
		private void LoadRegistration()
		{
			values = registryPlumber.ReadKeyValues(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\Scanner\" + deviceName, RegistryValueKind.String);

			PrinterModel m = printerConnection.PrinterModel;
			InterfaceType i = printerConnection.InterfaceType;
			PrinterEmulation e = printerConnection.PrinterEmulation;
			string portName = printerConnection.PortName;
			string portSettings = printerConnection.PortSettings;

			if ((string)values[""] != "DALTEREL.OPOSScanner.Service.2009") { throw new Exception(); }
			if ((string)values["Service"] != "ScannerSO.dll") { throw new Exception(); }
			if ((string)values["Version"] != "1.13") { throw new Exception(); }
			// For SP700 and SP742, Model and Description are not compared.
			if (m != PrinterModel.SP700 && m != PrinterModel.SP742)
			{
				if ((string)values["Model"] != OPOSValues.MapModel(m, i, TargetDevice.Scanner)) { throw new Exception(); }
				if ((string)values["Description"] != "DALTEREL " + OPOSValues.MapModel(m, i, TargetDevice.Scanner) + " OPOS Scanner") { throw new Exception(); }
			}

			// When the emulation matches neither branch, emul stays null. A missing Hashtable
			// entry also reads as null, so the check below passes only when Emulation is absent
			// from the stored values.
			string emul = null;
			if (e == PrinterEmulation.StarLine) { emul = "1"; }
			else if (e == PrinterEmulation.StarGraphic) { emul = "2"; }

			string inter = null;
			string port = null;
			string baud = null;
			string pari = null;
			string data = null;
			string stop = null;
			string flow = null;

				if (i == InterfaceType.Serial && e == PrinterEmulation.StarLine)
				{
					inter = "1";
					port = OPOSValues.MapSerialPort(portName);
					baud = OPOSValues.MapSerialBaudRate(portSettings);
					pari = OPOSValues.MapSerialParity(portSettings);
					data = OPOSValues.MapSerialDataBits(portSettings);
					stop = OPOSValues.MapSerialStopBits(portSettings);
					flow = OPOSValues.MapSerialFlowControl(portSettings);
				}
				else if (i == InterfaceType.Serial && e == PrinterEmulation.StarGraphic)
				{
					inter = "4";
					port = OPOSValues.MapSerialPort(portName);
					baud = OPOSValues.MapSerialBaudRate(portSettings);
					pari = OPOSValues.MapSerialParity(portSettings);
					data = OPOSValues.MapSerialDataBits(portSettings);
					stop = OPOSValues.MapSerialStopBits(portSettings);
					flow = OPOSValues.MapSerialFlowControl(portSettings);
				}
				//Parallel Types
				else if (i == InterfaceType.Parallel && e == PrinterEmulation.StarLine)
				{
					inter = "16";
					port = OPOSValues.MapParallelPort(portName);
					baud = "9600";
					pari = "0";
					data = "1";
					stop = "0";
				}
				else if (i == InterfaceType.Parallel && e == PrinterEmulation.StarGraphic)
				{
					inter = "32";
					port = OPOSValues.MapParallelPort(portName);
					baud = "9600";
					pari = "0";
					data = "1";
					stop = "0";
				}
				//USB Types
				else if (i == InterfaceType.Usb && portName.StartsWith("USBPRN:") && e == PrinterEmulation.StarLine)
				{
					inter = "64";
					port = OPOSValues.MapUSBPrnPort(portName);
					baud = "9600";
					pari = "0";
					data = "1";
					stop = "0";
				}
				else if (i == InterfaceType.Usb && portName.StartsWith("USBPRN:") && e == PrinterEmulation.StarGraphic)
				{
					inter = "128";
					port = OPOSValues.MapUSBPrnPort(portName);
					baud = "9600";
					pari = "0";
					data = "1";
					stop = "0";
				}
				else if (i == InterfaceType.Usb && e == PrinterEmulation.StarLine)
				{
					inter = "256";
					port = OPOSValues.MapUSBVenPort(portName);
					baud = "9600";
					pari = "0";
					data = "1";
					stop = "0";
				}
				else if (i == InterfaceType.Usb && e == PrinterEmulation.StarGraphic)
				{
					inter = "512";
					port = OPOSValues.MapUSBVenPort(portName);
					baud = "9600";
					pari = "0";
					data = "1";
					stop = "0";
				}
				//Ethernet types
				else if (i == InterfaceType.Lan)
				{
					inter = "1024";
					port = OPOSValues.MapIPAddress(portName);
					baud = "9600";
					pari = "0";
					data = "1";
					stop = "0";
				}
				//Bluetooth types
				else if (i == InterfaceType.Bluetooth && e == PrinterEmulation.StarLine)
				{
					inter = "65536";
					port = OPOSValues.MapBluetoothPort(portName);
					baud = "9600";
					pari = "0";
					data = "1";
					stop = "0";
				}
				else if (i == InterfaceType.Bluetooth && e == PrinterEmulation.StarGraphic)
				{
					inter = "131072";
					port = OPOSValues.MapBluetoothPort(portName);
					baud = "9600";
					pari = "0";
					data = "1";
					stop = "0";
				}


			// String != compares by value, and a null expected value matches only a missing entry.
			// For example, an unmatched interface leaves inter null, so a stored Interface "1"
			// fails the check.
			if ((string)values["Emulation"] != emul) { throw new Exception(); }
			if ((string)values["Interface"] != inter) { throw new Exception(); }
			if ((string)values["Port"] != port) { throw new Exception(); }
			if ((string)values["Baud"] != baud) { throw new Exception(); }
			if ((string)values["Parity"] != pari) { throw new Exception(); }
			if ((string)values["Data"] != data) { throw new Exception(); }
			if ((string)values["Stop"] != stop) { throw new Exception(); }

			//flow control is not checked.

			int timeOut = Int32.Parse((string)values["Timeout"]);
			// Int32.Parse throws if Timeout is missing or not numeric. The range is the same 200
			// to 30000 that the TimeOut setter enforces.
			if (timeOut < 200 || timeOut > 30000) { throw new Exception(); }

			return;
		}

		#endregion Methods





	}
}

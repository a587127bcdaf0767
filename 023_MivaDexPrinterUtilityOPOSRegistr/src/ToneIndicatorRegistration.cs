/*
 * Keeps the OPOS ToneIndicator registry entries for one device under HKEY_LOCAL_MACHINE in step
 * with a printer connection. The constructor either builds a new device subkey from the
 * connection's model, interface, emulation and port settings, or loads an existing subkey and
 * checks it against the values that the same connection would produce now. After construction the
 * device's settings live in an in-memory table. The Timeout setter and ResetDefaults change only
 * that table, and SaveRegistration writes it back. Logical names are stored as values of the
 * shared ToneIndicator key, each one mapping to a device name, and are read, added and removed
 * directly in the registry.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Win32;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.Helpers.Registry;

namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
	/// <summary>
	/// Instances are only usable when the constructor returns, because both load and create throw
	/// on a conflict or a mismatch; the values table is therefore never null afterwards.
	/// </summary>
	internal class ToneIndicatorRegistration : IToneIndicatorRegistration
	{
		/// <summary>
		/// Name of the device subkey under ToneIndicator, and also the data that every logical name
		/// for this device points to.
		/// </summary>
		private string deviceName;
		/// <summary>
		/// Source of model, interface, emulation and port details; it is queried again on each
		/// create, load and reset rather than cached.
		/// </summary>
		private IPrinterConnection printerConnection;

		/// <summary>
		/// Does all registry access; the error behaviour of its read and delete calls determines
		/// how missing keys and values surface here.
		/// </summary>
		IRegistryPlumber	registryPlumber;

		/// <summary>
		/// Working copy of the device subkey's string values, keyed by value name, with the empty
		/// name standing for the key's default value.
		/// </summary>
		private Hashtable values;

		//========================================
		// Construction
		//
		//========================================
		public ToneIndicatorRegistration(string _deviceName, IPrinterConnection _printerConnection, bool addRequest, bool overwriteExisting)
		{
			deviceName = _deviceName;

			this.printerConnection = _printerConnection;

			this.registryPlumber = Helpers.Registry.Factory.I.New_RegistryPlumber();

			// Loading validates an existing entry and throws if it does not match; adding writes a
			// complete new entry at once, so the registry already holds it when construction
			// finishes.
			if (!addRequest)
			{
				LoadRegistration();
			}
			else
			{
				CreateRegistration(overwriteExisting);
			}
		}

		//========================================
		// IToneIndicatorRegistration members
		//
		//========================================
		string[] IToneIndicatorRegistration.GetLogicalNames()
		{
			// Every value under the shared ToneIndicator key is a logical name whose data is a
			// device name, unlike the per-device subkeys beneath it.
			Hashtable deviceInstances = registryPlumber.ReadKeyValues(Microsoft.Win32.Registry.LocalMachine,
				"SOFTWARE\\OLEforRetail\\ServiceOPOS\\ToneIndicator", RegistryValueKind.String);

			List<string> logicalNames = new List<string>();

			foreach (object key in deviceInstances.Keys)
			{
				// A logical name is returned only if its data equals this device name exactly;
				// names that point to other devices are left out.
				if ((string)deviceInstances[key] == deviceName)
				{
					logicalNames.Add((string)key);
				}
			}

			// Returns an empty array when no logical name points to this device.
			return logicalNames.ToArray();
		}

		void IToneIndicatorRegistration.AddLogicalName(string logicalName)
		{

			bool found = false;

			// A successful read means the name is already in use. An IOException is taken to mean
			// it is absent, and any other exception propagates.
			try
			{
				registryPlumber.ReadKeyValue(Microsoft.Win32.Registry.LocalMachine,
					"SOFTWARE\\OLEforRetail\\ServiceOPOS\\ToneIndicator", logicalName, RegistryValueKind.String);

				found = true;
			}
			catch (System.IO.IOException) { }

			// The name is rejected even when it already points to this same device, so re-adding
			// an existing name always throws.
			if (found)
			{
				throw new System.ArgumentException();
			}

			// Writes the logical name with this device name as its data, making it visible to
			// GetLogicalNames.
			registryPlumber.WriteKeyValue(Microsoft.Win32.Registry.LocalMachine,
				"SOFTWARE\\OLEforRetail\\ServiceOPOS\\ToneIndicator", logicalName, deviceName, RegistryValueKind.String);
		}

		void IToneIndicatorRegistration.DeleteLogicalName(string logicalName)
		{
			// Removes the named value regardless of which device it points to.
			registryPlumber.DeleteKeyValue(Microsoft.Win32.Registry.LocalMachine,
				"SOFTWARE\\OLEforRetail\\ServiceOPOS\\ToneIndicator", logicalName);
		}

		string IToneIndicatorRegistration.DeviceName
		{
			get	{return deviceName;}
		}

		uint IToneIndicatorRegistration.TimeOut
		{
			// Parses the in-memory value, not the registry. A missing "Timeout" entry makes
			// uint.Parse throw.
			get { return uint.Parse((string)values["Timeout"]); }
			set 
			{ 
				// Accepts 200 to 30000 inclusive, the same range LoadRegistration requires. For
				// example, 150 throws, while 200 is stored as "200".
				if (value < 200 || value > 30000)
				{
					throw new System.Exception();
				}

				// Only the in-memory table changes; SaveRegistration must be called to persist it.
				values["Timeout"] = value.ToString();
			}
		}


		void IToneIndicatorRegistration.SaveRegistration()
		{
			// Explicit interface member forwarding to the private method so that both share one
			// write path.
			SaveRegistration();
		}

		void IToneIndicatorRegistration.ResetDefaults()
		{
			// Recomputes only Model, Description and Timeout from the current connection;
			// interface, port and emulation values are kept as loaded or created.
			PrinterModel		printerModel		= printerConnection.PrinterModel;
			InterfaceType		interfaceType		= printerConnection.InterfaceType;

			// Model and Description are derived from the same mapping as in CreateRegistration and
			// LoadRegistration, so a reset followed by a save passes the load check for non-BSC10
			// models.
			values["Model"] = OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.ToneIndicator);
			values["Description"] = "DALTEREL " + OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.ToneIndicator) + " OPOS ToneIndicator";
			// Matches the default that CreateRegistration writes; nothing reaches the registry
			// until SaveRegistration.
			values["Timeout"] = "10000";
		}

		
		//====================================
		// private members
		//
		//====================================
		private void SaveRegistration()
		{
			// Writes every entry in the table to the device subkey. Entries that are not in the
			// table are not written here.
			registryPlumber.WriteKeyValues(Microsoft.Win32.Registry.LocalMachine, "SOFTWARE\\OLEforRetail\\ServiceOPOS\\ToneIndicator\\" + deviceName, values, RegistryValueKind.String);
		}



		/// <summary>
		/// Create a new registration for this device.
		/// </summary>
		private void CreateRegistration(bool overwriteExisting)
		{
			// Connection details are read once, and the branches below choose the interface and
			// port values from them.
			PrinterModel		printerModel		= printerConnection.PrinterModel;
			InterfaceType		interfaceType		= printerConnection.InterfaceType;
			PrinterEmulation	printerEmulation	= printerConnection.PrinterEmulation;
			string				portName			= printerConnection.PortName;
			string				portSettings		= printerConnection.PortSettings;

			// An existing subkey is either replaced together with its logical names, or reported
			// as a conflict.
			if (registryPlumber.DoesKeyExist(Microsoft.Win32.Registry.LocalMachine,
				"SOFTWARE\\OLEforRetail\\ServiceOPOS\\ToneIndicator\\" + deviceName))
			{
				// The old subkey is deleted first, and then every logical name whose data is this
				// device name, so no logical name is left pointing at a device whose settings are
				// being rebuilt.
				if (overwriteExisting)
				{
					// delete key

					registryPlumber.DeleteKey(Microsoft.Win32.Registry.LocalMachine,
						"SOFTWARE\\OLEforRetail\\ServiceOPOS\\ToneIndicator\\" + deviceName);

					// delete logical names
					foreach (DictionaryEntry logicalName in 
						registryPlumber.ReadKeyValues(Microsoft.Win32.Registry.LocalMachine,
						"SOFTWARE\\OLEforRetail\\ServiceOPOS\\ToneIndicator", RegistryValueKind.String))
					{
						// Only names mapped to this device are removed; names for other devices
						// remain.
						if (deviceName == (string)logicalName.Value)
						{
							registryPlumber.DeleteKeyValue(Microsoft.Win32.Registry.LocalMachine,
								"SOFTWARE\\OLEforRetail\\ServiceOPOS\\ToneIndicator", (string)logicalName.Key);
						}
					}
				}
				else
				{
					// The exception carries the names of all device subkeys currently under
					// ToneIndicator, not only this one.
					string[] existingNames = registryPlumber.GetSubKeyNames(Microsoft.Win32.Registry.LocalMachine, "SOFTWARE\\OLEforRetail\\ServiceOPOS\\ToneIndicator");
					throw new NameAlreadyRegisteredException(deviceName, existingNames);
				}
			}

			// The key is created before the values are assembled, and all values are written
			// together at the end.
			registryPlumber.CreateKey(Microsoft.Win32.Registry.LocalMachine,
				"SOFTWARE\\OLEforRetail\\ServiceOPOS\\ToneIndicator\\" + deviceName);

			// Starts a fresh table, so nothing from an earlier registration carries over.
			values = new Hashtable();

			// The empty name sets the key's default value. It is one of the header values that
			// LoadRegistration checks exactly.
			values[""] = "DALTEREL.OPOSToneIndicator.Service.2018";
			values["Service"] = "ToneIndicatorSO.dll";
			values["Version"] = "1.13";
			values["DeviceClass"] = "1";
			values["Model"] = OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.ToneIndicator);
			values["Description"] = "DALTEREL " + OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.ToneIndicator) + " OPOS ToneIndicator";

			// An emulation other than the two listed leaves no "Emulation" entry.
			if (printerEmulation == PrinterEmulation.StarNativeMode) values["Emulation"] = "1";
			else if (printerEmulation == PrinterEmulation.WindowsMode) values["Emulation"] = "2";


			// interface, port name, etc.

			if ((interfaceType == InterfaceType.Serial) && (printerEmulation == PrinterEmulation.StarNativeMode))
			{
				// Serial entries take every port field from the connection's port settings through
				// the serial mapping helpers, while all other interfaces write fixed serial
				// fields.
				values["Interface"] = "1";

				values["Port"] = OPOSValues.MapSerialPort(portName);
				values["Baud"] = OPOSValues.MapSerialBaudRate(portSettings);
				values["Parity"] = OPOSValues.MapSerialParity(portSettings);
				values["Data"] = OPOSValues.MapSerialDataBits(portSettings);
				values["Stop"] = OPOSValues.MapSerialStopBits(portSettings);
				values["FlowControl"] = OPOSValues.MapSerialFlowControl(portSettings);
			}
			else if ((interfaceType == InterfaceType.Serial) && (printerEmulation == PrinterEmulation.WindowsMode))
			{
				values["Interface"] = "4";

				values["Port"] = OPOSValues.MapSerialPort(portName);
				values["Baud"] = OPOSValues.MapSerialBaudRate(portSettings);
				values["Parity"] = OPOSValues.MapSerialParity(portSettings);
				values["Data"] = OPOSValues.MapSerialDataBits(portSettings);
				values["Stop"] = OPOSValues.MapSerialStopBits(portSettings);
				values["FlowControl"] = OPOSValues.MapSerialFlowControl(portSettings);
			}
			else if ((interfaceType == InterfaceType.Parallel) && (printerEmulation == PrinterEmulation.StarNativeMode))
			{
				values["Interface"] = "16";

				values["Port"] = OPOSValues.MapParallelPort(portName);
				values["Baud"] = "9600";
				values["Parity"] = "0";
				values["Data"] = "1";
				values["Stop"] = "0";
				values["FlowControl"] = "1";
			}
			else if ((interfaceType == InterfaceType.Parallel) && (printerEmulation == PrinterEmulation.WindowsMode))
			{
				values["Interface"] = "32";

				values["Port"] = OPOSValues.MapParallelPort(portName);
				values["Baud"] = "9600";
				values["Parity"] = "0";
				values["Data"] = "1";
				values["Stop"] = "0";
				values["FlowControl"] = "1";
			}
			else if ((interfaceType == InterfaceType.USB) && (portName.StartsWith("USBPRN:")) && (printerEmulation == PrinterEmulation.StarNativeMode))
			{
				// The two "USBPRN:" branches must come before the general USB branches, which
				// would otherwise also match these ports. The prefix test is case-sensitive, and a
				// null port name throws here for USB connections.
				values["Interface"] = "64";

				values["Port"] = OPOSValues.MapUSBPrnPort(portName);
				values["Baud"] = "9600";
				values["Parity"] = "0";
				values["Data"] = "1";
				values["Stop"] = "0";
				values["FlowControl"] = "1";
			}
			else if ((interfaceType == InterfaceType.USB) && (portName.StartsWith("USBPRN:")) && (printerEmulation == PrinterEmulation.WindowsMode))
			{
				values["Interface"] = "128";

				values["Port"] = OPOSValues.MapUSBPrnPort(portName);
				values["Baud"] = "9600";
				values["Parity"] = "0";
				values["Data"] = "1";
				values["Stop"] = "0";
				values["FlowControl"] = "1";
			}
			else if ((interfaceType == InterfaceType.USB) && (printerEmulation == PrinterEmulation.StarNativeMode))
			{
				// USB ports without the "USBPRN:" prefix use the other USB port mapping.
				values["Interface"] = "256";

				values["Port"] = OPOSValues.MapUSBVenPort(portName);
				values["Baud"] = "9600";
				values["Parity"] = "0";
				values["Data"] = "1";
				values["Stop"] = "0";
				values["FlowControl"] = "1";
			}
			else if ((interfaceType == InterfaceType.USB) && (printerEmulation == PrinterEmulation.WindowsMode))
			{
				values["Interface"] = "512";

				values["Port"] = OPOSValues.MapUSBVenPort(portName);
				values["Baud"] = "9600";
				values["Parity"] = "0";
				values["Data"] = "1";
				values["Stop"] = "0";
				values["FlowControl"] = "1";
			}
			else if (interfaceType == InterfaceType.Ethernet)
			{
				// Ethernet is chosen regardless of emulation, so it has a single interface code.
				values["Interface"] = "1024";

				values["Port"] = OPOSValues.MapIPAddress(portName);
				values["Baud"] = "9600";
				values["Parity"] = "0";
				values["Data"] = "1";
				values["Stop"] = "0";
				values["FlowControl"] = "1";
			}
			else if ((interfaceType == InterfaceType.Bluetooth) && (printerEmulation == PrinterEmulation.StarNativeMode))
			{
				// For Bluetooth, as for the other non-serial interfaces, the serial fields are
				// fixed values written only so the entry is complete.
				values["Interface"] = "65536";
				values["Port"] = OPOSValues.MapBluetoothPort(portName);

				values["Baud"] = "9600";
				values["Parity"] = "0";
				values["Data"] = "1";
				values["Stop"] = "0";
				values["FlowControl"] = "1";
			}
			else if ((interfaceType == InterfaceType.Bluetooth) && (printerEmulation == PrinterEmulation.WindowsMode))
			{
				values["Interface"] = "131072";
				values["Port"] = OPOSValues.MapBluetoothPort(portName);

				values["Baud"] = "9600";
				values["Parity"] = "0";
				values["Data"] = "1";
				values["Stop"] = "0";
				values["FlowControl"] = "1";
			}

			// If no branch above matched, the entry is written without any interface or port
			// values; the timeout is still set.
			values["Timeout"] = "10000";

			// The same write as SaveRegistration, so the in-memory table and the registry agree
			// when construction finishes.
			registryPlumber.WriteKeyValues(Microsoft.Win32.Registry.LocalMachine,
				"SOFTWARE\\OLEforRetail\\ServiceOPOS\\ToneIndicator\\" + deviceName, values, RegistryValueKind.String);
		}

		/// <summary>
		/// Load an existing registration into memory.
		/// </summary>
		private void LoadRegistration()
		{
			// The table is filled before validation. If the checks below throw, the constructor
			// fails and the table is never used.
			values = registryPlumber.ReadKeyValues(Microsoft.Win32.Registry.LocalMachine,
				"SOFTWARE\\OLEforRetail\\ServiceOPOS\\ToneIndicator\\" + deviceName, RegistryValueKind.String);

			PrinterModel		printerModel		= printerConnection.PrinterModel;
			InterfaceType		interfaceType		= printerConnection.InterfaceType;
			PrinterEmulation	printerEmulation	= printerConnection.PrinterEmulation;
			string				portName			= printerConnection.PortName;
			string				portSettings		= printerConnection.PortSettings;

			// The header values must equal those written by CreateRegistration. For the BSC10
			// model the Model and Description comparison is skipped, so a BSC10 entry passes with
			// any values there.
			if (((string)values[""] == "DALTEREL.OPOSToneIndicator.Service.2018") &&
				((string)values["Service"] == "ToneIndicatorSO.dll") &&
				((string)values["Version"] == "1.13") &&
				((printerModel == PrinterModel.BSC10) ||
				(((string)values["Model"] == OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.ToneIndicator)) &&
				((string)values["Description"] == "DALTEREL " + OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.ToneIndicator) + " OPOS ToneIndicator"))))
			{
				// The expected values are built with the same branch order as CreateRegistration,
				// so a freshly created entry for an unchanged connection passes the check.
				string expectedEmulation = null;
				if (printerEmulation == PrinterEmulation.StarNativeMode) expectedEmulation = "1";
				else if (printerEmulation == PrinterEmulation.WindowsMode) expectedEmulation = "2";

				string expectedInterface = null;
				string expectedPort = null;
				string expectedBaud = null;
				string expectedParity = null;
				string expectedData = null;
				string expectedStop = null;
				string expectedFlow = null;

				// If no branch matches, every expected value stays null, and the comparison below
				// then passes only when those entries are missing from the registry.
				if ((interfaceType == InterfaceType.Serial) && (printerEmulation == PrinterEmulation.StarNativeMode))
				{
					expectedInterface = "1";

					expectedPort = OPOSValues.MapSerialPort(portName);
					expectedBaud = OPOSValues.MapSerialBaudRate(portSettings);
					expectedParity = OPOSValues.MapSerialParity(portSettings);
					expectedData = OPOSValues.MapSerialDataBits(portSettings);
					expectedStop = OPOSValues.MapSerialStopBits(portSettings);
					expectedFlow = OPOSValues.MapSerialFlowControl(portSettings);
				}
				else if ((interfaceType == InterfaceType.Serial) && (printerEmulation == PrinterEmulation.WindowsMode))
				{
					expectedInterface = "4";

					expectedPort = OPOSValues.MapSerialPort(portName);
					expectedBaud = OPOSValues.MapSerialBaudRate(portSettings);
					expectedParity = OPOSValues.MapSerialParity(portSettings);
					expectedData = OPOSValues.MapSerialDataBits(portSettings);
					expectedStop = OPOSValues.MapSerialStopBits(portSettings);
					expectedFlow = OPOSValues.MapSerialFlowControl(portSettings);
				}
				else if ((interfaceType == InterfaceType.Parallel) && (printerEmulation == PrinterEmulation.StarNativeMode))
				{
					expectedInterface = "16";

					expectedPort = OPOSValues.MapParallelPort(portName);
					expectedBaud = "9600";
					expectedParity = "0";
					expectedData = "1";
					expectedStop = "0";
					expectedFlow = "1";
				}
				else if ((interfaceType == InterfaceType.Parallel) && (printerEmulation == PrinterEmulation.WindowsMode))
				{
					expectedInterface = "32";

					expectedPort = OPOSValues.MapParallelPort(portName);
					expectedBaud = "9600";
					expectedParity = "0";
					expectedData = "1";
					expectedStop = "0";
					expectedFlow = "1";
				}
				else if ((interfaceType == InterfaceType.USB) && (portName.StartsWith("USBPRN:")) && (printerEmulation == PrinterEmulation.StarNativeMode))
				{
					expectedInterface = "64";

					expectedPort = OPOSValues.MapUSBPrnPort(portName);
					expectedBaud = "9600";
					expectedParity = "0";
					expectedData = "1";
					expectedStop = "0";
					expectedFlow = "1";
				}
				else if ((interfaceType == InterfaceType.USB) && (portName.StartsWith("USBPRN:")) && (printerEmulation == PrinterEmulation.WindowsMode))
				{
					expectedInterface = "128";

					expectedPort = OPOSValues.MapUSBPrnPort(portName);
					expectedBaud = "9600";
					expectedParity = "0";
					expectedData = "1";
					expectedStop = "0";
					expectedFlow = "1";
				}
				else if ((interfaceType == InterfaceType.USB) && (printerEmulation == PrinterEmulation.StarNativeMode))
				{
					expectedInterface = "256";

					expectedPort = OPOSValues.MapUSBVenPort(portName);
					expectedBaud = "9600";
					expectedParity = "0";
					expectedData = "1";
					expectedStop = "0";
					expectedFlow = "1";
				}
				else if ((interfaceType == InterfaceType.USB) && (printerEmulation == PrinterEmulation.WindowsMode))
				{
					expectedInterface = "512";

					expectedPort = OPOSValues.MapUSBVenPort(portName);
					expectedBaud = "9600";
					expectedParity = "0";
					expectedData = "1";
					expectedStop = "0";
					expectedFlow = "1";
				}
				else if (interfaceType == InterfaceType.Ethernet)
				{
					expectedInterface = "1024";

					expectedPort = OPOSValues.MapIPAddress(portName);
					expectedBaud = "9600";
					expectedParity = "0";
					expectedData = "1";
					expectedStop = "0";
					expectedFlow = "1";
				}
				else if ((interfaceType == InterfaceType.Bluetooth) && (printerEmulation == PrinterEmulation.StarNativeMode))
				{
					expectedInterface = "65536";
					expectedPort = OPOSValues.MapBluetoothPort(portName);

					expectedBaud = "9600";
					expectedParity = "0";
					expectedData = "1";
					expectedStop = "0";
					expectedFlow = "1";
				}
				else if ((interfaceType == InterfaceType.Bluetooth) && (printerEmulation == PrinterEmulation.WindowsMode))
				{
					expectedInterface = "131072";
					expectedPort = OPOSValues.MapBluetoothPort(portName);

					expectedBaud = "9600";
					expectedParity = "0";
					expectedData = "1";
					expectedStop = "0";
					expectedFlow = "1";
				}

				// "FlowControl" is not compared, so a differing flow-control value still passes.
				if (((string)values["Emulation"] == expectedEmulation) &&
					((string)values["Interface"] == expectedInterface) &&
					((string)values["Port"] == expectedPort) &&
					((string)values["Baud"] == expectedBaud) &&
					((string)values["Parity"] == expectedParity) &&
					((string)values["Data"] == expectedData) &&
					((string)values["Stop"] == expectedStop))
				{
					// if these values check out, then we're probably OK...

					int timeout = int.Parse((string)values["Timeout"]);

					// With the default "10000", for example, the parse gives 10000, which lies
					// within 200 to 30000, so loading succeeds. A non-numeric or missing timeout
					// makes int.Parse throw its own exception instead of the generic one below.
					if ((timeout >= 200) && (timeout <= 30000)) return;
				}
			}

			// something's wrong with the keys
			throw new System.Exception();
		}
	}
}

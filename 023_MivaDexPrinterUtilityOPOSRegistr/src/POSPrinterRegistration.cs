/*
 * Manages one point-of-sale printer's OPOS service entry under
 * HKLM\SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter. The entry is a subkey named after the device
 * that holds string settings, plus logical-name values on the parent key whose data is that device
 * name. The constructor either builds and writes a fresh subkey from the connection's model,
 * interface, emulation and port (CreateRegistration), or reads an existing subkey and checks each
 * entry against what that connection would produce (LoadRegistration), throwing on a mismatch.
 * Both paths fill the shared values table, which the interface properties then read and edit in
 * memory; their changes reach the registry only when SaveRegistration runs. The logical-name
 * methods, by contrast, write to the registry at once.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Microsoft.Win32;

using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.Helpers.Registry;

namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
	/// <summary>
	/// Every interface member is implemented explicitly, so callers reach them only through an
	/// IPOSPrinterRegistration reference; this is also why the explicit SaveRegistration and the
	/// private one can share a name.
	/// </summary>
	internal class POSPrinterRegistration : IPOSPrinterRegistration
	{
		/// <summary>
		/// The three fields are assigned before the branch because both LoadRegistration and
		/// CreateRegistration read deviceName, printerConnection and registryPlumber. Once either
		/// branch returns, values is filled; if either one throws, construction fails and no object
		/// is produced. With addRequest true and overwriteExisting false, an existing subkey of the
		/// same name makes construction throw NameAlreadyRegisteredException.
		/// </summary>
		public POSPrinterRegistration(string _deviceName, IPrinterConnection _printerConnection, bool addRequest, bool overwriteExisting)
		{
			deviceName = _deviceName;
			printerConnection = _printerConnection;

			// Every registry read and write in this class goes through this helper from the shared
			// factory.
			registryPlumber = Helpers.Registry.Factory.I.New_RegistryPlumber();

			if (addRequest == false)
			{
				// Loading also sets characterRegion and inkType from the stored DeviceClass; the
				// create path assigns neither field, so both keep their field defaults.
				LoadRegistration();
			}
			else
			{
				CreateRegistration(overwriteExisting);
			}
		}

		#region IPOSPrinterRegistration Members

		/// <summary>
		/// Logical names are the string values stored directly on the parent POSPrinter key, and a
		/// name belongs to this device when its data equals deviceName under ordinal string
		/// equality. Returns an empty array when none match. Example: A=Dev1, B=Dev2, C=Dev1 with
		/// deviceName Dev1 yields A and C, in the Hashtable's enumeration order, which is
		/// unspecified.
		/// </summary>
		string[] IPOSPrinterRegistration.GetLogicalNames()
		{
			var values = registryPlumber.ReadKeyValues(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter", Microsoft.Win32.RegistryValueKind.String);

			var logicalNameList = new List<string>();

			foreach (var key in values.Keys)
			{
				if ((string)values[key] == deviceName)
				{
					logicalNameList.Add((string)key);
				}
			}

			return logicalNameList.ToArray();
		}

		/// <summary>
		/// Refuses a name that already exists on the parent key, whichever device that name points
		/// to. Otherwise it writes logicalName = deviceName there immediately, without waiting for
		/// SaveRegistration.
		/// </summary>
		void IPOSPrinterRegistration.AddLogicalName(string logicalName)
		{
			
			bool logicalNameIsInUse = false;
			// A read that returns means the value exists. An IOException from the helper is taken
			// to mean the value is absent; any other exception from the read propagates to the
			// caller.
			try
            {
				registryPlumber.ReadKeyValue(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter", logicalName, Microsoft.Win32.RegistryValueKind.String);
				logicalNameIsInUse = true;
			}
			catch (System.IO.IOException)
            {
				
            }
			if (logicalNameIsInUse == true)
            {
				// A duplicate name ends here with an ArgumentException that carries no message,
				// and nothing is written.
				throw new System.ArgumentException();
            }

			registryPlumber.WriteKeyValue(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter", logicalName, deviceName, Microsoft.Win32.RegistryValueKind.String);
		}
		/// <summary>
		/// Removes the value outright without checking which device it points to, so any logical
		/// name on the parent key can be deleted through any registration.
		/// </summary>
		void IPOSPrinterRegistration.DeleteLogicalName(string logicalName)
		{
			registryPlumber.DeleteKeyValue(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter", logicalName);
		}
		string IPOSPrinterRegistration.DeviceName
		{
			get
			{
				return deviceName;
			}
		}


		/// <summary>
		/// Reads and writes only the in-memory table; a missing Model entry reads as null. A later
		/// CharacterRegion, InkType or ResetDefaults call replaces whatever was stored here.
		/// </summary>
		string IPOSPrinterRegistration.Model
		{
			get
			{
				
				return (string)values["Model"];
			}
			set
			{
				values["Model"] = value;
			}
		}
		/// <summary>
		/// Same in-memory behaviour as Model. CharacterRegion, InkType, ResetDefaults and creation
		/// all overwrite this entry with the mapped model string between a fixed prefix and suffix.
		/// </summary>
		string IPOSPrinterRegistration.Description
		{
			get
			{
				return (string)values["Description"];
			}
			set
			{
				values["Description"] = value;
			}
		}

		/// <summary>
		/// Assigning a region rebuilds DeviceClass, Model and Description from the connection's
		/// model and interface together with the current ink type. Because of this, region and ink
		/// can be set in either order, and after both assignments the entries reflect both values.
		/// For Japan the mapped model string gets a -J suffix in both Model and Description, so a
		/// mapped model X gives Model X-J. A region other than Normal or Japan updates DeviceClass
		/// but leaves Model and Description unchanged.
		/// </summary>
		POSPrinterCharacterRegion IPOSPrinterRegistration.CharacterRegion
		{
			get
			{
				return characterRegion;
			}
			set
			{
				characterRegion = value;

				// Model and interface are taken from the live connection at each assignment, not
				// from the stored table.
				PrinterModel model = printerConnection.PrinterModel;
				InterfaceType printerInterface = printerConnection.InterfaceType;

				// Uses the three-argument mapping, so the stored class depends on ink as well as
				// region. LoadRegistration reverses this by testing the same mapping for each
				// region and ink pair.
				values["DeviceClass"] = OPOSValues.MapDeviceClass(model, characterRegion, inkType);

				// The mapping helper takes the ink choice as a true/false flag rather than as the
				// enum.
				bool blackAndRedPrintingChosen = (inkType == InkRibbon.BlackAndRed);

				if (characterRegion == POSPrinterCharacterRegion.Normal)
				{
					values["Model"] = OPOSValues.MapModel(model, printerInterface, TargetDevice.POSPrinter, blackAndRedPrintingChosen);
					values["Description"] = "SMJ " + OPOSValues.MapModel(model, printerInterface, TargetDevice.POSPrinter, blackAndRedPrintingChosen) + " OPOS POSPrinter";
				}
				else if (characterRegion == POSPrinterCharacterRegion.Japan)
				{
					values["Model"] = OPOSValues.MapModel(model, printerInterface, TargetDevice.POSPrinter, blackAndRedPrintingChosen) + "-J";
					values["Description"] = "SMJ " + OPOSValues.MapModel(model, printerInterface, TargetDevice.POSPrinter, blackAndRedPrintingChosen) + "-J OPOS POSPrinter";
				}
				
			}
		}

		/// <summary>
		/// Mirrors the CharacterRegion setter with the roles swapped: it stores the ink type, then
		/// recomputes the same three entries from the current region. The two setters have to stay
		/// in step, because each overwrites the entries the other wrote.
		/// </summary>
		InkRibbon IPOSPrinterRegistration.InkType
		{
			get
			{
				return inkType;
			}
			set
			{
				inkType = value;

				PrinterModel model = printerConnection.PrinterModel;
				InterfaceType printerInterface = printerConnection.InterfaceType;

				values["DeviceClass"] = OPOSValues.MapDeviceClass(model, characterRegion, inkType);

				bool blackAndRedPrintingChosen = (inkType == InkRibbon.BlackAndRed);

				if (characterRegion == POSPrinterCharacterRegion.Normal)
				{
					values["Model"] = OPOSValues.MapModel(model, printerInterface, TargetDevice.POSPrinter, blackAndRedPrintingChosen);
					values["Description"] = "SMJ " + OPOSValues.MapModel(model, printerInterface, TargetDevice.POSPrinter, blackAndRedPrintingChosen) + " OPOS POSPrinter";
				}
				else if (characterRegion == POSPrinterCharacterRegion.Japan)
				{
					values["Model"] = OPOSValues.MapModel(model, printerInterface, TargetDevice.POSPrinter, blackAndRedPrintingChosen) + "-J";
					values["Description"] = "SMJ " + OPOSValues.MapModel(model, printerInterface, TargetDevice.POSPrinter, blackAndRedPrintingChosen) + "-J OPOS POSPrinter";
				}
			}
		}
		/// <summary>
		/// Only the exact string "1" reads as true; "0", any other text or an absent entry reads as
		/// false. The setter writes "1" or "0". LoadRegistration accepts only the one or two
		/// strings it lists for the model, so storing a value outside that list makes a later load
		/// of this device throw.
		/// </summary>
		bool IPOSPrinterRegistration.CapRecNvBitImage
		{
			get
			{
				if ((string)values["CapRecNvBitImage"] == "1")
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			set
			{
				if (value == true)
				{
					values["CapRecNvBitImage"] = "1";
				}
				else
				{
					values["CapRecNvBitImage"] = "0";
				}
			}
		}

		/// <summary>
		/// Parses the stored decimal string; an absent or non-numeric entry makes uint.Parse throw.
		/// </summary>
		uint IPOSPrinterRegistration.TimeOut
		{
			get
			{
				return uint.Parse((string)values["Timeout"]);
			}
			set
			{
				// Both bounds are inclusive and match LoadRegistration's check. 200 and 30000 are
				// accepted, while 199 or 30001 throws a plain Exception before anything is stored.
				if ((value < 200) || (value > 30000))
				{
					throw new Exception();
				}

				values["Timeout"] = value.ToString();
			}
		}

		/// <summary>
		/// No range check here; the value is stored as its decimal text, so 576 becomes "576".
		/// LoadRegistration accepts only the widths listed for the connection's model. A width
		/// outside that list (for example 500 on a TSP700) is stored and saved without complaint,
		/// but the next load of this device throws.
		/// </summary>
		uint IPOSPrinterRegistration.RecLineWidth
		{
			get
			{
				return uint.Parse((string)values["RecLineWidth"]);
			}
			set
			{
				values["RecLineWidth"] = value.ToString();
			}
		}
		/// <summary>
		/// "2" maps to Magnification_x1_5, and anything else, including an absent entry, maps to
		/// Standard. The setter writes "2" for Magnification_x1_5 and "1" for any other value.
		/// LoadRegistration does not check this entry.
		/// </summary>
		BaseTextMagnification IPOSPrinterRegistration.BaseTextMagnification
		{
			get
			{
				if ((string)values["BaseTextMagnification"] == "2")
				{
					return BaseTextMagnification.Magnification_x1_5;
				}
				else
				{
					return BaseTextMagnification.Standard;
				}
			}
			set
			{
				if (value == BaseTextMagnification.Magnification_x1_5)
				{
					values["BaseTextMagnification"] = "2";
				}
				else
				{
					values["BaseTextMagnification"] = "1";
				}
			}
		}

		/// <summary>
		/// Forwards to the private writer; this call is how setter and ResetDefaults changes reach
		/// the registry.
		/// </summary>
		void IPOSPrinterRegistration.SaveRegistration()
		{
			SaveRegistration();
		}

		#endregion                  


		#region Private Methods

		/// <summary>
		/// Writes each entry of values, including the default value under the empty name, as
		/// String-kind values into the device subkey.
		/// </summary>
		private void SaveRegistration()
		{
			registryPlumber.WriteKeyValues(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter\" + deviceName, values, Microsoft.Win32.RegistryValueKind.String);
		}
		/// <summary>
		/// Restores per-model defaults in memory only, so SaveRegistration must be called
		/// afterwards to persist them. The region returns to Normal and the ink type is re-derived
		/// from the model. Interface, port, serial settings, Emulation, CapRecPaperCut, Service,
		/// Version and the default value are left untouched. A model that has no case in the switch
		/// keeps its current paper and width entries.
		/// </summary>
		void IPOSPrinterRegistration.ResetDefaults()
		{
			// Reads the connection again, so the defaults follow the model the connection reports
			// now.
			PrinterModel model = printerConnection.PrinterModel;
			InterfaceType printerInterface = printerConnection.InterfaceType;
			PrinterEmulation printerEmulation = printerConnection.PrinterEmulation;

			characterRegion = POSPrinterCharacterRegion.Normal;

			// These four models default to BlackAndRed, and every other model defaults to Black.
			if (model == PrinterModel.BSC10EX || model == PrinterModel.BSC10DT ||
				model == PrinterModel.BSP10EX || model == PrinterModel.BSP10DT)
			{
				inkType = InkRibbon.BlackAndRed;
			}
			else
			{
				inkType = InkRibbon.Black;
			}


			// These general entries use the overloads that take no ink argument. The switch below
			// then overrides them for the four black-and-red models, so that DeviceClass, Model
			// and Description agree with inkType.
			values["DeviceClass"] = OPOSValues.MapDeviceClass(model, POSPrinterCharacterRegion.Normal);
			values["Model"] = OPOSValues.MapModel(model, printerInterface, TargetDevice.POSPrinter);
			values["Description"] = "SMJ " + OPOSValues.MapModel(model, printerInterface, TargetDevice.POSPrinter) + " OPOS POSPrinter";
			values["CapRecNvBitImage"] = "0";

			// 10000 lies inside the 200..30000 window that both TimeOut and LoadRegistration
			// enforce.
			values["Timeout"] = "10000";

			// Each case writes RecDotsToPaperCut, RecDotsToTearBar and RecLineWidth with the
			// figures CreateRegistration writes for the same model, and every one of these figures
			// is in LoadRegistration's accepted set for that model.
			switch (model)
			{
				case PrinterModel.BSP10:
				case PrinterModel.BSC10:
					values["RecDotsToPaperCut"] = "72";
					values["RecDotsToTearBar"] = "60";
					values["RecLineWidth"] = "210";
					break;
				case PrinterModel.BSC10DT:
				case PrinterModel.BSP10DT:
				case PrinterModel.BSC10EX:
				case PrinterModel.BSP10EX:
					values["RecDotsToPaperCut"] = "72";
					values["RecDotsToTearBar"] = "96";
					values["RecLineWidth"] = "210";
					// "5" is the DeviceClass string that LoadRegistration reads back as
					// BlackAndRed when the region is Normal. Passing true to MapModel keeps Model
					// and Description matching that ink choice.
					values["DeviceClass"] = "5";
					values["Model"] = OPOSValues.MapModel(model, printerInterface, TargetDevice.POSPrinter, true);
					values["Description"] = "SMJ " + OPOSValues.MapModel(model, printerInterface, TargetDevice.POSPrinter, true) + " OPOS POSPrinter";
					break;
				case PrinterModel.TSP743:
				case PrinterModel.HSP7340:
				case PrinterModel.UB_R300:
					values["RecDotsToPaperCut"] = "120";
					values["RecDotsToTearBar"] = "120";
					values["RecLineWidth"] = "576";
					break;
				case PrinterModel.TSP700:
					values["RecDotsToPaperCut"] = "136";
					values["RecDotsToTearBar"] = "200";
					values["RecLineWidth"] = "576";
					break;
				case PrinterModel.TSP800_3inch:
				case PrinterModel.TSP800_4inch:
					values["RecDotsToPaperCut"] = "144";
					values["RecDotsToTearBar"] = "200";
					values["RecLineWidth"] = "832";
					break;
				case PrinterModel.TUP900_3inc:
				case PrinterModel.TUP900_4inc:
					values["RecDotsToPaperCut"] = "152";
					values["RecDotsToTearBar"] = "152";
					values["RecLineWidth"] = "832";
					break;
				case PrinterModel.TUP500:
				case PrinterModel.TUP500_4BELL:
					values["RecDotsToPaperCut"] = "120";
					values["RecDotsToTearBar"] = "120";
					values["RecLineWidth"] = "576";
					break;
				case PrinterModel.TUP700:
					values["RecDotsToPaperCut"] = "136";
					values["RecDotsToTearBar"] = "136";
					values["RecLineWidth"] = "576";
					break;
				case PrinterModel.BSC10BR:
				case PrinterModel.BSC10MBR:
					values["RecDotsToPaperCut"] = "120";
					values["RecDotsToTearBar"] = "120";
					values["RecLineWidth"] = "512";
					break;
				case PrinterModel.BSC10DT3:
					values["RecDotsToPaperCut"] = "120";
					values["RecDotsToTearBar"] = "120";
					values["RecLineWidth"] = "576";
					break;
				case PrinterModel.BSC10DT4:
					values["RecDotsToPaperCut"] = "144";
					values["RecDotsToTearBar"] = "200";
					values["RecLineWidth"] = "832";
					break;
				case PrinterModel.SM_L200:
				case PrinterModel.SM_L200_DB:
					values["RecDotsToPaperCut"] = "120";
					values["RecDotsToTearBar"] = "120";
					values["RecLineWidth"] = "384";
					break;
				case PrinterModel.SM_L300:
					values["RecDotsToPaperCut"] = "120";
					values["RecDotsToTearBar"] = "120";
					values["RecLineWidth"] = "384";
					break;
				case PrinterModel.SM_S210I:
					values["RecDotsToPaperCut"] = "120";
					values["RecDotsToTearBar"] = "120";
					values["RecLineWidth"] = "384";
					break;
				case PrinterModel.SM_T300:
				case PrinterModel.SM_T300I:
					values["RecDotsToPaperCut"] = "120";
					values["RecDotsToTearBar"] = "120";
					values["RecLineWidth"] = "384";
					break;
				case PrinterModel.SM_B200:
				case PrinterModel.BSC10MDT:
					values["RecDotsToPaperCut"] = "120";
					values["RecDotsToTearBar"] = "120";
					values["RecLineWidth"] = "576";
					break;
				case PrinterModel.BSC10MDT3:
					values["RecDotsToPaperCut"] = "165";
					values["RecDotsToTearBar"] = "390";
					values["RecLineWidth"] = "576";
					// Only this model also has BaseTextMagnification reset here, to "1", which the
					// property reads as Standard.
					values["BaseTextMagnification"] = "1";
					break;
				case PrinterModel.BSC30MDT4BI:
					values["RecDotsToPaperCut"] = "120";
					values["RecDotsToTearBar"] = "120";
					values["RecLineWidth"] = "576";
					break;
				case PrinterModel.BSC30MDT4:
					values["RecDotsToPaperCut"] = "120";
					values["RecDotsToTearBar"] = "120";
					values["RecLineWidth"] = "576";
					break;
				case PrinterModel.BSC50MDT3:
				case PrinterModel.BSC50MDT4:
					values["RecDotsToPaperCut"] = "120";
					values["RecDotsToTearBar"] = "120";
					values["RecLineWidth"] = "576";
					break;
			}
		}

		/// <summary>
		/// Builds the whole device entry from the connection and writes it at once, unlike the
		/// setters. If the subkey already exists, it either removes it together with every logical
		/// name pointing to it, or throws with the list of current subkey names. The table is
		/// rebuilt from scratch, so no entry of a previous registration survives.
		/// </summary>
		private void CreateRegistration(bool overwriteExisting)
		{
			//check for existing device name
			if (registryPlumber.DoesKeyExist(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter\" + deviceName) == true)
			{
				// Deleting the key first means the new key starts empty, so values left over from
				// an older registration are not carried into the rewrite.
				if (overwriteExisting == true)
				{
					registryPlumber.DeleteKey(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter\" + deviceName);

					// Logical names live on the parent key, so deleting the subkey does not remove
					// them. This pass removes each name whose data equals deviceName and keeps
					// names that point at other devices.
					var registryKeyPairs = registryPlumber.ReadKeyValues(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter", Microsoft.Win32.RegistryValueKind.String);

					foreach (DictionaryEntry registryKeyPair in registryKeyPairs)
					{
						if (deviceName == (string)registryKeyPair.Value)
						{
							registryPlumber.DeleteKeyValue(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter", (string)registryKeyPair.Key);
						}
					}
				}
				else
				{
					//throw advanced exception about overwrite
					var existingRegistrations = registryPlumber.GetSubKeyNames(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter");

					// Nothing has been changed at this point. The exception carries every subkey
					// name under POSPrinter, so the caller can see which device names are taken.
					throw new NameAlreadyRegisteredException(deviceName, existingRegistrations);
				}
			}
			// Reached only when no key of this name remains, either because none existed or
			// because the overwrite branch removed it.
			registryPlumber.CreateKey(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter\" + deviceName);

			// PortName and PortSettings are read once here and passed to the mapping helpers
			// below.
			PrinterModel model = printerConnection.PrinterModel;
			InterfaceType printerInterface = printerConnection.InterfaceType;
			PrinterEmulation printerEmulation = printerConnection.PrinterEmulation;
			string port = printerConnection.PortName;
			string portSettings = printerConnection.PortSettings;

			// Starts a fresh table: only the entries set below exist, and SaveRegistration later
			// writes these together with any setter changes.
			values = new Hashtable();

			// The empty name addresses the key's default value, which holds a service identifier
			// chosen by model. Two single models get their own identifiers, a group of fifteen
			// models shares one, and every other model gets the general identifier.
			// LoadRegistration repeats exactly this choice and throws when the stored default
			// value differs.
			if (model == PrinterModel.BSC10BR)
			{
				values[""] = @"SMJ.OPOSPOSPrinter.Service.2009.BSC10";
			}
			else if (model == PrinterModel.BSC10MBR)
			{
				values[""] = @"SMJ.OPOSPOSPrinter.Service.2009.BSC10BR";
			}
			else if (printerConnection.PrinterModel == PrinterModel.BSC10DT3 || printerConnection.PrinterModel == PrinterModel.BSC10DT4
				|| printerConnection.PrinterModel == PrinterModel.SM_L200 || printerConnection.PrinterModel == PrinterModel.SM_L200_DB
				|| printerConnection.PrinterModel == PrinterModel.SM_L300 || printerConnection.PrinterModel == PrinterModel.SM_S210I
				|| printerConnection.PrinterModel == PrinterModel.SM_T300 || printerConnection.PrinterModel == PrinterModel.SM_T300I
				|| printerConnection.PrinterModel == PrinterModel.SM_B200 || printerConnection.PrinterModel == PrinterModel.BSC10MDT
				|| printerConnection.PrinterModel == PrinterModel.BSC10MDT3 || printerConnection.PrinterModel == PrinterModel.BSC30MDT4BI
				|| printerConnection.PrinterModel == PrinterModel.BSC30MDT4 || printerConnection.PrinterModel == PrinterModel.BSC50MDT3
				|| printerConnection.PrinterModel == PrinterModel.BSC50MDT4)
			{
				values[""] = @"SMJ.OPOSPOSPrinter.Service.Mobile";
			}
			else
			{
				values[""] = @"SMJ.OPOSPOSPrinter.Service.2009";
			}

			// Service and Version are fixed strings, and LoadRegistration rejects any registration
			// in which either one differs.
			values["Service"] = @"POSPrinterSO.dll";
			values["Version"] = @"1.13";
			// Uses the two-argument mapping with characterRegion as it stands; on this path the
			// constructor has not assigned the field, so it still holds its default.
			values["DeviceClass"] = OPOSValues.MapDeviceClass(model, characterRegion);

			// Emulation is written only for the two emulations tested here; for any other
			// emulation the entry is absent.
			if (printerEmulation == PrinterEmulation.StarPRNT)
			{
				values["Emulation"] = "1";
			}
			else if (printerEmulation == PrinterEmulation.StarPRNTL)
			{
				values["Emulation"] = "2";
			}

			// Only Normal and Japan produce Model and Description, and Japan appends -J to the
			// mapped model string.
			if (characterRegion == POSPrinterCharacterRegion.Normal)
			{
				values["Model"] = OPOSValues.MapModel(model, printerInterface, TargetDevice.POSPrinter);
				values["Description"] = "SMJ " + OPOSValues.MapModel(model, printerInterface, TargetDevice.POSPrinter) + " OPOS POSPrinter";
			}
			else if (characterRegion == POSPrinterCharacterRegion.Japan)
			{
				values["Model"] = OPOSValues.MapModel(model, printerInterface, TargetDevice.POSPrinter) + "-J";
				values["Description"] = "SMJ " + OPOSValues.MapModel(model, printerInterface, TargetDevice.POSPrinter) + "-J OPOS POSPrinter";
			}


			// Branch order matters. The USBPRN: prefix tests come before the plain USB tests, so a
			// USB port named USBPRN:... gets 64 or 128 and is mapped by MapUSBPrnPort, while any
			// other USB port gets 256 or 512 through MapUSBVenPort. LAN matches whatever the
			// emulation. Only serial connections take baud, parity, data, stop and flow control
			// from PortSettings; all other interfaces store the fixed 9600, 0, 1, 0, 1. If no
			// branch matches, none of these seven entries is written. Any change here has to be
			// repeated in LoadRegistration's matching chain, or existing registrations will fail
			// to load.
			if (printerInterface == InterfaceType.Serial && printerEmulation == PrinterEmulation.StarPRNT)
			{
				values["Interface"] = "1";
				values["Port"] = OPOSValues.MapSerialPort(port);
				values["Baud"] = OPOSValues.MapSerialBaudRate(portSettings);
				values["Parity"] = OPOSValues.MapSerialParity(portSettings);
				values["Data"] = OPOSValues.MapSerialDataBits(portSettings);
				values["Stop"] = OPOSValues.MapSerialStopBits(portSettings);
				values["FlowControl"] = OPOSValues.MapSerialFlowControl(portSettings);
			}
			else if (printerInterface == InterfaceType.Serial && printerEmulation == PrinterEmulation.StarPRNTL)
			{
				values["Interface"] = "4";
				values["Port"] = OPOSValues.MapSerialPort(port);
				values["Baud"] = OPOSValues.MapSerialBaudRate(portSettings);
				values["Parity"] = OPOSValues.MapSerialParity(portSettings);
				values["Data"] = OPOSValues.MapSerialDataBits(portSettings);
				values["Stop"] = OPOSValues.MapSerialStopBits(portSettings);
				values["FlowControl"] = OPOSValues.MapSerialFlowControl(portSettings);
			}
			else if (printerInterface == InterfaceType.Parallel && printerEmulation == PrinterEmulation.StarPRNT)
			{
				values["Interface"] = "16";
				values["Port"] = OPOSValues.MapParallelPort(port);
				values["Baud"] = "9600";
				values["Parity"] = "0";
				values["Data"] = "1";
				values["Stop"] = "0";
				values["FlowControl"] = "1";
			}
			else if (printerInterface == InterfaceType.Parallel && printerEmulation == PrinterEmulation.StarPRNTL)
			{
				values["Interface"] = "32";
				values["Port"] = OPOSValues.MapParallelPort(port);
				values["Baud"] = "9600";
				values["Parity"] = "0";
				values["Data"] = "1";
				values["Stop"] = "0";
				values["FlowControl"] = "1";
			}
			else if (printerInterface == InterfaceType.USB && port.StartsWith("USBPRN:") && printerEmulation == PrinterEmulation.StarPRNT)
			{
				values["Interface"] = "64";
				values["Port"] = OPOSValues.MapUSBPrnPort(port);
				values["Baud"] = "9600";
				values["Parity"] = "0";
				values["Data"] = "1";
				values["Stop"] = "0";
				values["FlowControl"] = "1";
			}
			else if (printerInterface == InterfaceType.USB && port.StartsWith("USBPRN:") && printerEmulation == PrinterEmulation.StarPRNTL)
			{
				values["Interface"] = "128";
				values["Port"] = OPOSValues.MapUSBPrnPort(port);
				values["Baud"] = "9600";
				values["Parity"] = "0";
				values["Data"] = "1";
				values["Stop"] = "0";
				values["FlowControl"] = "1";
			}
			else if (printerInterface == InterfaceType.USB && printerEmulation == PrinterEmulation.StarPRNT)
			{
				values["Interface"] = "256";
				values["Port"] = OPOSValues.MapUSBVenPort(port);
				values["Baud"] = "9600";
				values["Parity"] = "0";
				values["Data"] = "1";
				values["Stop"] = "0";
				values["FlowControl"] = "1";
			}
			else if (printerInterface == InterfaceType.USB && printerEmulation == PrinterEmulation.StarPRNTL)
			{
				values["Interface"] = "512";
				values["Port"] = OPOSValues.MapUSBVenPort(port);
				values["Baud"] = "9600";
				values["Parity"] = "0";
				values["Data"] = "1";
				values["Stop"] = "0";
				values["FlowControl"] = "1";
			}
			else if (printerInterface == InterfaceType.LAN)
			{
				values["Interface"] = "1024";
				values["Port"] = OPOSValues.MapIPAddress(port);
				values["Baud"] = "9600";
				values["Parity"] = "0";
				values["Data"] = "1";
				values["Stop"] = "0";
				values["FlowControl"] = "1";
			}
			else if (printerInterface == InterfaceType.Bluetooth && printerEmulation == PrinterEmulation.StarPRNT)
			{
				values["Interface"] = "65536";
				values["Port"] = OPOSValues.MapBluetoothPort(port);
				values["Baud"] = "9600";
				values["Parity"] = "0";
				values["Data"] = "1";
				values["Stop"] = "0";
				values["FlowControl"] = "1";
			}
			else if (printerInterface == InterfaceType.Bluetooth && printerEmulation == PrinterEmulation.StarPRNTL)
			{
				values["Interface"] = "131072";
				values["Port"] = OPOSValues.MapBluetoothPort(port);
				values["Baud"] = "9600";
				values["Parity"] = "0";
				values["Data"] = "1";
				values["Stop"] = "0";
				values["FlowControl"] = "1";
			}

			// The default timeout of 10000 is inside the 200..30000 window that TimeOut and
			// LoadRegistration enforce.
			values["Timeout"] = "10000";


			// Sets capability and paper figures per model. CapRecPaperCut is set only here and
			// ResetDefaults does not touch it. Each value written must appear in
			// LoadRegistration's table for the same model, or the registration just created will
			// fail to load. Models with no case here get none of these five entries.
			switch (model)
			{
				case PrinterModel.BSC10:
					values["CapRecNvBitImage"] = "0";
					values["CapRecPaperCut"] = "0";
					values["RecDotsToPaperCut"] = "72";
					values["RecDotsToTearBar"] = "60";
					values["RecLineWidth"] = "210";
					break;
				case PrinterModel.BSP10:
					values["CapRecNvBitImage"] = "0";
					values["CapRecPaperCut"] = "1";
					values["RecDotsToPaperCut"] = "72";
					values["RecDotsToTearBar"] = "60";
					values["RecLineWidth"] = "210";
					break;
				case PrinterModel.BSP10DT:
				case PrinterModel.BSP10EX:
					values["CapRecNvBitImage"] = "0";
					values["CapRecPaperCut"] = "0";
					values["RecDotsToPaperCut"] = "72";
					values["RecDotsToTearBar"] = "96";
					values["RecLineWidth"] = "210";
					break;
				case PrinterModel.BSC10DT:
				case PrinterModel.BSC10EX:
					values["CapRecNvBitImage"] = "0";
					values["CapRecPaperCut"] = "1";
					values["RecDotsToPaperCut"] = "72";
					values["RecDotsToTearBar"] = "96";
					values["RecLineWidth"] = "210";
					break;
				case PrinterModel.HSP7340:
					values["CapRecNvBitImage"] = "0";
					values["CapRecPaperCut"] = "0";
					values["RecDotsToPaperCut"] = "120";
					values["RecDotsToTearBar"] = "120";
					values["RecLineWidth"] = "576";
					break;
				case PrinterModel.TSP743:
				case PrinterModel.UB_R300:
					values["CapRecNvBitImage"] = "0";
					values["CapRecPaperCut"] = "1";
					values["RecDotsToPaperCut"] = "120";
					values["RecDotsToTearBar"] = "120";
					values["RecLineWidth"] = "576";
					break;
				case PrinterModel.TSP700:
					values["CapRecNvBitImage"] = "0";
					values["CapRecPaperCut"] = "1";
					values["RecDotsToPaperCut"] = "136";
					values["RecDotsToTearBar"] = "200";
					values["RecLineWidth"] = "576";
					break;
				case PrinterModel.TSP800_3inch:
					values["CapRecNvBitImage"] = "0";
					values["CapRecPaperCut"] = "1";
					values["RecDotsToPaperCut"] = "144";
					values["RecDotsToTearBar"] = "200";
					values["RecLineWidth"] = "832";
					break;
				case PrinterModel.TSP800_4inch:
					values["CapRecNvBitImage"] = "0";
					values["CapRecPaperCut"] = "1";
					values["RecDotsToPaperCut"] = "144";
					values["RecDotsToTearBar"] = "200";
					values["RecLineWidth"] = "832";
					break;
				case PrinterModel.TUP900_3inc:
				case PrinterModel.TUP900_4inc:
					values["CapRecNvBitImage"] = "0";
					values["CapRecPaperCut"] = "1";
					values["RecDotsToPaperCut"] = "152";
					values["RecDotsToTearBar"] = "152";
					values["RecLineWidth"] = "832";
					break;
				case PrinterModel.TUP500:
				case PrinterModel.TUP500_4BELL:
					values["CapRecNvBitImage"] = "0";
					values["CapRecPaperCut"] = "1";
					values["RecDotsToPaperCut"] = "120";
					values["RecDotsToTearBar"] = "120";
					values["RecLineWidth"] = "576";
					break;
				case PrinterModel.TUP700:
					values["CapRecNvBitImage"] = "0";
					values["CapRecPaperCut"] = "1";
					values["RecDotsToPaperCut"] = "136";
					values["RecDotsToTearBar"] = "136";
					values["RecLineWidth"] = "576";
					break;
				case PrinterModel.BSC10BR:
				case PrinterModel.BSC10MBR:
					values["CapRecNvBitImage"] = "0";
					values["CapRecPaperCut"] = "1";
					values["RecDotsToPaperCut"] = "120";
					values["RecDotsToTearBar"] = "120";
					values["RecLineWidth"] = "512";
					break;
				case PrinterModel.BSC10DT3:
					values["CapRecNvBitImage"] = "0";
					values["CapRecPaperCut"] = "0";
					values["RecDotsToPaperCut"] = "120";
					values["RecDotsToTearBar"] = "120";
					values["RecLineWidth"] = "576";
					break;
				case PrinterModel.BSC10DT4:
					values["CapRecNvBitImage"] = "0";
					values["CapRecPaperCut"] = "0";
					values["RecDotsToPaperCut"] = "144";
					values["RecDotsToTearBar"] = "200";
					values["RecLineWidth"] = "832";
					break;
				case PrinterModel.SM_L200:
					values["CapRecNvBitImage"] = "0";
					values["CapRecPaperCut"] = "0";
					values["RecDotsToPaperCut"] = "120";
					values["RecDotsToTearBar"] = "120";
					values["RecLineWidth"] = "384";
					break;
				case PrinterModel.SM_L200_DB:
					values["CapRecNvBitImage"] = "0";
					values["CapRecPaperCut"] = "0";
					values["RecDotsToPaperCut"] = "120";
					values["RecDotsToTearBar"] = "120";
					values["RecLineWidth"] = "384";
					break;
				case PrinterModel.SM_L300:
					values["CapRecNvBitImage"] = "0";
					values["CapRecPaperCut"] = "0";
					values["RecDotsToPaperCut"] = "120";
					values["RecDotsToTearBar"] = "120";
					values["RecLineWidth"] = "384";
					break;
				case PrinterModel.SM_S210I:
					values["CapRecNvBitImage"] = "0";
					values["CapRecPaperCut"] = "0";
					values["RecDotsToPaperCut"] = "120";
					values["RecDotsToTearBar"] = "120";
					values["RecLineWidth"] = "384";
					break;
				case PrinterModel.SM_T300:
					values["CapRecNvBitImage"] = "0";
					values["CapRecPaperCut"] = "1";
					values["RecDotsToPaperCut"] = "120";
					values["RecDotsToTearBar"] = "120";
					values["RecLineWidth"] = "384";
					break;
				case PrinterModel.SM_T300I:
					values["CapRecNvBitImage"] = "0";
					values["CapRecPaperCut"] = "1";
					values["RecDotsToPaperCut"] = "120";
					values["RecDotsToTearBar"] = "120";
					values["RecLineWidth"] = "384";
					break;
				case PrinterModel.SM_B200:
				case PrinterModel.BSC10MDT:
					values["CapRecNvBitImage"] = "0";
					values["CapRecPaperCut"] = "1";
					values["RecDotsToPaperCut"] = "120";
					values["RecDotsToTearBar"] = "120";
					values["RecLineWidth"] = "576";
					break;
				case PrinterModel.BSC10MDT3:
					values["CapRecNvBitImage"] = "0";
					values["CapRecPaperCut"] = "1";
					values["RecDotsToPaperCut"] = "165";
					values["RecDotsToTearBar"] = "390";
					values["RecLineWidth"] = "576";
					// As in ResetDefaults, only this model gets BaseTextMagnification, stored as
					// "1", which the property reads as Standard.
					values["BaseTextMagnification"] = "1";
					break;
				case PrinterModel.BSC30MDT4BI:
					values["CapRecNvBitImage"] = "0";
					values["CapRecPaperCut"] = "1";
					values["RecDotsToPaperCut"] = "120";
					values["RecDotsToTearBar"] = "120";
					values["RecLineWidth"] = "576";
					break;
				case PrinterModel.BSC30MDT4:
					values["CapRecNvBitImage"] = "0";
					values["CapRecPaperCut"] = "1";
					values["RecDotsToPaperCut"] = "120";
					values["RecDotsToTearBar"] = "120";
					values["RecLineWidth"] = "576";
					break;
				case PrinterModel.BSC50MDT3:
				case PrinterModel.BSC50MDT4:
					values["CapRecNvBitImage"] = "0";
					values["CapRecPaperCut"] = "1";
					values["RecDotsToPaperCut"] = "120";
					values["RecDotsToTearBar"] = "120";
					values["RecLineWidth"] = "576";
					break;
			}

			// Persists the full table immediately into the key that CreateKey made above.
			registryPlumber.WriteKeyValues(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter\" + deviceName, values, Microsoft.Win32.RegistryValueKind.String);
		}
		/// <summary>
		/// Reads the device subkey into values and recomputes from the connection what
		/// CreateRegistration would have written, throwing a plain Exception at the first entry
		/// that differs. Besides validating, it recovers characterRegion and inkType from
		/// DeviceClass, because neither is stored as an entry of its own. Entries the setters can
		/// change are checked loosely or not at all: Model, Description and BaseTextMagnification
		/// are not compared, while CapRecNvBitImage, Timeout and RecLineWidth are checked against
		/// sets or ranges. Edited registrations therefore still load.
		/// </summary>
		private void LoadRegistration()
		{
			// Replaces the whole table. Entries are compared as strings, so a missing entry casts
			// to null and never equals a non-null expected string.
			values = registryPlumber.ReadKeyValues(Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter\" + deviceName, Microsoft.Win32.RegistryValueKind.String);

			PrinterModel model = printerConnection.PrinterModel;
			InterfaceType printerInterface = printerConnection.InterfaceType;
			PrinterEmulation printerEmulation = printerConnection.PrinterEmulation;
			string port = printerConnection.PortName;
			string portSettings = printerConnection.PortSettings;


			if (model == PrinterModel.BSC10BR)
			{
				// Same model grouping as CreateRegistration, so a registration whose stored
				// default value belongs to another group fails here.
				if ((string)values[""] != @"SMJ.OPOSPOSPrinter.Service.2009.BSC10")
				{
					throw new Exception();
				}
			}
			else if (model == PrinterModel.BSC10MBR)
			{
				if ((string)values[""] != @"SMJ.OPOSPOSPrinter.Service.2009.BSC10BR")
				{
					throw new Exception();
				}
			}
			else if (printerConnection.PrinterModel == PrinterModel.BSC10DT3 || printerConnection.PrinterModel == PrinterModel.BSC10DT4
				 || printerConnection.PrinterModel == PrinterModel.SM_L200 || printerConnection.PrinterModel == PrinterModel.SM_L200_DB
				 || printerConnection.PrinterModel == PrinterModel.SM_L300 || printerConnection.PrinterModel == PrinterModel.SM_S210I
				 || printerConnection.PrinterModel == PrinterModel.SM_T300 || printerConnection.PrinterModel == PrinterModel.SM_T300I
				 || printerConnection.PrinterModel == PrinterModel.SM_B200 || printerConnection.PrinterModel == PrinterModel.BSC10MDT
				 || printerConnection.PrinterModel == PrinterModel.BSC10MDT3 || printerConnection.PrinterModel == PrinterModel.BSC30MDT4BI
				 || printerConnection.PrinterModel == PrinterModel.BSC30MDT4 || printerConnection.PrinterModel == PrinterModel.BSC50MDT3
				 || printerConnection.PrinterModel == PrinterModel.BSC50MDT4)
			{
				if ((string)values[""] != @"SMJ.OPOSPOSPrinter.Service.Mobile")
				{
					throw new Exception();
				}
			}
			else
			{
				if ((string)values[""] != @"SMJ.OPOSPOSPrinter.Service.2009")
				{
					throw new Exception();
				}
			}
		

			// Any registration whose fixed Service or Version string differs is rejected.
			if ((string)values["Service"] != @"POSPrinterSO.dll" ||
				(string)values["Version"] != @"1.13")
			{
				throw new Exception();
			}
			// Tries the Normal pair first and the Japan pair second, and a class matching neither
			// throws. Region and ink are derived only after this check, so both fields are set
			// only for a registration that passed it.
			if ((string)values["DeviceClass"] != OPOSValues.MapDeviceClass(model, POSPrinterCharacterRegion.Normal, InkRibbon.Black) &&
				(string)values["DeviceClass"] != OPOSValues.MapDeviceClass(model, POSPrinterCharacterRegion.Normal, InkRibbon.BlackAndRed))
			{
				if ((string)values["DeviceClass"] != OPOSValues.MapDeviceClass(model, POSPrinterCharacterRegion.Japan, InkRibbon.Black) &&
					(string)values["DeviceClass"] != OPOSValues.MapDeviceClass(model, POSPrinterCharacterRegion.Japan, InkRibbon.BlackAndRed))
				{
					throw new Exception();
				}

				characterRegion = POSPrinterCharacterRegion.Japan;
				// Under Japan, "6" gives BlackAndRed and any other matching class gives Black;
				// under Normal the test string is "5". For example, a stored "6" that matches a
				// Japan class but no Normal class yields Japan with BlackAndRed.
				inkType = (((string)values["DeviceClass"] == "6") ? InkRibbon.BlackAndRed : InkRibbon.Black);
			}
			else
			{
				characterRegion = POSPrinterCharacterRegion.Normal;
				inkType = (((string)values["DeviceClass"] == "5") ? InkRibbon.BlackAndRed : InkRibbon.Black);
			}
			// Emulation is checked only for the two emulations CreateRegistration writes it for;
			// for any other emulation the stored entry is ignored.
			if (printerEmulation == PrinterEmulation.StarPRNT)
			{
				if ((string)values["Emulation"] != "1")
				{
					throw new Exception();
				}
			}
			else if (printerEmulation == PrinterEmulation.StarPRNTL)
			{
				if ((string)values["Emulation"] != "2")
				{
					throw new Exception();
				}
			}

			// These expected values start as null, and the chain below mirrors CreateRegistration
			// branch for branch. If no branch matches they stay null, and the stored entries must
			// then be absent for the comparisons to pass.
			string _interface = null,
				port_ = null,
				baud = null,
				parity = null,
				data = null,
				stop = null,
				flowControl = null;

			if (printerInterface == InterfaceType.Serial && printerEmulation == PrinterEmulation.StarPRNT)
			{
				_interface = "1";
				port_ = OPOSValues.MapSerialPort(port);
				baud = OPOSValues.MapSerialBaudRate(portSettings);
				parity = OPOSValues.MapSerialParity(portSettings);
				data = OPOSValues.MapSerialDataBits(portSettings);
				stop = OPOSValues.MapSerialStopBits(portSettings);
				flowControl = OPOSValues.MapSerialFlowControl(portSettings);
			}
			else if (printerInterface == InterfaceType.Serial && printerEmulation == PrinterEmulation.StarPRNTL)
			{
				_interface = "4";
				port_ = OPOSValues.MapSerialPort(port);
				baud = OPOSValues.MapSerialBaudRate(portSettings);
				parity = OPOSValues.MapSerialParity(portSettings);
				data = OPOSValues.MapSerialDataBits(portSettings);
				stop = OPOSValues.MapSerialStopBits(portSettings);
				flowControl = OPOSValues.MapSerialFlowControl(portSettings);
			}
			else if (printerInterface == InterfaceType.Parallel && printerEmulation == PrinterEmulation.StarPRNT)
			{
				_interface = "16";
				port_ = OPOSValues.MapParallelPort(port);
				baud = "9600";
				parity = "0";
				data = "1";
				stop = "0";
				flowControl = "1";
			}
			else if (printerInterface == InterfaceType.Parallel && printerEmulation == PrinterEmulation.StarPRNTL)
			{
				_interface = "32";
				port_ = OPOSValues.MapParallelPort(port);
				baud = "9600";
				parity = "0";
				data = "1";
				stop = "0";
				flowControl = "1";
			}
			else if (printerInterface == InterfaceType.USB && port.StartsWith("USBPRN:") && printerEmulation == PrinterEmulation.StarPRNT)
			{
				_interface = "64";
				port_ = OPOSValues.MapUSBPrnPort(port);
				baud = "9600";
				parity = "0";
				data = "1";
				stop = "0";
				flowControl = "1";
			}
			else if (printerInterface == InterfaceType.USB && port.StartsWith("USBPRN:") && printerEmulation == PrinterEmulation.StarPRNTL)
			{
				_interface = "128";
				port_ = OPOSValues.MapUSBPrnPort(port);
				baud = "9600";
				parity = "0";
				data = "1";
				stop = "0";
				flowControl = "1";
			}
			else if (printerInterface == InterfaceType.USB && printerEmulation == PrinterEmulation.StarPRNT)
			{
				_interface = "256";
				port_ = OPOSValues.MapUSBVenPort(port);
				baud = "9600";
				parity = "0";
				data = "1";
				stop = "0";
				flowControl = "1";
			}
			else if (printerInterface == InterfaceType.USB && printerEmulation == PrinterEmulation.StarPRNTL)
			{
				_interface = "512";
				port_ = OPOSValues.MapUSBVenPort(port);
				baud = "9600";
				parity = "0";
				data = "1";
				stop = "0";
				flowControl = "1";
			}
			else if (printerInterface == InterfaceType.LAN)
			{
				_interface = "1024";
				port_ = OPOSValues.MapIPAddress(port);
				baud = "9600";
				parity = "0";
				data = "1";
				stop = "0";
				flowControl = "1";
			}
			else if (printerInterface == InterfaceType.Bluetooth && printerEmulation == PrinterEmulation.StarPRNT)
			{
				_interface = "65536";
				port_ = OPOSValues.MapBluetoothPort(port);
				baud = "9600";
				parity = "0";
				data = "1";
				stop = "0";
				flowControl = "1";
			}
			else if (printerInterface == InterfaceType.Bluetooth && printerEmulation == PrinterEmulation.StarPRNTL)
			{
				_interface = "131072";
				port_ = OPOSValues.MapBluetoothPort(port);
				baud = "9600";
				parity = "0";
				data = "1";
				stop = "0";
				flowControl = "1";
			}

			// Each of the seven entries must equal its expected string exactly, so a connection
			// whose port or serial settings have changed since registration fails here.
			if ((string)values["Interface"] != _interface)
			{
				throw new Exception();
			}
			if ((string)values["Port"] != port_)
			{
				throw new Exception();
			}
			if ((string)values["Baud"] != baud)
			{
				throw new Exception();
			}
			if ((string)values["Parity"] != parity)
			{
				throw new Exception();
			}
			if ((string)values["Data"] != data)
			{
				throw new Exception();
			}
			if ((string)values["Stop"] != stop)
			{
				throw new Exception();
			}
			if ((string)values["FlowControl"] != flowControl)
			{
				throw new Exception();
			}

			// Int32.Parse throws on an absent or non-numeric entry. A parsed value outside
			// 200..30000 inclusive also throws, matching the TimeOut setter's window.
			int timeout = Int32.Parse((string)values["Timeout"]);

			if (timeout < 200 || timeout > 30000)
			{
				throw new Exception();
			}

			// Holds up to two permitted CapRecNvBitImage strings per model; where a case fills
			// only slot 0, slot 1 stays null.
			string[] capRecNvBitImage = new string[2];
			string capRecPaperCut = null,
				recDotsToPaperCut = null,
				recDotsToTearBar = null;
			// Holds the accepted RecLineWidth strings per model. There are 41 slots because the
			// TUP500 case fills all of them: 576, then 320 to 568 and 584 to 640 in steps of 8 (1
			// + 32 + 8 = 41). Other models fill only the leading slots.
			string[] recLineWidth = new string[41];

			for (int i = 0; i < 41; i++)
			{
				recLineWidth[i] = null;
			}

			// For each listed model, the permitted sets include the widths and CapRecNvBitImage
			// "0" that CreateRegistration and ResetDefaults write, mostly in slot 0; BSC10BR keeps
			// its written width 512 in slot 1. The remaining slots list the other widths a caller
			// may store through RecLineWidth. A model with no case here leaves every expectation
			// null.
			switch (model)
			{
				case PrinterModel.BSC10:
					capRecNvBitImage[0] = "0";
					capRecPaperCut = "0";
					recDotsToPaperCut = "72";
					recDotsToTearBar = "60";
					recLineWidth[0] = "210";
					recLineWidth[1] = "160";
					recLineWidth[2] = "200";
					recLineWidth[3] = "150";
					break;
				case PrinterModel.BSP10:
					capRecNvBitImage[0] = "0";
					capRecPaperCut = "1";
					recDotsToPaperCut = "72";
					recDotsToTearBar = "60";
					recLineWidth[0] = "210";
					recLineWidth[1] = "160";
					recLineWidth[2] = "200";
					recLineWidth[3] = "150";
					break;
				case PrinterModel.BSP10DT:
				case PrinterModel.BSP10EX:
					capRecNvBitImage[0] = "0";
					capRecNvBitImage[1] = "1";
					capRecPaperCut = "0";
					recDotsToPaperCut = "72";
					recDotsToTearBar = "96";
					recLineWidth[0] = "210";
					recLineWidth[1] = "200";
					recLineWidth[2] = "190";
					recLineWidth[3] = "180";
					recLineWidth[4] = "160";
					recLineWidth[5] = "150";
					break;
				case PrinterModel.BSC10DT:
				case PrinterModel.BSC10EX:
					capRecNvBitImage[0] = "0";
					capRecNvBitImage[1] = "1";
					capRecPaperCut = "1";
					recDotsToPaperCut = "72";
					recDotsToTearBar = "96";
					recLineWidth[0] = "210";
					recLineWidth[1] = "200";
					recLineWidth[2] = "190";
					recLineWidth[3] = "180";
					recLineWidth[4] = "160";
					recLineWidth[5] = "150";
					break;
				case PrinterModel.HSP7340:
					capRecNvBitImage[0] = "0";
					capRecNvBitImage[1] = "1";
					capRecPaperCut = "0";
					recDotsToPaperCut = "120";
					recDotsToTearBar = "120";
					recLineWidth[0] = "576";
					recLineWidth[1] = "406";
					break;
				case PrinterModel.TSP743:
				case PrinterModel.UB_R300:
					capRecNvBitImage[0] = "0";
					capRecNvBitImage[1] = "1";
					capRecPaperCut = "1";
					recDotsToPaperCut = "120";
					recDotsToTearBar = "120";
					recLineWidth[0] = "576";
					recLineWidth[1] = "406";
					break;
				case PrinterModel.TSP700:
					capRecNvBitImage[0] = "0";
					capRecNvBitImage[1] = "1";
					capRecPaperCut = "1";
					recDotsToPaperCut = "136";
					recDotsToTearBar = "200";
					recLineWidth[0] = "576";
					recLineWidth[1] = "420";
					recLineWidth[2] = "640";
					recLineWidth[3] = "406";
					recLineWidth[4] = "416";
					break;
				case PrinterModel.TSP800_3inch:
					capRecNvBitImage[0] = "1";
					capRecNvBitImage[1] = "0";
					capRecPaperCut = "1";
					recDotsToPaperCut = "144";
					recDotsToTearBar = "200";
					recLineWidth[0] = "832";
					break;
				case PrinterModel.TSP800_4inch:
					capRecNvBitImage[0] = "1";
					capRecNvBitImage[1] = "0";
					capRecPaperCut = "1";
					recDotsToPaperCut = "144";
					recDotsToTearBar = "200";
					recLineWidth[0] = "832";
					recLineWidth[1] = "576";
					break;
				case PrinterModel.TUP900_3inc:
				case PrinterModel.TUP900_4inc:
					capRecNvBitImage[0] = "1";
					capRecNvBitImage[1] = "0";
					capRecPaperCut = "1";
					recDotsToPaperCut = "152";
					recDotsToTearBar = "152";
					recLineWidth[0] = "832";
					recLineWidth[1] = "640";
					recLineWidth[2] = "576";
					break;
				case PrinterModel.TUP500:
				case PrinterModel.TUP500_4BELL:
					capRecNvBitImage[0] = "1";
					capRecNvBitImage[1] = "0";
					capRecPaperCut = "1";
					recDotsToPaperCut = "120";
					recDotsToTearBar = "120";
					recLineWidth[0] = "576";
					recLineWidth[1] = "320";
					recLineWidth[2] = "328";
					recLineWidth[3] = "336";
					recLineWidth[4] = "344";
					recLineWidth[5] = "352";
					recLineWidth[6] = "360";
					recLineWidth[7] = "368";
					recLineWidth[8] = "376";
					recLineWidth[9] = "384";
					recLineWidth[10] = "392";
					recLineWidth[11] = "400";
					recLineWidth[12] = "408";
					recLineWidth[13] = "416";
					recLineWidth[14] = "424";
					recLineWidth[15] = "432";
					recLineWidth[16] = "440";
					recLineWidth[17] = "448";
					recLineWidth[18] = "456";
					recLineWidth[19] = "464";
					recLineWidth[20] = "472";
					recLineWidth[21] = "480";
					recLineWidth[22] = "488";
					recLineWidth[23] = "496";
					recLineWidth[24] = "504";
					recLineWidth[25] = "512";
					recLineWidth[26] = "520";
					recLineWidth[27] = "528";
					recLineWidth[28] = "536";
					recLineWidth[29] = "544";
					recLineWidth[30] = "552";
					recLineWidth[31] = "560";
					recLineWidth[32] = "568";
					recLineWidth[33] = "584";
					recLineWidth[34] = "592";
					recLineWidth[35] = "600";
					recLineWidth[36] = "608";
					recLineWidth[37] = "616";
					recLineWidth[38] = "624";
					recLineWidth[39] = "632";
					recLineWidth[40] = "640";
					break;
				case PrinterModel.TUP700:
					capRecNvBitImage[0] = "1";
					capRecNvBitImage[1] = "0";
					capRecPaperCut = "1";
					recDotsToPaperCut = "136";
					recDotsToTearBar = "136";
					recLineWidth[0] = "576";
					recLineWidth[1] = "420";
					recLineWidth[2] = "406";
					recLineWidth[3] = "416";
					break;
				case PrinterModel.BSC10BR:
				case PrinterModel.BSC10MBR:
					capRecNvBitImage[0] = "1";
					capRecNvBitImage[1] = "0";
					capRecPaperCut = "1";
					recDotsToPaperCut = "120";
					recDotsToTearBar = "120";
					recLineWidth[0] = "576";
					recLineWidth[1] = "512";
					recLineWidth[2] = "406";
					recLineWidth[3] = "360";
					break;
				case PrinterModel.BSC10DT3:
					capRecNvBitImage[0] = "0";
					capRecNvBitImage[1] = "1";
					capRecPaperCut = "0";
					recDotsToPaperCut = "120";
					recDotsToTearBar = "120";
					recLineWidth[0] = "576";
					break;
				case PrinterModel.BSC10DT4:
					capRecNvBitImage[0] = "0";
					capRecNvBitImage[1] = "1";
					capRecPaperCut = "0";
					recDotsToPaperCut = "144";
					recDotsToTearBar = "200";
					recLineWidth[0] = "832";
					break;
				case PrinterModel.SM_L200:
					capRecNvBitImage[0] = "0";
					capRecNvBitImage[1] = "1";
					capRecPaperCut = "0";
					recDotsToPaperCut = "120";
					recDotsToTearBar = "120";
					recLineWidth[0] = "384";
					break;
				case PrinterModel.SM_L200_DB:
					capRecNvBitImage[0] = "0";
					capRecNvBitImage[1] = "1";
					capRecPaperCut = "0";
					recDotsToPaperCut = "120";
					recDotsToTearBar = "120";
					recLineWidth[0] = "384";
					break;
				case PrinterModel.SM_L300:
					capRecNvBitImage[0] = "0";
					capRecNvBitImage[1] = "1";
					capRecPaperCut = "0";
					recDotsToPaperCut = "120";
					recDotsToTearBar = "120";
					recLineWidth[0] = "384";
					break;
				case PrinterModel.SM_S210I:
					capRecNvBitImage[0] = "0";
					capRecNvBitImage[1] = "1";
					capRecPaperCut = "0";
					recDotsToPaperCut = "120";
					recDotsToTearBar = "120";
					recLineWidth[0] = "384";
					break;
				case PrinterModel.SM_T300:
					capRecNvBitImage[0] = "0";
					capRecNvBitImage[1] = "1";
					capRecPaperCut = "1";
					recDotsToPaperCut = "120";
					recDotsToTearBar = "120";
					recLineWidth[0] = "384";
					recLineWidth[1] = "406";
					recLineWidth[2] = "432";
					break;
				case PrinterModel.SM_T300I:
					capRecNvBitImage[0] = "0";
					capRecNvBitImage[1] = "1";
					capRecPaperCut = "1";
					recDotsToPaperCut = "120";
					recDotsToTearBar = "120";
					recLineWidth[0] = "384";
					recLineWidth[1] = "406";
					recLineWidth[2] = "432";
					break;
				case PrinterModel.SM_B200:
					capRecNvBitImage[0] = "0";
					capRecNvBitImage[1] = "1";
					capRecPaperCut = "1";
					recDotsToPaperCut = "120";
					recDotsToTearBar = "120";
					recLineWidth[0] = "576";
					recLineWidth[1] = "406";
					recLineWidth[2] = "384";
					break;
				case PrinterModel.BSC10MDT:
					capRecNvBitImage[0] = "0";
					capRecNvBitImage[1] = "1";
					capRecPaperCut = "1";
					recDotsToPaperCut = "120";
					recDotsToTearBar = "120";
					recLineWidth[0] = "576";
					recLineWidth[1] = "406";
					recLineWidth[2] = "384";
					break;
				case PrinterModel.BSC10MDT3:
					capRecNvBitImage[0] = "0";
					capRecNvBitImage[1] = "1";
					capRecPaperCut = "1";
					recDotsToPaperCut = "165";
					recDotsToTearBar = "390";
					recLineWidth[0] = "576";
					recLineWidth[1] = "672";
					recLineWidth[2] = "638";
					recLineWidth[3] = "620";
					recLineWidth[4] = "600";
					recLineWidth[5] = "568";
					recLineWidth[6] = "408";
					recLineWidth[7] = "178";
					break;
				case PrinterModel.BSC30MDT4BI:
					capRecNvBitImage[0] = "0";
					capRecNvBitImage[1] = "1";
					capRecPaperCut = "1";
					recDotsToPaperCut = "120";
					recDotsToTearBar = "120";
					recLineWidth[0] = "576";
					recLineWidth[1] = "432";
					recLineWidth[2] = "420";
					recLineWidth[3] = "406";
					recLineWidth[4] = "384";
					recLineWidth[5] = "276";
					break;
				case PrinterModel.BSC30MDT4:
					capRecNvBitImage[0] = "0";
					capRecNvBitImage[1] = "1";
					capRecPaperCut = "1";
					recDotsToPaperCut = "120";
					recDotsToTearBar = "120";
					recLineWidth[0] = "576";
					recLineWidth[1] = "640";
					recLineWidth[2] = "384";
					recLineWidth[3] = "406";
					recLineWidth[4] = "416";
					break;
				case PrinterModel.BSC50MDT3:
					capRecNvBitImage[0] = "0";
					capRecNvBitImage[1] = "1";
					capRecPaperCut = "1";
					recDotsToPaperCut = "120";
					recDotsToTearBar = "120";
					recLineWidth[0] = "576";
					recLineWidth[1] = "408";
					recLineWidth[2] = "406";
					recLineWidth[3] = "384";
					recLineWidth[4] = "276";
					recLineWidth[5] = "256";
					break;
				case PrinterModel.BSC50MDT4:
					capRecNvBitImage[0] = "0";
					capRecNvBitImage[1] = "1";
					capRecPaperCut = "1";
					recDotsToPaperCut = "120";
					recDotsToTearBar = "120";
					recLineWidth[0] = "576";
					recLineWidth[1] = "408";
					recLineWidth[2] = "406";
					recLineWidth[3] = "384";
					break;
			}

			// Passes when the stored string equals either permitted value.
			if ((string)values["CapRecNvBitImage"] != capRecNvBitImage[0] &&
				(string)values["CapRecNvBitImage"] != capRecNvBitImage[1])
			{
				throw new Exception();
			}

			// CapRecPaperCut and the two dot counts have no setter and must match exactly.
			if ((string)values["CapRecPaperCut"] != capRecPaperCut)
			{
				throw new Exception();
			}
			if ((string)values["RecDotsToPaperCut"] != recDotsToPaperCut)
			{
				throw new Exception();
			}
			if ((string)values["RecDotsToTearBar"] != recDotsToTearBar)
			{
				throw new Exception();
			}

			// Searches all 41 slots in order. The first match ends the loop and the method returns
			// normally; otherwise a plain Exception is thrown.
			bool RecLineWidthOk = false;

			for (int i = 0; i < 41; i++)
			{
				if ((string)values["RecLineWidth"] == recLineWidth[i])
				{
					RecLineWidthOk = true;
					break;
				}
			}

			if (RecLineWidthOk == true)
			{
				return;
			}

			throw new Exception();
		}
		#endregion

		/// <summary>
		/// The device subkey's name under POSPrinter, and the data that each logical name for this
		/// device carries.
		/// </summary>
		private string deviceName;
		private IPrinterConnection printerConnection;
		private IRegistryPlumber registryPlumber;
		/// <summary>
		/// In-memory copy of the device subkey's string values, keyed by value name, with the empty
		/// name for the key's default value. It is filled on construction, edited by the setters
		/// and ResetDefaults, and written by SaveRegistration.
		/// </summary>
		private Hashtable values;
		/// <summary>
		/// Not stored as a registry entry of its own: it is recovered from DeviceClass on load,
		/// changed by its setter or ResetDefaults, and left at its default on create.
		/// </summary>
		private POSPrinterCharacterRegion characterRegion;
		/// <summary>
		/// Derived and updated the same way as characterRegion, and used with it in every
		/// DeviceClass mapping.
		/// </summary>
		private InkRibbon inkType;
		private BaseTextMagnification baseTextMagnification;
	}
}

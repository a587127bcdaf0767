/*
 * Registers a line display device as a named subkey under the LineDisplay service key in
 * HKEY_LOCAL_MACHINE and builds its string values from a printer connection's model, interface,
 * emulation, port name and port settings. The constructor chooses the path. An add request builds
 * the values and writes them at once. Any other request loads the existing entry and throws unless
 * it matches what the connection would produce. The resulting in-memory table is shared by
 * TimeOut, ResetDefaults and SaveRegistration, and edits reach the registry only when
 * SaveRegistration is called. Logical names are separate values in the parent key whose data is
 * the device name.
 */
using Microsoft.Win32;
using MivaDex.Helpers.Registry;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using System;
using System.Collections;

namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
    /// <summary>
    /// Holds one device's registry entry. Every member works on the device subkey named by
    /// deviceName or on the parent LineDisplay key that stores the logical-name aliases.
    /// </summary>
    class LineDisplayRegistration : ILineDisplayRegistration
    {
        /// <summary>
        /// The name of the device to add or update.
        /// </summary>
        string deviceName;

        /// <summary>
        /// An instance of PrinterConnection describing the properties of the printer to be registered.
        /// </summary>
        IPrinterConnection printerConnection;

        /// <summary>
        /// An instance of RegistryPlumber providing the functionality to read and write the registry.
        /// </summary>
        IRegistryPlumber registryPlumber;

        /// <summary>
        /// A hashtable of strings containing the values to register.
        /// </summary>
        Hashtable values;

        /// <summary>
        /// Initializes an instance of the LineDisplayRegistration class.
        /// Adds/Updates registration entry based on the deviceName, printerConnection and overwriteExisting values passed in.
        /// </summary>
        /// <param name="_deviceName">The name of the device to add/update/delete.</param>
        /// <param name="_printerConnection">An instance of PrinterConnection describing the properties of the printer to be added/updated/deleted.</param>
        /// <param name="addRequest">Describes whether or not the action requested is an add or an update (delete is a different function).</param>
        /// <param name="overwriteExisting">If an add operation was requested and the device name given already exists, setting this to <see langword="true"/> will overwrite the existing entry. Setting this to <see langword="false"/> will cause an exception.</param>
        public LineDisplayRegistration(string _deviceName, IPrinterConnection _printerConnection, bool addRequest, bool overwriteExisting)
        {
            deviceName = _deviceName;
            printerConnection = _printerConnection;

            // The plumber must be set before either branch below, because both LoadRegistration
            // and CreateRegistration read or write through it.
            registryPlumber = Helpers.Registry.Factory.I.New_RegistryPlumber();

            // On the load path the object only finishes construction if the stored entry agrees
            // with the connection, so a built instance always has a values table consistent with
            // the printer it describes.
            if (!addRequest)
            {
                LoadRegistration();
            }
            else
            {
                // On the add path the new entry is written to the registry during construction.
                // SaveRegistration is only needed for later edits.
                CreateRegistration(overwriteExisting);
            }
        }

        /// <summary>
        /// Collects every alias in the parent key that points at this device. The aliases are the
        /// parent key's string values whose data equals deviceName.
        /// </summary>
        string[] ILineDisplayRegistration.GetLogicalNames()
        {
            // This local table holds the parent key's values and shadows the field. The field,
            // which keeps the device's own settings, is left untouched.
            Hashtable values;
            ArrayList logicalNames = new ArrayList();

            values = registryPlumber.ReadKeyValues(Microsoft.Win32.Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\LineDisplay", RegistryValueKind.String);
            foreach (string value in values.Keys)
            {
                // Example: if the parent key holds LD1 = "Disp" and LD2 = "Other" and deviceName
                // is "Disp", only LD1 is collected, giving { "LD1" }.
                if (((string)values[value]) == deviceName)
                {
                    logicalNames.Add(value);
                }
            }

            // The typed ToArray overload yields a string[] directly. When no alias matches, the
            // result is an empty array, not null.
            return (string[])logicalNames.ToArray(typeof(string));
        }

        /// <summary>
        /// Adds an alias value to the parent key. The read is used only as an existence probe, and
        /// any exception other than IOException from it propagates to the caller.
        /// </summary>
        void ILineDisplayRegistration.AddLogicalName(string logicalName)
        {
            bool logicalNameAlreadyExists = false;
            try
            {
                registryPlumber.ReadKeyValue(Microsoft.Win32.Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\LineDisplay", logicalName, RegistryValueKind.String);
                logicalNameAlreadyExists = true;
            }
            catch (System.IO.IOException)
            {
                //This should throw and actually means that the logical name does not already exist.
            }

            // A name that already exists is rejected even when it already points at this same
            // device, so re-adding an alias always throws.
            if (logicalNameAlreadyExists)
            {
                throw new ArgumentException();
            }

            // The alias is stored as name = deviceName in the parent key, the same shape that
            // GetLogicalNames and the overwrite cleanup in CreateRegistration scan for.
            registryPlumber.WriteKeyValue(Microsoft.Win32.Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\LineDisplay", logicalName, deviceName, RegistryValueKind.String);
        }

        void ILineDisplayRegistration.DeleteLogicalName(string logicalName)
        {
            // Removes the alias value by name without checking which device it points at.
            registryPlumber.DeleteKeyValue(Microsoft.Win32.Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\LineDisplay", logicalName);
        }

        string ILineDisplayRegistration.DeviceName { get { return deviceName; } }

        uint ILineDisplayRegistration.TimeOut 
        {
            get
            {
                // The stored text is parsed on every read. A missing Timeout entry reads as null
                // from the Hashtable, and uint.Parse then throws ArgumentNullException.
                return uint.Parse((string)values["Timeout"]);
            }
            set
            {
                // The accepted range is 200 to 30000 inclusive, the same range LoadRegistration
                // requires. For example, 150 throws and 200 is stored as "200". The change stays
                // in memory until SaveRegistration.
                if (value < 200 || value > 30000)
                    throw new Exception();
                values["Timeout"] = value.ToString();
            }
        }

        void ILineDisplayRegistration.SaveRegistration()
        {
            // Forwards to the private writer, which pushes the whole in-memory table to the device
            // subkey.
            SaveRegistration();
        }

        /// <summary>
        /// Resets only Model, Description and Timeout in memory. The interface, port and serial
        /// entries stay as they were, and nothing is written until SaveRegistration.
        /// </summary>
        void ILineDisplayRegistration.ResetDefaults()
        {
            PrinterModel printerModel = printerConnection.PrinterModel;
            InterfaceType printerInterface = printerConnection.InterfaceType;
            // The model is mapped with the LineDisplay target here, as in CreateRegistration and
            // LoadRegistration.
            values["Model"] = OPOSValues.MapModel(printerModel, printerInterface, TargetDevice.LineDisplay);
            // The Description is built from the same mapped model string as Model, so the
            // Model/Description comparison in LoadRegistration still holds after a reset and save.
            values["Description"] = "DALTEREL " + OPOSValues.MapModel(printerModel, printerInterface, TargetDevice.LineDisplay) + " OPOS LineDisplay";
            values["Timeout"] = "10000";
        }

        private void SaveRegistration()
        {
            // Writes every entry of the values table as a string value under the device subkey.
            registryPlumber.WriteKeyValues(Microsoft.Win32.Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\LineDisplay\" + deviceName, values, RegistryValueKind.String);
        }

        private void CreateRegistration(bool overwriteExisting)
        {
            // An existing device key is either replaced or reported, depending on
            // overwriteExisting, before anything new is written.
            if (registryPlumber.DoesKeyExist(Microsoft.Win32.Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\LineDisplay\" + deviceName))
            {
                if (overwriteExisting)
                {
                    // Replacing removes the device subkey first. The loop below then deletes every
                    // alias in the parent key whose data is this device name, so no alias is left
                    // pointing at the old entry.
                    registryPlumber.DeleteKey(Microsoft.Win32.Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\LineDisplay\" + deviceName);
                    foreach (DictionaryEntry x in registryPlumber.ReadKeyValues(Microsoft.Win32.Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\LineDisplay", RegistryValueKind.String))
                    {
                        if (deviceName == (string)x.Value)
                        {
                            registryPlumber.DeleteKeyValue(Microsoft.Win32.Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\LineDisplay", (string)x.Key);
                        }
                    }
                }
                else
                {
                    string[] existingDeviceNames = registryPlumber.GetSubKeyNames(Microsoft.Win32.Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\LineDisplay");
                    // Without overwrite, the call throws before any registry change and passes the
                    // names of all registered devices, taken from the parent key's subkeys, to the
                    // exception.
                    throw new NameAlreadyRegisteredException(deviceName, existingDeviceNames);
                }
            }
            registryPlumber.CreateKey(Microsoft.Win32.Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\LineDisplay\" + deviceName);

            PrinterModel printerModel = printerConnection.PrinterModel;
            InterfaceType printerInterface = printerConnection.InterfaceType;
            PrinterEmulation printerEmulation = printerConnection.PrinterEmulation;
            string printerPortName = printerConnection.PortName;
            string printerPortSettings = printerConnection.PortSettings;

            // A fresh table is built, so nothing from a previous entry carries over. The identity
            // entries set next are the ones LoadRegistration later requires to match exactly.
            values = new Hashtable();
            values[""] = "DALTEREL.OPOSLineDisplay.Service.2017";
            values["Service"] = "LineDisplaySO.dll";
            values["Version"] = "1.13";
            values["DeviceClass"] = "1";
            values["Model"] = OPOSValues.MapModel(printerModel, printerInterface, TargetDevice.LineDisplay);
            values["Description"] = "DALTEREL " + OPOSValues.MapModel(printerModel, printerInterface, TargetDevice.LineDisplay) + " OPOS LineDisplay";
            // Emulation is only set for StarPRNT ("1") and StarLine ("2"). Any other emulation
            // leaves the entry absent.
            if (printerEmulation == PrinterEmulation.StarPRNT)
            {
                values["Emulation"] = "1";
            }
            else if (printerEmulation == PrinterEmulation.StarLine)
            {
                values["Emulation"] = "2";
            }
            // Exactly one branch is chosen from interface and emulation, each giving its own
            // Interface code. Only the two Serial branches derive Baud, Parity, Data, Stop and
            // FlowControl from PortSettings.
            if (printerInterface == InterfaceType.Serial && printerEmulation == PrinterEmulation.StarPRNT)
            {
                values["Interface"] = "1";
                values["Port"] = OPOSValues.MapSerialPort(printerPortName);
                values["Baud"] = OPOSValues.MapSerialBaudRate(printerPortSettings);
                values["Parity"] = OPOSValues.MapSerialParity(printerPortSettings);
                values["Data"] = OPOSValues.MapSerialDataBits(printerPortSettings);
                values["Stop"] = OPOSValues.MapSerialStopBits(printerPortSettings);
                values["FlowControl"] = OPOSValues.MapSerialFlowControl(printerPortSettings);
            }
            else if (printerInterface == InterfaceType.Serial && printerEmulation == PrinterEmulation.StarLine)
            {
                values["Interface"] = "4";
                values["Port"] = OPOSValues.MapSerialPort(printerPortName);
                values["Baud"] = OPOSValues.MapSerialBaudRate(printerPortSettings);
                values["Parity"] = OPOSValues.MapSerialParity(printerPortSettings);
                values["Data"] = OPOSValues.MapSerialDataBits(printerPortSettings);
                values["Stop"] = OPOSValues.MapSerialStopBits(printerPortSettings);
                values["FlowControl"] = OPOSValues.MapSerialFlowControl(printerPortSettings);
            }
            else if (printerInterface == InterfaceType.Lpt && printerEmulation == PrinterEmulation.StarPRNT)
            {
                // Non-serial branches write the same fixed Baud, Parity, Data, Stop and
                // FlowControl values whatever the port settings are. Only the Interface code and
                // the Port mapping differ between them.
                values["Interface"] = "16";
                values["Port"] = OPOSValues.MapParallelPort(printerPortName);
                values["Baud"] = "9600";
                values["Parity"] = "0";
                values["Data"] = "1";
                values["Stop"] = "0";
                values["FlowControl"] = "1";
            }
            else if (printerInterface == InterfaceType.Lpt && printerEmulation == PrinterEmulation.StarLine)
            {
                values["Interface"] = "32";
                values["Port"] = OPOSValues.MapParallelPort(printerPortName);
                values["Baud"] = "9600";
                values["Parity"] = "0";
                values["Data"] = "1";
                values["Stop"] = "0";
                values["FlowControl"] = "1";
            }
            else if (printerInterface == InterfaceType.Usb && printerPortName.StartsWith("USBPRN:") && printerEmulation == PrinterEmulation.StarPRNT)
            {
                values["Interface"] = "64";
                values["Port"] = OPOSValues.MapUSBPrnPort(printerPortName);
                values["Baud"] = "9600";
                values["Parity"] = "0";
                values["Data"] = "1";
                values["Stop"] = "0";
                values["FlowControl"] = "1";
            }
            else if (printerInterface == InterfaceType.Usb && printerPortName.StartsWith("USBPRN:") && printerEmulation == PrinterEmulation.StarLine)
            {
                values["Interface"] = "128";
                values["Port"] = OPOSValues.MapUSBPrnPort(printerPortName);
                values["Baud"] = "9600";
                values["Parity"] = "0";
                values["Data"] = "1";
                values["Stop"] = "0";
                values["FlowControl"] = "1";
            }
            else if (printerInterface == InterfaceType.Usb && printerEmulation == PrinterEmulation.StarPRNT)
            {
                values["Interface"] = "256";
                values["Port"] = OPOSValues.MapUSBVenPort(printerPortName);
                values["Baud"] = "9600";
                values["Parity"] = "0";
                values["Data"] = "1";
                values["Stop"] = "0";
                values["FlowControl"] = "1";
            }
            else if (printerInterface == InterfaceType.Usb && printerEmulation == PrinterEmulation.StarLine)
            {
                values["Interface"] = "512";
                values["Port"] = OPOSValues.MapUSBVenPort(printerPortName);
                values["Baud"] = "9600";
                values["Parity"] = "0";
                values["Data"] = "1";
                values["Stop"] = "0";
                values["FlowControl"] = "1";
            }
            else if (printerInterface == InterfaceType.Ethernet)
            {
                values["Interface"] = "1024";
                values["Port"] = OPOSValues.MapIPAddress(printerPortName);
                values["Baud"] = "9600";
                values["Parity"] = "0";
                values["Data"] = "1";
                values["Stop"] = "0";
                values["FlowControl"] = "1";
            }
            else if (printerInterface == InterfaceType.BluetoothRFCOMM && printerEmulation == PrinterEmulation.StarPRNT)
            {
                values["Interface"] = "65536";
                values["Port"] = OPOSValues.MapBluetoothPort(printerPortName);
                values["Baud"] = "9600";
                values["Parity"] = "0";
                values["Data"] = "1";
                values["Stop"] = "0";
                values["FlowControl"] = "1";
            }
            else if (printerInterface == InterfaceType.BluetoothRFCOMM && printerEmulation == PrinterEmulation.StarLine)
            {
                values["Interface"] = "131072";
                values["Port"] = OPOSValues.MapBluetoothPort(printerPortName);
                values["Baud"] = "9600";
                values["Parity"] = "0";
                values["Data"] = "1";
                values["Stop"] = "0";
                values["FlowControl"] = "1";
            }
            // The default timeout of 10000 lies inside the 200 to 30000 range that the TimeOut
            // setter and LoadRegistration enforce.
            values["Timeout"] = "10000";

            // The entry is written immediately, so a device created by the constructor already
            // exists in the registry without a SaveRegistration call.
            registryPlumber.WriteKeyValues(Microsoft.Win32.Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\LineDisplay\" + deviceName, values, RegistryValueKind.String);
        }

        private void LoadRegistration() 
        {
            // Reads the device subkey's string values into the shared table. The rest of the
            // method checks them against what CreateRegistration would write for the current
            // connection.
            values = registryPlumber.ReadKeyValues(Microsoft.Win32.Registry.LocalMachine, @"SOFTWARE\OLEforRetail\ServiceOPOS\LineDisplay\" + deviceName, RegistryValueKind.String);

            PrinterModel printerModel = printerConnection.PrinterModel;
            InterfaceType printerInterface = printerConnection.InterfaceType;
            PrinterEmulation printerEmulation = printerConnection.PrinterEmulation;
            string printerPortName = printerConnection.PortName;
            string printerPortSettings = printerConnection.PortSettings;

            // The identity entries must match exactly. For TSP143GT and TSP143GTU the Model and
            // Description comparison is skipped, so any stored model text is accepted for those
            // two models.
            if (((string)values[""] == "DALTEREL.OPOSLineDisplay.Service.2017") &&
                ((string)values["Service"] == "LineDisplaySO.dll") &&
                ((string)values["Version"] == "1.13") &&
                ((printerModel == PrinterModel.TSP143GT || printerModel == PrinterModel.TSP143GTU) || ((string)values["Model"] == OPOSValues.MapModel(printerModel, printerInterface, TargetDevice.LineDisplay) && (string)values["Description"] == "DALTEREL " + OPOSValues.MapModel(printerModel, printerInterface, TargetDevice.LineDisplay) + " OPOS LineDisplay")))
            {
                // The expected values are rebuilt with the same branch order and mappings as
                // CreateRegistration. Both methods must change together, or entries written by one
                // would be rejected by the other.
                string expectedEmulation = null;
                if (printerEmulation == PrinterEmulation.StarPRNT)
                {
                    expectedEmulation = "1";
                }
                else if (printerEmulation == PrinterEmulation.StarLine)
                {
                    expectedEmulation = "2";
                }

                string expectedInterface = null;
                string expectedPort = null;
                string expectedBaud = null;
                string expectedParity = null;
                string expectedData = null;
                string expectedStop = null;
                // As in CreateRegistration, serial branches take their expectations from
                // PortSettings and all others expect the fixed values, with the USBPRN: checks
                // ahead of the plain Usb ones.
                if (printerInterface == InterfaceType.Serial && printerEmulation == PrinterEmulation.StarPRNT)
                {
                    expectedInterface = "1";
                    expectedPort = OPOSValues.MapSerialPort(printerPortName);
                    expectedBaud = OPOSValues.MapSerialBaudRate(printerPortSettings);
                    expectedParity = OPOSValues.MapSerialParity(printerPortSettings);
                    expectedData = OPOSValues.MapSerialDataBits(printerPortSettings);
                    expectedStop = OPOSValues.MapSerialStopBits(printerPortSettings);
                    OPOSValues.MapSerialFlowControl(printerPortSettings);
                }
                else if (printerInterface == InterfaceType.Serial && printerEmulation == PrinterEmulation.StarLine)
                {
                    expectedInterface = "4";
                    expectedPort = OPOSValues.MapSerialPort(printerPortName);
                    expectedBaud = OPOSValues.MapSerialBaudRate(printerPortSettings);
                    expectedParity = OPOSValues.MapSerialParity(printerPortSettings);
                    expectedData = OPOSValues.MapSerialDataBits(printerPortSettings);
                    expectedStop = OPOSValues.MapSerialStopBits(printerPortSettings);
                    OPOSValues.MapSerialFlowControl(printerPortSettings);
                }
                else if (printerInterface == InterfaceType.Lpt && printerEmulation == PrinterEmulation.StarPRNT)
                {
                    expectedInterface = "16";
                    expectedPort = OPOSValues.MapParallelPort(printerPortName);
                    expectedBaud = "9600";
                    expectedParity = "0";
                    expectedData = "1";
                    expectedStop = "0";
                }
                else if (printerInterface == InterfaceType.Lpt && printerEmulation == PrinterEmulation.StarLine)
                {
                    expectedInterface = "32";
                    expectedPort = OPOSValues.MapParallelPort(printerPortName);
                    expectedBaud = "9600";
                    expectedParity = "0";
                    expectedData = "1";
                    expectedStop = "0";
                }
                else if (printerInterface == InterfaceType.Usb && printerPortName.StartsWith("USBPRN:") && printerEmulation == PrinterEmulation.StarPRNT)
                {
                    expectedInterface = "64";
                    expectedPort = OPOSValues.MapUSBPrnPort(printerPortName);
                    expectedBaud = "9600";
                    expectedParity = "0";
                    expectedData = "1";
                    expectedStop = "0";
                }
                else if (printerInterface == InterfaceType.Usb && printerPortName.StartsWith("USBPRN:") && printerEmulation == PrinterEmulation.StarLine)
                {
                    expectedInterface = "128";
                    expectedPort = OPOSValues.MapUSBPrnPort(printerPortName);
                    expectedBaud = "9600";
                    expectedParity = "0";
                    expectedData = "1";
                    expectedStop = "0";
                }
                else if (printerInterface == InterfaceType.Usb && printerEmulation == PrinterEmulation.StarPRNT)
                {
                    expectedInterface = "256";
                    expectedPort = OPOSValues.MapUSBVenPort(printerPortName);
                    expectedBaud = "9600";
                    expectedParity = "0";
                    expectedData = "1";
                    expectedStop = "0";
                }
                else if (printerInterface == InterfaceType.Usb && printerEmulation == PrinterEmulation.StarLine)
                {
                    expectedInterface = "512";
                    expectedPort = OPOSValues.MapUSBVenPort(printerPortName);
                    expectedBaud = "9600";
                    expectedParity = "0";
                    expectedData = "1";
                    expectedStop = "0";
                }
                else if (printerInterface == InterfaceType.Ethernet)
                {
                    expectedInterface = "1024";
                    expectedPort = OPOSValues.MapIPAddress(printerPortName);
                    expectedBaud = "9600";
                    expectedParity = "0";
                    expectedData = "1";
                    expectedStop = "0";
                }
                else if (printerInterface == InterfaceType.BluetoothRFCOMM && printerEmulation == PrinterEmulation.StarPRNT)
                {
                    expectedInterface = "65536";
                    expectedPort = OPOSValues.MapBluetoothPort(printerPortName);
                    expectedBaud = "9600";
                    expectedParity = "0";
                    expectedData = "1";
                    expectedStop = "0";
                }
                else if (printerInterface == InterfaceType.BluetoothRFCOMM && printerEmulation == PrinterEmulation.StarLine)
                {
                    expectedInterface = "131072";
                    expectedPort = OPOSValues.MapBluetoothPort(printerPortName);
                    expectedBaud = "9600";
                    expectedParity = "0";
                    expectedData = "1";
                    expectedStop = "0";
                }
                // A missing key reads as null from the Hashtable, so an entry that was never
                // written matches an expectation that stayed null. For example, an unmatched
                // interface leaves Interface and Port absent and still passes.
                if (((string)values["Emulation"] == expectedEmulation) &&
                    ((string)values["Interface"] == expectedInterface) &&
                    ((string)values["Port"] == expectedPort) &&
                    ((string)values["Baud"] == expectedBaud) &&
                    ((string)values["Parity"] == expectedParity) &&
                    ((string)values["Data"] == expectedData) &&
                    ((string)values["Stop"] == expectedStop)
                    )
                {
                    // Timeout must parse as an integer. int.Parse throws FormatException for
                    // non-numeric text and ArgumentNullException when the entry is missing, and
                    // these propagate instead of the generic exception below.
                    int timeout = int.Parse((string)values["Timeout"]);
                    if (timeout >= 200 && timeout <= 30000)
                    {
                        // This is the only successful exit. Every check above must pass and the
                        // timeout must lie between 200 and 30000 inclusive.
                        return;
                    }
                }
            }

            // Any mismatch in identity, model, connection values or timeout range ends here with a
            // plain Exception that does not say which check failed.
            throw new Exception();
        }
    }
}

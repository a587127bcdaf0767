/*
 * Keeps the OPOS cash drawer registry entry for one device name under LocalMachine in step with a
 * printer connection's model, interface and emulation, and manages the logical names that point at
 * that device. The constructor either builds a fresh entry from the connection and writes it at
 * once, or loads the existing entry and throws unless every stored value matches what the
 * connection would produce. Both paths fill the shared values table. The interface properties then
 * read and edit that table in memory as strings, and nothing reaches the registry again until
 * SaveRegistration writes the whole table back. Logical names are string values on the parent
 * CashDrawer key whose data is the device name, so they are read, added and deleted apart from the
 * device's own subkey.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

using Microsoft.Win32;

using MivaDex.Helpers.Registry;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
    /// <summary>
    /// Implements the cash drawer registration interface explicitly, so its properties and methods
    /// can only be reached through an ICashDrawerRegistration reference.
    /// </summary>
    class CashDrawerRegistration : ICashDrawerRegistration
    {
        #region Member Vars

        /// <summary>
        /// Name of the device subkey under the OPOS CashDrawer key. It is also the data that a
        /// logical-name value on the parent key must equal to belong to this device.
        /// </summary>
        private string deviceName;

        /// <summary>
        /// Supplies the model, interface type, emulation, port name and port settings from which
        /// every expected registry value is derived, both when creating and when verifying.
        /// </summary>
        private IPrinterConnection printerConnection;

        /// <summary>
        /// Performs every registry read, write and delete; the constructor obtains it from the
        /// factory.
        /// </summary>
        private IRegistryPlumber registryPlumber;

        /// <summary>
        /// In-memory copy of the device subkey's values, keyed by value name with string data; the
        /// empty-string key holds the subkey's default value. It is null until CreateRegistration
        /// or LoadRegistration assigns it, and property edits change only this table until
        /// SaveRegistration runs.
        /// </summary>
        private Hashtable values;

        #endregion Member Vars

        #region Constructor

        /// <summary>
        /// With addRequest true, the entry is written to the registry during construction, and an
        /// existing entry is either replaced or makes construction throw, depending on
        /// overwriteExisting. With addRequest false, the existing entry is read and verified and
        /// overwriteExisting is ignored. Any failure in either path propagates out of the
        /// constructor.
        /// </summary>
        public CashDrawerRegistration(string _deviceName, IPrinterConnection _printerConnection, bool addRequest, bool overwriteExisting)
        {
            this.deviceName = _deviceName;
            this.printerConnection = _printerConnection;

            // Must be assigned before either branch below, because both do all their registry work
            // through it.
            this.registryPlumber = Helpers.Registry.Factory.I.New_RegistryPlumber();

            if (addRequest)
            {
                this.CreateRegistration(overwriteExisting);
            }
            else
            {
                this.LoadRegistration();
            }
        }

        #endregion Constructor

        #region ICashDrawerRegistration Members

        /// <summary>
        /// Returns the names of the string values on the parent CashDrawer key whose data equals
        /// this device name under case-sensitive string equality. For example, values A=Drawer1 and
        /// B=Drawer2 return only A for device Drawer1; no match gives an empty array.
        /// </summary>
        string[] ICashDrawerRegistration.GetLogicalNames()
        {
            Hashtable oposRegistryValues = this.registryPlumber.ReadKeyValues(global::Microsoft.Win32.Registry.LocalMachine,
                "SOFTWARE\\OLEforRetail\\ServiceOPOS\\CashDrawer", RegistryValueKind.String);

            List<string> logicalNames = new List<string>();
            foreach (object logicalName in oposRegistryValues.Keys)
            {
                if ((string)oposRegistryValues[logicalName] == this.deviceName)
                {
                    logicalNames.Add((string)logicalName);
                }
            }

            return logicalNames.ToArray();
        }

        /// <summary>
        /// Adds a logical name on the parent key that points at this device. A name that already
        /// exists is rejected with ArgumentException, whichever device it points to, and nothing is
        /// written.
        /// </summary>
        void ICashDrawerRegistration.AddLogicalName(string logicalName)
        {
            bool logicalNameExists = false;
            // A successful read means the name is taken. An IOException from the read is taken to
            // mean the name is free, and any other exception propagates.
            try
            {
                this.registryPlumber.ReadKeyValue(global::Microsoft.Win32.Registry.LocalMachine,
                    "SOFTWARE\\OLEforRetail\\ServiceOPOS\\CashDrawer", logicalName, RegistryValueKind.String);
                logicalNameExists = true;
            }
            catch (IOException) { }

            if (logicalNameExists)
            {
                throw new ArgumentException();
            }

            // The data written is this device name, which is what GetLogicalNames and the
            // overwrite cleanup in CreateRegistration match on.
            this.registryPlumber.WriteKeyValue(Microsoft.Win32.Registry.LocalMachine,
                "SOFTWARE\\OLEforRetail\\ServiceOPOS\\CashDrawer", logicalName, this.deviceName, RegistryValueKind.String);
        }

        /// <summary>
        /// Removes only the logical-name value from the parent key; the device subkey and its
        /// settings are untouched.
        /// </summary>
        void ICashDrawerRegistration.DeleteLogicalName(string logicalName)
        {
            this.registryPlumber.DeleteKeyValue(global::Microsoft.Win32.Registry.LocalMachine,
                "SOFTWARE\\OLEforRetail\\ServiceOPOS\\CashDrawer", logicalName);
        }

        string ICashDrawerRegistration.DeviceName
        {
            get { return this.deviceName; }
        }

        /// <summary>
        /// Reads the in-memory table, so a missing entry, or any text other than "1", reads as
        /// false.
        /// </summary>
        bool ICashDrawerRegistration.Channel1
        {
            get
            {
                if ((string)this.values["Channel1"] == "1") { return true; }
                return false;
            }

            // Switching channels rewrites Model and Description as well, so the stored names match
            // what LoadRegistration expects for that Channel1 value. Nothing is persisted until
            // SaveRegistration.
            set
            {
                PrinterModel printerModel = this.printerConnection.PrinterModel;
                InterfaceType interfaceType = this.printerConnection.InterfaceType;

                // Channel 1 uses the plain mapped model name in both Model and Description.
                if (value == true)
                {
                    this.values["Model"] = OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.CashDrawer);
                    this.values["Description"] = "DALTEREL " + OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.CashDrawer) + " OPOS CashDrawer";
                    this.values["Channel1"] = "1";
                }
                else
                {
                    // Channel 2 is marked by appending (2) to the mapped model. If the mapping
                    // gives M, Model becomes M(2) and Description carries M(2) between the fixed
                    // prefix and the fixed suffix.
                    this.values["Model"] = OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.CashDrawer) + "(2)";
                    this.values["Description"] = "DALTEREL " + OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.CashDrawer) + "(2) OPOS CashDrawer";
                    this.values["Channel1"] = "0";

                    // With StarLine emulation, both pulse widths are reset to 200 when moving to
                    // channel 2; other emulations keep their current widths. Setting channel 1
                    // leaves the widths as they are.
                    if (this.printerConnection.PrinterEmulation == PrinterEmulation.StarLine)
                    {
                        this.values["OnPulse"] = "200";
                        this.values["OffPulse"] = "200";
                    }
                }
            }
        }

        /// <summary>
        /// The getter parses the stored string, so it throws if the entry is missing or isn't a
        /// non-negative integer that fits in a uint.
        /// </summary>
        uint ICashDrawerRegistration.OffPulseWidth
        {
            get { return uint.Parse((string)this.values["OffPulse"]); }
            set
            {
                // Accepts 50 to 1200 inclusive, the range LoadRegistration enforces. For example,
                // 49 or 1201 throws and leaves the stored value unchanged, while 1200 is stored as
                // "1200".
                if ((value < 50) || (value > 1200)) { throw new Exception(); }
                this.values["OffPulse"] = value.ToString();
            }
        }

        /// <summary>
        /// Stored under OnPulse, with the same 50 to 1200 inclusive range and the same parsing
        /// behaviour as OffPulseWidth.
        /// </summary>
        uint ICashDrawerRegistration.OnPulseWidth
        {
            get { return uint.Parse((string)this.values["OnPulse"]); }
            set
            {
                if ((value < 50) || (value > 1200)) { throw new Exception(); }
                this.values["OnPulse"] = value.ToString();
            }
        }

        /// <summary>
        /// Stored as "1" or "0". Any other stored text reads as false, but LoadRegistration rejects
        /// anything other than those two values on load.
        /// </summary>
        bool ICashDrawerRegistration.CapStatus
        {
            get
            {
                if ((string)this.values["CapStatus"] == "1") { return true; }
                return false;
            }

            set
            {
                if (value == true) { this.values["CapStatus"] = "1"; }
                else { this.values["CapStatus"] = "0"; }
            }
        }

        /// <summary>
        /// Backed by the Active value, where "1" reads as true. LoadRegistration accepts only "0"
        /// or "1" for this entry.
        /// </summary>
        bool ICashDrawerRegistration.ActiveHigh
        {
            get
            {
                if ((string)this.values["Active"] == "1") { return true; }
                return false;
            }

            set
            {
                if (value == true) { this.values["Active"] = "1"; }
                else { this.values["Active"] = "0"; }
            }
        }

        /// <summary>
        /// Stored under Timeout as decimal text; the getter throws if the entry is missing or can't
        /// be parsed.
        /// </summary>
        uint ICashDrawerRegistration.TimeOut
        {
            get { return uint.Parse((string)this.values["Timeout"]); }
            set
            {
                // This accepts 200 to 30000, the same bounds LoadRegistration allows.
                if ((value < 200) || (value > 30000)) { throw new Exception(); }
                this.values["Timeout"] = value.ToString();
            }
        }

        /// <summary>
        /// Forwards to the private helper, which writes the whole in-memory table, not just the
        /// entries that changed.
        /// </summary>
        void ICashDrawerRegistration.SaveRegistration()
        {
            this.SaveRegistration();
        }

        /// <summary>
        /// Restores Model, Description, channel, pulse widths, CapStatus, Active and Timeout in
        /// memory only; the identity, emulation, interface and port entries are left alone.
        /// SaveRegistration must be called to persist the change. Unlike CreateRegistration, Active
        /// is set to "1" for every model, including BSC30.
        /// </summary>
        void ICashDrawerRegistration.ResetDefaults()
        {
            PrinterModel printerModel = this.printerConnection.PrinterModel;
            InterfaceType interfaceType = this.printerConnection.InterfaceType;

            this.values["Model"] = OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.CashDrawer);
            this.values["Description"] = "DALTEREL " + OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.CashDrawer) + " OPOS CashDrawer";
            this.values["Channel1"] = "1";

            this.values["OffPulse"] = "200";
            this.values["OnPulse"] = "200";

            this.values["CapStatus"] = "0";
            this.values["Active"] = "1";
            this.values["Timeout"] = "10000";
        }

        #endregion ICashDrawerRegistration Members

        #region Helper Methods

        /// <summary>
        /// Writes every entry in the table to the device subkey, including the empty-string default
        /// value and the fixed Service and Version entries.
        /// </summary>
        private void SaveRegistration()
        {
            this.registryPlumber.WriteKeyValues(global::Microsoft.Win32.Registry.LocalMachine,
                "SOFTWARE\\OLEforRetail\\ServiceOPOS\\CashDrawer\\" + this.deviceName, this.values, RegistryValueKind.String);
        }

        /// <summary>
        /// Builds the full set of values for a new device subkey from the printer connection and
        /// writes them at the end. The in-memory table is assigned only after any existing entry
        /// has been handled.
        /// </summary>
        private void CreateRegistration(bool overwriteExisting)
        {
            /*** Check for Existence of target device in Registry, delete if requested ***/

            if (this.registryPlumber.DoesKeyExist(global::Microsoft.Win32.Registry.LocalMachine,
                "SOFTWARE\\OLEforRetail\\ServiceOPOS\\CashDrawer\\" + this.deviceName))
            {
                // Replacing removes the old subkey, then removes every logical name on the parent
                // key whose data is this device name, so the new entry starts with no logical
                // names. Logical names are cleaned only when the subkey already existed.
                if (overwriteExisting)
                {
                    this.registryPlumber.DeleteKey(Microsoft.Win32.Registry.LocalMachine,
                        "SOFTWARE\\OLEforRetail\\ServiceOPOS\\CashDrawer\\" + this.deviceName);

                    foreach (DictionaryEntry de in this.registryPlumber.ReadKeyValues(global::Microsoft.Win32.Registry.LocalMachine,
                        "SOFTWARE\\OLEforRetail\\ServiceOPOS\\CashDrawer", RegistryValueKind.String))
                    {
                        if (this.deviceName == (string)de.Value)
                        {
                            this.registryPlumber.DeleteKeyValue(Microsoft.Win32.Registry.LocalMachine,
                            "SOFTWARE\\OLEforRetail\\ServiceOPOS\\CashDrawer", (string)de.Key);
                        }
                    }
                }
                else
                {
                    // Without overwrite, the exception carries the names of all device subkeys
                    // currently registered. Nothing in the registry has been changed at this
                    // point.
                    string[] subKeyNames = this.registryPlumber.GetSubKeyNames(global::Microsoft.Win32.Registry.LocalMachine,
                        "SOFTWARE\\OLEforRetail\\ServiceOPOS\\CashDrawer");

                    throw new NameAlreadyRegisteredException(this.deviceName, subKeyNames);
                }
            }

            /*** Create the (local machine) Registry Key  ***/

            this.registryPlumber.CreateKey(global::Microsoft.Win32.Registry.LocalMachine,
                "SOFTWARE\\OLEforRetail\\ServiceOPOS\\CashDrawer\\" + this.deviceName);

            /*** Populate the Values ***/

            PrinterModel printerModel = this.printerConnection.PrinterModel;
            InterfaceType interfaceType = this.printerConnection.InterfaceType;
            PrinterEmulation printerEmulation = this.printerConnection.PrinterEmulation;
            string portName = this.printerConnection.PortName;
            string portSettings = this.printerConnection.PortSettings;

            // A new table is built rather than reusing anything that was read, so a replaced entry
            // keeps none of its old values.
            this.values = new Hashtable();
            // The default value identifies the service. BSC10 and BSC10BR each get their own
            // suffixed identifier, and every other model shares the base one; LoadRegistration
            // checks this same mapping.
            if (printerModel == PrinterModel.BSC10)
                this.values[""] = "DALTEREL.OPOSCashDrawer.Service.2009.BSC10";
            else if (printerModel == PrinterModel.BSC10BR)
                this.values[""] = "DALTEREL.OPOSCashDrawer.Service.2009.BSC10BR";
            else
                this.values[""] = "DALTEREL.OPOSCashDrawer.Service.2009";

            // Service and Version are fixed strings, and LoadRegistration throws unless they read
            // back exactly as written here.
            this.values["Service"] = "CashDrawerSO.dll";
            this.values["Version"] = "1.13";

            this.values["Model"] = OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.CashDrawer);
            this.values["Description"] = "DALTEREL " + OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.CashDrawer) + " OPOS CashDrawer";

            // Emulations other than StarLine and StarPRNT leave Emulation unset, and
            // LoadRegistration then expects it to be absent.
            if (printerEmulation == PrinterEmulation.StarLine) { this.values["Emulation"] = "1"; }
            else if (printerEmulation == PrinterEmulation.StarPRNT) { this.values["Emulation"] = "2"; }

            // At most one branch below sets Interface, Port and the line settings. Only the serial
            // branches take baud, parity, data, stop and flow control from the port settings;
            // every other branch writes fixed values. The order matters: the USBPRN branches for
            // UsbSerialPrinterClass must be tested before the plain UsbSerialPrinterClass
            // branches, whose conditions also match those ports.
            if (interfaceType == InterfaceType.Serial
                && printerEmulation == PrinterEmulation.StarLine)
            {
                this.values["Interface"] = "1";

                this.values["Port"] = OPOSValues.MapSerialPort(portName);
                this.values["Baud"] = OPOSValues.MapSerialBaudRate(portSettings);
                this.values["Parity"] = OPOSValues.MapSerialParity(portSettings);
                this.values["Data"] = OPOSValues.MapSerialDataBits(portSettings);
                this.values["Stop"] = OPOSValues.MapSerialStopBits(portSettings);
                this.values["FlowControl"] = OPOSValues.MapSerialFlowControl(portSettings);
            }
            else if (interfaceType == InterfaceType.Serial
                && printerEmulation == PrinterEmulation.StarPRNT)
            {
                this.values["Interface"] = "4";

                this.values["Port"] = OPOSValues.MapSerialPort(portName);
                this.values["Baud"] = OPOSValues.MapSerialBaudRate(portSettings);
                this.values["Parity"] = OPOSValues.MapSerialParity(portSettings);
                this.values["Data"] = OPOSValues.MapSerialDataBits(portSettings);
                this.values["Stop"] = OPOSValues.MapSerialStopBits(portSettings);
                this.values["FlowControl"] = OPOSValues.MapSerialFlowControl(portSettings);
            }
            else if (interfaceType == InterfaceType.Parallel
                && printerEmulation == PrinterEmulation.StarLine)
            {
                this.values["Interface"] = "16";

                this.values["Port"] = OPOSValues.MapParallelPort(portName);
                this.values["Baud"] = "9600";
                this.values["Parity"] = "0";
                this.values["Data"] = "1";
                this.values["Stop"] = "0";
                this.values["FlowControl"] = "1";
            }
            else if (interfaceType == InterfaceType.Parallel
                && printerEmulation == PrinterEmulation.StarPRNT)
            {
                this.values["Interface"] = "32";

                this.values["Port"] = OPOSValues.MapParallelPort(portName);
                this.values["Baud"] = "9600";
                this.values["Parity"] = "0";
                this.values["Data"] = "1";
                this.values["Stop"] = "0";
                this.values["FlowControl"] = "1";
            }
            else if (interfaceType == InterfaceType.UsbSerialPrinterClass
                && portName.StartsWith("USBPRN:")
                && printerEmulation == PrinterEmulation.StarLine)
            {
                // For example, UsbSerialPrinterClass with a port name starting "USBPRN:" gives 64
                // for StarLine or 128 for StarPRNT. The same interface without that prefix falls
                // through to 256 or 512, and its port is mapped with MapUSBVenPort instead.
                this.values["Interface"] = "64";

                this.values["Port"] = OPOSValues.MapUSBPrnPort(portName);
                this.values["Baud"] = "9600";
                this.values["Parity"] = "0";
                this.values["Data"] = "1";
                this.values["Stop"] = "0";
                this.values["FlowControl"] = "1";
            }
            else if (interfaceType == InterfaceType.UsbSerialPrinterClass
                && portName.StartsWith("USBPRN:")
                && printerEmulation == PrinterEmulation.StarPRNT)
            {
                this.values["Interface"] = "128";

                this.values["Port"] = OPOSValues.MapUSBPrnPort(portName);
                this.values["Baud"] = "9600";
                this.values["Parity"] = "0";
                this.values["Data"] = "1";
                this.values["Stop"] = "0";
                this.values["FlowControl"] = "1";
            }
            else if (interfaceType == InterfaceType.UsbSerialPrinterClass
                && printerEmulation == PrinterEmulation.StarLine)
            {
                this.values["Interface"] = "256";

                this.values["Port"] = OPOSValues.MapUSBVenPort(portName);
                this.values["Baud"] = "9600";
                this.values["Parity"] = "0";
                this.values["Data"] = "1";
                this.values["Stop"] = "0";
                this.values["FlowControl"] = "1";
            }
            else if (interfaceType == InterfaceType.UsbSerialPrinterClass
                && printerEmulation == PrinterEmulation.StarPRNT)
            {
                this.values["Interface"] = "512";

                this.values["Port"] = OPOSValues.MapUSBVenPort(portName);
                this.values["Baud"] = "9600";
                this.values["Parity"] = "0";
                this.values["Data"] = "1";
                this.values["Stop"] = "0";
                this.values["FlowControl"] = "1";
            }
            else if (interfaceType == InterfaceType.Ethernet)
            {
                // Ethernet is chosen by interface type alone, so every emulation gets 1024,
                // including emulations that set no Emulation value.
                this.values["Interface"] = "1024";

                this.values["Port"] = OPOSValues.MapIPAddress(portName);
                this.values["Baud"] = "9600";
                this.values["Parity"] = "0";
                this.values["Data"] = "1";
                this.values["Stop"] = "0";
                this.values["FlowControl"] = "1";
            }
            else if (interfaceType == InterfaceType.Bluetooth
                && printerEmulation == PrinterEmulation.StarLine)
            {
                this.values["Interface"] = "65536";

                this.values["Port"] = OPOSValues.MapBluetoothPort(portName);
                this.values["Baud"] = "9600";
                this.values["Parity"] = "0";
                this.values["Data"] = "1";
                this.values["Stop"] = "0";
                this.values["FlowControl"] = "1";
            }
            else if (interfaceType == InterfaceType.Bluetooth
                && printerEmulation == PrinterEmulation.StarPRNT)
            {
                this.values["Interface"] = "131072";

                this.values["Port"] = OPOSValues.MapBluetoothPort(portName);
                this.values["Baud"] = "9600";
                this.values["Parity"] = "0";
                this.values["Data"] = "1";
                this.values["Stop"] = "0";
                this.values["FlowControl"] = "1";
            }
            else if (interfaceType == InterfaceType.Usb
                && printerEmulation == PrinterEmulation.StarLine)
            {
                // Usb is handled only with StarLine and uses the same Interface code as Bluetooth
                // with StarLine, but maps its port with MapUsbCdcPort. Any other combination, such
                // as Usb with StarPRNT, sets no Interface, Port or line values.
                this.values["Interface"] = "65536";

                this.values["Port"] = OPOSValues.MapUsbCdcPort(portName);
                this.values["Baud"] = "9600";
                this.values["Parity"] = "0";
                this.values["Data"] = "1";
                this.values["Stop"] = "0";
                this.values["FlowControl"] = "1";
            }

            // These entries are set whichever branch ran above, and they are the same values
            // ResetDefaults restores, apart from Active.
            this.values["Timeout"] = "10000";
            this.values["Channel1"] = "1";

            this.values["OffPulse"] = "200";
            this.values["OnPulse"] = "200";

            this.values["CapStatus"] = "0";

            // BSC30 is written with Active "0"; every other model gets "1".
            if (this.printerConnection.PrinterModel == PrinterModel.BSC30)
                this.values["Active"] = "0";
            else
                this.values["Active"] = "1";

            // The subkey was created above, so this writes the complete table into it.
            this.registryPlumber.WriteKeyValues(global::Microsoft.Win32.Registry.LocalMachine,
                "SOFTWARE\\OLEforRetail\\ServiceOPOS\\CashDrawer\\" + this.deviceName, this.values, RegistryValueKind.String);
        }

        /// <summary>
        /// Reads the device subkey into values and throws a plain Exception at the first entry that
        /// differs from what CreateRegistration would write for the current connection, or that
        /// holds an out-of-range setting. The checks run in this order: identity, channel and model
        /// text, interface configuration, then timeout, pulse widths and flags.
        /// </summary>
        private void LoadRegistration()
        {
            this.values = this.registryPlumber.ReadKeyValues(global::Microsoft.Win32.Registry.LocalMachine,
                "SOFTWARE\\OLEforRetail\\ServiceOPOS\\CashDrawer\\" + this.deviceName, RegistryValueKind.String);

            PrinterModel printerModel = this.printerConnection.PrinterModel;
            InterfaceType interfaceType = this.printerConnection.InterfaceType;
            PrinterEmulation printerEmulation = this.printerConnection.PrinterEmulation;
            string portName = this.printerConnection.PortName;
            string portSettings = this.printerConnection.PortSettings;

            /*** Verify Matching Name and Version ***/

            if (printerModel == PrinterModel.BSC10)
            {
                // A missing default value reads as null from the Hashtable, so it fails this
                // comparison too.
                if ((string)this.values[""] != "DALTEREL.OPOSCashDrawer.Service.2009.BSC10") { throw new Exception(); }
            }
            else if (printerModel == PrinterModel.BSC10BR)
            {
                if ((string)this.values[""] != "DALTEREL.OPOSCashDrawer.Service.2009.BSC10BR") { throw new Exception(); }
            }
            else if ((string)this.values[""] != "DALTEREL.OPOSCashDrawer.Service.2009") { throw new Exception(); }

            if ((string)this.values["Service"] != "CashDrawerSO.dll" || (string)this.values["Version"] != "1.13") { throw new Exception(); }

            /*** Verify Channel1 Settings ***/

            if ((string)this.values["Channel1"] == "1")
            {
                // For channel 1, Model and Description must equal the plain mapped name exactly,
                // except for BSC30BR and BSC100, whose model text is not checked at all.
                if (printerModel != PrinterModel.BSC30BR
                    && printerModel != PrinterModel.BSC100
                    && (string)values["Model"] != OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.CashDrawer))
                {
                    throw new Exception();
                }

                if (printerModel != PrinterModel.BSC30BR
                    && printerModel != PrinterModel.BSC100
                    && (string)values["Description"] != "DALTEREL " + OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.CashDrawer) + " OPOS CashDrawer")
                {
                    throw new Exception();
                }
            }
            else if ((string)this.values["Channel1"] == "0")
            {
                // For channel 0, the (2)-suffixed forms written by the Channel1 setter are
                // required, again skipping BSC30BR and BSC100.
                if (printerModel != PrinterModel.BSC30BR
                    && printerModel != PrinterModel.BSC100)
                {
                    if ((string)this.values["Model"] != OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.CashDrawer) + "(2)"
                        || (string)this.values["Description"] != "DALTEREL " + OPOSValues.MapModel(printerModel, interfaceType, TargetDevice.CashDrawer) + "(2) OPOS CashDrawer")
                    {
                        throw new Exception();
                    }

                }
            }
            else
            {
                // Any Channel1 text other than "1" or "0" rejects the entry, and so does a missing
                // Channel1 entry.
                throw new Exception();
            }

            /*** Verify Device-specific Configuration  ***/

            string emulation = null;

            // Recomputed from the connection the same way CreateRegistration does it. A null here
            // means the stored Emulation must also be absent.
            if (printerEmulation == PrinterEmulation.StarLine) { emulation = "1"; }
            else if (printerEmulation == PrinterEmulation.StarPRNT) { emulation = "2"; }

            // Each expected value starts as null, so a connection that matches no branch below
            // requires those entries to be absent.
            string registryInterface = null;
            string registryPort = null;
            string registryBaud = null;
            string registryParity = null;
            string registryData = null;
            string registryStop = null;
            string registryFlowControl = null;

            // The branch conditions and their order follow CreateRegistration, so both methods map
            // a connection to the same Interface and Port.
            if (interfaceType == InterfaceType.Serial
                && printerEmulation == PrinterEmulation.StarLine)
            {
                registryInterface = "1";

                registryPort = OPOSValues.MapSerialPort(portName);
                registryBaud = OPOSValues.MapSerialBaudRate(portSettings);
                registryParity = OPOSValues.MapSerialParity(portSettings);
                registryData = OPOSValues.MapSerialDataBits(portSettings);
                registryStop = OPOSValues.MapSerialStopBits(portSettings);
                registryFlowControl = OPOSValues.MapSerialFlowControl(portSettings);
            }
            else if (interfaceType == InterfaceType.Serial
                && printerEmulation == PrinterEmulation.StarPRNT)
            {
                registryInterface = "4";

                registryPort = OPOSValues.MapSerialPort(portName);
                registryBaud = OPOSValues.MapSerialBaudRate(portSettings);
                registryParity = OPOSValues.MapSerialParity(portSettings);
                registryData = OPOSValues.MapSerialDataBits(portSettings);
                registryStop = OPOSValues.MapSerialStopBits(portSettings);
                registryFlowControl = OPOSValues.MapSerialFlowControl(portSettings);
            }
            else if (interfaceType == InterfaceType.Parallel
                && printerEmulation == PrinterEmulation.StarLine)
            {
                registryInterface = "16";

                registryPort = OPOSValues.MapParallelPort(portName);
                registryBaud = "9600";
                registryParity = "0";
                registryData = "1";
                registryStop = "0";
            }
            else if (interfaceType == InterfaceType.Parallel
                && printerEmulation == PrinterEmulation.StarPRNT)
            {
                registryInterface = "32";

                registryPort = OPOSValues.MapParallelPort(portName);
                registryBaud = "9600";
                registryParity = "0";
                registryData = "1";
                registryStop = "0";
            }
            else if (interfaceType == InterfaceType.UsbSerialPrinterClass
                && portName.StartsWith("USBPRN:")
                && printerEmulation == PrinterEmulation.StarLine)
            {
                registryInterface = "64";

                registryPort = OPOSValues.MapUSBPrnPort(portName);
                registryBaud = "9600";
                registryParity = "0";
                registryData = "1";
                registryStop = "0";
            }
            else if (interfaceType == InterfaceType.UsbSerialPrinterClass
                && portName.StartsWith("USBPRN:")
                && printerEmulation == PrinterEmulation.StarPRNT)
            {
                registryInterface = "128";

                registryPort = OPOSValues.MapUSBPrnPort(portName);
                registryBaud = "9600";
                registryParity = "0";
                registryData = "1";
                registryStop = "0";
            }
            else if (interfaceType == InterfaceType.UsbSerialPrinterClass
                && printerEmulation == PrinterEmulation.StarLine)
            {
                registryInterface = "256";

                registryPort = OPOSValues.MapUSBVenPort(portName);
                registryBaud = "9600";
                registryParity = "0";
                registryData = "1";
                registryStop = "0";
            }
            else if (interfaceType == InterfaceType.UsbSerialPrinterClass
                && printerEmulation == PrinterEmulation.StarPRNT)
            {
                registryInterface = "512";

                registryPort = OPOSValues.MapUSBVenPort(portName);
                registryBaud = "9600";
                registryParity = "0";
                registryData = "1";
                registryStop = "0";
            }
            else if (interfaceType == InterfaceType.Ethernet)
            {
                registryInterface = "1024";

                registryPort = OPOSValues.MapIPAddress(portName);
                registryBaud = "9600";
                registryParity = "0";
                registryData = "1";
                registryStop = "0";
            }
            else if (interfaceType == InterfaceType.Bluetooth
                && printerEmulation == PrinterEmulation.StarLine)
            {
                registryInterface = "65536";

                registryPort = OPOSValues.MapBluetoothPort(portName);
                registryBaud = "9600";
                registryParity = "0";
                registryData = "1";
                registryStop = "0";
            }
            else if (interfaceType == InterfaceType.Bluetooth
                && printerEmulation == PrinterEmulation.StarPRNT)
            {
                registryInterface = "131072";

                registryPort = OPOSValues.MapBluetoothPort(portName);
                registryBaud = "9600";
                registryParity = "0";
                registryData = "1";
                registryStop = "0";
            }
            else if (interfaceType == InterfaceType.Usb
                && printerEmulation == PrinterEmulation.StarLine)
            {
                registryInterface = "65536";

                registryPort = OPOSValues.MapUsbCdcPort(portName);
                registryBaud = "9600";
                registryParity = "0";
                registryData = "1";
                registryStop = "0";
            }

            // Plain string inequality: null matches only a missing entry, and any difference in
            // text, including letter case, fails. FlowControl is not part of this comparison.
            if ((string)this.values["Emulation"] != emulation
                || (string)this.values["Interface"] != registryInterface
                || (string)this.values["Port"] != registryPort
                || (string)this.values["Baud"] != registryBaud
                || (string)this.values["Parity"] != registryParity
                || (string)this.values["Data"] != registryData
                || (string)this.values["Stop"] != registryStop)
            {
                throw new Exception();
            }

            /*** Verify any common optional settings ***/

            int timeOut = int.Parse((string)this.values["Timeout"]);
            // The load check accepts 200 to 30000, the same range as the TimeOut setter.
            if (timeOut < 200 || timeOut > 30000) { throw new Exception(); }

            // The pulse widths use the same 50 to 1200 inclusive bounds as the property setters.
            // For example, a stored 200 passes and 1500 throws.
            if ((string)this.values["Channel1"] == "1" || (string)this.values["Channel1"] == "0")
            {
                uint offPulse = uint.Parse((string)this.values["OffPulse"]);
                if (offPulse < 50 || offPulse > 1200) { throw new Exception(); }

                uint onPulse = uint.Parse((string)this.values["OnPulse"]);
                if (onPulse < 50 || onPulse > 1200) { throw new Exception(); }

                // CapStatus and Active must each be "0" or "1". Reaching the return below is the
                // only way the load succeeds.
                if ((string)this.values["CapStatus"] == "0" || (string)this.values["CapStatus"] == "1")
                {
                    if ((string)this.values["Active"] == "0" || (string)this.values["Active"] == "1")
                    {
                        return;
                    }
                }
            }

            // Reached when CapStatus or Active holds anything other than "0" or "1", including a
            // missing entry.
            throw new Exception();
        }

        #endregion Helper Methods
    }
}

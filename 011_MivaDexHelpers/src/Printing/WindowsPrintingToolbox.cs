/*
 * Wraps the Windows spooler, port monitor, comm-config, SetupAPI and WMI calls. With them it
 * lists, creates, shares and deletes printer queues, creates TCP ports, manages printer forms and
 * reads or writes serial port defaults. The list methods share a two-call pattern. A first call
 * with an empty buffer asks for the needed byte count, that much unmanaged memory is allocated and
 * the call is repeated. The buffer is then walked one marshalled structure at a time and freed,
 * and the whole sequence restarts when the second call still reports an insufficient buffer. Ports
 * travel between methods as prefixed strings such as "TCP:" plus an address, "BT:COM7",
 * "USBVEN:COM5", "USBPRN:" plus a queue name, or a bare "COM3". GetPortName produces these
 * strings, PortType classifies them, and EnumPrinters and AddPrinter turn them back into spooler
 * port names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Management;
using System.Runtime.InteropServices; // DLLImport
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;

namespace MivaDex.Helpers.Printing {
    /// <summary>
    /// Implements IWindowsPrintingToolbox mostly through explicit interface members, so those
    /// members are reached through the interface, and the class itself calls them by casting this
    /// to IWindowsPrintingToolbox. EnumPrinterDrivers is the only public method.
    /// </summary>
    class WindowsPrintingToolbox : IWindowsPrintingToolbox {
        /// <summary>
        /// Prefixes that PortType returns and GetPortName puts in front of its results;
        /// EnumPrinters uses them to decide how a port filter is compared with each queue.
        /// </summary>
        public const string TCP = "TCP";
        public const string COM = "COM";
        public const string LPT = "LPT";
        public const string USBVEN = "USBVEN";
        public const string USBPRN = "USBPRN";
        public const string BT    = "BT";
        private const int MAX_PATH = 260;
        private const string BLUETOOTH_DEVICE_ID = @"\Device\BthModem";

        /// <summary>
        /// PRINTER_ENUM_LOCAL is used by the PnP and fixed-driver lookups and PRINTER_ENUM_NAME by
        /// the filtered EnumPrinters. PRINTER_ALL_ACCESS opens printer queues,
        /// SERVER_ACCESS_ADMINISTER opens the TCP port monitor for AddPort, and
        /// SERVER_ACCESS_ENUMERATE opens ports for the IPAddress query.
        /// </summary>
        private const uint PRINTER_ENUM_LOCAL = 0x00000002;
        private const uint PRINTER_ENUM_NAME = 0x00000008;
        private const uint PRINTER_ALL_ACCESS = 0x000F000C;
        private const uint SERVER_ACCESS_ADMINISTER = 0x00000001;
        private const uint SERVER_ACCESS_ENUMERATE = 0x00000002;
        /// <summary>
        /// Device registry property read in both SetupAPI scans to get each device's friendly name.
        /// </summary>
        private const uint SPDRP_FRIENDLYNAME = 0x0000000C;

        /// <summary>
        /// Most native and marshalling calls in the class go through these two public fields, so
        /// replacing them after construction redirects those calls.
        /// </summary>
        public INativeMethods nativeMethods = new NativeMethodInterperter();
        public IMarshalMethods marshal = new MarshalMethods();

        /// <summary>
        /// Retrieves information about a driver installed on the printer.
        /// </summary>
        /// <param name="name">Printer name.</param>
        /// <param name="environment">Printing environment.</param>
        /// <returns></returns>
        public DRIVER_INFO_6W[] EnumPrinterDrivers(string name, string environment) {
            // cdBuffer receives the byte count the spooler needs and is then reused as both the
            // buffer size and the needed-size output of the second call; pcReturned receives the
            // number of DRIVER_INFO_6W entries.
            uint cdBuffer = 0;
            uint pcReturned = 0;

            // success must be false because cbBuf is 0
            // the last error must be ERROR_INSUFFICIENT_BUFFER because no data was retrieved.
            bool success = nativeMethods.EnumPrinterDriversW(name, environment, (uint)Printing.DriverInfoLevels.DRIVER_INFO_6W, IntPtr.Zero, 0, ref cdBuffer, ref pcReturned);
            // Only a failure with some other error than insufficient buffer aborts here; a
            // successful sizing call is not treated as an error either.
            if (!success && marshal.GetLastWin32Error() != NativeMethods.ERROR_INSUFFICIENT_BUFFER) {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            // cdBuffer now contains the number of bytes that are needed for the data.
            // allocate memory to hold the output
            IntPtr pDriverInfo = marshal.AllocHGlobal((int)cdBuffer);

            // Second call with a buffer of exactly the size reported by the first call.
            success = nativeMethods.EnumPrinterDriversW(name, environment, (uint)DriverInfoLevels.DRIVER_INFO_6W, pDriverInfo, cdBuffer, ref cdBuffer, ref pcReturned);
            if (!success) {
                marshal.FreeHGlobal(pDriverInfo);

                // between the first and second call, the configuration might have changed, try again.
                if (marshal.GetLastWin32Error() == NativeMethods.ERROR_INSUFFICIENT_BUFFER) {
                    // The retry restarts from the sizing call, so it repeats until one pass gets a
                    // large enough buffer or a different error appears; this pass's buffer is
                    // already freed above.
                    return EnumPrinterDrivers(name, environment);
                } else {
                    throw new Win32Exception(marshal.GetLastWin32Error());
                }
            }

            // return an array holding printer drivers.
            DRIVER_INFO_6W[] printerDrivers = new DRIVER_INFO_6W[pcReturned];
            // The structures sit back to back at the start of the block, so the loop steps by the
            // size marshal.SizeOf reports. With three drivers and a 100-byte structure, entries
            // are read at offsets 0, 100 and 200.
            long offset = pDriverInfo.ToInt64();
            for (int i = 0; i < pcReturned; i++) {
                printerDrivers[i] = (DRIVER_INFO_6W)marshal.PtrToStructure(new IntPtr(offset), typeof(DRIVER_INFO_6W));
                offset += (long)marshal.SizeOf(typeof(DRIVER_INFO_6W));
            }

            // PtrToStructure has already copied the string fields into managed strings, so the
            // block can be freed before the array is returned.
            marshal.FreeHGlobal(pDriverInfo);

            return printerDrivers;
        }

        /// <summary>
        /// Deletes the specified printer queue.
        /// </summary>
        /// <param name="name">Printer name</param>
        void IWindowsPrintingToolbox.DeletePrinter(string name) {
            // hPrinter is filled by OpenPrinterW and is closed on both the delete-failure path and
            // the normal path once the open has succeeded.
            IntPtr hPrinter = new IntPtr(0);

            PRINTER_DEFAULTSW defaults = new PRINTER_DEFAULTSW();
            // Full access is requested because it includes the delete right that DeletePrinter
            // needs on the opened handle.
            defaults.DesiredAccess = PRINTER_ALL_ACCESS;
            defaults.pDatatype = "RAW";
            defaults.pDevMode = IntPtr.Zero;

            bool success = nativeMethods.OpenPrinterW(name, ref hPrinter, ref defaults);
            if (!success) {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            success = nativeMethods.DeletePrinter(hPrinter);
            if (!success) {
                // The handle is closed before the exception is thrown so a failed delete does not
                // keep the queue open.
                nativeMethods.ClosePrinter(hPrinter);
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            success = nativeMethods.ClosePrinter(hPrinter);
            if (!success) {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }
        }

        /// <summary>
        /// Lists all printers installed on the local machine.
        /// </summary>
        /// <param name="nameFilter"></param>
        /// <param name="portFilter"></param>
        /// <param name="driverFilter"></param>
        /// <returns></returns>
        string[] IWindowsPrintingToolbox.EnumPrinterNames(string nameFilter, string portFilter, string driverFilter) {
            // Thin projection of the filtered EnumPrinters overload. It keeps only pPrinterName,
            // applies the same filtering rules and keeps enumeration order.
            List<string> names = new List<string>();
            PRINTER_INFO_2W[] printerInfo = ((IWindowsPrintingToolbox)this).EnumPrinters(nameFilter, portFilter, driverFilter);
            foreach (PRINTER_INFO_2W info in printerInfo) {
                names.Add(info.pPrinterName);
            }
            return names.ToArray();
        }

        /// <summary>
        /// Lists printers that match the PNP ID filter
        /// </summary>
        /// <param name="pnpIdFilterList"></param>
        /// <returns></returns>
        string[] IWindowsPrintingToolbox.EnumPrinterNames(string[] pnpIdFilterList) {
            // Matches local queues to PnP hardware IDs by joining the printer list to the driver
            // list on driver name and then comparing each driver's hardware ID with the filters.
            List<string> matchedNames = new List<string>();
            PRINTER_INFO_2W[] printerInfo = ((IWindowsPrintingToolbox)this).EnumPrinters(PRINTER_ENUM_LOCAL, null);
            // A null server and a null environment ask for the drivers of the local machine in the
            // current environment.
            DRIVER_INFO_6W[] driverInfo = ((IWindowsPrintingToolbox)this).EnumPrinterDrivers(null, null);
            foreach (PRINTER_INFO_2W info in printerInfo) {
                // must be usb port for pnp matching
                if (info.pPortName.StartsWith("USB")) {
                    // find the driver of corresponding printer
                    foreach (DRIVER_INFO_6W driver in driverInfo) {
                        if (info.pDriverName == driver.pName) {
                            // Drivers without a hardware ID cannot match any filter and are passed
                            // over.
                            if (driver.pszHardwareID != null) {
                                // Both sides are lowered with a fixed culture so the comparison
                                // gives the same result whatever the user's culture settings are.
                                string hwid = driver.pszHardwareID.ToLower(new System.Globalization.CultureInfo("en-US"));
                                bool matched = false;
                                foreach (string pnpid in pnpIdFilterList) {
                                    string filterpnpid = pnpid.ToLower(new System.Globalization.CultureInfo("en-US"));
                                    // if matches usbprint check driver id
                                    if (filterpnpid.StartsWith(@"usbprint\")) {
                                        if (!hwid.StartsWith(@"usbprint\")) {
                                            filterpnpid = filterpnpid.Substring(@"usbprint\".Length);
                                        }
                                        if (filterpnpid == hwid) {
                                            matched = true;
                                            matchedNames.Add(info.pPrinterName);
                                            break;
                                        }
                                    }
                                }
                                // Scanning of drivers stops once this queue has matched, so each
                                // queue name is added at most once; without a match, the loop goes
                                // on to further drivers with the same name.
                                if (matched) {
                                    break;
                                }
                                // if there was a match but under a different driver, skip, there certainly can't be another
                                // driver where this printer driver would appear
                            }
                        }
                    }
                }
            }
            return matchedNames.ToArray();
        }

        /// <summary>
        /// Lists all printers installed on the local machine.
        /// </summary>
        /// <param name="portFilter"></param>
        /// <returns></returns>
        string[] IWindowsPrintingToolbox.EnumPrinterNamesForMove(string portFilter) {
            // Both the printer list and the per-queue port lookups go through the instance
            // returned by New_WindowsPrintingToolbox rather than through this object.
            IWindowsPrintingToolbox wpt = Factory.I.New_WindowsPrintingToolbox();
            // A queue qualifies only if its driver name equals one of these four strings exactly;
            // the comparison is ordinal and case-sensitive.
            string driverJH = "move TSP700IILFX JH";
            string driverNormal = "move TSP700IILFX";
            string driverNs = "move TSP700IILFX NS";
            string driverSpitz = "move TSP700IILFX SPITZ";
            PRINTER_INFO_2W[] printerInfo = wpt.EnumPrinters(PRINTER_ENUM_LOCAL, null);
            List<string> names = new List<string>();
            foreach (PRINTER_INFO_2W info in printerInfo) {

                if (info.pDriverName.Equals(driverJH) || info.pDriverName.Equals(driverNormal) ||
                    info.pDriverName.Equals(driverNs) || info.pDriverName.Equals(driverSpitz)) {
                    // portFilter must be in GetPortName's form, such as "COM3" or "TCP:" followed
                    // by an address, because it is compared exactly with that method's result.
                    // GetPortName opens each candidate queue and can throw, which ends the whole
                    // enumeration.
                    if (wpt.GetPortName(info.pPrinterName).Equals(portFilter))
                        names.Add(info.pPrinterName);
                }
            }
            return names.ToArray();
        }

        /// <summary>
        /// Lists all printers installed on the local machine.
        /// </summary>
        /// <param name="nameFilter"></param>
        /// <param name="portFilter"></param>
        /// <param name="driverFilter"></param>
        /// <returns></returns>
        PRINTER_INFO_2W[] IWindowsPrintingToolbox.EnumPrinters(string nameFilter, string portFilter, string driverFilter) {
            // Enumerates with PRINTER_ENUM_NAME and a null name, then filters in managed code. In
            // every branch nameFilter is a substring test and driverFilter an exact,
            // case-sensitive match.
            PRINTER_INFO_2W[] printerInfo = ((IWindowsPrintingToolbox)this).EnumPrinters(PRINTER_ENUM_NAME, null);
            List<PRINTER_INFO_2W> printers = new List<PRINTER_INFO_2W>();

            string PortFilterType = "";
            // An empty portFilter skips classification and leaves PortFilterType empty, so only
            // the last branch below can add entries. Any non-empty value goes through PortType,
            // which throws when the prefix is not recognised.
            if (portFilter != "") {
                PortFilterType = PortType(portFilter);
            }
            foreach (PRINTER_INFO_2W info in printerInfo) {

                // COM and LPT filters get a colon appended, so "COM3" must equal the queue port
                // "COM3:". A USBVEN filter such as "USBVEN:COM5" is compared by the part after its
                // colon, "COM5", with no colon added. If it does not split into exactly two parts,
                // it is compared unchanged.
                if (PortFilterType == COM || PortFilterType == LPT || PortFilterType == USBVEN) {
                    string devicePortStr = portFilter;
                    if (PortFilterType == USBVEN) {
                        string[] parts = portFilter.Split(':');
                        if (parts.Length == 2) {
                            devicePortStr = parts[1];
                        }
                    } else {
                        devicePortStr = portFilter + ":";
                    }
                    if (info.pPrinterName.Contains(nameFilter) &&
                        info.pPortName == devicePortStr &&
                        info.pDriverName == driverFilter) {
                        printers.Add(info);
                    }
                }

                // A TCP filter carries an address after the colon. A queue qualifies when its
                // port's monitor reports that same address; DoesTCPPortContainIP opens the port
                // only for candidates whose name already matched. A filter with more than one
                // colon matches nothing.
                if (PortFilterType == TCP) {
                    string[] parts = portFilter.Split(':');
                    if (parts.Length == 2) {
                        string str = parts[1];
                        if (info.pPrinterName.Contains(nameFilter) &&
                            ((IWindowsPrintingToolbox)this).DoesTCPPortContainIP(info.pPortName, str) &&
                            info.pDriverName == driverFilter) {
                            printers.Add(info);
                        }
                    }
                }

                // A USBPRN filter names the queue itself after the colon, so the match is on
                // equality of the queue name, not on the port.
                if (PortFilterType == USBPRN) {
                    string[] parts = portFilter.Split(':');
                    if (parts.Length == 2) {
                        string usbprn = parts[1];
                        if (info.pPrinterName.Contains(nameFilter) &&
                            usbprn == info.pPrinterName &&
                            info.pDriverName == driverFilter) {
                            printers.Add(info);
                        }
                    }
                }
                // A BT filter such as "BT:COM7" becomes "COM7:" and is compared with the queue's
                // port name.
                if (PortFilterType == BT) {
                    string[] parts = portFilter.Split(':');
                    if (parts.Length == 2) {
                        string str = parts[1];
                        str = str + ":";
                        if (info.pPrinterName.Contains(nameFilter) &&
                            str == info.pPortName &&
                            info.pDriverName == driverFilter) {
                            printers.Add(info);
                        }
                    }
                }
                // With an empty portFilter the Contains(portFilter) test is always true, so queues
                // are chosen by name substring and exact driver alone. PortFilterType holds a
                // single value, so at most one of the branches above applies to a given call.
                if (portFilter == "" && info.pPrinterName.Contains(nameFilter) &&
                    info.pPrinterName.Contains(portFilter) &&
                    info.pDriverName == driverFilter) {
                    printers.Add(info);
                }
            }
            return printers.ToArray();
        }

        /// <summary>
        /// Retrieves information about local printers.
        /// </summary>
        /// <param name="flags">PRINTER_ENUM_LOCAL or PRINTER_ENUM_SHARED or PRINTER_ENUM_CONNECTIONS</param>
        /// <param name="name">NULL or server to inspect</param>
        /// <returns></returns>
        PRINTER_INFO_2W[] IWindowsPrintingToolbox.EnumPrinters(UInt32 flags, string name) {
            // Level 2 entries carry the queue name, port name, driver name and attributes that the
            // filtering and sharing code reads.
            const UInt32 info_level = (UInt32)PrinterInfoLevels.PRINTER_INFO_2;
            UInt32 pcbNeeded = 0;
            UInt32 pcReturned = 0;

            // Sizing call with an empty buffer. Its return value is ignored, and the outcome is
            // judged from the last error and pcReturned.
            nativeMethods.EnumPrintersW(flags, name, info_level, IntPtr.Zero, 0, ref pcbNeeded, ref pcReturned);

            // A different error is raised here only when pcReturned is nonzero. Otherwise the
            // method goes on to allocate pcbNeeded bytes, and a second call that fails with
            // another error than insufficient buffer throws below.
            if (marshal.GetLastWin32Error() != NativeMethods.ERROR_INSUFFICIENT_BUFFER && pcReturned > 0) {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            // pcbNeeded now contains the number of bytes that are needed for the data.

            IntPtr pPrinterInfo = marshal.AllocHGlobal((Int32)pcbNeeded);

            // Second call with the buffer sized by the first call, using the same flags, server
            // name and level.
            bool success = nativeMethods.EnumPrintersW(flags, name, info_level, pPrinterInfo, pcbNeeded, ref pcbNeeded, ref pcReturned);
            if (!success) {
                marshal.FreeHGlobal(pPrinterInfo);

                // must call again if buffer was not enough, configuration may have changed

                if (marshal.GetLastWin32Error() == NativeMethods.ERROR_INSUFFICIENT_BUFFER) {
                    // Restarts the whole enumeration, including a new sizing call, after this
                    // pass's buffer has been freed.
                    return ((IWindowsPrintingToolbox)this).EnumPrinters(flags, name);
                } else {
                    throw new Win32Exception(marshal.GetLastWin32Error());
                }
            }

            PRINTER_INFO_2W[] printers = new PRINTER_INFO_2W[pcReturned];
            // Walks the back-to-back PRINTER_INFO_2W entries by their marshalled size; the loop
            // runs zero times when pcReturned is 0, and an empty array is returned.
            long offset = pPrinterInfo.ToInt64();
            for (int i = 0; i < pcReturned; i++) {
                printers[i] = (PRINTER_INFO_2W)marshal.PtrToStructure(new IntPtr(offset), typeof(PRINTER_INFO_2W));
                offset += (long)marshal.SizeOf(typeof(PRINTER_INFO_2W));
            }

            // The entries are already copied into managed structures, so the unmanaged block is
            // released before returning.
            marshal.FreeHGlobal(pPrinterInfo);

            return printers;
        }

        /// <summary>
        /// Creates a local queue with the given name and driver, turning port from its prefixed
        /// form into a spooler port. "TCP:" plus an address becomes a Standard TCP/IP port, created
        /// when needed. "BT:COM7" becomes "COM7:", and any other value gets a colon appended, so
        /// "LPT1" becomes "LPT1:".
        /// </summary>
        void IWindowsPrintingToolbox.AddPrinter(string name, string port, string driver) {
            string[] split = port.Split(':');
            string portName = port;
            // The TCP branch needs at least four characters and exactly one colon. Any other value
            // reaches the next test, which reads the first three characters of port.
            if (port.Length > 3 && port.Substring(0, 4) == "TCP:" && split.Length == 2) {
                string IpAddress = split[1];
                portName = IpAddress;

                // The port is named after the address itself. A name not yet in use is created,
                // while an existing name is reused only if its monitor reports the same address.
                if (!((IWindowsPrintingToolbox)this).DoesPortExist(portName)) {
                    ((IWindowsPrintingToolbox)this).AddTCPIPPort(portName, IpAddress);
                } else {
                    int i = 1;
                    portName = IpAddress;
                    // Searches suffixed names until one holds the address. For address A whose
                    // port A reports something else, the loop sets A_1, creates it if absent, and
                    // tests A_1 again; then it tries A_2, and so on. An existing suffixed port
                    // bound to another address is skipped, and the loop moves to the next number.
                    while (!((IWindowsPrintingToolbox)this).DoesTCPPortContainIP(portName, IpAddress)) {
                        // existing port does not have the ip, need another unique port name

                        portName = IpAddress + "_" + i;
                        if (!((IWindowsPrintingToolbox)this).DoesPortExist(portName)) {
                            ((IWindowsPrintingToolbox)this).AddTCPIPPort(portName, IpAddress);
                        }
                        i++;
                    }
                }
            } else if (port.Substring(0, 3) == "BT:" && split.Length == 2) {
                // Only the part after the colon is kept, so "BT:COM7" gives "COM7:".
                portName = split[1];
                portName = portName + ":";
            } else {
                // COM, LPT and other names receive a trailing colon, the spooler's form for such
                // port names, for example "COM3" becomes "COM3:".
                portName = portName + ":";
            }

            PRINTER_INFO_2W info = new PRINTER_INFO_2W();
            info.pPrinterName = name;
            info.pPortName = portName;
            info.pDriverName = driver;
            // Only these four fields are set and the rest of PRINTER_INFO_2W keeps its default
            // values. The WinPrint processor is named because AddPrinter at level 2 needs a print
            // processor.
            info.pPrintProcessor = "WinPrint";

            // A null server name adds the queue on the local machine. The call returns a printer
            // handle on success and zero on failure, and the handle is closed right away.
            IntPtr result = nativeMethods.AddPrinterW(null, (UInt32)Printing.PrinterInfoLevels.PRINTER_INFO_2, ref info);
            if (result == IntPtr.Zero) {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            if (!nativeMethods.ClosePrinter(result)) {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }
        }

        //https://msdn.microsoft.com/en-us/library/windows/hardware/ff556866(v=vs.85).aspx
        void IWindowsPrintingToolbox.AddTCPIPPort(string portName, string portIP) {
            // Adds a Standard TCP/IP port by sending an AddPort request to the port monitor
            // through XcvDataW. AddPrinter passes the address both as the port's host and as its
            // IP.
            IntPtr hPrinter = new IntPtr(0);

            string printerName = "Standard TCP/IP Port";

            PRINTER_DEFAULTSW defaults = new PRINTER_DEFAULTSW();
            defaults.pDevMode = IntPtr.Zero;
            defaults.DesiredAccess = SERVER_ACCESS_ADMINISTER;
            defaults.pDatatype = "RAW";
            defaults.pDevMode = IntPtr.Zero;

            // The leading comma and the XcvMonitor keyword address the monitor itself instead of a
            // printer; administer access is needed for AddPort.
            bool success = nativeMethods.OpenPrinterW(@",XcvMonitor " + printerName, ref hPrinter, ref defaults);

            if (!success) {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            // The marshalled size of PortData goes into cbSize and is also the input byte count
            // passed to XcvDataW.
            uint dwNeeded = (uint)marshal.SizeOf(typeof(PortData));
            PortData portData = new PortData();
            portData.dwVersion = 1;
            portData.dwProtocol = 1;
            // Version 1 data with protocol value 1 and port number 9100; dwSNMPEnabled of 0 turns
            // SNMP off.
            portData.dwPortNumber = 9100;
            portData.dwReserved = 0;
            portData.sztPortName = portName;
            portData.sztIPAddress = portIP;
            portData.sztSNMPCommunity = "public";
            portData.dwSNMPEnabled = 0;
            portData.dwSNMPDevIndex = 1;
            portData.cbSize = dwNeeded;
            portData.sztHostAddress = portIP;

            IntPtr ptrPortdata = marshal.AllocHGlobal((int)dwNeeded);
            // Copies the managed structure, strings included, into the unmanaged block that
            // XcvDataW reads.
            marshal.StructureToPtr(portData, ptrPortdata, true);
            IntPtr xcvResult = new System.IntPtr(0);
            uint xcvOutputNeeded = (uint)0;
            uint xcvResponse = (uint)0;

            // No output is requested, since the output size is 0. Success is judged from
            // xcvResponse, the monitor's status, not from the function's return value.
            success = nativeMethods.XcvDataW(hPrinter, "AddPort", ptrPortdata, dwNeeded, ref xcvResult
                , 0, ref xcvOutputNeeded, ref xcvResponse);

            // The monitor handle is closed and the input block freed before the status is checked,
            // so the AddPort error path throws after both have been released.
            if (!nativeMethods.ClosePrinter(hPrinter)) {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }
            marshal.FreeHGlobal(ptrPortdata);
            // A nonzero monitor status raises a Win32Exception built from the thread's last error
            // code.
            if (xcvResponse != 0) {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }
        }

        // https://msdn.microsoft.com/en-us/library/windows/hardware/ff553875(v=vs.85).aspx
        string IWindowsPrintingToolbox.IPAddressFromIPPort(string portName) {
            // Asks a port's monitor for its IP address through the XcvPort interface and returns
            // it. Unlike DoesTCPPortContainIP, each failure here throws instead of returning a
            // value.
            IntPtr hPrinter = new IntPtr(0);

            PRINTER_DEFAULTSW defaults = new PRINTER_DEFAULTSW();
            defaults.pDevMode = IntPtr.Zero;
            defaults.DesiredAccess = SERVER_ACCESS_ENUMERATE;
            defaults.pDatatype = "RAW";
            defaults.pDevMode = IntPtr.Zero;

            // A leading comma, the XcvPort keyword and the port name open the port rather than a
            // printer; enumerate access is enough for this read-only query.
            bool success = nativeMethods.OpenPrinterW(@",XcvPort " + portName, ref hPrinter, ref defaults);

            if (!success) {
                throw new Exception("Open port failed");
            }

            // The monitor writes the address into this builder, whose capacity of 100 characters
            // is passed as the output size.
            StringBuilder responseBuilder = new StringBuilder();
            responseBuilder.Capacity = 100;

            uint response = (uint)0;
            uint xcvOutputNeeded = (uint)0;

            // if IP is not set, returns not supported
            // https://msdn.microsoft.com/en-us/library/windows/hardware/ff556862(v=vs.85).aspx
            if (!nativeMethods.XcvDataW(hPrinter, "IPAddress", System.IntPtr.Zero, 0,
                responseBuilder, (uint)responseBuilder.Capacity, ref xcvOutputNeeded, ref response)) {
                // Failures of the open and of the query throw a plain Exception with a fixed
                // message and no Win32 error code.
                throw new Exception("Get IP failed");
            }

            if (!nativeMethods.ClosePrinter(hPrinter)) {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            // The monitor's own status is checked only after the handle has been closed, and any
            // nonzero value fails.
            if (response != 0) {
                throw new Exception("Get IP Failed");
            }
            return responseBuilder.ToString();
        }

        /// <summary>
        /// Returns true only when the port opens as an XcvPort, its monitor answers the IPAddress
        /// query with status 0, and the answer equals ipAddress. Every other outcome returns false
        /// instead of throwing, except a failed ClosePrinter.
        /// </summary>
        bool IWindowsPrintingToolbox.DoesTCPPortContainIP(string portName, string ipAddress) {
            IntPtr hPrinter = new IntPtr(0);

            PRINTER_DEFAULTSW defaults = new PRINTER_DEFAULTSW();
            defaults.pDevMode = IntPtr.Zero;
            defaults.DesiredAccess = SERVER_ACCESS_ENUMERATE;
            defaults.pDatatype = "RAW";
            defaults.pDevMode = IntPtr.Zero;

            // An open failure, for example for a port name that does not exist, makes the method
            // report false.
            bool success = nativeMethods.OpenPrinterW(@",XcvPort " + portName, ref hPrinter, ref defaults);

            if (!success) {
                return false;
            }

            StringBuilder responseBuilder = new StringBuilder();
            responseBuilder.Capacity = 100;

            uint response = (uint)0;
            uint xcvOutputNeeded = (uint)0;

            // if IP is not set, returns not supported
            // https://msdn.microsoft.com/en-us/library/windows/hardware/ff556862(v=vs.85).aspx
            success = nativeMethods.XcvDataW(hPrinter, "IPAddress", System.IntPtr.Zero, 0,
                responseBuilder, (uint)responseBuilder.Capacity, ref xcvOutputNeeded, ref response);

            if (!success) {
                return false;
            }

            if (!nativeMethods.ClosePrinter(hPrinter)) {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            if (response != 0) {
                return false;
            }

            // The comparison is exact and ordinal, so an address written with different leading
            // zeros or extra spaces does not match.
            if (responseBuilder.ToString() != ipAddress) {
                return false;
            }

            return true;
        }

        // https://msdn.microsoft.com/en-us/library/windows/desktop/hh408324(v=vs.85).aspx
        bool IWindowsPrintingToolbox.DoesPortExist(string name) {
            // Enumerates every port on the local machine on each call and looks for an exact,
            // case-sensitive name match; a port created just before the call is included.
            PORT_INFO_2W[] ports = ((IWindowsPrintingToolbox)this).EnumPrinterPorts();
            for (int i = 0; i < ports.Length; i++) {
                if (ports[i].pPortName == name) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the names of ports whose name, description and monitor name each contain the
        /// matching argument, using ordinal, case-sensitive tests. An empty argument matches
        /// everything, so empty strings for two arguments filter on the third alone. None may be
        /// null, because string.Contains throws ArgumentNullException for null.
        /// </summary>
        string[] IWindowsPrintingToolbox.EnumPrinterPortNames(string name, string Description, string Monitor) {
            List<string> matchedNames = new List<string>();

            PORT_INFO_2W[] ports = ((IWindowsPrintingToolbox)this).EnumPrinterPorts();
            foreach (PORT_INFO_2W port in ports) {
                if (port.pPortName.Contains(name) &&
                    port.pDescription.Contains(Description) &&
                    port.pMonitorName.Contains(Monitor)) {
                    matchedNames.Add(port.pPortName);
                }
            }
            return matchedNames.ToArray();
        }

        /// <summary>
        /// Lists all available printer ports.
        /// </summary>
        /// <returns></returns>
        PORT_INFO_2W[] IWindowsPrintingToolbox.EnumPrinterPorts() {
            // Uses the same two-call pattern as EnumPrinters, with a null server for the local
            // machine and PORT_INFO_2 entries that carry the port, monitor and description names.
            UInt32 pcbNeeded = 0;
            UInt32 pcReturned = 0;

            nativeMethods.EnumPortsW(null, (UInt32)Printing.PortInfoLevels.PORT_INFO_2, IntPtr.Zero, 0, ref pcbNeeded, ref pcReturned);
            // Unlike EnumPrinters, any last error other than insufficient buffer throws here,
            // whatever count came back, because the sizing call is expected to fail.
            if (marshal.GetLastWin32Error() != NativeMethods.ERROR_INSUFFICIENT_BUFFER) {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            // pcbNeeded now contains the number of bytes that are needed for the data.
            // allocate memory to hold the output

            IntPtr pPortInfo = marshal.AllocHGlobal((Int32)pcbNeeded);

            bool success = nativeMethods.EnumPortsW(null, (UInt32)Printing.PortInfoLevels.PORT_INFO_2, pPortInfo, pcbNeeded, ref pcbNeeded, ref pcReturned);
            if (!success) {
                marshal.FreeHGlobal(pPortInfo);

                // between the first and second call, the configuration might have changed, try again.
                if (marshal.GetLastWin32Error() == NativeMethods.ERROR_INSUFFICIENT_BUFFER) {
                    return ((IWindowsPrintingToolbox)this).EnumPrinterPorts();
                } else {
                    throw new Win32Exception(marshal.GetLastWin32Error());
                }
            }

            // return an array holding printer ports.
            PORT_INFO_2W[] ports = new PORT_INFO_2W[pcReturned];
            // Steps through the block by the marshalled PORT_INFO_2W size; with five ports and a
            // 40-byte structure, reads happen at offsets 0, 40, 80, 120 and 160.
            long offset = pPortInfo.ToInt64();
            for (int i = 0; i < pcReturned; i++) {
                ports[i] = (PORT_INFO_2W)marshal.PtrToStructure(new IntPtr(offset), typeof(PORT_INFO_2W));
                offset += (long)marshal.SizeOf(typeof(PORT_INFO_2W));
            }

            marshal.FreeHGlobal(pPortInfo);

            return ports;
        }

        // https://msdn.microsoft.com/en-us/library/windows/desktop/dd240836(v=vs.85).aspx
        void IWindowsPrintingToolbox.ConfigurePort(string serverName, string portName, IWin32Window parent) {
            // Opens the port's configuration dialog with parent's window handle as owner. parent
            // must not be null because its Handle is read, and a failure throws a Win32Exception.
            if (!nativeMethods.ConfigurePortW(serverName, parent.Handle, portName)) {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }
        }

        // 9600,n,8,1,h
        string IWindowsPrintingToolbox.GetDefaultComConfig(string comPortName) {
            // Reads the port's default COMMCONFIG and renders its DCB in the comma-separated form
            // shown above, the same form SetDefaultComConfig parses.
            string BaudRate;
            string Parity;
            string DataBits;
            string StopBits;
            string Flow;

            // size is in and out: it tells the API how large cc is, and the API can write back the
            // size it uses.
            uint size = (uint)marshal.SizeOf(typeof(COMMCONFIG));
            COMMCONFIG cc = new COMMCONFIG();
            if (!NativeMethods.GetDefaultCommConfigW(comPortName, ref cc, ref size)) {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            BaudRate = cc.dcb.BaudRate.ToString();
            // Any parity other than even or odd is reported as "n".
            if (cc.dcb.Parity == (byte)CommConfig.Parity.EVENPARITY) {
                Parity = "e";
            } else if (cc.dcb.Parity == (byte)CommConfig.Parity.ODDPARITY) {
                Parity = "o";
            } else {
                Parity = "n";
            }

            DataBits = cc.dcb.ByteSize.ToString();
            // ONESTOPBIT is written as "1"; any other stop-bit value is printed as its raw DCB
            // code.
            if (cc.dcb.StopBits == (byte)CommConfig.StopBits.ONESTOPBIT) {
                StopBits = (1).ToString();
            } else {
                StopBits = cc.dcb.StopBits.ToString();
            }

            // "h" needs all four hardware handshake settings together: CTS and DSR output flow,
            // plus DTR and RTS in handshake mode. Failing that, XON/XOFF output control gives "x",
            // and anything else, including partial hardware flow, gives "n".
            if (cc.dcb.fOutxCtsFlow == 1 && cc.dcb.fOutxDsrFlow == 1 && cc.dcb.fDtrControl == (uint)CommConfig.DtrControl.DTR_CONTROL_HANDSHAKE
                && cc.dcb.fRtsControl == (uint)CommConfig.RtsControl.RTS_CONTROL_HANDSHAKE) {
                Flow = "h";
            } else if (cc.dcb.fOutX == 1) {
                Flow = "x";
            } else {
                Flow = "n";
            }

            // For example 19200 baud, even parity, 7 data bits, one stop bit and XON/XOFF output
            // control give "19200,e,7,1,x".
            return BaudRate + "," + Parity + "," + DataBits + "," + StopBits + "," + Flow;
        }

        /// <summary>
        /// Parses settings in the form GetDefaultComConfig returns and writes them as the port's
        /// default. The comma-separated fields are baud rate, parity, data bits, stop bits and
        /// flow, in that order.
        /// </summary>
        void IWindowsPrintingToolbox.SetDefaultComConfig(string portName, string settings) {
            string[] split = settings.Split(',');
            // Exactly five fields are required, so "9600,n,8,1" throws before any field is parsed.
            if (split.Length != 5)
                throw new Exception("Invaild Settings");

            uint _BaudRate;
            uint _Parity;
            uint _DataBits;
            uint _StopBits;
            uint _Flow;

            // uint.Parse throws FormatException or OverflowException for text that is non-numeric,
            // negative or too large, so such input fails with those exceptions rather than the
            // messages below.
            uint Setting = uint.Parse(split[0]);
            // Only these eight rates are accepted; a value such as 14400 throws.
            switch (Setting) {
                case 1200: _BaudRate = (uint)CommConfig.BaudRates.CBR_1200; break;
                case 2400: _BaudRate = (uint)CommConfig.BaudRates.CBR_2400; break;
                case 4800: _BaudRate = (uint)CommConfig.BaudRates.CBR_4800; break;
                case 9600: _BaudRate = (uint)CommConfig.BaudRates.CBR_9600; break;
                case 19200: _BaudRate = (uint)CommConfig.BaudRates.CBR_19200; break;
                case 38400: _BaudRate = (uint)CommConfig.BaudRates.CBR_38400; break;
                case 57600: _BaudRate = (uint)CommConfig.BaudRates.CBR_57600; break;
                case 115200: _BaudRate = (uint)CommConfig.BaudRates.CBR_115200; break;
                default:
                    throw new Exception("Invaild Baud Rate Setting");
            }

            // Parity letters are case-insensitive, so "E" works, while the flow letter below must
            // be lowercase.
            switch (split[1].ToLower(new System.Globalization.CultureInfo("en-US"))) {
                case "e": _Parity = (uint)CommConfig.Parity.EVENPARITY; break;
                case "o": _Parity = (uint)CommConfig.Parity.ODDPARITY; break;
                case "n": _Parity = (uint)CommConfig.Parity.NOPARITY; break;
                default:
                    throw new Exception("Invaild Parity Setting");
            }

            Setting = uint.Parse(split[2]);
            // Only 7 or 8 data bits are accepted.
            if (Setting == 7) {
                _DataBits = (uint)CommConfig.CharByteSetting.SevenBit;
            } else if (Setting == 8) {
                _DataBits = (uint)CommConfig.CharByteSetting.EightBit;
            } else {
                throw new Exception("Invaild Data Bits Setting");
            }

            Setting = uint.Parse(split[3]);
            // One or two stop bits are accepted, and no other count has a case here.
            switch (Setting) {
                case 1: _StopBits = (uint)CommConfig.StopBits.ONESTOPBIT; break;
                case 2: _StopBits = (uint)CommConfig.StopBits.TWOSTOPBITS; break;
                default:
                    throw new Exception("Invaild Stop Bits Setting");
            }

            // The chosen number replaces the whole DCB flag word bitvector1, not single bits, so
            // every flag packed into that word takes the value fixed here, not just flow control.
            switch (split[4]) {
                case "h": _Flow = 8236; break;
                case "n": _Flow = 4112; break;
                case "x": _Flow = 4880; break;
                default:
                    throw new Exception("Invaild flow Setting");
            }

            // size is the marshalled COMMCONFIG size that the first set call passes. currentSize
            // is a separate variable because the read call may write to it.
            uint size = (uint)marshal.SizeOf(typeof(COMMCONFIG));
            // The COMMCONFIG starts from the port's current default configuration. Only the
            // DCB fields below are set, and every other field keeps its current default value.
            uint currentSize = size;
            COMMCONFIG current = new COMMCONFIG();
            if (!NativeMethods.GetDefaultCommConfigW(portName, ref current, ref currentSize)) {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }
            COMMCONFIG cc = current;

            cc.dcb.BaudRate = _BaudRate;
            cc.dcb.ByteSize = (byte)_DataBits;
            cc.dcb.Parity = (byte)_Parity;
            cc.dcb.StopBits = (byte)_StopBits;
            cc.dcb.bitvector1 = _Flow;

            // All five DCB values above are written onto the port's current default before the set
            // call.
            if (!nativeMethods.SetDefaultCommConfigW(portName, ref cc, size)) {
                // if there was a problem try again with larger memory size
                size = (uint)(marshal.SizeOf(typeof(COMMCONFIG)) + 600);
                cc = current;

                cc.dcb.BaudRate = _BaudRate;
                cc.dcb.ByteSize = (byte)_DataBits;
                cc.dcb.Parity = (byte)_Parity;
                cc.dcb.StopBits = (byte)_StopBits;
                cc.dcb.bitvector1 = _Flow;

                if (!nativeMethods.SetDefaultCommConfigW(portName, ref cc, size)) {
                    throw new Win32Exception(marshal.GetLastWin32Error());
                }
            }
        }

        /// <summary>
        /// Turns sharing on or off by reading the queue's PRINTER_INFO_2 and changing the shared
        /// attribute (and, when sharing, the share name). The structure is then written back with
        /// SetPrinter at the same level.
        /// </summary>
        void IWindowsPrintingToolbox.SharePrinter(string printerName, string shareName, bool share) {
            IntPtr hPrinter = new IntPtr(0);
            PRINTER_DEFAULTSW defaults = new PRINTER_DEFAULTSW();

            uint info_level = (UInt32)PrinterInfoLevels.PRINTER_INFO_2;
            uint pcbNeeded = 0;

            defaults.DesiredAccess = PRINTER_ALL_ACCESS;
            defaults.pDatatype = "RAW";
            defaults.pDevMode = IntPtr.Zero;

            bool success = nativeMethods.OpenPrinterW(printerName, ref hPrinter, ref defaults);
            if (!success) {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            // Sizing call: without a buffer it must fail and fill pcbNeeded. A success is treated
            // as unexpected, so the handle is closed and an exception thrown.
            if (nativeMethods.GetPrinterW(hPrinter, info_level, IntPtr.Zero, 0, out pcbNeeded) == true) {
                NativeMethods.ClosePrinter(hPrinter);
                throw new Exception("Should have failed");
            }

            IntPtr buf = marshal.AllocHGlobal((int)pcbNeeded);
            if (!nativeMethods.GetPrinterW(hPrinter, info_level, buf, pcbNeeded, out pcbNeeded)) {
                marshal.FreeHGlobal(buf);
                NativeMethods.ClosePrinter(hPrinter);
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            // The structure is read from the buffer, and the buffer is kept until SetPrinter has
            // run, then freed on both the failure and success paths.
            var printer_info = (PRINTER_INFO_2W)marshal.PtrToStructure(buf, typeof(PRINTER_INFO_2W));
            if (share) {
                printer_info.pShareName = shareName;
                // Sharing ORs in the shared bit and sets pShareName. Unsharing clears only that
                // bit with AND NOT and leaves the share name as read, and other attribute bits
                // keep their values in both cases.
                printer_info.Attributes = printer_info.Attributes | (uint)NativeMethods.PRINTER_ATTRIBUTE.PRINTER_ATTRIBUTE_SHARED;
            } else {
                printer_info.Attributes = printer_info.Attributes & (~((uint)NativeMethods.PRINTER_ATTRIBUTE.PRINTER_ATTRIBUTE_SHARED));
            }

            // Command 0 makes SetPrinter apply the supplied structure rather than pause, resume or
            // purge the queue.
            if (!nativeMethods.SetPrinter(hPrinter, info_level, ref printer_info, 0)) {
                marshal.FreeHGlobal(buf);
                nativeMethods.ClosePrinter(hPrinter);
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            marshal.FreeHGlobal(buf);
            nativeMethods.ClosePrinter(hPrinter);
        }

        /// <summary>
        /// Returns one queue's PRINTER_INFO_2W by the same open, size and read sequence as
        /// SharePrinter. The queue is opened with full access, so the caller needs the rights for
        /// that open.
        /// </summary>
        PRINTER_INFO_2W IWindowsPrintingToolbox.GetPrinter(string printerName) {
            IntPtr hPrinter = new IntPtr(0);
            PRINTER_DEFAULTSW defaults = new PRINTER_DEFAULTSW();
            uint info_level = (UInt32)PrinterInfoLevels.PRINTER_INFO_2;
            uint pcbNeeded = 0;

            defaults.DesiredAccess = PRINTER_ALL_ACCESS;
            defaults.pDatatype = "RAW";
            defaults.pDevMode = IntPtr.Zero;

            bool success = nativeMethods.OpenPrinterW(printerName, ref hPrinter, ref defaults);
            if (!success) {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            if (nativeMethods.GetPrinterW(hPrinter, info_level, IntPtr.Zero, 0, out pcbNeeded) == true) {
                NativeMethods.ClosePrinter(hPrinter);
                throw new Exception("Should have failed");
            }

            IntPtr buf = marshal.AllocHGlobal((int)pcbNeeded);
            if (!nativeMethods.GetPrinterW(hPrinter, info_level, buf, pcbNeeded, out pcbNeeded)) {
                marshal.FreeHGlobal(buf);
                NativeMethods.ClosePrinter(hPrinter);
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            var printer_info = (PRINTER_INFO_2W)marshal.PtrToStructure(buf, typeof(PRINTER_INFO_2W));
            // The block is freed right after the copy, because PtrToStructure has already copied
            // the string fields into managed strings.
            marshal.FreeHGlobal(buf);
            nativeMethods.ClosePrinter(hPrinter);

            return printer_info;
        }

        bool IWindowsPrintingToolbox.IsPrinterShared(string printerName) {
            uint att = ((IWindowsPrintingToolbox)this).GetPrinter(printerName).Attributes;
            // att stays the same after ORing in the shared bit exactly when that bit is already
            // set: with it, the OR changes nothing; without it, the result is larger by the bit's
            // value.
            if (att == (att | (uint)NativeMethods.PRINTER_ATTRIBUTE.PRINTER_ATTRIBUTE_SHARED))
                return true;
            return false;
        }

        /// <summary>
        /// Lists the forms known to a printer as FORM_INFO_1W entries, using the two-call pattern
        /// on an opened printer handle.
        /// </summary>
        FORM_INFO_1W[] IWindowsPrintingToolbox.EnumForms(string printerName) {
            uint pcbNeeded = 0;
            uint pcReturned = 0;
            IntPtr hPrinter = new IntPtr(0);
            PRINTER_DEFAULTSW defaults = new PRINTER_DEFAULTSW();

            defaults.DesiredAccess = PRINTER_ALL_ACCESS;
            defaults.pDevMode = IntPtr.Zero;
            defaults.pDatatype = "RAW";

            // must open the printer with the administrator right to enum forms
            bool success = nativeMethods.OpenPrinterW(printerName, ref hPrinter, ref defaults);
            if (!success) {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            // Sizing call; its result is not checked, and pcbNeeded carries the byte count into
            // the allocation.
            nativeMethods.EnumFormsW(hPrinter, (uint)Printing.FormInfoLevels.FORM_INFO_1, IntPtr.Zero, 0, ref pcbNeeded, ref pcReturned);
            IntPtr pInfo = marshal.AllocHGlobal((Int32)pcbNeeded);

            // The second call is not retried: any failure, including an insufficient buffer,
            // throws a Win32Exception.
            success = nativeMethods.EnumFormsW(hPrinter, (uint)Printing.FormInfoLevels.FORM_INFO_1, pInfo, pcbNeeded, ref pcbNeeded, ref pcReturned);
            if (!success) {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            FORM_INFO_1W[] forms = new FORM_INFO_1W[pcReturned];
            // Reads pcReturned structures back to back, stepping by the marshalled FORM_INFO_1W
            // size.
            long offset = pInfo.ToInt64();
            for (int i = 0; i < pcReturned; i++) {
                forms[i] = (FORM_INFO_1W)marshal.PtrToStructure(new IntPtr(offset), typeof(FORM_INFO_1W));
                offset += (long)marshal.SizeOf(typeof(FORM_INFO_1W));
            }

            marshal.FreeHGlobal(pInfo);

            // The printer handle is closed only after the entries are copied and the block freed.
            if (!nativeMethods.ClosePrinter(hPrinter)) {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            return forms;
        }

        /// <summary>
        /// Adds a form named formName whose sheet size is taken from size in the FORM_INFO_1 units,
        /// thousandths of a millimetre; an A4 sheet is 210000 by 297000.
        /// </summary>
        void IWindowsPrintingToolbox.AddForm(string printerName, string formName, Size size) {
            IntPtr hPrinter = new IntPtr(0);
            PRINTER_DEFAULTSW defaults = new PRINTER_DEFAULTSW();
            defaults.DesiredAccess = PRINTER_ALL_ACCESS;
            defaults.pDevMode = IntPtr.Zero;
            defaults.pDatatype = "RAW";

            bool success = nativeMethods.OpenPrinterW(printerName, ref hPrinter, ref defaults);
            if (!success) {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            FORM_INFO_1W formInfo = new FORM_INFO_1W();

            formInfo.pName = formName;
            formInfo.Size.cx = size.Width;
            formInfo.Size.cy = size.Height;
            // The imageable area covers the whole sheet, from the corner (0,0) to (Width,Height).
            formInfo.ImageableArea.top = 0;
            formInfo.ImageableArea.bottom = size.Height;
            formInfo.ImageableArea.left = 0;
            formInfo.ImageableArea.right = size.Width;

            // Level 1 matches the FORM_INFO_1W structure passed by reference.
            success = nativeMethods.AddFormW(hPrinter, (uint)Printing.FormInfoLevels.FORM_INFO_1, ref formInfo);
            if (!success) {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            if (!nativeMethods.ClosePrinter(hPrinter)) {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }
        }

        /// <summary>
        /// Replaces the size and imageable area of the form called formName with a structure built
        /// as in AddForm; the name is passed both as the lookup key and inside the structure.
        /// </summary>
        void IWindowsPrintingToolbox.SetForm(string printerName, string formName, Size size) {
            IntPtr hPrinter = new IntPtr(0);
            PRINTER_DEFAULTSW defaults = new PRINTER_DEFAULTSW();
            defaults.DesiredAccess = PRINTER_ALL_ACCESS;
            defaults.pDevMode = IntPtr.Zero;
            defaults.pDatatype = "RAW";

            bool success = nativeMethods.OpenPrinterW(printerName, ref hPrinter, ref defaults);
            if (!success) {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            FORM_INFO_1W formInfo = new FORM_INFO_1W();
            formInfo.pName = formName;
            formInfo.Size.cx = size.Width;
            formInfo.Size.cy = size.Height;
            formInfo.ImageableArea.top = 0;
            formInfo.ImageableArea.bottom = size.Height;
            formInfo.ImageableArea.left = 0;
            formInfo.ImageableArea.right = size.Width;


            success = nativeMethods.SetFormW(hPrinter, formName, (uint)Printing.FormInfoLevels.FORM_INFO_1, ref formInfo);
            if (!success) {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            if (!nativeMethods.ClosePrinter(hPrinter)) {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }
        }

        /// <summary>
        /// Removes the named form through a printer handle opened with full access; a failure to
        /// open, delete or close throws a Win32Exception.
        /// </summary>
        void IWindowsPrintingToolbox.DeleteForm(string printerName, string formName) {
            IntPtr hPrinter = new IntPtr(0);

            PRINTER_DEFAULTSW defaults = new PRINTER_DEFAULTSW();
            defaults.DesiredAccess = PRINTER_ALL_ACCESS;
            defaults.pDevMode = IntPtr.Zero;
            defaults.pDatatype = "RAW";

            bool success = nativeMethods.OpenPrinterW(printerName, ref hPrinter, ref defaults);
            if (!success) {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            success = nativeMethods.DeleteFormW(hPrinter, formName);
            if (!success) {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            if (!nativeMethods.ClosePrinter(hPrinter)) {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }
        }

        /// <summary>
        /// Determines the port type of the given port name
        /// </summary>
        /// <param name="portName">Port name as given by GetPortName</param>
        private string PortType(string portName) {
            // Checks prefixes case-insensitively in a fixed order. TCP and BT need at least four
            // characters, COM and LPT three, and USBPRN and USBVEN six. "tcp:x" gives TCP and
            // "COM3" gives COM, while "BT:" has only three characters, never reaches the BT test
            // and matches nothing else.
            if (portName.Length >= 4) {
                if (portName.Substring(0, 3).ToUpper(new System.Globalization.CultureInfo("en")) == TCP) { return TCP; }
                // Any name of four or more characters starting with "BT" in any case is classed as
                // BT.
                if (portName.Substring(0, 2).ToUpper(new System.Globalization.CultureInfo("en")) == BT) { return BT; }
            }

            if (portName.Length >= 3) {
                if (portName.Substring(0, 3).ToUpper(new System.Globalization.CultureInfo("en")) == COM) { return COM; }
                if (portName.Substring(0, 3).ToUpper(new System.Globalization.CultureInfo("en")) == LPT) { return LPT; }
            }

            if (portName.Length >= 6) {
                if (portName.Substring(0, 6).ToUpper(new System.Globalization.CultureInfo("en")) == USBPRN) { return USBPRN; }
                if (portName.Substring(0, 6).ToUpper(new System.Globalization.CultureInfo("en")) == USBVEN) { return USBVEN; }
            }

            // Any other value, including an empty string, throws; EnumPrinters avoids calling this
            // method for an empty port filter.
            throw new Exception("Printer Name not Matched");
        }

        /// <summary>
        /// Builds the prefixed port string for a queue. It reads the queue's port name, then probes
        /// the port monitor, the vendor device list and WMI to pick a TCP, USBPRN, LPT, USBVEN, BT
        /// or plain COM result.
        /// </summary>
        string IWindowsPrintingToolbox.GetPortName(string printerName) {
            IntPtr hPrinter = new IntPtr(0);

            PRINTER_DEFAULTSW defaults = new PRINTER_DEFAULTSW();
            defaults.pDevMode = IntPtr.Zero;
            defaults.DesiredAccess = PRINTER_ALL_ACCESS;
            defaults.pDatatype = "RAW";

            // First handle: the queue itself, opened with full access to read its PRINTER_INFO_2W.
            bool success = nativeMethods.OpenPrinterW(printerName, ref hPrinter, ref defaults);

            if (!success) {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            uint cbNeeded;
            // Sizing call; its return value is ignored and cbNeeded decides the allocation.
            nativeMethods.GetPrinterW(hPrinter, (uint)PrinterInfoLevels.PRINTER_INFO_2, IntPtr.Zero, 0, out cbNeeded);

            IntPtr ptr = marshal.AllocHGlobal((int)cbNeeded);

            success = nativeMethods.GetPrinterW(hPrinter, (uint)PrinterInfoLevels.PRINTER_INFO_2, ptr,
                cbNeeded, out cbNeeded);
            if (!success) {
                marshal.FreeHGlobal(ptr);
                NativeMethods.ClosePrinter(hPrinter);
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            PRINTER_INFO_2W printer_info = (PRINTER_INFO_2W)marshal.PtrToStructure(ptr, typeof(PRINTER_INFO_2W));
            marshal.FreeHGlobal(ptr);

            // Upper-casing with a fixed culture lets the prefix tests below compare against the
            // upper-case constants, for example "com3:" becomes "COM3:".
            printer_info.pPortName = printer_info.pPortName.ToUpper(new System.Globalization.CultureInfo("en-US"));

            // Close the printer handle
            if (!nativeMethods.ClosePrinter(hPrinter)) {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            //https://msdn.microsoft.com/en-us/library/windows/desktop/dd145977(v=vs.85).aspx

            defaults = new PRINTER_DEFAULTSW();
            defaults.pDevMode = IntPtr.Zero;
            defaults.DesiredAccess = SERVER_ACCESS_ENUMERATE;
            defaults.pDatatype = "RAW";

            IntPtr hPrinterPort = new IntPtr(0);
            // Second handle: the queue's port, opened through the XcvPort interface with enumerate
            // access so it can be asked for an IP address.
            success = nativeMethods.OpenPrinterW(@",XcvPort " + printer_info.pPortName, ref hPrinterPort, ref defaults);

            if (!success) {
                // if there is a problem opening monitor, check if it is usb
                if (printer_info.pPortName.Substring(0, 3) == "USB") {
                    // When the port does not open this way and its name starts with "USB", the
                    // result names the queue instead of the port: "USBPRN:" followed by
                    // printerName. Other names throw.
                    return USBPRN + ":" + printerName;
                } else {
                    throw new Win32Exception(marshal.GetLastWin32Error());
                }
            }

            StringBuilder responseIPBuilder = new StringBuilder();
            responseIPBuilder.Capacity = 100;

            uint xresponse = 0;
            uint xcbNeeded = 0;

            // A failed IPAddress query closes the port handle and throws, so a port whose monitor
            // reports an error never reaches the LPT and COM tests below.
            if (!nativeMethods.XcvDataW(hPrinterPort, @"IPAddress", System.IntPtr.Zero, 0,
                responseIPBuilder, (uint)responseIPBuilder.Capacity, ref xcbNeeded, ref xresponse)) {
                nativeMethods.ClosePrinter(hPrinterPort);
                throw new Win32Exception(marshal.GetLastWin32Error());
            }

            // Close the port handle
            nativeMethods.ClosePrinter(hPrinterPort);

            // A non-empty answer means a TCP port, reported as "TCP:" followed by the address.
            if (responseIPBuilder.Length != 0) {  // only will be blank if called on usb port.
                string responseIP = responseIPBuilder.ToString();
                return TCP + ":" + responseIP;
            }

            // usbprint only happens from above

            // usb007 - usb999
            // com, lpt

            if (printer_info.pPortName.Substring(0, 3) == LPT) {
                // Drops the last character, the trailing colon, so "LPT1:" gives "LPT1".
                return printer_info.pPortName.Substring(0, printer_info.pPortName.Length - 1);
            }

            // COM ports are checked in three steps. A match among the vendor-class ports gives
            // "USBVEN:COM5", a caption that looks like a Bluetooth device gives "BT:COM5", and
            // otherwise the bare "COM5" is returned.
            if (printer_info.pPortName.Substring(0, 3) == COM) {
                // currently does not search usb001-usb999 ports
                // search all ports for comports, primarily to catch bluetooth device names
                string[] allBtVendors = FindAllVendorClassPorts();
                // Strips the trailing colon, so "COM5:" gives "COM5", the form used to compare
                // with the vendor port list and to search the device captions.
                string devicePort = printer_info.pPortName.Substring(0, printer_info.pPortName.Length - 1);
                foreach (string vendor in allBtVendors) {
                    if (devicePort == vendor) {
                        return USBVEN + ":" + devicePort;
                    }
                }
                string bluetooth     = "bluetooth";
                string bluetoothPort = WindowsPrintingToolbox.BT;
                // Queries every Win32_PnPEntity instance through WMI. A caption qualifies when it
                // contains "bluetooth" or "BT" in any case together with the port name, such as a
                // caption holding both "Bluetooth" and "(COM5)" for "COM5".
                ManagementClass mc = new ManagementClass("Win32_PnPEntity");  // can query other win32_ classes as well
                foreach (ManagementObject _mObj in mc.GetInstances()) {
                    object mObj = _mObj.GetPropertyValue("Caption");
                    if (mObj != null) {
                        string idString = mObj.ToString();
                        // look for partial match with bluetooth by looking for string bluetooth or BT in printer device id
                        if ((idString.IndexOf(bluetooth, StringComparison.OrdinalIgnoreCase) != -1 ||
                            idString.IndexOf(bluetoothPort, StringComparison.OrdinalIgnoreCase) != -1) &&
                            idString.IndexOf(devicePort, StringComparison.OrdinalIgnoreCase) != -1) {
                            return WindowsPrintingToolbox.BT + ":" + devicePort;
                        }
                    }
                }
                return devicePort;
            }
            // Any port that is neither TCP, LPT nor COM and that did open as an XcvPort ends here
            // with an exception.
            throw new Exception("Port Not found");
        }

        /// <summary>
        /// Finds all the bluetooth devices reported on by windows and returns them in a form similar to %hwid\COM6
        /// </summary>
        /// <returns></returns>
        string[] IWindowsPrintingToolbox.FindAllBluetoothDevices() {
            // Walks all present devices of every setup class with SetupAPI and keeps the friendly
            // names that mention COM together with a Bluetooth marker.
            SP_DEVINFO_DATA ep = new SP_DEVINFO_DATA();         // mem ptr
            ep.cbSize = (uint)marshal.SizeOf(typeof(SP_DEVINFO_DATA));
            ep.ClassGuid = new GUID();
            // A null enumerator with DIGCF_ALLCLASSES returns the present devices of all classes
            // in one device information set, which is destroyed after the loop.
            IntPtr handle = nativeMethods.SetupDiGetClassDevsW(System.IntPtr.Zero, null, System.IntPtr.Zero, NativeMethods.DIGCF_PRESENT | NativeMethods.DIGCF_ALLCLASSES);
            // One unmanaged SP_DEVINFO_DATA, primed with cbSize, is reused for every index;
            // SetupDiEnumDeviceInfo requires cbSize to be set before it fills in the rest.
            IntPtr ptr = marshal.AllocHGlobal(marshal.SizeOf(typeof(SP_DEVINFO_DATA)));
            marshal.StructureToPtr(ep, ptr, true);
            if (handle.ToInt64() == NativeMethods.INVALID_HANDLE_VALUE) {
                return new string[0];
            }

            List<string> devices = new List<string>();
            // Indexes count up from 0 until SetupDiEnumDeviceInfo returns false, which ends the
            // walk.
            for (UInt32 i = 0; nativeMethods.SetupDiEnumDeviceInfo(handle, i, ptr); i++) {
                ep = (SP_DEVINFO_DATA)marshal.PtrToStructure(ptr, typeof(SP_DEVINFO_DATA));
                uint   PropertyRegDataType = 0;
                byte[] PropertyBuffer = new byte[0];
                uint   PropertyBufferSize;
                // This first call, with an empty buffer, only reports the required size in
                // PropertyBufferSize; the result of the second call decides whether the device is
                // examined.
                nativeMethods.SetupDiGetDeviceRegistryProperty(handle, ref ep, SPDRP_FRIENDLYNAME, out PropertyRegDataType, PropertyBuffer, (uint)PropertyBuffer.Length, out PropertyBufferSize);
                PropertyBuffer = new byte[PropertyBufferSize];  // retrieve the property of the device.

                if (nativeMethods.SetupDiGetDeviceRegistryProperty(handle, ref ep, SPDRP_FRIENDLYNAME, out PropertyRegDataType, PropertyBuffer, (uint)PropertyBuffer.Length, out PropertyBufferSize)) {
                    // The whole buffer is decoded with Encoding.UTF8, and nothing is trimmed
                    // before the tests or before the string is added to the result.
                    string s = System.Text.Encoding.UTF8.GetString(PropertyBuffer);
                    // Ordinal, case-sensitive tests: a name qualifies if it contains "COM" and
                    // either "Bluetooth" or "BT".
                    if ((s.Contains("Bluetooth") && s.Contains(COM)) || (s.Contains(BT) && s.Contains(COM))) {
                        devices.Add(s);
                    }
                }
            }
            nativeMethods.SetupDiDestroyDeviceInfoList(handle);
            marshal.FreeHGlobal(ptr);
            return devices.ToArray();
        }

        /// <summary>
        /// Since some vendor devices do not handshake bluetooth without having no COM port, cannot just enum COM ports
        /// </summary>
        /// <returns></returns>
        private string[] FindAllVendorClassPorts() {
            // Uses the same SetupAPI walk as FindAllBluetoothDevices, but the device set is
            // limited by the enumerator string passed here and every friendly name read is kept.
            IntPtr handle = nativeMethods.SetupDiGetClassDevsW(System.IntPtr.Zero, @"USB\VID_0519&PID_0002", System.IntPtr.Zero, NativeMethods.DIGCF_PRESENT | NativeMethods.DIGCF_ALLCLASSES);
            if (handle.ToInt64() == NativeMethods.INVALID_HANDLE_VALUE) {
                return new string[0];
            }

            SP_DEVINFO_DATA ep = new SP_DEVINFO_DATA();         // mem ptr
            ep.cbSize = (uint)marshal.SizeOf(typeof(SP_DEVINFO_DATA));
            ep.ClassGuid = new GUID();
            IntPtr ptr = marshal.AllocHGlobal(marshal.SizeOf(typeof(SP_DEVINFO_DATA)));
            marshal.StructureToPtr(ep, ptr, true);
            List<string> devices = new List<string>();
            for (UInt32 i = 0; nativeMethods.SetupDiEnumDeviceInfo(handle, i, ptr); i++) {
                ep = (SP_DEVINFO_DATA)marshal.PtrToStructure(ptr, typeof(SP_DEVINFO_DATA));
                uint   PropertyRegDataType = 0;
                byte[] PropertyBuffer = new byte[0];
                uint   PropertyBufferSize;
                nativeMethods.SetupDiGetDeviceRegistryProperty(handle, ref ep, SPDRP_FRIENDLYNAME, out PropertyRegDataType, PropertyBuffer, (uint)PropertyBuffer.Length, out PropertyBufferSize);
                PropertyBuffer = new byte[PropertyBufferSize];  // retrieve the property of the device.

                if (nativeMethods.SetupDiGetDeviceRegistryProperty(handle, ref ep, SPDRP_FRIENDLYNAME, out PropertyRegDataType, PropertyBuffer, (uint)PropertyBuffer.Length, out PropertyBufferSize)) {
                    string s = System.Text.Encoding.UTF8.GetString(PropertyBuffer);
                    // Keeps the characters from index 16 up to two before the end, so a
                    // 30-character name yields the 12 characters at indexes 16 to 27. A name
                    // shorter than 18 characters makes Substring throw. GetPortName compares these
                    // results with its bare COM name.
                    s = s.Substring(16, s.Length - 18);
                    devices.Add(s);
                }
            }
            nativeMethods.SetupDiDestroyDeviceInfoList(handle);
            marshal.FreeHGlobal(ptr);
            return devices.ToArray();
        }
    }
}

/*
 * Implements the printer explorer in two ways. Discovery is passed to the UDP broadcast search in
 * PrinterDiscoverer. Temporary address assignment runs arp.exe and ping.exe as child processes. It
 * deletes any ARP entry for the target address and polls until it is gone, adds a static entry
 * that maps the address to the printer's physical address, polls until that entry appears, and
 * then pings until the device answers. The file also declares interop structures whose sequential
 * fields describe a native discovery record, together with byte-wise address conversions.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Threading;
using System.Text.RegularExpressions;
using MivaDex.Helpers.IPAddress;

namespace MivaDex.PrinterUtility.NetworkPrinterDiscovery
{
    /// <summary>
    /// Created through Factory.I, which returns it as INetworkPrinterExplorer. None of its members
    /// keep state between calls.
    /// </summary>
    internal class NetworkPrinterExplorer : INetworkPrinterExplorer
    {
        // smj_discovery.dllのSMJEnumPrintServerEx関数を取り込む
        [DllImport("smj_discovery.dll", EntryPoint = "SMJEnumPrintServerEx", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool SMJEnumPrintServerEx(uint hWndParent, 
                                                int iDiscoveryTimeLength, 
                                                bool blJcpMode, 
                                                bool blGuiMode, 
                                                string lpszBroadcast, 
                                                IntPtr lpbServers,
                                                uint cbBuf, 
                                                out uint lpdwNeeded, 
                                                out uint lpdwReturned, 
                                                out uint lpdwIndex);

        // SMJDSC_HEADER構造体を定義
        private struct HDR 
        {
            /// <summary>
            /// ByValTStr embeds the string inline as a fixed-length character buffer, so SizeConst
            /// sets the field's width in the native record.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string strDscName;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
            public string strDscVersion;
        }

        // SMJDSC_NIC_PARAM構造体を定義
        private struct NIC
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string strName; 

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
            public string strMainVersion; 

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
            public string strBootVersion; 

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
            public string strPldRevision; 

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2)]
            public string strIPVersion; 
            
            /// <summary>
            /// The address structs are made of plain byte fields, so they occupy 6 and 4 bytes
            /// inline, in declaration order, between the strings.
            /// </summary>
            public MACADDR macAddr;

            public IPADDR ipAddr;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string strIPPrtcl;

            public IPADDR subnet;

            public IPADDR gateway;
        }

        // SMJDSC_CONFIG_PARAM構造体を定義
        private struct CNF
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2)]
            public string strPrtOutConf;

            public IPADDR ipAddr;

            public IPADDR subnet;

            public IPADDR gateway;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2)]
            public string strDhcpBootp; 

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2)]
            public string strRarp; 

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2)]
            public string strRawMulti;
        }

        // SMJDSC_DEVICE_PARAM構造体を定義
        private struct DEV
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string strMfg;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string strCmd;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string strMdl;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string strCls;
        }

        // SMJDSC_EXTEND_DATA構造体を定義
        private struct EX
        {
            /// <summary>
            /// The size and the pointer are kept as raw values, and an IntPtr's target is not
            /// marshaled, so the data it points to would have to be copied out by hand.
            /// </summary>
            public ushort wInfoSize;
            public IntPtr lpInfo;
        }

        // SMJDSCDATA構造体を定義
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct SMJDSCDATA
        {
            /// <summary>
            /// Sequential layout keeps the five parts in exactly this order.
            /// </summary>
            public HDR Hdr;
            public NIC Nic;
            public CNF Cnf;
            public DEV Dev;
            public EX Ex;
        }

        // BYTE[4]型を定義
        private struct IPADDR
        {
            [MarshalAs(UnmanagedType.U1)]public byte b0;
            [MarshalAs(UnmanagedType.U1)]public byte b1;
            [MarshalAs(UnmanagedType.U1)]public byte b2;
            [MarshalAs(UnmanagedType.U1)]public byte b3;

            /// <summary>
            /// The bytes go into the address in field order, so b0=192, b1=168, b2=0, b3=10 gives
            /// 192.168.0.10.
            /// </summary>
            public IPAddress Convert() 
            {
                return new IPAddress(new byte[] { b0, b1, b2, b3 });
            }
        }

        // BYTE[6]型を定義
        private struct MACADDR
        {
            [MarshalAs(UnmanagedType.U1)]public byte b0;
            [MarshalAs(UnmanagedType.U1)]public byte b1;
            [MarshalAs(UnmanagedType.U1)]public byte b2;
            [MarshalAs(UnmanagedType.U1)]public byte b3;
            [MarshalAs(UnmanagedType.U1)]public byte b4;
            [MarshalAs(UnmanagedType.U1)]public byte b5;

            /// <summary>
            /// The bytes are used in field order, so b0 is the first octet of the physical address.
            /// </summary>
            public PhysicalAddress Convert()
            {
                return new PhysicalAddress(new byte[] { b0, b1, b2, b3, b4, b5 });
            }
        }

        /// <summary>
        /// The timeout is passed through in milliseconds. With a positive value, each local address
        /// keeps reading replies until one wait times out. With 0, each address waits with no limit
        /// for a single reply.
        /// </summary>
        INetworkPrinterData[] INetworkPrinterExplorer.Discover(int timeout)
        {
            INetworkPrinterData[] printerArray = PrinterDiscoverer.SearchPrinter(timeout).ToArray();
            return printerArray;
        }

        /// <summary>
        /// The match is exact and case-sensitive. "Ping ARP" and "ARP/Ping" both map to ARP_Ping.
        /// Any other text, including the empty string, throws ArgumentOutOfRangeException.
        /// </summary>
        private IPProtocol ConvertStringToIPProtocol(string strIpProtocol)
        {
            IPProtocol ipProtocol = IPProtocol.None;
            switch (strIpProtocol)
            {
                case "Static":  ipProtocol = IPProtocol.Static; break;
                case "DHCP":    ipProtocol = IPProtocol.DHCP; break;
                case "BOOTP":   ipProtocol = IPProtocol.BOOTP; break;
                case "RARP":    ipProtocol = IPProtocol.RARP; break;
                case "Ping ARP":
                case "ARP/Ping":ipProtocol = IPProtocol.ARP_Ping; break;
                case "Didn't obtain": ipProtocol = IPProtocol.DidNotObtain; break;
                case "Link Local": ipProtocol = IPProtocol.LinkLocal; break;
                default:throw new ArgumentOutOfRangeException();
            }
            return ipProtocol;
        }

        /// <summary>
        /// Each wait phase gets the full timeoutMillis, because SpinUntilARPMappingUpdated works on
        /// its own copy and the ping loop starts again from the original value. The call can
        /// therefore take about three times timeoutMillis, plus the time the processes take to run.
        /// </summary>
        void INetworkPrinterExplorer.AssignTemporaryIPAddress(IPAddress ipAddress, PhysicalAddress physicalAddress, int timeoutMillis)
        {
            // Both strings become command-line arguments for arp.exe and ping.exe, so they must be
            // in a form those tools accept.
            var stringyIPAddress = AddressConverter.StringifyIPAddress(ipAddress);
            var stringyPhysicalAddress = AddressConverter.StringifyPhysicalAddress(physicalAddress);

            // Make certain no other mapping exists
            if (DoesARPMappingExist(stringyIPAddress)) 
            {
                // The old entry is removed and confirmed gone before the new one is added, so arp
                // -a cannot report the stale entry as the new mapping.
                DeleteARPMapping(stringyIPAddress);
                SpinUntilARPMappingUpdated(false, stringyIPAddress, timeoutMillis);
            }

            // Establish the new ARP mapping
            AddARPMapping(stringyIPAddress, stringyPhysicalAddress);
            // Waits until arp -a lists the address. If it does not appear within the timeout, a
            // DiscoveryException is thrown and no ping is tried.
            SpinUntilARPMappingUpdated(true, stringyIPAddress, timeoutMillis);

            // Confirm pingable
            while (timeoutMillis>0) 
            {
                // Each ping waits up to 1000 ms, and each failure takes 1000 from the budget with
                // no extra sleep. With 2500, pings run at budgets 2500, 1500 and 500, and after
                // the third failure the method throws. With 0 or less, no ping is sent and it
                // throws at once.
                if (PingDevice(stringyIPAddress))
                    return;
                else if (timeoutMillis<1000)
                    timeoutMillis = 0;
                else
                    timeoutMillis-=1000;
            }

            // If we reach here we couldn't ping
            throw new DiscoveryException("The ARP mapping table was updated but the device cannot be pinged.");
        }

        /// <summary>
        /// Checks before each one-second sleep, so a table already in the desired state returns at
        /// once. With 2500 ms it checks three times and sleeps three times, about 3 s in all, then
        /// throws without checking after the last sleep. A timeout of 0 or less throws without any
        /// check.
        /// </summary>
        private static void SpinUntilARPMappingUpdated(bool desiredState, string stringyIPAddress, int timeoutMillis)
        {
            while (timeoutMillis > 0)
            {
                if (desiredState == DoesARPMappingExist(stringyIPAddress))
                    return;
                Thread.Sleep(1000);
                if (timeoutMillis < 1000)
                    timeoutMillis = 0;
                else
                    timeoutMillis-=1000;
            }

            throw new DiscoveryException("The ARP mapping table did not updated as expected.");
        }

        /// <summary>
        /// Reads all of the output before WaitForExit. If the child fills its redirected output
        /// pipe while the parent is waiting for it to exit, both block. A nonzero exit code becomes
        /// a DiscoveryException.
        /// </summary>
        private static bool DoesARPMappingExist(string stringyIPAddress)
        {
            using (var processHandle =  Process.Start( new ProcessStartInfo
                                                        {
                                                            CreateNoWindow = true,
                                                            WindowStyle = ProcessWindowStyle.Hidden,
                                                            FileName = "arp.exe",
                                                            UseShellExecute = false,
                                                            RedirectStandardOutput = true,
                                                            Verb = "",
                                                            Arguments = "-a"
                                                        }) )
            {
                var output = processHandle.StandardOutput.ReadToEnd();
                processHandle.WaitForExit();
                if (processHandle.ExitCode!=0)
                    throw new DiscoveryException("The ARP mapping table could not be retrieved.");
                var pattern = "\\b" + Regex.Escape(stringyIPAddress) + "\\b";
                return Regex.IsMatch(output, pattern);
            }
        }

        /// <summary>
        /// The runas verb asks Windows to start arp -d elevated. Shell execution cannot redirect
        /// output, so the exit code is the only result checked.
        /// </summary>
        private static void DeleteARPMapping(string stringyIPAddress)
        {
            using (var processHandle = Process.Start(new ProcessStartInfo
                                                        {
                                                            CreateNoWindow = true,
                                                            WindowStyle = ProcessWindowStyle.Hidden,
                                                            FileName = "arp.exe",
                                                            UseShellExecute = true,
                                                            RedirectStandardOutput = false,
                                                            Verb = "runas",
                                                            Arguments = "-d " + stringyIPAddress
                                                        }))
            {
                // A nonzero exit code from arp -d is reported as a DiscoveryException.
                processHandle.WaitForExit();
                if (processHandle.ExitCode != 0)
                    throw new DiscoveryException("The ARP mapping table entry could not be deleted.");
            }
        }

        /// <summary>
        /// The runas verb with shell execution starts arp -s elevated, which adds a static entry
        /// that maps the address to the given physical address.
        /// </summary>
        private static void AddARPMapping(string stringyIPAddress, string stringyPhysicalAddress)
        {
            using (var processHandle = Process.Start(new ProcessStartInfo
                                                        {
                                                            CreateNoWindow = true,
                                                            WindowStyle = ProcessWindowStyle.Hidden,
                                                            FileName = "arp.exe",
                                                            UseShellExecute = true,
                                                            RedirectStandardOutput = false,
                                                            Verb = "runas",
                                                            Arguments = "-s " + stringyIPAddress + " " + stringyPhysicalAddress
                                                        }))
            {
                // A nonzero exit code from arp -s is reported as a DiscoveryException.
                processHandle.WaitForExit();
                if (processHandle.ExitCode != 0)
                    throw new DiscoveryException("The ARP mapping table entry could not be added.");
            }
        }

        /// <summary>
        /// Sends one echo request (-n 1) and waits up to 1000 ms (-w 1000) for the reply. An exit
        /// code of 0 counts as reachable, and any other code returns false without throwing.
        /// </summary>
        private static bool PingDevice(string stringyIPAddress)
        {
            using (var processHandle = Process.Start(new ProcessStartInfo
                                                        {
                                                            CreateNoWindow = true,
                                                            WindowStyle = ProcessWindowStyle.Hidden,
                                                            FileName = "ping.exe",
                                                            UseShellExecute = false,
                                                            RedirectStandardOutput = false,
                                                            Verb = "",
                                                            Arguments = "-n 1 -w 1000 " + stringyIPAddress
                                                        }))
            {
                processHandle.WaitForExit();
                return (processHandle.ExitCode == 0);
            }
        }
    }
}

/*
 * Finds the port that a Windows print queue is attached to by calling the spooler functions in
 * winspool.drv. GetPortName opens the queue, calls GetPrinter at level 2 once to learn the buffer
 * size and again to fill an unmanaged buffer of that size, then maps the buffer onto
 * PRINTER_INFO_2 and reads its port field. A loop that runs once lets each failed step break out
 * to the shared cleanup, which frees the buffer and closes the handle. Any failure yields an empty
 * string.
 */
using System;
using System.Runtime.InteropServices;

namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
    public class PrinterPortManager
    {
        /// <summary>
        /// PtrToStructure maps the fields by position, so their order and types must match the
        /// native level-2 layout. Strings are read as ANSI pointers and the two IntPtr fields stay
        /// raw pointers.
        /// </summary>
        public struct PRINTER_INFO_2
        {
            [MarshalAs(UnmanagedType.LPStr)]
            public string pServerName;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pPrinterName;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pShareName;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pPortName;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pDriverName;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pComment;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pLocation;
            public IntPtr pDevMode;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pSepFile;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pPrintProcessor;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pDatatype;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pParameters;
            public IntPtr pSecurityDescriptor;
            public Int32 Attributes;
            public Int32 Priority;
            public Int32 DefaultPriority;
            public Int32 StartTime;
            public Int32 UntilTime;
            public Int32 Status;
            public Int32 cJobs;
            public Int32 AveragePPM;
        }
        /// <summary>
        /// No CharSet is given, so the queue name is marshalled as ANSI, which matches the LPStr
        /// fields read back later.
        /// </summary>
        [DllImport("winspool.drv", EntryPoint = "OpenPrinter", SetLastError = true)]
        private static extern bool OpenPrinter(string pPrinterName, out IntPtr phPrinter, IntPtr pDefault);

        [DllImport("winspool.drv", EntryPoint = "ClosePrinter", SetLastError = true)]
        private static extern int ClosePrinter(IntPtr phPrinter);

        [DllImport("winspool.drv", EntryPoint = "GetPrinter", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        private static extern bool GetPrinter(IntPtr hPrinter, uint dwLevel, IntPtr pPrinter, uint dwBuf, out uint dwNeeded);

        public static string GetPortName(string queue)
        {
            IntPtr hPrinter = IntPtr.Zero;
            string port = string.Empty;
            // This loop always makes exactly one pass. It exists only so that a break can skip the
            // remaining steps and still reach the ClosePrinter call below.
            for (int i = 0; i < 1; i++)
            {
                bool result = OpenPrinter(queue, out hPrinter, IntPtr.Zero);
                if (result == false
                        || hPrinter == IntPtr.Zero)
                {
                    break;
                }

                uint dwNeeded;
                // With a null buffer and a size of zero, this call only reports the bytes needed
                // in dwNeeded. Its false return is expected here and is ignored.
                GetPrinter(hPrinter, 2, IntPtr.Zero, 0, out dwNeeded);

                // A reported size of zero leaves nothing to allocate or read, so the port stays
                // empty.
                if (dwNeeded == 0)
                {
                    break;
                }

                IntPtr pPrinterEnum = IntPtr.Zero;
                try
                {
                    pPrinterEnum = Marshal.AllocHGlobal((int)dwNeeded);
                    result = GetPrinter(hPrinter, 2, pPrinterEnum, dwNeeded, out dwNeeded);
                    if (result == false)
                    {
                        break;
                    }

                    // The LPStr fields are marshalled into managed strings, so port stays usable
                    // after the buffer is freed below.
                    PRINTER_INFO_2 printerInfo = (PRINTER_INFO_2)Marshal.PtrToStructure(pPrinterEnum, typeof(PRINTER_INFO_2));
                    port = printerInfo.pPortName;
                }
                finally 
                {
                    // This also runs when the break above leaves the try block, so the buffer is
                    // freed on both the failure path and the success path.
                    if (pPrinterEnum != IntPtr.Zero) 
                    {
                        Marshal.FreeHGlobal(pPrinterEnum);
                    }
                }
            }
            // The handle is closed whether the lookup succeeded or failed. It stays zero only if
            // OpenPrinter never produced one.
            if (hPrinter != IntPtr.Zero)
            {
                ClosePrinter(hPrinter);
            }
            return port;
        }
    }
}

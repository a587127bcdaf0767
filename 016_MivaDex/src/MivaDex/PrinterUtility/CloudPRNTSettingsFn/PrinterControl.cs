/*
 * Looks up the port that a Windows print queue is attached to by calling the spooler API directly.
 * GetPortName opens the queue, asks GetPrinter at level 2 for the needed buffer size, fills an
 * unmanaged buffer and copies it into PRINTER_INFO_2. It returns pPortName, or an empty string
 * when a step fails.
 */
using System;
using System.Drawing.Printing;
using System.Runtime.InteropServices;

namespace MivaDex.PrinterUtility.CloudPRNTSettingsFn
{
    /// <summary>
    /// プリンター制御を行うクラス
    /// </summary>
    class PrinterControl
    {
        /// <summary>
        /// Spooler entry points in winspool.drv; SetLastError keeps the Win32 error code available
        /// to Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("winspool.drv", EntryPoint = "OpenPrinter", SetLastError = true)]
        private static extern bool OpenPrinter(string pPrinterName, out IntPtr phPrinter, IntPtr pDefault);

        [DllImport("winspool.drv", EntryPoint = "ClosePrinter", SetLastError = true)]
        private static extern int ClosePrinter(IntPtr phPrinter);

        [DllImport("winspool.drv", EntryPoint = "GetPrinter", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        private static extern bool GetPrinter(IntPtr hPrinter, uint dwLevel, IntPtr pPrinter, uint dwBuf, out uint dwNeeded);

        /// <summary>
        /// プリンターのポートを取得
        /// </summary>
        /// <param name="queue"></param>
        /// <returns></returns>
        public string GetPortName(string queue)
        {
            IntPtr hPrinter = IntPtr.Zero;
            string printerName = string.Empty;

            // The loop runs exactly once and serves as a block that break can leave early, falling
            // through to the return with printerName still empty.
            for (int i = 0; i < 1; i++)
            {
                //--- プリンタのハンドルを取得
                if (OpenPrinter(queue, out hPrinter, IntPtr.Zero) == false || hPrinter == IntPtr.Zero)
                {
                    break;
                }
                //--- プリンタ情報を取得するのに必要なバッファサイズを取得
                uint size;
                // A first call with no buffer and a size of 0 fails but reports, through size, the
                // number of bytes that level 2 needs.
                GetPrinter(hPrinter, 2, IntPtr.Zero, 0, out size);
                // Zero means no size was reported, so there is nothing to read.
                if (size == 0)
                {
                    break;
                }
                //--- プリンタ情報を取得
                IntPtr pSize = IntPtr.Zero;
                try
                {
                    //--- プリンタ情報を取得するのに必要な領域を確保
                    pSize = Marshal.AllocHGlobal((int)size);
                    //--- プリンタ情報を取得
                    if (GetPrinter(hPrinter, 2, pSize, size, out size) == false)
                    {
                        break;
                    }

                    // PtrToStructure reads the fixed part and turns each string pointer into a
                    // managed string, so printerName stays valid after the buffer is freed in
                    // finally.
                    PRINTER_INFO_2 info = (PRINTER_INFO_2)Marshal.PtrToStructure(pSize, typeof(PRINTER_INFO_2));
                    printerName = info.pPortName;
                }
                finally
                {
                    //--- 確保した領域を解放
                    if (pSize != IntPtr.Zero)
                    {
                        // Runs both on success and on the break above, so the buffer is released
                        // on either path.
                        Marshal.FreeHGlobal(pSize);
                    }
                }

                ClosePrinter(hPrinter); //ハンドルを解放
            }

            return printerName;
        }

        /// <summary>
        /// Field order and types follow the Win32 PRINTER_INFO_2 layout. PtrToStructure reads
        /// fields by position, so inserting, removing or reordering one shifts every later field.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private struct PRINTER_INFO_2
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
            /// <summary>
            /// pDevMode and pSecurityDescriptor stay raw pointers and are not read by GetPortName.
            /// </summary>
            public System.IntPtr pDevMode;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pSepFile;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pPrintProcessor;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pDatatype;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pParameters;
            public System.IntPtr pSecurityDescriptor;
            public uint Attributes;
            public uint Priority;
            public uint DefaultPriority;
            public uint StartTime;
            public uint UntilTime;
            public uint Status;
            public uint cJobs;
            public uint AveragePPM;
        }
    }
}

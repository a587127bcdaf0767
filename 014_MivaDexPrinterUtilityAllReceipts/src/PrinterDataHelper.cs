using System;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Text;
using System.Security;

namespace MivaDex.PrinterUtility.AllReceiptsFn
{
    internal sealed class PrinterDataHelper
    {
        private const uint ERROR_SUCCESS = 0;
        private const uint ERROR_MORE_DATA = 234;
        private const uint MAX_PATH = 260;

        private const uint REG_SZ = 1;
        private const uint REG_DWORD = 4;

        private const int PRINTER_ACCESS_ADMINISTER = 0x00000004;
        private const int PRINTER_ACCESS_USE = 0x00000008;
        private const int STANDARD_RIGHTS_REQUIRED = 0x000F0000;
        /// <summary>
        /// This combination is the access mask requested by OpenPrinter.
        /// </summary>
        private const int PRINTER_ALL_ACCESS = (STANDARD_RIGHTS_REQUIRED | PRINTER_ACCESS_ADMINISTER | PRINTER_ACCESS_USE);

        /// <summary>
        /// The field order and the Unicode string marshaling must match the native PRINTER_DEFAULTS
        /// layout, because the structure is passed by reference to OpenPrinterW.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        struct PRINTER_DEFAULTS
        {
            public string datatype;
            public IntPtr devMode;
            public int desiredAccess;
        };

        [DllImport("winspool.drv",
         EntryPoint = "OpenPrinterW",
         SetLastError = true,
         CharSet = CharSet.Unicode,
         ExactSpelling = true,
         CallingConvention =
         CallingConvention.StdCall)]
        private static extern bool Native_OpenPrinter(
          [MarshalAs(UnmanagedType.LPWStr)] string printerName,
          out IntPtr printer ,
          ref PRINTER_DEFAULTS printerDefaults);

        /// <summary>
        /// Closes the printer.
        /// </summary>
        /// <param name="printer">The printer.</param>
        [DllImport("winspool.drv",
          EntryPoint = "ClosePrinter",
          SetLastError = true,
          CharSet = CharSet.Unicode,
          ExactSpelling = true,
          CallingConvention =
          CallingConvention.StdCall)]
        private static extern bool Native_ClosePrinter(IntPtr printer);

        #region Print Data

        /// <summary>
        /// Sets the dword.
        /// http://msdn.microsoft.com/en-us/library/windows/desktop/dd162777%28v=vs.85%29.aspx
        /// </summary>
        /// <param name="printer">The printer.</param>
        /// <param name="keyName">Name of the key.</param>
        /// <param name="valueName">Name of the value.</param>
        /// <param name="type">The type.</param>
        /// <param name="data">The data.</param>
        /// <param name="size">The size.</param>
        [DllImport("winspool.drv",
          EntryPoint = "SetPrinterDataExW",
          SetLastError = true,
          CharSet = CharSet.Unicode,
          ExactSpelling = true,
          CallingConvention = CallingConvention.StdCall)]
        private static extern uint SetPrinterDataEx_DWORD(
          IntPtr printer,
          [MarshalAs(UnmanagedType.LPWStr)]string keyName,
          [MarshalAs(UnmanagedType.LPWStr)] string valueName,
          uint type,
          ref uint data,
          uint size);

        /// <summary>
        /// Gets the printer data ex_ DWORD.
        /// http://msdn.microsoft.com/en-us/library/windows/desktop/dd162819%28v=vs.85%29.aspx
        /// </summary>
        /// <param name="printer">The printer.</param>
        /// <param name="keyName">Name of the key.</param>
        /// <param name="valueName">Name of the value.</param>
        /// <param name="type">The type.</param>
        /// <param name="data">The data.</param>
        /// <param name="size">The size.</param>
        /// <param name="sizeNeeded">The size needed.</param>
        [DllImport("winspool.drv",
          EntryPoint = "GetPrinterDataExW",
          SetLastError = true,
          CharSet = CharSet.Unicode,
          ExactSpelling = true,
          CallingConvention = CallingConvention.StdCall)]
       private static extern uint GetPrinterDataEx_DWORD(
          IntPtr printer,
          [MarshalAs(UnmanagedType.LPWStr)] string keyName,
          [MarshalAs(UnmanagedType.LPWStr)] string valueName,
          out uint type,
          out uint data,
          uint size,
          out uint sizeNeeded);

        /// <summary>
        /// Sets the printer data ex_ SZ.
        /// </summary>
        /// <param name="printer">The printer.</param>
        /// <param name="keyName">Name of the key.</param>
        /// <param name="valueName">Name of the value.</param>
        /// <param name="type">The type.</param>
        /// <param name="data">The data.</param>
        /// <param name="size">The size.</param>
        [DllImport("winspool.drv",
          EntryPoint = "SetPrinterDataExW",
          SetLastError = true,
          CharSet = CharSet.Unicode,
          ExactSpelling = true,
          CallingConvention = CallingConvention.StdCall)]
        private static extern uint SetPrinterDataEx_SZ(
          IntPtr printer,
          [MarshalAs(UnmanagedType.LPWStr)] string keyName,
          [MarshalAs(UnmanagedType.LPWStr)] string valueName,
          uint type,
          [MarshalAs(UnmanagedType.LPWStr)] string data,
          uint size);

        /// <summary>
        /// Gets the printer data ex_ SZ.
        /// </summary>
        /// <param name="printer">The printer.</param>
        /// <param name="keyName">Name of the key.</param>
        /// <param name="valueName">Name of the value.</param>
        /// <param name="type">The type.</param>
        /// <param name="data">The data.</param>
        /// <param name="size">The size.</param>
        /// <param name="sizeNeeded">The size needed.</param>
        /// <returns></returns>
        [DllImport("winspool.drv",
          EntryPoint = "GetPrinterDataExW",
          SetLastError = true,
          CharSet = CharSet.Unicode,
          ExactSpelling = true,
          CallingConvention = CallingConvention.StdCall)]
        private static extern uint GetPrinterDataEx_SZ(
          IntPtr printer,
          [MarshalAs(UnmanagedType.LPWStr)] string keyName,
          [MarshalAs(UnmanagedType.LPWStr)] string valueName,
          out uint type,
          StringBuilder data,
          uint size,
          out uint sizeNeeded);


        #endregion

        #region Get Printer

        [DllImport("winspool.drv",
          EntryPoint = "GetPrinterW",
          SetLastError = true,
          CharSet = CharSet.Unicode,
          ExactSpelling = true,
          CallingConvention = CallingConvention.StdCall)]
        private static extern bool Native_GetPrinter(
          IntPtr printer,
          int dwLevel,
          IntPtr pPrinter,
          int cbBuf,
          out int pcbNeeded);

		[DllImport("winspool.drv",
		  EntryPoint = "SetPrinterW",
		  SetLastError = true,
		  CharSet = CharSet.Unicode,
		  ExactSpelling = true,
		  CallingConvention = CallingConvention.StdCall)]
		private static extern bool Native_SetPrinter(
		  IntPtr printer, 
		  int dwLevel,
		  IntPtr pPrinter,
		  int Command);

        /// <summary>
        /// http://msdn.microsoft.com/en-us/library/windows/desktop/dd183263(v=vs.85).aspx
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct PRINTER_INFO_2
        {
            public string pServerName;
            public string pPrinterName;
            public string pShareName;
            public string pPortName;
            public string pDriverName;

            public string pComment;
            public string pLocation;
            public IntPtr pDevMode;

            public string pSepFile;
            public string pPrintProcessor;
            public string pDatatype;
            public string pParameters;
            public IntPtr pSecurityDescriptor;
            public uint Attributes;
            public uint Priority;
            public uint DefaultPriority;
            public uint StartTime;
            public uint UntilTime;
            public uint Status;
            public uint cJobs;
            public uint AveragePPM;
        }
        #endregion

        /// <summary>
        /// Opens the printer.
        /// </summary>
        /// <param name="printerName">Name of the printer.</param>
        /// <returns></returns>
        public static IntPtr OpenPrinter(string printerName)
        {
            IntPtr printer;
            PRINTER_DEFAULTS printerDefaults = new PRINTER_DEFAULTS();
            printerDefaults.datatype = "Raw";
            printerDefaults.devMode = IntPtr.Zero;
            // Full access includes administer rights, which SetPrinterDataEx and SetPrinter need.
            // Opening a queue without those rights fails here.
            printerDefaults.desiredAccess = PRINTER_ALL_ACCESS;

            // The returned handle is owned by the caller and must be passed to ClosePrinter.
            if (!Native_OpenPrinter(printerName, out printer, ref printerDefaults))
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
            return printer;

        }

        /// <summary>
        /// Closes the printer.
        /// </summary>
        /// <param name="printer">The printer.</param>
        public static void ClosePrinter(IntPtr printer)
        {
            // Closing a handle that is not valid, or closing one twice, makes this throw.
            if (!Native_ClosePrinter(printer))
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
        }

        /// <summary>
        /// Gets the UInt32.
        /// </summary>
        /// <param name="printer">The printer.</param>
        /// <param name="keyName">Name of the key.</param>
        /// <param name="valueName">Name of the value.</param>
        /// <returns></returns>
        public static uint GetUInt32(IntPtr printer, string keyName, string valueName)
        {
            uint data = 0;
            uint type;
            uint sizeNeeded;
            // The buffer is exactly the 4 bytes of a uint. A value stored larger than that makes
            // this call return a non-success code, which is then raised as an exception.
            if (PrinterDataHelper.GetPrinterDataEx_DWORD(printer, keyName, valueName, out type, out data, (uint)Marshal.SizeOf(data), out sizeNeeded) != ERROR_SUCCESS)
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
            // The call can succeed on a 4-byte value of another registry type, so the type is
            // checked separately before the data is trusted as a DWORD.
            if (type != REG_DWORD)
            {
                throw new ArgumentException("The value at the specified location is not a uint value");
            }
            return data;
        }


        /// <summary>
        /// Sets the UInt32.
        /// </summary>
        /// <param name="printer">The printer.</param>
        /// <param name="keyName">Name of the key.</param>
        /// <param name="valueName">Name of the value.</param>
        /// <param name="value">The value.</param>
        public static void SetUInt32(IntPtr printer, string keyName, string valueName, UInt32 value)
        {
            if (SetPrinterDataEx_DWORD(printer, keyName, valueName, REG_DWORD, ref value, (uint)Marshal.SizeOf(value)) != ERROR_SUCCESS)
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
        }

        /// <summary>
        /// Gets the string.
        /// </summary>
        /// <param name="printer">The printer.</param>
        /// <param name="keyName">Name of the key.</param>
        /// <param name="valueName">Name of the value.</param>
        /// <returns></returns>
        public static string GetString(IntPtr printer, string keyName, string valueName)
        {
            uint type;
            uint size = 0;
            // The first call passes no buffer and a size of 0, so the only expected result is
            // ERROR_MORE_DATA, which also fills in the byte size needed. Any other code, including
            // success, is treated as a failure.
            if (PrinterDataHelper.GetPrinterDataEx_SZ(printer, keyName, valueName, out type, null, 0, out size) != ERROR_MORE_DATA)
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
            if (type != REG_SZ)
            {
                throw new ArgumentException("The value at the specified location is not a string value");
            }

            // The size from the first call is in bytes, so dividing by the character size gives
            // the capacity in characters. For example, 10 bytes at 2 bytes per character gives
            // room for 5 characters, terminator included.
            var stringBuilder = new StringBuilder((int)size / Marshal.SystemDefaultCharSize);

            if (PrinterDataHelper.GetPrinterDataEx_SZ(printer, keyName, valueName, out type, stringBuilder, size, out size) != ERROR_SUCCESS)
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
            // The type is checked again because the value may have been rewritten with another
            // type between the two calls.
            if (type != REG_SZ)
            {
                throw new ArgumentException("The value at the specified location is not a string value");
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Sets the string.
        /// </summary>
        /// <param name="printer">The printer.</param>
        /// <param name="keyName">Name of the key.</param>
        /// <param name="valueName">Name of the value.</param>
        /// <param name="value">The value.</param>
        public static void SetString(IntPtr printer, string keyName, string valueName, string value)
        {
            // The byte count includes the terminating null, at the 2 bytes a UTF-16 character that
            // the W call takes on every runtime. For example, "ABC" is sent as (3 + 1) * 2 = 8 bytes.
            if (SetPrinterDataEx_SZ(printer, keyName, valueName, REG_SZ, value, (uint)(value.Length + 1) * sizeof(char)) != ERROR_SUCCESS)
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
        }

        /// <summary>
        /// Gets the printer_ info_2.
        /// </summary>
        /// <param name="printer">The printer.</param>
        /// <returns></returns>
        /// <exception cref="System.ComponentModel.Win32Exception"></exception>
        public static PRINTER_INFO_2 GetPrinter_Info2(IntPtr printer)
        {
            IntPtr pPrinter = IntPtr.Zero;
            try
            {
                int cbBuf = 0;                
                // This sizing call is expected to fail. Its return value is ignored, and only the
                // byte count it reports is used.
                Native_GetPrinter(printer, 2, IntPtr.Zero, 0, out cbBuf);

                // A size of zero or less means the sizing call could not even report a length, so
                // the error it recorded is raised.
                if (cbBuf <= 0)
                {
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                }

                pPrinter = Marshal.AllocHGlobal(cbBuf);

                int pcbNeeded = 0;
                bool success = Native_GetPrinter(printer, 2, pPrinter, cbBuf, out pcbNeeded);
                if (!success)
                {
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                }

                // The structure is copied out before the finally block frees the buffer. Its
                // string fields become managed copies, but pDevMode and pSecurityDescriptor still
                // point into memory that has been freed.
                PRINTER_INFO_2 pinfo2 = (PRINTER_INFO_2)Marshal.PtrToStructure(pPrinter, typeof(PRINTER_INFO_2));
                return pinfo2;

            }
            finally
            {
                Marshal.FreeHGlobal(pPrinter);
            }            
        }
        /// <summary>
        /// Set bidirect on.
        /// </summary>
        /// <param name="printer">The printer.</param>
        /// <exception cref="Win32Exception"></exception>
        public static void setPrinter_bidirectOn(IntPtr printer)
        {
			IntPtr pPrinter = IntPtr.Zero;
			try
			{
				int cbBuf = 0;
				// Same two-step sizing as in GetPrinter_Info2: ask for the byte count first, then
				// allocate exactly that much.
				Native_GetPrinter(printer, 2, IntPtr.Zero, 0, out cbBuf);

				if (cbBuf <= 0)
				{
					throw new Win32Exception(Marshal.GetLastWin32Error());
				}

				pPrinter = Marshal.AllocHGlobal(cbBuf);

				int pcbNeeded = 0;
				bool success = Native_GetPrinter(printer, 2, pPrinter, cbBuf, out pcbNeeded);
				if (!success)
				{
					throw new Win32Exception(Marshal.GetLastWin32Error());
				}

				PRINTER_INFO_2 pinfo2 = (PRINTER_INFO_2)Marshal.PtrToStructure(pPrinter, typeof(PRINTER_INFO_2));
				UInt32 PRINTER_ATTRIBUTE_ENABLE_BIDI = 2048;
				// The bit is OR-ed in so every other attribute read from the spooler is kept as it
				// was. Only bidirectional communication is switched on, and it is never switched
				// off here.
				pinfo2.Attributes = pinfo2.Attributes | PRINTER_ATTRIBUTE_ENABLE_BIDI;
				// The edited structure is written back into the same buffer that GetPrinter
				// filled. The string and pointer fields still point into that buffer, and
				// SetPrinter reads them from it. fDeleteOld is false because those strings belong
				// to the buffer, not to separately allocated memory.
				Marshal.StructureToPtr(pinfo2, pPrinter, false);
                success = Native_SetPrinter(printer, 2, pPrinter, 0);
				if (!success)
				{
					throw new Win32Exception(Marshal.GetLastWin32Error());
				}
			}
			finally
			{
				// The buffer is freed only after SetPrinter has returned, because SetPrinter reads
				// from it. FreeHGlobal is also reached when a call throws before allocation, while
				// the pointer is still IntPtr.Zero.
				Marshal.FreeHGlobal(pPrinter);
			}
		}

        #region QueryDosDevice

        /// <summary>
        /// http://msdn.microsoft.com/en-us/library/windows/desktop/aa365461%28v=vs.85%29.aspx
        /// </summary>
        /// <param name="lpDeviceName">Name of the lp device.</param>
        /// <param name="lpTargetPath">The lp target path.</param>
        /// <param name="ucchMax">The ucch max.</param>
        /// <returns>System.UInt32.</returns>
        [DllImport("kernel32.dll", SetLastError = false)]
        public static extern uint QueryDosDevice(string lpDeviceName, StringBuilder lpTargetPath, int ucchMax);
        #endregion
    }
}

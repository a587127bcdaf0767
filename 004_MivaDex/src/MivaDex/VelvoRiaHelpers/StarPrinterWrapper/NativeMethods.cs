/*
 * Declares the interop surface for Windows printer, port, form, comm-config and device-enumeration
 * calls, together with the structures those calls read and write. IFactory builds a printer
 * wrapper from a prefixed port name, and INativeMethods exposes the native functions through an
 * injectable object. The structs mirror native memory layouts, so field order and field types
 * decide the offsets used when data is copied to or from native memory; reordering or retyping a
 * field shifts every later offset.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace MivaDex.VelvoRiaHelpers.StarPrinterWrapper
{
    /// <summary>
    /// Implementations receive the full prefixed name, such as one starting with TCP, BT or USBPRN;
    /// StarPrinterWrapper is the shown class that parses those prefixes.
    /// </summary>
    public interface IFactory
    {
        IStarPrinterWrapper New_StarPrinterWrapper(string printerConnectionPortName);
    }

    /// <summary>
    /// Each method keeps the parameter shapes of the Win32 function it is named after, so the get
    /// and enumerate methods take a buffer pointer and size and report the size actually needed.
    /// </summary>
    internal interface INativeMethods
    {
        bool EnumPrinterDriversW(string pName, string pEnvironment, uint Level, IntPtr pDriverInfo, uint cbBuf, ref uint pcbNeeded, ref uint pcReturned);
        bool DeletePrinter(IntPtr hPrinter);
        bool OpenPrinterW(string pPrinterName, ref IntPtr phPrinter, ref PRINTER_DEFAULTSW pDefault);
        bool ClosePrinter(IntPtr hPrinter);
        IntPtr AddPrinterW(string pName, uint Level, ref PRINTER_INFO_2W pPrinter);
        bool EnumPrintersW(uint Flags, string Name, uint Level, IntPtr pPrinterEnum, uint cbBuf, ref uint pcbNeeded, ref uint pcReturned);
        /// <summary>
        /// The two XcvDataW overloads differ only in the output buffer: a raw pointer here, and a
        /// StringBuilder in the next one for text results.
        /// </summary>
        bool XcvDataW(IntPtr hXcv, string pszDataName, IntPtr pInputData, uint cbInputData, ref IntPtr pOutputData, uint cbOutputData, ref uint pcbOutputNeeded, ref uint pdwStatus);
        bool XcvDataW(IntPtr hXcv, string pszDataName, IntPtr pInputData, uint cbInputData, StringBuilder pOutputData, uint cbOutputData, ref uint pcbOutputNeeded, ref uint pdwStatus);
        bool EnumPortsW(string pName, uint Level, IntPtr pPorts, uint cbBuf, ref uint pcbNeeded, ref uint pcReturned);
        bool ConfigurePortW(string pName, IntPtr hWnd, string pPortName);
        bool GetDefaultCommConfigW(string lpszName, ref COMMCONFIG lpCC, ref uint lpdwSize);
        bool SetDefaultCommConfigW(string lpszName, ref COMMCONFIG lpCC, uint dwSize);
        bool EnumFormsW(IntPtr hPrinter, uint Level, IntPtr pForm, uint cbBuf, ref uint pcbNeeded, ref uint pcReturned);
        bool AddFormW(IntPtr hPrinter, uint Level, ref FORM_INFO_1W pForm);
        bool SetFormW(IntPtr hPrinter, string pFormName, uint Level, ref FORM_INFO_1W pForm);
        bool DeleteFormW(IntPtr hPrinter, string pFormName);
        bool SetPrinter(IntPtr hPrinter, uint level, ref PRINTER_INFO_2W pPrinter, uint command);
        /// <summary>
        /// StarPrinterWrapper calls this first with IntPtr.Zero and size 0 to read the required
        /// size from pcbNeeded, then again with a buffer of that size.
        /// </summary>
        bool GetPrinterW(IntPtr hPrinter, uint level, IntPtr pPrinter, uint cbBuf, out uint pcbNeeded);
        IntPtr SetupDiGetClassDevsW(IntPtr ClassGuid, string Enumerator, IntPtr hwndParent, uint Flags);
        bool SetupDiEnumDeviceInfo(IntPtr DeviceInfoSet, uint MemberIndex, IntPtr DeviceInfoData);
        bool SetupDiGetDeviceRegistryProperty(IntPtr DeviceInfoSet, ref SP_DEVINFO_DATA DeviceInfoData, uint Property, out uint PropertyRegDataType, byte[] PropertyBuffer, uint PropertyBufferSize, out uint RequiredSize);
        bool SetupDiDestroyDeviceInfoList(IntPtr DeviceInfoSet);
        uint QueryDosDevice(string lpDeviceName, StringBuilder lpTargetPath, int ucchMax);
    }

    /// <summary>
    /// Sequential layout keeps the fields in declaration order; the other structs here that have no
    /// layout attribute get the same layout by default as C# structs.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct PRINTER_DEFAULTSW
    {
        /// <summary>
        /// LPWStr marshals the string as a pointer to a null-terminated UTF-16 string rather than
        /// as inline characters.
        /// </summary>
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pDatatype;
        public IntPtr pDevMode;
        public uint DesiredAccess;
    }
    
    /// <summary>
    /// The field order matches the level-2 port record, so an array returned by EnumPortsW at level
    /// 2 can be read element by element with this type.
    /// </summary>
    public struct PORT_INFO_2W
    {
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pPortName; // Pointer to the port name string.
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pMonitorName; // Pointer to the name of the port monitor.
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pDescription; // Pointer to the port description, an optional field that the print monitor can use to hold descriptive text.
        public uint fPortType; // Array of flags that indicates the capabilities of the port.
        public uint Reserved; // Reserved; do not use.
    }

    public struct PORT_INFO_1W
    {
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pName;
    }

    /// <summary>
    /// Each string field is a pointer in native memory, so the struct's size and every offset
    /// depend on pointer width; ftDriverDate and dwlDriverVersion sit between those pointers in
    /// declaration order.
    /// </summary>
    public struct DRIVER_INFO_6W
    {
        public uint cVersion;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pName;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pEnvironment;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pDriverPath;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pDataFile;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pConfigFile;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pHelpFile;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pDependentFiles;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pMonitorName;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pDefaultDataType;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pszzPreviousNames;
        public FILETIME ftDriverDate;
        public UInt64 dwlDriverVersion;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pszMfgName;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pszOEMUrl;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pszHardwareID;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pszProvider;
    }

    /// <summary>
    /// A 64-bit value split into two halves: with dwHighDateTime 1 and dwLowDateTime 5, the
    /// combined number is 1 * 2^32 + 5 = 4294967301.
    /// </summary>
    public struct FILETIME
    {
        public UInt32 dwLowDateTime;
        public UInt32 dwHighDateTime;
    }

    /// <summary>
    /// Passed by ref to AddFormW and SetFormW, so the name is marshalled as a string pointer while
    /// Size and ImageableArea are copied inline.
    /// </summary>
    public struct FORM_INFO_1W
    {
        public System.UInt32 Flags;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pName;
        public tagSIZE Size;
        public RECTL ImageableArea;
    }

    public struct Anonymous_1b5f787e_41ca_472c_8595_3484490ffe0c
    {
        public POINTL dmPosition;
        public System.UInt32 dmDisplayOrientation;
        public System.UInt32 dmDisplayFixedOutput;
    }

    /// <summary>
    /// Embedded inline as ClassGuid in SP_DEVINFO_DATA, so its marshalled size is part of that
    /// struct's size.
    /// </summary>
    public struct GUID
    {
        public UInt32 Data1;
        public UInt16 Data2;
        public UInt16 Data3;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string Data4;
    }

    /// <summary>
    /// Both fields start at offset 0, which makes this a union: writing Struct2 overwrites the
    /// bytes of Struct1, and the struct's size is that of the larger member.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct Anonymous_7a7460d9_d99f_4e9a_9ebb_cdd10c08463d
    {
        [FieldOffset(0)]
        public Anonymous_865d3c92_fe8c_4ee6_9601_a9eb2536957e Struct1;
        [FieldOffset(0)]
        public Anonymous_1b5f787e_41ca_472c_8595_3484490ffe0c Struct2;
    }

    /// <summary>
    /// dmDisplayFlags and dmNup share the same four bytes, so setting one changes the value read
    /// through the other.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct Anonymous_084dbe97_5806_4c28_a299_ed6037f61d90
    {
        [FieldOffset(0)]
        public UInt32 dmDisplayFlags;
        [FieldOffset(0)]
        public UInt32 dmNup;
    }

    public struct POINTL
    {
        public int x;
        public int y;
    }

    public struct RECTL
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    public struct tagSIZE
    {
        public int cx;
        public int cy;
    }

    /// <summary>
    /// StarPrinterWrapper reads this from the level-2 buffer filled by GetPrinterW. It converts the
    /// buffer with PtrToStructure, frees it, and afterwards uses only pPortName from the converted
    /// value.
    /// </summary>
    public struct PRINTER_INFO_2W
    {
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pServerName;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pPrinterName;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pShareName;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pPortName;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pDriverName;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pComment;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pLocation;
        public IntPtr pDevMode; /* actually a pointer to DEVMODE */
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pSepFile;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pPrintProcessor;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pDatatype;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pParameters;
        public IntPtr pSecurityDescriptor; /* actually a pointer to SECURITY_DESCRIPTOR */
        public uint Attributes;
        public uint Priority;
        public uint DefaultPriority;
        public uint StartTime;
        public uint UntilTime;
        public uint Status;
        public uint cJobs;
        public uint AveragePPM;
    }

    /// <summary>
    /// MarshalAs Bool marshals bInheritHandle as a four-byte Win32 BOOL rather than as a one-byte
    /// value.
    /// </summary>
    public struct SECURITY_ATTRIBUTES
    {
        public uint nLength;
        public IntPtr lpSecurityDescriptor;
        [MarshalAs(UnmanagedType.Bool)]
        public bool bInheritHandle;
    }

    /// <summary>
    /// Passed by ref to SetupDiGetDeviceRegistryProperty; as with other SetupAPI records, cbSize is
    /// expected to hold this struct's marshalled size before the call.
    /// </summary>
    public struct SP_DEVINFO_DATA
    {
        public uint cbSize;
        public GUID ClassGuid;
        public uint DevInst;
        public uint Reserved;
    }
}

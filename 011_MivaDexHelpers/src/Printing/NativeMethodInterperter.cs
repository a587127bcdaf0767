/*
 * Adapts the static NativeMethods declarations to the INativeMethods interface, one instance
 * method per native function. They cover spooler queues, drivers, ports, forms and XCV data,
 * serial default settings, SetupAPI device enumeration and DOS device names. No method keeps state
 * or checks its arguments, and the caller allocates and frees every buffer and handle around each
 * call.
 */
using System;
using System.Text;

namespace MivaDex.Helpers.Printing
{
    /// <summary>
    /// Passes every call straight to the native function of the same name, with its result and
    /// last error unchanged.
    /// </summary>
    internal class NativeMethodInterperter : INativeMethods
    {
        /// <summary>
        /// This follows the spooler's two-call pattern, as EnumPrintersW, EnumPortsW and EnumFormsW
        /// do. A first call with too small a buffer fails and sets pcbNeeded, and a second call
        /// with that many bytes fills pcReturned structures.
        /// </summary>
        bool INativeMethods.EnumPrinterDriversW(string pName, string pEnvironment, uint Level, IntPtr pDriverInfo, uint cbBuf, ref uint pcbNeeded, ref uint pcReturned)
        {
            return NativeMethods.EnumPrinterDriversW(pName, pEnvironment, Level, pDriverInfo, cbBuf, ref pcbNeeded, ref pcReturned);
        }

        bool INativeMethods.DeletePrinter(IntPtr hPrinter)
        {
            return NativeMethods.DeletePrinter(hPrinter);
        }

        /// <summary>
        /// On success phPrinter holds a handle that must go to ClosePrinter. DeletePrinter, the
        /// form functions, SetPrinter and GetPrinterW all take such a handle.
        /// </summary>
        bool INativeMethods.OpenPrinterW(string pPrinterName, ref IntPtr phPrinter, ref PRINTER_DEFAULTSW pDefault)
        {
            return NativeMethods.OpenPrinterW(pPrinterName, ref phPrinter, ref pDefault);
        }

        bool INativeMethods.ClosePrinter(IntPtr hPrinter)
        {
            return NativeMethods.ClosePrinter(hPrinter);
        }

        /// <summary>
        /// Returns the new printer's handle, which also needs ClosePrinter, or IntPtr.Zero when the
        /// spooler refuses, as it does for a name already in use.
        /// </summary>
        IntPtr INativeMethods.AddPrinterW(string pName, uint Level, ref PRINTER_INFO_2W pPrinter)
        {
            return NativeMethods.AddPrinterW(pName, Level, ref pPrinter);
        }

        bool INativeMethods.EnumPrintersW(uint Flags, string Name, uint Level, IntPtr pPrinterEnum, uint cbBuf, ref uint pcbNeeded, ref uint pcReturned)
        {
            return NativeMethods.EnumPrintersW(Flags, Name, Level, pPrinterEnum, cbBuf, ref pcbNeeded, ref pcReturned);
        }

        /// <summary>
        /// The two XcvDataW overloads differ only in the output argument: a pointer passed by
        /// reference here, and a StringBuilder filled with text in the next.
        /// </summary>
        bool INativeMethods.XcvDataW(IntPtr hXcv, string pszDataName, IntPtr pInputData, uint cbInputData, ref IntPtr pOutputData, uint cbOutputData, ref uint pcbOutputNeeded, ref uint pdwStatus)
        {
            return NativeMethods.XcvDataW(hXcv, pszDataName, pInputData, cbInputData, ref pOutputData, cbOutputData, ref pcbOutputNeeded, ref pdwStatus);
        }

        bool INativeMethods.XcvDataW(IntPtr hXcv, string pszDataName, IntPtr pInputData, uint cbInputData, StringBuilder pOutputData, uint cbOutputData, ref uint pcbOutputNeeded, ref uint pdwStatus)
        {
            return NativeMethods.XcvDataW(hXcv, pszDataName, pInputData, cbInputData, pOutputData, cbOutputData, ref pcbOutputNeeded, ref pdwStatus);
        }

        bool INativeMethods.EnumPortsW(string pName, uint Level, IntPtr pPorts, uint cbBuf, ref uint pcbNeeded, ref uint pcReturned)
        {
            return NativeMethods.EnumPortsW(pName, Level, pPorts, cbBuf, ref pcbNeeded, ref pcReturned);
        }

        /// <summary>
        /// Opens the port monitor's own configuration dialog, owned by hWnd.
        /// </summary>
        bool INativeMethods.ConfigurePortW(string pName, IntPtr hWnd, string pPortName)
        {
            return NativeMethods.ConfigurePortW(pName, hWnd, pPortName);
        }

        /// <summary>
        /// lpdwSize goes in as the size of lpCC and comes back as the size the port needs.
        /// </summary>
        bool INativeMethods.GetDefaultCommConfigW(string lpszName, ref COMMCONFIG lpCC, ref uint lpdwSize)
        {
            return NativeMethods.GetDefaultCommConfigW(lpszName, ref lpCC, ref lpdwSize);
        }

        bool INativeMethods.SetDefaultCommConfigW(string lpszName, ref COMMCONFIG lpCC, uint dwSize)
        {
            return NativeMethods.SetDefaultCommConfigW(lpszName, ref lpCC, dwSize);
        }

        bool INativeMethods.EnumFormsW(IntPtr hPrinter, uint Level, IntPtr pForm, uint cbBuf, ref uint pcbNeeded, ref uint pcReturned)
        {
            return NativeMethods.EnumFormsW(hPrinter, Level, pForm, cbBuf, ref pcbNeeded, ref pcReturned);
        }

        bool INativeMethods.AddFormW(IntPtr hPrinter, uint Level, ref FORM_INFO_1W pForm)
        {
            return NativeMethods.AddFormW(hPrinter, Level, ref pForm);
        }

        bool INativeMethods.SetFormW(IntPtr hPrinter, string pFormName, uint Level, ref FORM_INFO_1W pForm)
        {
            return NativeMethods.SetFormW(hPrinter, pFormName, Level, ref pForm);
        }

        bool INativeMethods.DeleteFormW(IntPtr hPrinter, string pFormName)
        {
            return NativeMethods.DeleteFormW(hPrinter, pFormName);
        }

        bool INativeMethods.SetPrinter(IntPtr hPrinter, uint level, ref PRINTER_INFO_2W pPrinter, uint command)
        {
            return NativeMethods.SetPrinter(hPrinter, level, ref pPrinter, command);
        }

        /// <summary>
        /// pcbNeeded is set even when the call fails, so a first call with a zero-size buffer
        /// learns how many bytes to allocate.
        /// </summary>
        bool INativeMethods.GetPrinterW(IntPtr hPrinter, uint level, IntPtr pPrinter, uint cbBuf, out uint pcbNeeded)
        {
            return NativeMethods.GetPrinterW(hPrinter, level, pPrinter, cbBuf, out pcbNeeded);
        }

        /// <summary>
        /// Returns a device information set, or INVALID_HANDLE_VALUE on failure; the set must be
        /// released with SetupDiDestroyDeviceInfoList.
        /// </summary>
        IntPtr INativeMethods.SetupDiGetClassDevsW(IntPtr ClassGuid, string Enumerator, IntPtr hwndParent, uint Flags)
        {
            return NativeMethods.SetupDiGetClassDevsW(ClassGuid, Enumerator, hwndParent, Flags);
        }

        /// <summary>
        /// MemberIndex counts from 0, and false with ERROR_NO_MORE_ITEMS marks the end of the set.
        /// </summary>
        bool INativeMethods.SetupDiEnumDeviceInfo(IntPtr DeviceInfoSet, uint MemberIndex, IntPtr DeviceInfoData)
        {
            return NativeMethods.SetupDiEnumDeviceInfo(DeviceInfoSet, MemberIndex, DeviceInfoData);
        }

        /// <summary>
        /// With a null or too small PropertyBuffer the call fails and reports the needed byte count
        /// in RequiredSize.
        /// </summary>
        bool INativeMethods.SetupDiGetDeviceRegistryProperty(IntPtr DeviceInfoSet, ref SP_DEVINFO_DATA DeviceInfoData, uint Property, out uint PropertyRegDataType, byte[] PropertyBuffer, uint PropertyBufferSize, out uint RequiredSize)
        {
            return NativeMethods.SetupDiGetDeviceRegistryProperty(DeviceInfoSet, ref DeviceInfoData, Property, out PropertyRegDataType, PropertyBuffer, PropertyBufferSize, out RequiredSize);
        }

        bool INativeMethods.SetupDiDestroyDeviceInfoList(IntPtr DeviceInfoSet)
        {
            return NativeMethods.SetupDiDestroyDeviceInfoList(DeviceInfoSet);
        }

        /// <summary>
        /// Returns the number of characters written to lpTargetPath, or 0 on failure; ucchMax is
        /// the buffer's capacity in characters.
        /// </summary>
        uint INativeMethods.QueryDosDevice(string lpDeviceName, StringBuilder lpTargetPath, int ucchMax)
        {
            return NativeMethods.QueryDosDevice(lpDeviceName, lpTargetPath, ucchMax);
        }
    }
}

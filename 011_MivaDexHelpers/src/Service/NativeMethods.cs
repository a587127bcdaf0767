using System;
using System.Runtime.InteropServices;

namespace MivaDex.Helpers.Service
{
	internal interface INativeMethods
	{
		bool QueryServiceConfigW(IntPtr hService, IntPtr lpServiceConfig, uint cbBufSize, out uint pcbBytesNeeded);

		bool ChangeServiceConfigW(IntPtr hService
			, uint dwServiceType
			, uint dwStartType
			, uint dwErrorControl
			, string lpBinaryPathName
			, string lpLoadOrderGroup
			, IntPtr lpdwTagId
			, string lpDependencies
			, string lpServiceStartName
			, string lpPassword
			, string lpDisplayName);
	}

	internal interface IMarshalMethods
	{
		int GetLastWin32Error();
		void FreeHGlobal(IntPtr buffer);
		IntPtr AllocHGlobal(int sizeNeeded);
		object PtrToStructure(IntPtr ptr, Type structureType);
		int SizeOf(Type typeT);
		void StructureToPtr(object structure, IntPtr ptr, bool deleteOld);
	}

	internal static class NativeValues
	{
		/// <summary>
		/// Passed for a configuration field that ChangeServiceConfigW is to leave as it is.
		/// </summary>
		public const uint SERVICE_NO_CHANGE = 0xFFFFFFFF;
	}

	/// <summary>
	/// Field order follows the Win32 QUERY_SERVICE_CONFIGW structure.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct QUERY_SERVICE_CONFIGW
	{
		public uint dwServiceType;
		public uint dwStartType;
		public uint dwErrorControl;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string lpBinaryPathName;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string lpLoadOrderGroup;
		public uint dwTagId;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string lpDependencies;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string lpServiceStartName;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string lpDisplayName;
	}

	/// <summary>
	/// advapi32.dll service configuration functions.
	/// </summary>
	internal static class NativeMethods
	{
		[DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool QueryServiceConfigW(IntPtr hService, IntPtr lpServiceConfig, uint cbBufSize, out uint pcbBytesNeeded);

		[DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool ChangeServiceConfigW(IntPtr hService
			, uint dwServiceType
			, uint dwStartType
			, uint dwErrorControl
			, string lpBinaryPathName
			, string lpLoadOrderGroup
			, IntPtr lpdwTagId
			, string lpDependencies
			, string lpServiceStartName
			, string lpPassword
			, string lpDisplayName);
	}
}

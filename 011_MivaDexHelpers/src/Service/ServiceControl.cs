/*
 * Wraps the native service-configuration calls and the Marshal buffer and structure helpers behind
 * interfaces, and a factory hands out service toolboxes by service name. Each wrapper member
 * passes its arguments and results through unchanged, so code written against INativeMethods and
 * IMarshalMethods can be given other implementations. QueryServiceConfigW reports the buffer size
 * it needs through its out parameter. AllocHGlobal, PtrToStructure and FreeHGlobal provide the
 * means to allocate, read and release such a buffer.
 */
using System;
using System.Runtime.InteropServices;
using System.ServiceProcess;

namespace MivaDex.Helpers.Service
{
	public class Factory : IFactory
	{
		/// <summary>
		/// Shared instance through which callers reach New_ServiceToolBox; the class also keeps a
		/// public constructor.
		/// </summary>
		public static IFactory I = new Factory();

		/// <summary>
		/// Each call builds a new toolbox for the given name, and nothing is cached.
		/// </summary>
		IServiceToolBox IFactory.New_ServiceToolBox(string serviceName)
		{
			return new ServiceToolBox(serviceName);
		}
	}

	class NativeMethodInterpreter : INativeMethods
	{
		bool INativeMethods.QueryServiceConfigW(IntPtr hService, IntPtr lpServiceConfig, uint cbBufSize, out uint pcbBytesNeeded)
		{
			return NativeMethods.QueryServiceConfigW(hService, lpServiceConfig, cbBufSize, out pcbBytesNeeded);
		}

		bool INativeMethods.ChangeServiceConfigW(IntPtr hService
			, uint dwServiceType
			, uint dwStartType
			, uint dwErrorControl
			, string lpBinaryPathName
			, string lpLoadOrderGroup
			, IntPtr lpdwTagId
			, string lpDependencies
			, string lpServiceStartName
			, string lpPassword
			, string lpDisplayName)
		{
			return NativeMethods.ChangeServiceConfigW(hService
			, dwServiceType
			, dwStartType
			, dwErrorControl
			, lpBinaryPathName
			, lpLoadOrderGroup
			, lpdwTagId
			, lpDependencies
			, lpServiceStartName
			, lpPassword
			, lpDisplayName);
		}
	}

	class MarshalMethods : IMarshalMethods
	{
		/// <summary>
		/// Reads the error code saved by the last platform call declared to set it, so it must run
		/// right after the failing native call and on the same thread.
		/// </summary>
		int IMarshalMethods.GetLastWin32Error()
		{
			return Marshal.GetLastWin32Error();
		}

		void IMarshalMethods.FreeHGlobal(IntPtr buffer)
		{
			 Marshal.FreeHGlobal(buffer);
		}

		IntPtr IMarshalMethods.AllocHGlobal(int sizeNeeded)
		{
			return Marshal.AllocHGlobal(sizeNeeded);
		}
		object IMarshalMethods.PtrToStructure(IntPtr ptr, Type structureType)
		{
			return Marshal.PtrToStructure(ptr, structureType);
		}
		int IMarshalMethods.SizeOf(Type typeT)
		{
			return Marshal.SizeOf(typeT);
		}
		void IMarshalMethods.StructureToPtr(object structure, IntPtr ptr, bool deleteOld)
		{
			Marshal.StructureToPtr(structure, ptr, deleteOld);
		}
	}
}

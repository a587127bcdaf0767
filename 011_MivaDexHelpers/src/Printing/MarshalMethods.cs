/*
 * Gives code that depends on IMarshalMethods the real Marshal functions for unmanaged buffers and
 * interop structures.
 */
using System;
using System.Runtime.InteropServices;

namespace MivaDex.Helpers.Printing
{
    /// <summary>
    /// Forwards each call to Marshal unchanged.
    /// </summary>
    internal class MarshalMethods : IMarshalMethods
    {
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
            // AllocHGlobal throws OutOfMemoryException rather than returning zero, and the memory
            // stays allocated until it is passed to FreeHGlobal.
            return Marshal.AllocHGlobal(sizeNeeded);
        }

        object IMarshalMethods.PtrToStructure(IntPtr ptr, Type StructureType)
        {
            return Marshal.PtrToStructure(ptr, StructureType);
        }

        int IMarshalMethods.SizeOf(Type typeT)
        {
            return Marshal.SizeOf(typeT);
        }

        void IMarshalMethods.StructureToPtr(object structure, IntPtr ptr, bool deleteOld)
        {
            // With deleteOld true, Marshal first frees what the old contents at ptr refer to, so
            // the flag must be false for a freshly allocated buffer.
            Marshal.StructureToPtr(structure, ptr, deleteOld);
        }
    }
}

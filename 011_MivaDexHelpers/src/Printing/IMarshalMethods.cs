/*
 * Lists the Marshal operations for heap buffers, structure copying and sizing, and the last Win32
 * error; MarshalMethods forwards each one to Marshal.
 */
using System;

namespace MivaDex.Helpers.Printing
{
    internal interface IMarshalMethods
    {
        int GetLastWin32Error();
        void FreeHGlobal(IntPtr buffer);
        IntPtr AllocHGlobal(int sizeNeeded);
        object PtrToStructure(IntPtr ptr, Type StructureType);
        int SizeOf(Type typeT);
        void StructureToPtr(object structure, IntPtr ptr, bool deleteOld);
    }
}

/*
 * Explicit layout puts dmDisplayFlags and dmNup both at offset 0, so the two names share the same
 * four bytes, like a C union.
 */
namespace MivaDex.Helpers.Printing {
    using System;
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Explicit)]
    public struct Anonymous_084dbe97_5806_4c28_a299_ed6037f61d90 {

        [FieldOffset(0)]
        public UInt32 dmDisplayFlags;

        [FieldOffset(0)]
        public UInt32 dmNup;
    }
}

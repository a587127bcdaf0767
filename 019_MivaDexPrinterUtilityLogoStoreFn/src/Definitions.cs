/*
 * Declares ten model-availability flags as static readonly booleans, fixed once the type is
 * initialized. Eight are true and two are false, and nothing shown here reads them.
 */
using MivaDex.PrinterUtility.PrinterUtilityFn;
using System.IO.Ports;
using MivaDex.VelvoRiaHelpers;

namespace MivaDex.PrinterUtility.LogoStoreFn2
{
    class Definitions
    {
        internal static readonly bool SM_T300i_Exists = false;

        internal static readonly bool POP10_Exists = true;

        internal static readonly bool MCP20_Exists = true;

        internal static readonly bool MCP30_Exists = true;

        internal static readonly bool MCP31_Exists = true;

        internal static readonly bool MCL21_Exists = true;

        internal static readonly bool MCL32_Exists = true;

        internal static readonly bool BSC20_Exists = false;

        internal static readonly bool TSP100IV_Exists = true;

        internal static readonly bool BSC10II_Exists = true;

    }
}

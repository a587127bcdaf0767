/*
 * Declares an assembly-internal exception type with only a parameterless constructor.
 */
using System;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    class CriticalSectionException : Exception
    {
        public CriticalSectionException() : base()
        {
        }
    }
}

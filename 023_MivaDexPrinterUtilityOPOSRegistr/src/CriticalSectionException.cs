/*
 * Defines an exception type for use only inside this assembly.
 */
namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
    using System;

    internal class CriticalSectionException : Exception
    {
        /// <summary>
        /// Without arguments, the base class supplies its default message.
        /// </summary>
        public CriticalSectionException()
        {
        }
    }
}

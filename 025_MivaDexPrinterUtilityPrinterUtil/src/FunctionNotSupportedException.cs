/*
 * Defines an exception type derived from ApplicationException, whose three constructors pass an
 * optional message and inner exception to the base class.
 */
using System;

namespace MivaDex.PrinterUtility.PrinterUtilityFn
{
    public class FunctionNotSupportedException : ApplicationException
    {
        public FunctionNotSupportedException()
        {
        }

        public FunctionNotSupportedException(String message)
            : base(message)
        {
        }

        public FunctionNotSupportedException(String message, Exception innerException)
            : base(message, innerException)
        {
        }

    }
}

/*
 * Declares a message-only exception with two nested message-only exceptions.
 */
using System;

namespace MivaDex.PrinterUtility.BarcodeReaderSettings
{
    class BarcodeReaderException : Exception
    {
        public BarcodeReaderException(string mes)
            : base(mes)
        { }

        /// <summary>
        /// Derives from Exception directly, so a catch for the outer BarcodeReaderException does
        /// not catch it.
        /// </summary>
        public class NotFoundException : Exception
        {
            public NotFoundException(string mes)
                : base(mes)
            { }
        }

        /// <summary>
        /// Also derives straight from Exception, like its sibling.
        /// </summary>
        public class NoDataException : Exception
        {
            public NoDataException(string mes)
                : base(mes)
            { }
        }
    }
}

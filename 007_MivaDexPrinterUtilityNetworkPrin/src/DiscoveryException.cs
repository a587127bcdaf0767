using System;
using System.Runtime.Serialization;

namespace MivaDex.PrinterUtility.NetworkPrinterDiscovery
{
    /// <summary>
    /// Discovery exception.
    /// </summary>
    public class DiscoveryException : ApplicationException
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public DiscoveryException()
            : base() { }

        /// <summary>
        /// Constructor.
        /// </summary>
        public DiscoveryException(string message)
            : base(message) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        protected DiscoveryException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        public DiscoveryException(string message, Exception innerException)
            : base(message, innerException) { }
    }
}

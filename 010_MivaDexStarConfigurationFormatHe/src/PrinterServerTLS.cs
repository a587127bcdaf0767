/*
 * Models the printer server TLS settings: a certificate string plus an import block for a
 * CA-signed certificate. That block gives paths to a certificate and a private key, each with its
 * own path type.
 */
using System.Runtime.Serialization;

namespace MivaDex.StarConfigurationFormatHelpers
{
    [DataContract]
    public class PrinterServerTLS
    {
        /// <summary>
        /// The key certificate appears twice in this file: here as a string, and inside
        /// ImportCASignedCert as a nested Certificate object. They live in different objects, so
        /// the keys don't clash.
        /// </summary>
        [DataMember(Order = 0, Name = "certificate")]
        public string CertificatePrinterServerTLS { get; set; }

        [DataMember(Order = 1, Name = "import_ca_signed_cert")]
        public ImportCASignedCert ImportCASignedCert { get; set; }
    }
	
    [DataContract]
    public class ImportCASignedCert
    {
        [DataMember(Order = 0, Name = "certificate")]
        public Certificate CertificateImportCASignedCert { get; set; }

        [DataMember(Order = 1, Name = "private_key")]
        public PrivateKey PrivateKey { get; set; }
    }
	
    [DataContract]
    public class Certificate
    {
        [DataMember(Order = 0, Name = "path_type")]
        public string CertificatePathYype { get; set; }

        [DataMember(Order = 1, Name = "path")]
        public string CertificatePath { get; set; }
    }

    [DataContract]
    public class PrivateKey
    {
        [DataMember(Order = 0, Name = "path_type")]
        public string PrivateKeyPathYype { get; set; }

        [DataMember(Order = 1, Name = "path")]
        public string PrivateKeyPath { get; set; }
    }
}

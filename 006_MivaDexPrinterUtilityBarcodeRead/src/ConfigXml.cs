using System.Collections.Generic;

namespace MivaDex.PrinterUtility.BarcodeReaderSettings
{
    /// <summary>
    /// The export file: each setting row's key ("+SystemControl,PoweronMusic",
    /// "+BarcodeType+UPC_A,Read") and, at the same index, its value (bool, decimal or item index).
    /// Public with a parameterless constructor for XmlSerializer.
    /// </summary>
    public class ConfigXml
    {
        public List<string> CtrlNames = new List<string>();

        public List<object> CtrlStatus = new List<object>();
    }
}

// Stand-in for the newer printer SDK (outside code): what discovery tells about a printer.
using System.Collections.Generic;

namespace MivaDex.VelvoRia
{
    public enum StarPrinterModel
    {
        Unknown,
        TSP654IIBI
    }

    /// <summary>
    /// The stand-in learns nothing from discovery: Model stays Unknown and Reserved (the SDK's
    /// extra values such as "Rssi") stays empty.
    /// </summary>
    public class StarPrinterInformation
    {
        public StarPrinterModel Model { get; internal set; } = StarPrinterModel.Unknown;

        public IReadOnlyDictionary<string, object> Reserved { get; } = new Dictionary<string, object>();
    }

    public enum StarConfigurationSetResult
    {
        Success,
        Failure
    }
}

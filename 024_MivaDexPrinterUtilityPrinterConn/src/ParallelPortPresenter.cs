using System.Linq;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// Offers the parallel ports LPT1 to LPT3 and writes the chosen one to the connection as its
    /// port name.
    /// </summary>
    internal class ParallelPortPresenter
    {
        private static readonly string[] availablePorts = { "LPT1", "LPT2", "LPT3" };

        private readonly IParallelPortView view;
        private readonly IPrinterConnection printerConnection;

        public ParallelPortPresenter(IParallelPortView _view, IPrinterConnection _printerConnection)
        {
            this.view = _view;
            this.printerConnection = _printerConnection;

            // A port that is not a parallel port falls back to the first one.
            if (!availablePorts.Contains(this.printerConnection.PortName))
            {
                this.printerConnection.PortName = availablePorts[0];
            }
            this.printerConnection.PortSettings = ",,,,,np";
            this.printerConnection.PortSettings += ";printerutility";

            this.view.SubscribeParallelPortConfiguredEvent(this.WhenParallelPortConfigured);
            this.view.AddAvailablePorts(availablePorts);
            this.view.DisplayConfiguration(this.printerConnection.PortName);
        }

        private void WhenParallelPortConfigured(string port)
        {
            this.printerConnection.PortName = port;
        }
    }
}

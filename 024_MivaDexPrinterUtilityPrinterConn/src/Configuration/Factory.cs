using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.Configuration
{
    /// <summary>
    /// The settings library of the connection wizard: what each pane may offer for the printer of a
    /// connection. Only the serial port pane reads it.
    /// </summary>
    internal static class Factory
    {
        public static IConfiguration CreateConfiguration(IPrinterConnection printerConnection)
        {
            return new Configuration(printerConnection);
        }
    }

    internal interface IConfiguration
    {
        PrinterConnectionWizard.IPrinterConnectionWizard PrinterConnectionWizard { get; }
    }

    internal class Configuration : IConfiguration
    {
        private readonly PrinterConnectionWizard.IPrinterConnectionWizard printerConnectionWizard;

        public Configuration(IPrinterConnection printerConnection)
        {
            this.printerConnectionWizard = new PrinterConnectionWizard.PrinterConnectionWizard(printerConnection);
        }

        PrinterConnectionWizard.IPrinterConnectionWizard IConfiguration.PrinterConnectionWizard
        {
            get { return this.printerConnectionWizard; }
        }
    }
}

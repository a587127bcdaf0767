using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// The model, emulation and interface a setting was chosen for.
    /// </summary>
    internal class Env : IEnv
    {
        private readonly PrinterModel model;
        private readonly PrinterEmulation emulation;
        private readonly InterfaceType interfaceType;

        public Env(IPrinterConnection printerConnection)
        {
            model = printerConnection.PrinterModel;
            emulation = printerConnection.PrinterEmulation;
            interfaceType = printerConnection.InterfaceType;
        }

        public bool IsMatchFor(IPrinterConnection applicationSettings)
        {
            return IsMatchFor(applicationSettings.PrinterModel) &&
                applicationSettings.PrinterEmulation == emulation &&
                applicationSettings.InterfaceType == interfaceType;
        }

        public bool IsMatchFor(PrinterModel model)
        {
            return this.model == model;
        }
    }
}

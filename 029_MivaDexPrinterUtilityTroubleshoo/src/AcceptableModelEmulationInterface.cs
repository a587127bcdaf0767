using System;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.TroubleshootingFn
{
    /// <summary>
    /// One printer model, in one emulation, over the listed interfaces, that a test accepts.
    /// Standard stands for the printer's normal emulation: such an entry accepts the model in
    /// whichever emulation it runs, and the test's own commands decide (see Test.IsSupported).
    /// </summary>
    internal class AcceptableModelEmulationInterface
    {
        private PrinterModel model;
        private PrinterEmulation emulation;
        private InterfaceType[] interfaces;

        public AcceptableModelEmulationInterface(PrinterModel _model, PrinterEmulation _emulation, params InterfaceType[] _interfaces)
        {
            model = _model;
            emulation = _emulation;
            interfaces = _interfaces;
        }

        public bool DoesContain(PrinterModel _model, PrinterEmulation _emulation, InterfaceType _interfaceType)
        {
            return model == _model
                && (emulation == PrinterEmulation.Standard || emulation == _emulation)
                && Array.IndexOf(interfaces, _interfaceType) >= 0;
        }
    }
}

/*
 * Builds a printer model and emulation selection view from the given arrays of choices.
 */
namespace MivaDex.Helpers.PrinterModelEmulationBox {
    using System;

    public interface IFactory {

        IPrinterModelEmulationBoxView New_PrinterModelEmulationBox(String[] printerModels, String[] emulations);
    }
}

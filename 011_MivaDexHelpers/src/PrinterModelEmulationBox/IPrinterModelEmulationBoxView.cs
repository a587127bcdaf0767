/*
 * Exposes the Form to display together with read-write printer model, emulation, port and
 * port-settings strings, so callers can preset and read back the selections.
 */
namespace MivaDex.Helpers.PrinterModelEmulationBox {
    using System;
    using System.Windows.Forms;

    public interface IPrinterModelEmulationBoxView {

        Form Form { get; }

        String PrinterModel { get; set; }

        String PrinterEmulation { get; set; }

        String Port { get; set; }

        String PortSettings { get; set; }
    }
}

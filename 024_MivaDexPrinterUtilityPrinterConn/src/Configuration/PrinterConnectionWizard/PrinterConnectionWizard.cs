/*
 * Groups the connection wizard's per-pane settings under one object, which only holds the serial
 * port pane's choices.
 */
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.Configuration.PrinterConnectionWizard
{
    internal interface IPrinterConnectionWizard
    {
        SerialPortPane.ISerialPortPane SerialPortPane { get; }
    }

    internal class PrinterConnectionWizard : IPrinterConnectionWizard
    {
        private readonly SerialPortPane.ISerialPortPane serialPortPane;

        public PrinterConnectionWizard(IPrinterConnection printerConnection)
        {
            // The connection is not read. The ports listed are those the machine had when this
            // object was built.
            this.serialPortPane = new SerialPortPane.SerialPortPane();
        }

        SerialPortPane.ISerialPortPane IPrinterConnectionWizard.SerialPortPane
        {
            get { return this.serialPortPane; }
        }
    }
}

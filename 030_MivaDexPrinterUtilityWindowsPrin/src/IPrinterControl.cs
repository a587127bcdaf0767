/*
 * Internal contract for working with printer queues by printer name: adding, renaming and deleting
 * printers, default and sharing state, paper forms, COM port defaults and driver setup. Methods
 * that depend on a driver take a PrinterModel and an optional PrinterEmulation that falls back to
 * the enum's default value, so callers may leave it out.
 */
using MivaDex.Helpers.Process;

namespace MivaDex.PrinterUtility.WindowsPrinterQueueFn
{
  internal interface IPrinterControl
  {
    void RenamePrinter(string printerName, string newName);

    void OpenProperties(string printerName);

    void OpenQueue(string printerName);

    bool IsDriverInstalled(PrinterUtilityFn.PrinterModel model, PrinterUtilityFn.PrinterEmulation emulation = default(PrinterUtilityFn.PrinterEmulation));

    void AddPrinter(string printerName, string portName, PrinterUtilityFn.PrinterModel model, PrinterUtilityFn.PrinterEmulation emulation = default(PrinterUtilityFn.PrinterEmulation));

    /// <summary>
    /// Takes a port name plus model and emulation, and returns several names as an array instead of
    /// a single printer.
    /// </summary>
    string[] GetPrinterNames(
      string portName,
      PrinterUtilityFn.PrinterModel model,
      PrinterUtilityFn.PrinterEmulation emulation = default(PrinterUtilityFn.PrinterEmulation));

    void DeletePrinter(string printerName);

    bool IsInUsed(string printerName);

    void PerformTestPrint(string printerName);

    void SetDefaultPrinter(string printerName);

    bool IsDefaultPrinter(string printerName);

    /// <summary>
    /// Port settings travel as one plain string, and GetDefaultComConfig returns them in that same
    /// string form for a port name.
    /// </summary>
    void SetDefaultComConfig(string port, string portSettings);

    string GetDefaultComConfig(string comPortName);

    string GetDefaultPrinter();

    FormInfo[] GetFormInfo(string printerName);

    /// <summary>
    /// AddForm and SetForm take a whole FormInfo, while DeleteForm needs only the form name.
    /// </summary>
    void AddForm(string printerName, FormInfo form);

    void SetForm(string printerName, FormInfo form);

    void DeleteForm(string printerName, string formName);

    void OpenLabelSetup(string printerName);

    void SharePrinter(string printername, string shareName, bool shareValue);

    bool IsPrinterShared(string name);

    /// <summary>
    /// The only member that uses the MivaDex.Helpers.Process import; it returns an IProcess instead
    /// of a result flag.
    /// </summary>
    IProcess InstallDriver(PrinterUtilityFn.PrinterModel model, PrinterUtilityFn.PrinterEmulation emulation = default(PrinterUtilityFn.PrinterEmulation));
  }
}

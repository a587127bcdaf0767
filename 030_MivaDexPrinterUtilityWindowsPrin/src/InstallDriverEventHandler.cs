/*
 * Parameterless callback type named for driver installation; returns nothing.
 */
namespace MivaDex.PrinterUtility.WindowsPrinterQueueFn
{
  public delegate void InstallDriverEventHandler();
}

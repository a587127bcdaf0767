/*
 * View contract that raises a first-entry event and hosts a replaceable display Control.
 */
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.WindowsPrinterQueueFn
{
  public interface IPrimaryView
  {
    event FirstTimeEnteringFnEventHandler firstTimeEnteringEvent;

    void SetDisplay(Control display);

    Control View { get; }
  }
}

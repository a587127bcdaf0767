/*
 * Declares the delegate types a configuration view uses to pass user requests about OPOS devices
 * to the code that handles them. It also declares a text magnification enum, a static flag holder
 * and the interface of a device list view. Request delegates are of three kinds: add, delete and
 * setting change. Add requests carry no argument, delete requests carry a name, and timing changes
 * carry milliseconds as uint, which cannot hold negative values.
 */
using System.IO.Ports;

namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
   internal delegate void ConfigurePOSPrinterRequestHandler (string posPrinter);

   /// <summary>
   /// True picks the primary drawer circuit and false picks the other one.
   /// </summary>
   internal delegate void CashDrawerCircuitChangeRequestHandler (bool primaryCircuit);

   internal delegate void CashDrawerOnPulseWidthChangeRequestHandler (uint milliseconds);

   internal delegate void CashDrawerOffPulseWidthChangeRequestHandler (uint milliseconds);

   internal delegate void CashDrawerStatusSignalTypeChangeRequestHandler (bool normalSignal);

   internal delegate void CashDrawerStatusSupportChangeRequestHandler (bool supported);

   internal delegate void CashDrawerTimeoutChangeRequestHandler (uint milliseconds);

   internal delegate void ConfigureCashDrawerRequestHandler (string cashDrawer);

   internal delegate void ConfigureScannerRequestHandler (string scanner);

   internal delegate void ConfigureLineDisplayRequestHandler (string linedisplay);

   internal delegate void ToneIndicatorTimeoutChangeRequestHandler (uint milliseconds);

   internal delegate void ConfigureToneIndicatorRequestHandler (string toneIndicator);

   /// <summary>
   /// Add requests pass no name, so the caller never supplies one for the new entry.
   /// </summary>
   internal delegate void AddNewCashDrawerRequestHandler ();

   internal delegate void AddNewCashDrawerLDNRequestHandler ();

   /// <summary>
   /// Deleting a device and deleting one of its LDN entries use separate delegates, and each
   /// receives the name to remove.
   /// </summary>
   internal delegate void DeleteCashDrawerRequestHandler (string cashDrawer);

   internal delegate void DeleteCashDrawerLDNRequestHandler (string cashDrawerLDN);

   internal delegate void AddNewLineDisplayRequestHandler ();

   internal delegate void AddNewLineDisplayLDNRequestHandler ();

   internal delegate void DeleteLineDisplayRequestHandler (string linedisplay);

   internal delegate void DeleteLineDisplayLDNRequestHandler (string linedisplayLDN);

   internal delegate void AddNewPOSPrinterRequestHandler ();

   internal delegate void AddNewPOSPrinterLDNRequestHandler ();

   internal delegate void DeletePOSPrinterRequestHandler (string posPrinter);

   internal delegate void DeletePOSPrinterLDNRequestHandler (string posPrinterLDN);

   internal delegate void AddNewScannerRequestHandler ();

   internal delegate void AddNewScannerLDNRequestHandler ();

   internal delegate void DeleteScannerRequestHandler (string scanner);

   internal delegate void DeleteScannerLDNRequestHandler (string scannerLDN);

   internal delegate void AddNewToneIndicatorRequestHandler ();

   internal delegate void AddNewToneIndicatorLDNRequestHandler ();

   internal delegate void DeleteToneIndicatorRequestHandler (string toneIndicator);

   internal delegate void DeleteToneIndicatorLDNRequestHandler (string toneIndicatorLDN);

   internal delegate void DeletePOSDeviceEventHandler (string POSDeviceName);

   /// <summary>
   /// Values of this enum set the base size of displayed text.
   /// </summary>
   internal enum BaseTextMagnification
   {
      Standard = 0,
      /// <summary>
      /// This is an alias of Standard with the same value 0, so the two names compare equal and a
      /// stored 0 may format as either name.
      /// </summary>
      Magnification_x1_0 = Standard,

      Magnification_x1_5 = 1
   }

   internal static class Definitions
   {
      /// <summary>
      /// Because it is static readonly, it can only be assigned while the type is being initialized
      /// and then stays fixed for the process.
      /// </summary>
      internal static readonly bool SM_T300i_Exists;
   }

   internal interface IAllDeviceListView
   {
      /// <summary>
      /// Subscribers receive the name of the device the user chose, through
      /// DeletePOSDeviceEventHandler.
      /// </summary>
      event DeletePOSDeviceEventHandler DeletePOSDevieceEvent;

      /// <summary>
      /// The whole device list is handed over in one call for display.
      /// </summary>
      void ListPOSDevices (string[] deviceList);

      /// <summary>
      /// The parent window becomes the owner of the dialog.
      /// </summary>
      void ShowDialog (System.Windows.Forms.IWin32Window parent);

      string Title { get; set; }

      System.Windows.Forms.DialogResult ShowMessageBox (string text, string caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon);
   }
}

/*
 * Declares the callback types and the contract for a printer list view. The view raises events
 * that carry a printer name, a new name, paper size values or a share flag. It exposes a get/set
 * enabled flag for each action button, plus methods to fill, clear, rename, delete and select list
 * entries. Initialize sets the view up for a PrinterModel and an InterfaceType from
 * PrinterUtilityFn.
 */
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.WindowsPrinterQueueFn
{
  public delegate void SelectedPrinterEventHandler(string name);

  public delegate void SelectPaperSizeEventHandler(string paperSizeName);

  public delegate void RenamePrinterOnWindowsPrinterQueueEventHandler(string newName);

  /// <summary>
  /// Height comes before width here, and both are floats.
  /// </summary>
  public delegate void SavePaperSizeEventHandler(string paperSizeName, float height, float width);

  /// <summary>
  /// Unlike SavePaperSizeEventHandler, width and height arrive as strings and width comes first, so
  /// handlers must parse them.
  /// </summary>
  public delegate void paperSizeChangedEventHandler(
    string paperSizeName,
    string paperSizeWidth,
    string paperSizeHeight);

  public delegate void OpenLabelSetupEventHandler(string name);

  public delegate void OpenPaperSizeEventHandler(string name);

  public delegate void OpenQueueForPrinterEventHandler(string name);

  public delegate void PropertiesForPrinterQueueEventHandler(string name);

  public delegate void SetDefaultPrinterEventHandler(string name);

  public delegate void SharePrinterEventHandler(string name, bool share);

  public delegate void TestPrintForPrinterEventHandler(string name);

  /// <summary>
  /// Carries no arguments, so handlers must find out for themselves what to refresh.
  /// </summary>
  public delegate void UpdateWindowsPrinterQueueEventHandler();

  public interface IPrinterListView
  {
    event SelectedPrinterEventHandler selectedPrinterEvent;

    event BeforeEditInformationEventHandler beforeEditInformationEvent;

    event RenamePrinterOnWindowsPrinterQueueEventHandler renamePrinterOnWindowsPrinterQueueEvent;

    event AddPrinterToWindowsPrinterQueueEventHandler addPrinterToWindowsPrinterQueueEvent;

    event DeletePrinterFromWindowsPrinterQueueEventHandler deletePrinterFromWindowsPrinterQueueEvent;

    event TestPrintForPrinterEventHandler testPrintForPrinterEvent;

    event OpenQueueForPrinterEventHandler openQueueForPrinterEvent;

    event PropertiesForPrinterQueueEventHandler propertiesForPrinterQueueEvent;

    event SetDefaultPrinterEventHandler setDefaultPrinterEvent;

    event OpenPaperSizeEventHandler openPaperSizesEvent;

    event UpdateWindowsPrinterQueueEventHandler updateWindowsPrinterQueueEvent;

    event SharePrinterEventHandler sharePrinterEvent;

    event OpenLabelSetupEventHandler openLabelSetupEvent;

    /// <summary>
    /// Each button flag is a get/set property, so the code that drives the view can both read and
    /// change the enabled state.
    /// </summary>
    bool AddButtonEnabled { get; set; }

    bool TestPrintButtonEnabled { get; set; }

    bool PropertiesButtonEnabled { get; set; }

    bool QueueButtonEnabled { get; set; }

    bool DeleteButtonEnabled { get; set; }

    bool PaperSizeButtonEnabled { get; set; }

    bool SetDefaultButtonEnabled { get; set; }

    bool LabelSetupButtonEnabled { get; set; }

    void SetDefaultPrinter(string defaultPrinter);

    /// <summary>
    /// Each entry is added with its shared and default state, so the list can show both without
    /// another call.
    /// </summary>
    void AddPrinter(string printerName, bool isShared, bool isDefault);

    void ClearAllPrinters();

    /// <summary>
    /// Settable as well as readable, so the selection can be changed from outside the view.
    /// </summary>
    string SelectedPrinter { get; set; }

    void DeletePrinter(string name);

    /// <summary>
    /// Works by list position, while DeletePrinter works by name.
    /// </summary>
    void RenamePrinterAtIndex(string name, int index);

    void Initialize(PrinterModel model, InterfaceType interfacetype);

    Control View { get; }
  }
}

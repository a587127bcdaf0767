using System.Windows.Forms;

/// <summary>
/// The numeric values are part of the contract, so they must not be renumbered. Only the value 1
/// means the login succeeded.
/// </summary>
internal enum LoginResult
{
    LOGIN_INVALID_AUTHENTICATION = -1,
    LOGIN_INVALID_UNKNOWN = -99,
    LOGIN_FAILURE = 0,
    LOGIN_SUCCESS = 1,
};

namespace MivaDex.PrinterUtility.AllReceiptsFn
{
    internal delegate void LoadFormRequestedEventHandler();
    internal delegate void LeaveFormRequestedEventHandler();
    internal delegate void ConnectSCSRequestedEventHandler();
    internal delegate void ReloadRequestedEventHandler();
    internal delegate void ChangePrinterQueueComboBoxRequestedEventHandler();
    internal delegate void ExportConfigurationXMLRequestedEventHandler();

    /// <summary>
    /// Each view can be created either with or without a printer connection. The presenter is set
    /// up from an existing view and a connection.
    /// </summary>
    internal interface IFactory
    {
        //Operations
        IAllReceiptsView New_AllReceiptsView();
        IAllReceiptsView New_AllReceiptsView(MivaDex.PrinterUtility.PrinterUtilityFn.IPrinterConnection printerConnection);
        void New_AllReceiptsPresenter(IAllReceiptsView view , MivaDex.PrinterUtility.PrinterUtilityFn.IPrinterConnection printerConnection);
    }
}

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
    /// The All-Receipts page: every user action arrives as a subscribed event; the settings are read
    /// and set through the properties.
    /// </summary>
    internal interface IAllReceiptsView
    {
        void SubscribeLoadFormRequestedEvent(LoadFormRequestedEventHandler handler);
        void SubscribeLeaveFormRequestedEvent(LeaveFormRequestedEventHandler handler);
        void SubscribeConnectSCSRequestedEvent(ConnectSCSRequestedEventHandler handler);
        void SubscribeReloadRequestedEvent(ReloadRequestedEventHandler handler);
        void SubscribeChangePrinterQueueComboBoxRequestedEvent(ChangePrinterQueueComboBoxRequestedEventHandler handler);
        void SubscribeExportConfigurationXMLRequestedEvent(ExportConfigurationXMLRequestedEventHandler handler);
        /// <summary>
        /// Fills the queue list without raising a change request; selected may be null.
        /// </summary>
        void SetPrinterQueues(string[] names, string selected);
        string PrinterQueue { get; }
        string UserName { get; set; }
        string Password { get; set; }
        /// <summary>
        /// Print mode: receipts go to All-Receipts.
        /// </summary>
        bool AllReceiptsEnabled { get; set; }
        /// <summary>
        /// 0 disable, 1 logo and QR, 2 QR only.
        /// </summary>
        int MicroReceipt { get; set; }
        /// <summary>
        /// 0 small, 1 medium, 2 large.
        /// </summary>
        int QRCodeSize { get; set; }
        /// <summary>
        /// 008's UploadBinParameter.CharacterCode: 1 standard, 2 Japanese, 3 simplified, 4 traditional Chinese.
        /// </summary>
        int CharacterCode { get; set; }
        bool Bidirectional { get; set; }
        bool Online { set; }
        /// <summary>
        /// Asks where to export the configuration XML; null when cancelled.
        /// </summary>
        string AskExportPath();
        System.Windows.Forms.Control View { get; }
        System.Windows.Forms.DialogResult ShowMessageBox(string text, string caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon);
    }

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

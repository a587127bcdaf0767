/*
 * Declares the contract between the barcode reader settings view and whoever drives it. It has one
 * parameterless delegate per user action. A factory builds the view, then a presenter from that
 * view and a printer connection. The view interface exposes its raw controls and file dialogs.
 * Events carry no arguments, so a handler gets any detail, such as the chosen function, by reading
 * the exposed controls. Subscription goes through one method per event.
 */
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.BarcodeReaderSettings
{
    /// <summary>
    /// Every delegate takes no arguments and returns nothing. They differ only in type, so each
    /// Subscribe method accepts only its own kind of handler.
    /// </summary>
    internal delegate void LoadFormRequestedEventHandler();
    internal delegate void LeaveFormRequestedEventHandler();
    internal delegate void SelectFunctionChangedEventHandler();
    internal delegate void SelectFunctionDropDownClosedEventHandler();
    internal delegate void ResetButtonClickEventHandler();
    internal delegate void FlowLayoutPanelLayoutEventHandler();
    internal delegate void FlowLayoutPanelScrollEventHandler();
    internal delegate void FlowLayoutPanelClickEventHandler();
    internal delegate void ExportButtonClickEventHandler();
    internal delegate void ImportButtonClickEventHandler();
    internal delegate void ResetDefaultsButtonClickEventHandler();
    internal delegate void StoreButtonClickEventHandler();
    internal delegate void ReloadButtonClickEventHandler();

    internal interface IFactory
    {
        /// <summary>
        /// The view built here is what New_BarcodeReaderSettingsPresenter takes as its first
        /// argument.
        /// </summary>
        IBarcodeReaderSettingsView New_BarcodeReaderSettingsView();

        /// <summary>
        /// Returns nothing, so the caller keeps no reference to the presenter. The presenter is
        /// given only this view and connection.
        /// </summary>
        void New_BarcodeReaderSettingsPresenter(IBarcodeReaderSettingsView view, IPrinterConnection printerConnection);
    }

    /// <summary>
    /// The view as the presenter sees it: its controls, the Store button state, a message box and
    /// one Subscribe method per view event.
    /// </summary>
    internal interface IBarcodeReaderSettingsView
    {
        /// <summary>
        /// The control to place on a form.
        /// </summary>
        Control View { get; }
        ComboBox ComboBoxSelectFunction { get; }
        FlowLayoutPanel FlowLayoutPanelCommandView { get; }
        /// <summary>
        /// Both dialogs are exposed as objects, so the caller sets filters, shows them and reads
        /// the file names itself.
        /// </summary>
        OpenFileDialog OpenConfigFileDialog { get; }
        SaveFileDialog SaveConfigFileDialog { get; }
        /// <summary>
        /// Settable, so the Store button can be enabled or disabled from outside the view.
        /// </summary>
        bool ButtonStoreEnabled { get; set; }

        /// <summary>
        /// Returns the user's button choice, so callers can branch on OK, Cancel, Yes or No.
        /// </summary>
        DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);

        void SubscribeLoadFormRequestedEvent(LoadFormRequestedEventHandler handler);
        void SubscribeLeaveFormRequestedEvent(LeaveFormRequestedEventHandler handler);
        void SubscribeSelectFunctionChangedEvent(SelectFunctionChangedEventHandler handler);
        void SubscribeSelectFunctionDropDownClosedEvent(SelectFunctionDropDownClosedEventHandler handler);
        void SubscribeResetButtonClickEvent(ResetButtonClickEventHandler handler);
        /// <summary>
        /// Layout, scroll and click of the command panel are subscribed separately from the button
        /// clicks.
        /// </summary>
        void SubscribeFlowLayoutPanelLayoutEvent(FlowLayoutPanelLayoutEventHandler handler);
        void SubscribeFlowLayoutPanelScrollEvent(FlowLayoutPanelScrollEventHandler handler);
        void SubscribeFlowLayoutPanelClickEvent(FlowLayoutPanelClickEventHandler handler);
        void SubscribeExportButtonClickEvent(ExportButtonClickEventHandler handler);
        void SubscribeImportButtonClickEvent(ImportButtonClickEventHandler handler);
        void SubscribeResetDefaultsButtonClickEvent(ResetDefaultsButtonClickEventHandler handler);
        void SubscribeStoreButtonClickEvent(StoreButtonClickEventHandler handler);
        void SubscribeReloadButtonClickEvent(ReloadButtonClickEventHandler handler);
    }
}

using Newtonsoft.Json;
using MivaDex.Helpers;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.StarConfigurationSettingsFn.InputBox;
using MivaDex.StarConfigurationFormatHelpers;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.StarConfigurationSettingsFn
{
    /// <summary>
    /// Kinds of editing control a setting can be shown with.
    /// </summary>
    public enum CONTROL_TYPE
    {
        COMBOBOX,
        NUMERIC_UPDOWN,
    }

    /// <summary>
    /// Category
    /// </summary>
    public enum CATEGORY
    {
        /// <summary>
        /// ALL is 0, the default value of any CATEGORY field. The values are sequential and are not
        /// bit flags, so categories cannot be combined with |.
        /// </summary>
        ALL = 0x00,
        PRINTER_CONTROL = 0x01,
        PRINTER_STATUS = 0x02,
        PRINTER_BUTTON = 0x03,
        PRINTER_SENSOR = 0x04,
        REDUCED_PRINTING = 0x05,
        INTERFACE = 0x06,
        CHARACTER = 0x07,
        MAINTENANCE = 0x08,
    }

    /// <summary>
    /// This interface is internal and shares its name with InputBox.IFactory. Inside the InputBox
    /// namespace, IFactory resolves to that one instead. New_StarConfigurationPresenter returns
    /// nothing, so the caller holds no reference to the presenter it creates.
    /// </summary>
    interface IFactory
    {
        IStarConfigurationView New_StarConfigurationView();
        void New_StarConfigurationPresenter(IStarConfigurationView view, IPrinterConnection printerConnection);
    }

    /// <summary>
    /// Lists come back as a HashSet, so callers must not rely on item order.
    /// </summary>
    public interface IStarConfigurationDataFactory
    {
        /// <summary>
        /// Get SettingInfo from loaded file with keyName.
        /// </summary>
        /// <param name="keyName">Setting item key name</param>
        /// <returns>StarConfigInfo</returns>
        StarConfigInfo GetStarConfigData(string keyName);

        /// <summary>
        /// Get the SetInfo list of the loaded file using the specified category.
        /// </summary>
        /// <param name="category">Filter target category</param>
        /// <returns>StarConfigInfo HashSet</returns>
        HashSet<StarConfigInfo> GetStarConfigDataList(CATEGORY category);

        /// <summary>
        /// Get the loaded file.
        /// </summary>
        /// <returns>StarConfigurationFormat</returns>
        StarConfigurationFormat GetStarConfigurationFormat();

        /// <summary>
        /// Returns the printer model name written first in the ‘Printer.json’ file.
        /// </summary>
        /// <returns>Printer Model Name</returns>
        string GetJsonDeviceName();
    }

    /// <summary>
    /// StarConfigurationView
    /// </summary>
    internal interface IStarConfigurationView
    {
        /// <summary>
        /// Summary of form control
        /// No direct operation is required for UI control
        /// Just simply return ths from
        /// </summary>
        Control View { get; }

        /// <summary>
        /// Each Subscribe method registers a handler for one view action. The delegates take no
        /// arguments, so a handler has to read any state it needs back through the view's
        /// properties.
        /// </summary>
        void SubscribeLoadSettingsRequestedEvent(LoadSettingsRequestedEventHandler handler);
        void SubscribeExportButtonClickEvent(ExportButtonClickEventHandler handler);
        void SubscribeImportButtonClickEvent(ImportButtonClickEventHandler handler);
        void SubscribeStoreButtonClickEvent(StoreButtonClickEventHandler handler);
        void SubscribeReloadButtonClickEvent(ReloadButtonClickEventHandler handler);
        void SubscribePrintSettingButtonClickEvent(PrintSettingButtonClickEventHandler handler);
        void SubscribeResetDefaultsButtonClickEvent(ResetDefaultsButtonClickEventHandler handler);
        void SubscribeFlowLayoutPanelLayoutEvent(FlowLayoutPanelLayoutEventHandler handler);
        void SubscribeSelectFunctionChangedEvent(SelectFunctionChangedEventHandler handler);
        void SubscribeSelectFunctionDropDownClosedEvent(SelectFunctionDropDownClosedEventHandler handler);
        void SubscribeFlowLayoutPanelClickEvent(FlowLayoutPanelClickEventHandler handler);

        /// <summary>
        /// The view hands out its own dialogs and controls. The caller configures and shows them
        /// directly rather than going through wrapper methods.
        /// </summary>
        OpenFileDialog OpenConfigFileDialog { get; }
        SaveFileDialog SaveConfigFileDialog { get; }
        ComboBox ComboBoxSelectFunction { get; }

        bool ButtonStoreEnabled { get; set; }
        bool ButtonPrintSettingsVisible { get; set; }
        FlowLayoutPanel FlowLayoutPanelCommandView { get; }

        string WarningMessage { set; get; }
        string ImportMessage { set; get; }

        DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);
    }

    // View Events
    internal delegate void LoadSettingsRequestedEventHandler();
    internal delegate void ExportButtonClickEventHandler();
    internal delegate void ImportButtonClickEventHandler();
    internal delegate void StoreButtonClickEventHandler();
    internal delegate void ReloadButtonClickEventHandler();
    internal delegate void PrintSettingButtonClickEventHandler();
    internal delegate void ResetDefaultsButtonClickEventHandler();
    internal delegate void SelectFunctionChangedEventHandler();
    internal delegate void SelectFunctionDropDownClosedEventHandler();
    internal delegate void FlowLayoutPanelLayoutEventHandler();
    internal delegate void FlowLayoutPanelClickEventHandler();
}

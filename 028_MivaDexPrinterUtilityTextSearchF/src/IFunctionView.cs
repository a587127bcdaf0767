/*
 * Surface the presenter drives. Each Subscribe method registers a handler for one user request,
 * such as toggling text search, storing or sending settings, changing an action type, loading or
 * saving a file, or entering and leaving the form. Initialize prepares the view for a model and
 * emulation, and SetTable fills the macro grid from IMacro objects. The properties carry the
 * enable, repeat and search-text print settings plus the underlying controls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.TextSearchFn.CommandClass;

namespace MivaDex.PrinterUtility.TextSearchFn
{
    /// <summary>
    /// View に実装する
    /// </summary>
    interface IFunctionView
    {
        void SubscribeSwitchTextSearchFeature(SwitchTextSearchFeatureHandler handler);
        void SubscribePrintCurrentTextSearchSettingsInPrinter(PrintCurrentTextSearchSettingsInPrinterHandler handler);
        void SubscribeStoreViewSettingsToPrinter(StoreViewSettingsToPrinterHandler handler);
        void SubscribeChangeActionTypeHandler(ChangeActionTypeHandler handler);
        void SubscribeSendTextSearchMacroDataToPrinter(SendTextSearchMacroDataToPrinterHandler handler);

        void SubscribeLoadTextSearchSettings(LoadTextSearchSettingsHandler handler);
        void SubscribeSaveTextSearchSettings(SaveTextSearchSettingsHandler handler);

        void SubscribeLoadForm(LoadFormHandler handler);
        void SubscribeLeaveForm(LeaveFormHandler handler);
        /// <summary>
        /// Takes the same handler type as SubscribeLeaveForm.
        /// </summary>
        void SubscribeLeaveFormWithoutDataGridView(LeaveFormHandler handler);

        void Initialize(PrinterModel model, PrinterEmulation emulation);

        void UpdateActionParameterList(int rowIndex, DataGridViewCell cell);

        DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);

        void SetTable(List<IMacro> macros);

        //以下はプロパティ経由	

        Boolean TextSearchEnabled 
        { 
            get; 
            set; 
        }
        /// <summary>
        /// A Boolean here, as in ITextSearchSetting, not a count.
        /// </summary>
        Boolean RepeatCount 
        { 
            get; 
            set; 
        }
        TextSearchPrintSetting SearchTextPrint 
        { 
            get;
            set;
        }

        Control View
        {
            get;
        }

        DataGridViewEx MacroView
        {
            get;
        }
    }
}

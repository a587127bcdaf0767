/*
 * Base class for the per-model supported-setting lists, with a static factory that maps the
 * connection's model to one of them. Subclasses keep the connection in printerConnection and fill
 * supportedSettings. SupportedSettings returns that list itself, not a copy. The page's Initialize
 * calls For and refuses a null or empty result; PrinterSettings calls it too and substitutes an
 * empty list for null. Several model values map to the same subclass, so a change to that subclass
 * affects every one of them.
 */
using System.Collections.Generic;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// Base of the per-model supported-setting lists (Printer_*); For picks the list of the
    /// connected model, or null for a model that has none.
    /// </summary>
    internal abstract class PrinterSupportedSettingInfo
    {
        protected IPrinterConnection printerConnection;
        /// <summary>
        /// Starts empty, so a subclass that adds nothing yields an empty list, and the page then
        /// reports the function as not supported.
        /// </summary>
        protected List<SettingBaseInfo> supportedSettings = new List<SettingBaseInfo>();

        protected PrinterSupportedSettingInfo()
        {
        }

        public List<SettingBaseInfo> SupportedSettings
        {
            get { return supportedSettings; }
        }

        /// <summary>
        /// Each call builds a new instance; nothing is cached between calls.
        /// </summary>
        public static PrinterSupportedSettingInfo For(IPrinterConnection connection)
        {
            switch (connection.PrinterModel)
            {
                case PrinterModel.TSP650_Cutter:
                case PrinterModel.TSP650_TearBar: return new Printer_TSP650(connection);
                case PrinterModel.TSP650II_Cutter: return new Printer_TSP650II(connection);
                case PrinterModel.FVP10: return new Printer_FVP10(connection);
                case PrinterModel.TUP992: return new Printer_TUP900withPresenter(connection);
                case PrinterModel.SP500_Cutter:
                case PrinterModel.SP500_TearBar:
                case PrinterModel.SP541: return new Printer_SP500(connection);
                case PrinterModel.BSC10:
                case PrinterModel.BSC10BR: return new Printer_BSC10(connection);
                case PrinterModel.BSC10II: return new Printer_BSC10II(connection);
                case PrinterModel.BSC20: return new Printer_BSC20(connection);
                case PrinterModel.SM_T300i:
                case PrinterModel.SM_T300i_old: return new Printer_SM_T300i(connection);
                case PrinterModel.SM_T400i: return new Printer_SM_T400i(connection);
                case PrinterModel.SM_L200: return new Printer_SM_L200(connection);
                case PrinterModel.SM_L300: return new Printer_SM_L300(connection);
                case PrinterModel.SM_S210i: return new Printer_SM_S210i(connection);
                case PrinterModel.SM_S220i: return new Printer_SM_S220i(connection);
                case PrinterModel.SM_S230i: return new Printer_SM_S230i(connection);
                case PrinterModel.POP10: return new Printer_POP10(connection);
                case PrinterModel.MCP20:
                case PrinterModel.MCP20_old: return new Printer_MCP20(connection);
                case PrinterModel.MCP30: return new Printer_MCP30(connection);
                case PrinterModel.MCP31:
                case PrinterModel.MCP31_old: return new Printer_MCP31(connection);
                case PrinterModel.SK1_200: return new Printer_SK1_200(connection);
                case PrinterModel.SK1_200_Presenter: return new Printer_SK1_200_Presenter(connection);
                case PrinterModel.SK1_300: return new Printer_SK1_300(connection);
                case PrinterModel.SK1_300_Presenter: return new Printer_SK1_300_Presenter(connection);
                case PrinterModel.SK1_41: return new Printer_SK1_41(connection);
                case PrinterModel.SK1_41_Presenter: return new Printer_SK1_41_Presenter(connection);
                case PrinterModel.SK5_31_Presenter: return new Printer_SK5_31_Presenter(connection);
                case PrinterModel.TSP100IV: return new Printer_TSP100IV(connection);
                // Any model value without a case here, including newly added enum members, gets
                // null. A new model needs its own case.
                default: return null;
            }
        }
    }
}

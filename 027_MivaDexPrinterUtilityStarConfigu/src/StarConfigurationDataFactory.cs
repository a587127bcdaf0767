/*
 * Picks the setting definitions for the connected printer's model, passing the detail model and
 * firmware version through unchanged. Three models are handled; any other model throws.
 */
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.StarConfigurationSettingsFn
{
    public class StarConfigurationDataFactory
    {
        /// <summary>
        /// Private, so the class is used only through its static method.
        /// </summary>
        private StarConfigurationDataFactory() {
        }

        public static IStarConfigurationDataFactory CreateStarConfigurationData(IPrinterConnection printerConnection, PrinterDetailModel detailModel, string fwVersion)
        {
            switch (printerConnection.PrinterModel)
            {
                case PrinterModel.MC_LABEL3:
                    return new StarConfigDefined_mC_Label3(detailModel, fwVersion);
                case PrinterModel.MC_LABEL2:
                    return new StarConfigDefined_mC_Label2(detailModel, fwVersion);
                case PrinterModel.MC_CONNECT_DRAWER:
                    return new StarConfigDefined_mC_Connect_Drawer(detailModel, fwVersion);
                default:
                    // Callers must handle this exception for any printer model not listed above.
                    throw new FunctionNotSupportedException();
            }
        }
    }
}

namespace MivaDex.PrinterUtility.PrinterUtilityFn
{
    /// <summary>
    /// Printer models of target printer.
    /// </summary>
    public enum PrinterModel
    {
        /// <summary>
        /// Values are implicit, starting at TSP800 = 0, so inserting a model shifts every later
        /// number. Members such as the *_old entries, SAC10, BSC20 and MCD10 have no driver-name
        /// mapping and map to TSP700II.
        /// </summary>
        TSP800,
        TSP800II,
        FVP10,
        TSP650_Cutter,
        TSP650_TearBar,
        TSP650II_Cutter,
        TSP700II,
        TUP942,
        TUP992,
        TUP542,
        TUP592,
        SP700_Cutter_9w,
        SP700_TearBar_9w,
        SP700_Cutter_18w,
        SP700_TearBar_18w,
        SP500_Cutter,
        SP500_TearBar,
        BSC10,
        BSC10BR,
        SM_T300i,
        SM_T300i_old,
        SM_T400i,
        SM_L200,
        SM_L300,
        SM_S210i,
        SM_S220i,
        SM_S230i,
        SAC10,
        POP10,
        MCP20,
        MCP20_old,
        MCP30,
        MCP31,
        MCP31_old,
        SK1_200,
        SK1_200_Presenter,
        SK1_300,
        SK1_300_Presenter,
        BSC20,
        TSP100IV,
        MCL32,
        SK1_41,
        SK1_41_Presenter,
        SK5_31_Presenter,
        BSC10II,
        MCL21,
        MCD10
    }
}

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// 接続機種のマッチング条件を表す列挙体
    /// </summary>
    internal enum FitCondition
    {
        /// <summary>
        /// JustFitConnection is zero, so a default FitCondition asks for the strictest match.
        /// </summary>
        JustFitConnection = 0, // 接続機種と音色がぴったり一致する時のみtrueを返します。
        AllConnection = 1, // 機種に関わらずtrueを返します。
        PlusHidden = 2, // 接続機種と音色がぴったり一致する時はtrueを返し、
                        // 接続機種の音色集合の中に該当項目が含まれていればtrueを返します。
        Env = 3, // true only when model, emulation and interface match the setting's environment.
    }
}

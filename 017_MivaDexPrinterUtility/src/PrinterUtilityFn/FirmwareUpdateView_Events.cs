namespace MivaDex.PrinterUtility.PrinterUtilityFn
{
    /// <summary>
    /// SelectFileRequestedイベントを受けるハンドラのデリゲート
    /// </summary>
    internal delegate void SelectFileRequestedEventHandler();

    /// <summary>
    /// GetFromCloudRequestedイベントを受けるハンドラのデリゲート
    /// </summary>
    internal delegate void GetFromCloudRequestedEventHandler();

    /// <summary>
    /// StartUpdateRequestedイベントを受けるハンドラのデリゲート
    /// </summary>
    internal delegate void StartUpdateRequestedEventHandler();
}

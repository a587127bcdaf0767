/*
 * Enumerates the result states a printer operation can report, such as success, communication
 * failure, memory shortage or wrong parameter.
 */
namespace MivaDex.PrinterUtility.FirmwareUpdateFn
{
    /// <summary>
    /// プリンタ処理結果列挙体
    /// </summary>
    public enum StarPrinterResult
    {
        Inilialize,
        Success,
        CannotCommunicate,
        Failure,
        Incomplete,
        InProgress,
        MemoryShortage,
        WrongParameter,
        Analyzing
    }
}

/*
 * Exposes a command's bytes alone, without the Emulation, Length or description that ICommand
 * adds.
 */
namespace MivaDex.PrinterUtility.TextSearchFn
{
    /// <summary>
    /// アクションを実装しないコマンドを実装するクラスに実装する
    /// </summary>
    interface ICommandSimple
    {
        byte[] Command
        {
            get;
        }
    }
}

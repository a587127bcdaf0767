/*
 * Byte side of an action: MacroCommand gives the command bytes, Length their count and
 * MacroDescriptionCommand a comment form, while Emulation can be set later.
 */
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.TextSearchFn
{
    /// <summary>
    /// アクションを実装するクラスに実装する
    /// </summary>
    interface ICommand
    {
        PrinterEmulation Emulation
        {
            set;
        }

        byte[] MacroCommand
        {
            get;
        }

        int Length
        {
            get;
        }

        byte[] MacroDescriptionCommand
        {
            get;
        }
    }
}

/*
 * One selectable option of a setting: display name, ID test, and bit extraction under a mask.
 */
namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    internal interface IOption
    {
        string Name { get; }
        bool IsIdMatchFor(ushort testId);

        ushort GetPositiveBits(ushort bitMask);
        ushort GetNagativeBits(ushort bitMask);
    }
}

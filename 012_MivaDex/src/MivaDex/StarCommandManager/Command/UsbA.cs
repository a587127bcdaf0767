/*
 * Byte enumeration of four members, Type1 through Type4, valued 48 to 51.
 */
namespace MivaDex.StarCommandManager.Command
{
    public enum UsbA : byte
    {
        Type1 = 48,
        Type2 = 49,
        Type3 = 50,
        Type4 = 51
    }
}

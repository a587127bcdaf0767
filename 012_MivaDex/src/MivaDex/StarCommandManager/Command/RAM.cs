/*
 * Byte enumeration with one member; the literal 048 is decimal 48.
 */
namespace MivaDex.StarCommandManager.Command
{
    public enum RAM : byte
    {
        Type1 = 048
    }
}

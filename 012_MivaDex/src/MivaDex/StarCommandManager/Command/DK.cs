/*
 * Byte enumeration with two members: Type1 is 7 and Type2 is 26.
 */
namespace MivaDex.StarCommandManager.Command
{
    #pragma warning disable 1591
    public enum DK : byte
    {
        Type1 = 7,
        Type2 = 26
    }
    #pragma warning restore 1591
}

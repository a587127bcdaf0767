/*
 * Byte enumeration: Normal is 48, Special1 is 49 and Special2 is 50.
 */
namespace MivaDex.StarCommandManager.CommandParser
{
    public enum LedState : byte
    {
        Normal = 48,
        Special1 = 49,
        Special2 = 50
    }
}

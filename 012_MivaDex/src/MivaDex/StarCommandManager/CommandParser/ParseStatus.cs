/*
 * Int enumeration of parse results: Incomplete 0, Success 1, Failure 2.
 */
namespace MivaDex.StarCommandManager.CommandParser
{
    public enum ParseStatus
    {
        Incomplete = 0,
        Success = 1,
        Failure = 2
    }
}

/*
 * Byte enumeration of registration states: UnRegistered is 0 and Registered is 1.
 */
namespace MivaDex.StarCommandManager.Command
{
    public enum MediaInitState : byte
    {
        UnRegistered = 0,   // Unregistered
        Registered = 1   // Registered
    }
}

/*
 * Byte enumeration of counter areas: Permanent is 0 and User is 1.
 */
namespace MivaDex.StarCommandManager.Command
{
    public enum MaintenanceCounterArea : byte
    {
        // Holding
        Permanent = 0,
        // user
        User = 1
    }
}

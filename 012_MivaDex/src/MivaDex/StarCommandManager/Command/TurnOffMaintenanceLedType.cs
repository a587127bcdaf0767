/*
 * Byte enumeration with two members: Cleaning is 0 and Replacement is 1.
 */
namespace MivaDex.StarCommandManager.Command
{
    public enum TurnOffMaintenanceLedType : byte
    {
        Cleaning = 0,   // Cleaning
        Replacement = 1     // Replacement
    }
}

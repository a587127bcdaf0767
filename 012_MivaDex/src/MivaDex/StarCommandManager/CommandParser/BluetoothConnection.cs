/*
 * Int enumeration of connection states: Connected 0, Disconnected 1, Unknown 2.
 */
namespace MivaDex.StarCommandManager.CommandParser
{
    public enum BluetoothConnection
    {
        Connected = 0,
        Disconnected = 1,
        Unknown = 2
    }
}

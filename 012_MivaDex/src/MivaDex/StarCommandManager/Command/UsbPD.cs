/*
 * Byte enumeration: ChargeAndCommunication is 48, Charge is 49 and Communication is 50.
 */
namespace MivaDex.StarCommandManager.Command
{
    public enum UsbPD : byte
    {
        ChargeAndCommunication = 48,
        Charge = 49,
        Communication = 50
    }
}

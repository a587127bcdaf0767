/*
 * Returns one fixed eight-byte command whose count 2, 0 covers the two bytes after it. The same
 * array comes back on every read.
 */
namespace MivaDex.PrinterUtility.TextSearchFn.CommandClass
{
    class Command_RegisterTextSearchSettings : ICommandSimple
    {
        byte[] command = new byte[] { (byte)0x1B, (byte)0x1D, (byte)0x29, (byte)0x42, (byte)2, (byte)0, (byte)'P', (byte)0 };

        byte[] ICommandSimple.Command
        {
            get { return command; }
        }
    }
}

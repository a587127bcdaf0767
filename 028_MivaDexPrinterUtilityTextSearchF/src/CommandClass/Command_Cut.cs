/*
 * Supplies the cut sequence for a text search macro, returning the ESC/POS bytes when the
 * emulation set through Emulation is ESCPOS and the Star line bytes for any other emulation.
 */
using MivaDex.PrinterUtility.PrinterUtilityFn;
namespace MivaDex.PrinterUtility.TextSearchFn.CommandClass
{
    internal class Command_Cut : ICommandSimple
    {
        PrinterEmulation emulation;

        public Command_Cut() { }
        public PrinterEmulation Emulation { set { emulation = value; } }
        private static byte[] command_starline = new byte[] { 0x1B, 0x64, 0x02 };
        private static byte[] command_starpage = new byte[] { 0x1B, 0x64, 0x02 };
        private static byte[] command_escpos = new byte[] { 0x0A, 0x1D, 0x56, 0x42, 0x00 };

        private byte[] GetCommand()
        {
            return (emulation == PrinterEmulation.ESCPOS ? command_escpos : command_starline);
        }
        byte[] ICommandSimple.Command{get{return GetCommand();}}
    }

}

/*
 * Wraps finished macro bytes in a define-macro command made of a fixed four-byte prefix, a
 * six-byte header and the macro itself. The header carries two little-endian counts, of which only
 * the low 16 bits are kept.
 */
using System.Collections.Generic;
using MivaDex.Helpers.CommandBuilders;

namespace MivaDex.PrinterUtility.TextSearchFn.CommandClass
{
    class Command_DefineTextSearchMacro : ICommandSimple
    {
        byte[] macroCommand;
        int macroNo;

        byte[] trailer = new byte[] { 0x1B, 0x1D, 0x29, 0x42 };

        public Command_DefineTextSearchMacro(byte[] macroCommand, int no)
        {
            this.macroCommand = macroCommand;
            macroNo = no;
        }

        byte[] GetCommand()
        {
            List<byte[]> list = new List<byte[]>();
            int size = macroCommand.Length;

            // Example: a 300-byte macro gives 304 = 0x0130, sent as 0x30, 0x01, followed by 0x41,
            // the macro number, and 300 = 0x012C sent as 0x2C, 0x01. The first count is 4 larger
            // because it also covers those four header bytes.
            byte[] list_3xm = new byte[]{ (byte)((size + 4) & 0xff), (byte)(((size + 4) & 0xff00) >> 0x8), 0x41, (byte)macroNo,
                                           (byte)((size    ) & 0xff), (byte)(((size   ) & 0xff00) >> 0x8) };

            list.Add(trailer);
            list.Add(list_3xm);
            list.Add(macroCommand);

            return StarCommandBuilder.Projection(list);
        }

        byte[] ICommandSimple.Command
        {
            get { return GetCommand(); }
        }
    }
}

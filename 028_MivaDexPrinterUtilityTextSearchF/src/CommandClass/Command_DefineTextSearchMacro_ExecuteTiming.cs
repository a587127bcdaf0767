/*
 * Returns a fixed seven-byte command followed by the macro number and the constant 1.
 */
using System.Collections.Generic;
using MivaDex.Helpers.CommandBuilders;

namespace MivaDex.PrinterUtility.TextSearchFn.CommandClass
{
    class Command_DefineTextSearchMacro_ExecuteTiming : ICommandSimple
    {
        int macroNo;
        /// <summary>
        /// The count bytes 3, 0 match the three bytes that come after them: 'B', the macro number
        /// and 1.
        /// </summary>
        byte[] command = new byte[] { (byte)0x1B, (byte)0x1D, (byte)0x29, (byte)0x42, (byte)3, (byte)0, (byte)'B' };

        public Command_DefineTextSearchMacro_ExecuteTiming(int macroNo)
        {
            this.macroNo = macroNo;
        }

        byte[] GetCommand()
        {
            List<byte[]> list = new List<byte[]>();
            // The cast keeps only the low eight bits, so macro number 256 would be sent as 0.
            byte[] params_mn = new byte[] { (byte)macroNo };
            byte params_o = 1;
            
            list.Add(command);
            list.Add(params_mn);
            list.Add(new byte[]{params_o});

            return StarCommandBuilder.Projection(list);
        }

        byte[] ICommandSimple.Command
        {
            get { return GetCommand(); }
        }
    }
}

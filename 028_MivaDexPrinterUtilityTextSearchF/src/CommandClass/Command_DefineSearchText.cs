/*
 * Encodes a search text with the given Language and places it behind a fixed prefix and a header
 * that carries its byte count, trigger number and macro number; the whole sequence is rebuilt on
 * each read of ICommandSimple.Command.
 */
using System.Collections.Generic;
using System.Text;
using MivaDex.Helpers.CommandBuilders;

namespace MivaDex.PrinterUtility.TextSearchFn.CommandClass
{
    /// <summary>
    /// Externally defines a text search macro of a specified length 
    /// within a text search macro to be registered, and assigns
    /// that macro to a button
    /// </summary>    
	internal class Command_DefineSearchText : ICommandSimple
    {
        string searchText;
        int triggerNo;
        int macroNo;
        Language codepage;
        byte[] trailer = new byte[] { 0x1B, 0x1D, 0x29, 0x42 };

        public Command_DefineSearchText(string searchText, int triggerNo, int macroNo, Language codepage)
        {
            this.searchText= searchText;
            this.triggerNo = triggerNo;
            this.macroNo = macroNo;
            this.codepage = codepage;
        }
        private byte[] GetCommand()
        {
            List<byte[]> commandSequence = new List<byte[]>();
            byte[] charatorCode = codepage.GetBytes(this.searchText);
            int length = charatorCode.Length;
            // The count covers the four header bytes after it plus the text, stored low byte
            // first: "ABC" under code page 1252 is 3 bytes, so 7 gives b1 0x07 and b2 0x00, while
            // 300 bytes gives 304, so b1 0x30 and b2 0x01.
            byte b1 = (byte)((length + 4) & 0x00FF);
            byte b2 = (byte)(((length + 4) & 0xFF00) >> 8);
            byte[] headerCommand = new byte[] { b1, b2, 0x40, (byte)this.triggerNo, (byte)this.macroNo, (byte)length };
            commandSequence.Add(this.trailer);
            commandSequence.Add(headerCommand);
            commandSequence.Add(charatorCode);
            return StarCommandBuilder.Projection(commandSequence);
        }

        byte[] ICommandSimple.Command { get { return GetCommand(); } }
    }
}

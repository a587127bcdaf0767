// Stand-in for the newer printer SDK (outside code): the StarXpand command builders.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace MivaDex.VelvoRia.StarXpandCommand
{
    /// <summary>
    /// Builds Star Line Mode printer bytes. GetCommand returns them as a hex string (two digits a
    /// byte, no separators), which StarPrinter.PrintAsync(string) turns back into bytes.
    /// </summary>
    public class StarXpandCommandBuilder
    {
        private readonly List<byte> commands = new List<byte>();

        public StarXpandCommandBuilder AddDocument(DocumentBuilder document)
        {
            commands.AddRange(document.Commands);
            return this;
        }

        public string GetCommand()
        {
            return string.Concat(commands.Select(b => b.ToString("X2", CultureInfo.InvariantCulture)));
        }

        /// <summary>The bytes of a GetCommand string; white space is skipped.</summary>
        internal static byte[] Decode(string commands)
        {
            string hex = new string((commands ?? string.Empty).Where(c => !char.IsWhiteSpace(c)).ToArray());
            if (hex.Length % 2 != 0)
            {
                throw new FormatException("A StarXpand command string holds two hex digits a byte.");
            }
            var bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = byte.Parse(hex.Substring(i * 2, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
            }
            return bytes;
        }
    }

    /// <summary>
    /// One document: ESC @ (1B 40, initialize), then the printers' bytes.
    /// </summary>
    public class DocumentBuilder
    {
        internal readonly List<byte> Commands = new List<byte> { 0x1B, 0x40 };

        /// <summary>
        /// Hold print (wait until the paper is taken) is the printer's own setting: the stand-in
        /// adds no bytes for it.
        /// </summary>
        public DocumentBuilder SettingHoldPrint(Printer.HoldPrintParameter parameter)
        {
            return this;
        }

        public DocumentBuilder AddPrinter(PrinterBuilder printer)
        {
            Commands.AddRange(printer.Commands);
            return this;
        }
    }

    public class PrinterBuilder
    {
        internal readonly List<byte> Commands = new List<byte>();

        /// <summary>
        /// Prints the NV logo of the key code: ESC GS ( L 06 00 30 45 kc1 kc2 01 01 (the key code's
        /// two ASCII characters, normal size).
        /// </summary>
        public PrinterBuilder ActionPrintLogo(Printer.LogoParameter parameter)
        {
            byte[] keyCode = Encoding.ASCII.GetBytes((parameter.KeyCode ?? string.Empty).PadLeft(2, '0'));
            Commands.AddRange(new byte[] { 0x1B, 0x1D, 0x28, 0x4C, 0x06, 0x00, 0x30, 0x45, keyCode[0], keyCode[1], 0x01, 0x01 });
            return this;
        }

        /// <summary>Feeds to the cutter and cuts: ESC d 2 (full) or ESC d 3 (partial).</summary>
        public PrinterBuilder ActionCut(Printer.CutType cutType)
        {
            Commands.AddRange(new byte[] { 0x1B, 0x64, (byte)(cutType == Printer.CutType.Full ? 0x02 : 0x03) });
            return this;
        }
    }
}

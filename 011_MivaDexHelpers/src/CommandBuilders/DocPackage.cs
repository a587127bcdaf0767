/*
 * Wraps printer data between a fixed twelve-byte prefix and a six-byte suffix. The byte[] overload
 * joins all three parts into one array through StarCommandBuilder.Projection. The byte[][]
 * overload keeps each part as a separate element.
 */
using System.Collections.Generic;
using System.Linq;

namespace MivaDex.Helpers.CommandBuilders
{
    public sealed class DocPackage
    {
        public static byte[] MakeDocPack(byte[] data)
        {
            List<byte[]> commands = new List<byte[]>();
            commands.Add(new byte[] { 0x1b, 0x1d, 0x03, 0x04, 0x00, 0x00, 0x1b, 0x1d, 0x03, 0x03, 0x00, 0x00 });
            commands.Add(data);
            // The suffix repeats the first six bytes of the prefix.
            commands.Add(new byte[] { 0x1b, 0x1d, 0x03, 0x04, 0x00, 0x00 });
            return StarCommandBuilder.Projection(commands);
        }

        public static byte[][] MakeDocPack(byte[][] data)
        {
            List<byte[]> commands = new List<byte[]>();
            commands.Add(new byte[] { 0x1b, 0x1d, 0x03, 0x04, 0x00, 0x00, 0x1b, 0x1d, 0x03, 0x03, 0x00, 0x00 });
            commands.AddRange(data);
            commands.Add(new byte[] { 0x1b, 0x1d, 0x03, 0x04, 0x00, 0x00 });
            return commands.ToArray();
        }
    }
}

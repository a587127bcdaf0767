/*
 * Decodes a DEFLATE-style compressed stream from one stream into another. Decompress pulls chunks
 * from an InflateReader, which alternates between reading a block header and emitting that block's
 * bytes, and marks a finished block by setting blockType to -1. BitReader supplies bits least
 * significant first, and raw bytes for stored blocks. OutputWindow keeps a circular history of
 * emitted bytes so back-references can be copied. A back-reference that does not fit in the
 * caller's buffer is parked in pendingLength and distance and finished on the next Read.
 */
using System;
using System.IO;

internal sealed class DeflateDecoder
{
    /// <summary>
    /// Copies until Read returns 0, which happens only after the final block is used up; the output
    /// stream is neither flushed nor closed here.
    /// </summary>
    public static void Decompress(Stream input, Stream output)
    {
        byte[] buffer = new byte[81920];
        InflateReader reader = new InflateReader(input);
        int read;
        while ((read = reader.Read(buffer, 0, buffer.Length)) > 0)
        {
            output.Write(buffer, 0, read);
        }
    }

    public sealed class InflateReader
    {
        private const int StoredBlockType = 6;
        private const int FixedBlockType = 4;
        private const int DynamicBlockType = 3;
        private const int StoredLengthMask = 7297;
        private const int EndOfBlockSymbol = 256;

        private BitReader bits;
        private HuffmanTrees trees;
        /// <summary>
        /// Set from the header's first bit; once true, the next header request ends the stream
        /// instead of reading more bits.
        /// </summary>
        private bool finalBlock;
        /// <summary>
        /// Bytes of the current stored block still to be copied straight from the input.
        /// </summary>
        private int storedRemaining;
        /// <summary>
        /// Sticky: once set, every later Read returns 0.
        /// </summary>
        private bool endOfStream;
        /// <summary>
        /// Bytes of a back-reference not yet emitted because the caller's buffer filled up;
        /// ReadBlockData copies them first on its next call, using distance.
        /// </summary>
        private int pendingLength;
        /// <summary>
        /// True once the end-of-block symbol was decoded; stored blocks also set it, so the
        /// tree-decoding branch never runs for them.
        /// </summary>
        private bool endOfBlock;
        /// <summary>
        /// Back-references copy earlier output, possibly from earlier Read calls, so all output
        /// passes through this history.
        /// </summary>
        private OutputWindow window = new OutputWindow(32769);
        /// <summary>
        /// -1 means no block is active and a header must be read next.
        /// </summary>
        private int blockType = -1;
        private int distance = -1;

        public InflateReader(Stream input)
        {
            bits = new BitReader(input);
        }

        /// <summary>
        /// Fills up to count bytes across block boundaries; it returns fewer than count only when
        /// the stream has ended, and 0 after the end or for count 0.
        /// </summary>
        public int Read(byte[] buffer, int offset, int count)
        {
            if (count == 0 || endOfStream)
            {
                return 0;
            }

            int total = 0;
            while (total < count)
            {
                // Each header call either starts a block or reports that the final block is done.
                while (blockType < 0 && !endOfStream)
                {
                    endOfStream = !ReadBlockHeader();
                }
                if (endOfStream)
                {
                    break;
                }

                int read = ReadBlockData(buffer, offset + total, count - total);
                if (read > 0)
                {
                    total += read;
                }
                else
                {
                    // A block that yields no bytes is exhausted, so the next pass reads a new
                    // header.
                    blockType = -1;
                }
            }
            return total;
        }

        /// <summary>
        /// Returns false without reading if the previous block was final; otherwise reads the final
        /// flag and a 3-bit type and sets up state for that type.
        /// </summary>
        private bool ReadBlockHeader()
        {
            if (finalBlock)
            {
                return false;
            }

            finalBlock = bits.ReadBits(1) > 0;
            blockType = bits.ReadBits(3);

            if (blockType == StoredBlockType)
            {
                // Stored data starts on a byte boundary; ReadBits(16) then consumes two whole
                // bytes, leaving the bit buffer empty before ReadRawBytes reads the stream
                // directly.
                bits.AlignToByte();
                int length = bits.ReadBits(16) ^ StoredLengthMask;
                storedRemaining = length;
                trees = null;
                endOfBlock = true;
            }
            else if (blockType == FixedBlockType)
            {
                storedRemaining = 0;
                trees = m.hn;
                endOfBlock = false;
            }
            else if (blockType == DynamicBlockType)
            {
                TableEntry[] literalTable;
                TableEntry[] distanceTable;
                // The code lengths come before the block's compressed data, so they are read here,
                // before any symbol is decoded.
                ReadDynamicTables(bits, out literalTable, out distanceTable);
                storedRemaining = 0;
                trees = m.hx(literalTable, distanceTable);
                endOfBlock = false;
            }
            return true;
        }

        /// <summary>
        /// Writes at most count bytes at offset and returns how many; 0 means the block is
        /// exhausted, either because its stored bytes are used up or because end-of-block was
        /// already decoded.
        /// </summary>
        private int ReadBlockData(byte[] buffer, int offset, int count)
        {
            int start = offset;

            if (blockType == StoredBlockType)
            {
                if (storedRemaining > 0)
                {
                    int length = Math.Min(count, storedRemaining);
                    bits.ReadRawBytes(buffer, offset, length);
                    // Stored bytes also go into the window, because later blocks may refer back to
                    // them.
                    window.WriteBytes(buffer, offset, length);
                    storedRemaining -= length;
                    count -= length;
                    offset += length;
                }
            }
            else if (!endOfBlock)
            {
                // Finishes a back-reference cut short by the previous full buffer before decoding
                // new symbols.
                if (pendingLength > 0)
                {
                    CopyPending(buffer, ref offset, ref count);
                }

                if (count > 0)
                {
                    do
                    {
                        int symbol = DecodeSymbol(bits, trees.LiteralTree);
                        endOfBlock = symbol == EndOfBlockSymbol;
                        if (endOfBlock)
                        {
                            break;
                        }

                        if (symbol < 256)
                        {
                            buffer[offset++] = (byte)symbol;
                            window.WriteByte((byte)symbol);
                            count--;
                            continue;
                        }

                        if (symbol <= 285)
                        {
                            // A length symbol is followed by its extra bits and then a distance
                            // code from the distance tree.
                            int length = DecodeLength(bits, symbol);
                            distance = DecodeDistance(bits, trees.DistanceTree);
                            // Rejects distances reaching before the first output byte or past the
                            // window; for example, after 3 output bytes a distance of 4 throws.
                            if (distance <= 0 || distance > window.WindowSize || distance > window.TotalWritten)
                            {
                                throw new InvalidDataException();
                            }
                            // The whole match is recorded as pending, so any part CopyPending
                            // cannot fit stays for the next call.
                            pendingLength = length;
                            CopyPending(buffer, ref offset, ref count);
                        }
                    } while (count > 0);
                }
            }

            return offset - start;
        }

        /// <summary>
        /// Emits min(pendingLength, count) bytes. Only min(length, distance) bytes exist behind the
        /// cursor, so a match longer than its distance repeats that slice: distance 2 over "ab"
        /// with length 5 copies "ab", "ab", then "a". Each piece also goes into the window, so a
        /// match resumed later reads its history from the right place.
        /// </summary>
        private void CopyPending(byte[] buffer, ref int offset, ref int count)
        {
            int length = Math.Min(pendingLength, count);
            byte[] history = window.CopyHistory(distance, Math.Min(length, distance));
            count -= length;
            pendingLength -= length;

            while (length > history.Length)
            {
                Array.Copy(history, 0, buffer, offset, history.Length);
                offset += history.Length;
                length -= history.Length;
                window.WriteBytes(history, 0, history.Length);
            }

            Array.Copy(history, 0, buffer, offset, length);
            offset += length;
            window.WriteBytes(history, 0, length);
        }

        /// <summary>
        /// Returns true if all count bytes were decoded and dropped, and false if the stream ended
        /// first; a count of 0 or less returns true at once.
        /// </summary>
        public bool SkipBytes(int count)
        {
            byte[] buffer = new byte[1024];
            int read;
            while (count > 0 && (read = Read(buffer, 0, Math.Min(1024, count))) > 0)
            {
                count -= read;
            }
            return count <= 0;
        }

        /// <summary>
        /// Decodes to the end of the stream and keeps nothing.
        /// </summary>
        public void DiscardAll()
        {
            byte[] buffer = new byte[1024];
            while (Read(buffer, 0, 1024) > 0)
            {
            }
        }

        /// <summary>
        /// Walks from the root one bit per step, 1 to Right and 0 to Left, until it reaches a leaf;
        /// a null branch means the bits match no code and throws.
        /// </summary>
        private static int DecodeSymbol(BitReader reader, HuffmanNode node)
        {
            while (node != null && !node.IsLeaf)
            {
                node = reader.ReadBits(1) > 0 ? node.Right : node.Left;
            }
            if (node == null)
            {
                throw new InvalidDataException();
            }
            return node.Symbol;
        }

        /// <summary>
        /// The extra bits follow the length symbol and are read least significant first as an
        /// unsigned number added to the base.
        /// </summary>
        private static int DecodeLength(BitReader reader, int symbol)
        {
            int baseLength;
            int extraBits;
            m.ia(symbol, out baseLength, out extraBits);
            if (extraBits > 0)
            {
                return baseLength + reader.ReadBits(extraBits);
            }
            return baseLength;
        }

        /// <summary>
        /// Same scheme as DecodeLength, but the symbol comes from the distance tree and both values
        /// are taken from arrays indexed by that symbol.
        /// </summary>
        private static int DecodeDistance(BitReader reader, HuffmanNode tree)
        {
            int symbol = DecodeSymbol(reader, tree);
            int baseDistance = m.hr[symbol];
            int extraBits = m.hs[symbol];
            if (extraBits <= 0)
            {
                return baseDistance;
            }
            int extra = reader.ReadBits(extraBits);
            return baseDistance + extra;
        }

        private void ReadDynamicTables(BitReader reader, out TableEntry[] literalTable, out TableEntry[] distanceTable)
        {
            // Header counts: 5 bits give 257..288 literal lengths, 5 bits give 1..32 distance
            // lengths, and 4 bits give 4..19 code-length code lengths.
            int literalCount = reader.ReadBits(5) + 257;
            int distanceCount = reader.ReadBits(5) + 1;
            int codeLengthCount = reader.ReadBits(4) + 4;
            int[] order = m.ho;
            int[] codeLengths = new int[19];
            // Each 3-bit length goes to the slot named by order; slots that are not sent stay 0.
            for (int i = 0; i < codeLengthCount; i++)
            {
                codeLengths[order[i]] = reader.ReadBits(3);
            }

            HuffmanNode codeLengthTree = m.hy(m.hv(codeLengths));
            // Both tables are decoded as one run and split afterwards, so a repeat may cross from
            // literal lengths into distance lengths.
            int[] lengths = ReadCodeLengths(reader, codeLengthTree, literalCount + distanceCount);

            literalTable = new TableEntry[literalCount];
            for (int i = 0; i < literalCount; i++)
            {
                literalTable[i].Length = lengths[i];
            }
            m.hw(literalTable);

            distanceTable = new TableEntry[distanceCount];
            for (int i = 0; i < distanceCount; i++)
            {
                distanceTable[i].Length = lengths[i + literalCount];
            }
            m.hw(distanceTable);
        }

        /// <summary>
        /// Symbols 0..15 are lengths. Symbol 16 repeats the previous length 3..6 times, and 17 and
        /// 18 skip 3..10 and 11..138 entries, which stay 0 because new arrays are zero-filled. The
        /// index then advances by repeat-1 because the loop adds 1: at i=4, a 16 with extra bits 1
        /// fills 4..7 and decoding continues at 8.
        /// </summary>
        private static int[] ReadCodeLengths(BitReader reader, HuffmanNode tree, int count)
        {
            int[] lengths = new int[count];
            for (int i = 0; i < count; i++)
            {
                int symbol = DecodeSymbol(reader, tree);
                if (symbol < 16)
                {
                    lengths[i] = symbol;
                }
                else if (symbol == 16)
                {
                    int repeat = reader.ReadBits(2) + 3;
                    // A 16 needs a previous length, and no run may pass count; either case throws.
                    if (i == 0 || i + repeat > count)
                    {
                        throw new InvalidDataException();
                    }
                    for (int j = 0; j < repeat; j++)
                    {
                        lengths[i + j] = lengths[i - 1];
                    }
                    i += repeat - 1;
                }
                else if (symbol == 17)
                {
                    int repeat = reader.ReadBits(3) + 3;
                    if (i + repeat > count)
                    {
                        throw new InvalidDataException();
                    }
                    i += repeat - 1;
                }
                else if (symbol == 18)
                {
                    int repeat = reader.ReadBits(7) + 11;
                    if (i + repeat > count)
                    {
                        throw new InvalidDataException();
                    }
                    i += repeat - 1;
                }
            }
            return lengths;
        }
    }

    /// <summary>
    /// Serves bits least significant first from a 32-bit buffer refilled one byte at a time; after
    /// each ReadBits, fewer than 8 unread bits remain buffered.
    /// </summary>
    private sealed class BitReader
    {
        private uint buffer;
        private int bitPosition;
        private int bitCount;
        private Stream stream;
        /// <summary>
        /// Counts consumed bits, including those dropped by AlignToByte and 8 for each raw byte.
        /// </summary>
        internal long TotalBitsRead;

        internal BitReader(Stream stream)
        {
            this.stream = stream;
        }

        /// <summary>
        /// Example: with bitCount 8 and bitPosition 3, count 7 loads one byte (bitCount 16) and
        /// returns bits 3..9; the buffer is then shifted right by 10, leaving 6 bits at position 0.
        /// </summary>
        internal int ReadBits(int count)
        {
            TotalBitsRead += count;
            for (int needed = count - (bitCount - bitPosition); needed > 0; needed -= 8)
            {
                // At end of input ReadByte returns -1, and the checked cast to uint throws
                // OverflowException.
                buffer |= checked((uint)stream.ReadByte()) << bitCount;
                bitCount += 8;
            }

            int result = (int)(buffer >> bitPosition) & ((1 << count) - 1);
            bitPosition += count;

            if (bitCount == bitPosition)
            {
                bitCount = bitPosition = 0;
                buffer = 0u;
                return result;
            }

            // Shifting out consumed bytes keeps newly loaded bytes from being pushed past bit 31.
            if (bitPosition >= 8)
            {
                buffer >>= bitPosition;
                bitCount -= bitPosition;
                bitPosition = 0;
            }
            return result;
        }

        /// <summary>
        /// Drops the rest of the partly read byte; because fewer than 8 bits are ever buffered, the
        /// stream then sits at the next whole byte.
        /// </summary>
        internal void AlignToByte()
        {
            if (bitCount != bitPosition)
            {
                TotalBitsRead += bitCount - bitPosition;
            }
            bitCount = bitPosition = 0;
            buffer = 0u;
        }

        /// <summary>
        /// Reads the stream directly, so the bit buffer must be empty first; an early end of input
        /// throws InvalidDataException.
        /// </summary>
        internal void ReadRawBytes(byte[] data, int offset, int count)
        {
            // Stream.Read may return fewer bytes than asked for, so it is called until all are read.
            while (count > 0)
            {
                int read = stream.Read(data, offset, count);
                if (read <= 0)
                {
                    throw new InvalidDataException();
                }
                TotalBitsRead += read << 3;
                offset += read;
                count -= read;
            }
        }
    }

    /// <summary>
    /// Circular buffer of the last WindowSize output bytes; position is the next write index and
    /// TotalWritten counts every byte ever written.
    /// </summary>
    private sealed class OutputWindow
    {
        private byte[] buffer;
        private int position;
        internal int WindowSize;
        internal long TotalWritten;

        internal OutputWindow(int size)
        {
            WindowSize = size;
            buffer = new byte[size];
        }

        internal void WriteByte(byte value)
        {
            buffer[position++] = value;
            if (position >= WindowSize)
            {
                position = 0;
            }
            TotalWritten++;
        }

        internal void WriteBytes(byte[] data, int offset, int count)
        {
            TotalWritten += count;

            // A write at least as long as the window keeps only its last WindowSize bytes,
            // starting at index 0.
            if (count >= WindowSize)
            {
                Array.Copy(data, offset + count - WindowSize, buffer, 0, WindowSize);
                position = 0;
                return;
            }

            // Wrapping write, e.g. WindowSize 10, position 8, count 5: 2 bytes go to 8..9 and 3 to
            // 0..2, and position becomes 3.
            if (position + count > WindowSize)
            {
                int firstPart = WindowSize - position;
                int secondPart = position + count - WindowSize;
                Array.Copy(data, offset, buffer, position, firstPart);
                Array.Copy(data, offset + firstPart, buffer, 0, secondPart);
                position = secondPart;
                return;
            }

            Array.Copy(data, offset, buffer, position, count);
            position += count;
            if (position == WindowSize)
            {
                position = 0;
            }
        }

        /// <summary>
        /// Returns length bytes starting distance bytes behind position; the caller keeps length
        /// &lt;= distance, so the range never reaches the write cursor.
        /// </summary>
        internal byte[] CopyHistory(int distance, int length)
        {
            byte[] result = new byte[length];

            if (position >= distance)
            {
                Array.Copy(buffer, position - distance, result, 0, length);
                return result;
            }

            // Example: WindowSize 32769, position 2, distance 5, length 4 gives tail 3, so 3 bytes
            // come from indexes 32766..32768 and 1 from index 0.
            int tail = distance - position;
            if (tail >= length)
            {
                Array.Copy(buffer, WindowSize - tail, result, 0, length);
                return result;
            }

            Array.Copy(buffer, WindowSize - tail, result, 0, tail);
            Array.Copy(buffer, 0, result, tail, length - tail);
            return result;
        }
    }
}

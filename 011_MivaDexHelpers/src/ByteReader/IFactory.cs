/*
 * Creates an IByteReader bound to the given file path.
 */
namespace MivaDex.Helpers.ByteReader {
    using System;

    public interface IFactory {

        IByteReader New_ByteReader(String filePath);
    }
}

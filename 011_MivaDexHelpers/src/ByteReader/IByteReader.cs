/*
 * Returns the whole content of a source as one byte array.
 */
namespace MivaDex.Helpers.ByteReader {
    using System;

    public interface IByteReader {

        Byte[] ReadToEnd();
    }
}

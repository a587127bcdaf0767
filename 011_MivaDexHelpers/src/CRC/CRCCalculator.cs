using System;

namespace MivaDex.Helpers.CRC
{
    public sealed class CRCCalculator
    {
        public enum CRC_TYPE
        {
            /// <summary>
            /// CRC-32 as in zip and Ethernet: reflected polynomial 0xEDB88320, initial value and
            /// final XOR 0xFFFFFFFF.
            /// </summary>
            CRC32
        }

        private CRCCalculator() { }

        /// <summary>
        /// The checksum in the form the printer reports it: the four bytes of the value, most
        /// significant first, each as one character.
        /// </summary>
        public static string CalculateCRC(CRC_TYPE type, byte[] data)
        {
            switch (type)
            {
                case CRC_TYPE.CRC32:
                    uint crc = Crc32(data);
                    return new string(new char[] { (char)(crc >> 24), (char)((crc >> 16) & 0xFF), (char)((crc >> 8) & 0xFF), (char)(crc & 0xFF) });
                default:
                    throw new ArgumentOutOfRangeException("type");
            }
        }

        private static uint Crc32(byte[] data)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return crc ^ 0xFFFFFFFF;
        }
    }
}

using System;
using System.Collections.Generic;

namespace MivaDex.PrinterUtility.BarcodeReaderSettings
{
    /// <summary>
    /// Retreive Barcode config status.
    /// </summary>
    public class BcrConfig
    {                
        /// <summary>
        /// Normal enumeration1 bit only.
        /// </summary>
        private enum BIT
        {
            X00,
            X01,
            X02,
            X03,
            X04,
            X05,
            X06,
            X07,
            X08,
            X09,
            X0A,
            X0B,
            X0C,
            X0D,
            X0E,
            X0F
        }

        /// <summary>
        /// Convert a hexadecimal address string to a config offset (value * 16).
        /// </summary>
        /// <param name="address">Hex string</param>
        /// <returns>Config offset</returns>
        public static int GetAddress(string address)
        {
            // The address is a 16-byte row number in hex, so "0011" gives 17 * 16 = 272; adding a
            // column 0 to 15 then picks one byte in that row.
            return Convert.ToInt32(address, 16) * 16;
        }

        /// <summary>
        /// Reads the given ASCII characters as one hex number, e.g. { '0', 'A' } gives 10; a
        /// character outside 0-9, A-F or a-f makes Convert throw FormatException.
        /// </summary>
        public static int GetIntValue(char[] datas)
        {
            return Convert.ToInt32(new string(datas), 16);
        }
        
        /// <summary>
        /// Get the status of the barcode types using the class.
        /// </summary>
        public class BarcodeType 
        {           

            /// <summary>
            /// Get status of barcode read status.
            /// </summary>
            /// <param name="status">Barcode config status</param>
            /// <returns>True or false</returns>
            private static bool GetReadStatus(byte status, byte trueFlag)
            {
                bool flagStatus = false;
                
                // Exact byte match only: a config byte holding any other character reads as false,
                // not as an error.
                if (status == trueFlag)
                    flagStatus = true;

                return flagStatus;
            }                    

            /// <summary>
            /// Get status of barcode read status.
            /// </summary>
            /// <param name="status">Barcode config status</param>
            /// <returns>True or false</returns>
            private static bool GetReadStatus(byte status)
            {
                // 'C' is the default "on" byte; symbologies whose on-value is another character
                // pass it to the two-argument overload.
                return GetReadStatus(status, (byte)'C');
            }
            
            /// <summary>
            /// For Add On index position change.
            /// </summary>
            /// <param name="status">Index</param>
            /// <returns>Conversion status</returns>
            private static int GetAddOnIndex(byte status)
            {
                int addOnStatus = 0;

                // Maps the hex digits '0', '4', '8' and 'C' to list indexes 0 to 3; any other byte
                // also falls back to 0, so it is indistinguishable from '0'.
                switch(status)
                {
                    case (byte)'0':
                        addOnStatus = 0;
                        break;
                    case (byte)'4':
                        addOnStatus = 1;
                        break;
                    case (byte)'8':
                        addOnStatus = 2;
                        break;
                    case (byte)'C':
                        addOnStatus = 3;
                        break;
                }

                return addOnStatus;
            }

            /// <summary>
            /// For Top Digit Readings for EAN 13.
            /// </summary>
            /// <param name="status">Index</param>
            /// <returns>Conversion status</returns>
            private static int GetTopDigitReadIndex(byte status)
            {
                int flagStatus = 0;

                // Only '0' returns 1; every other byte returns 0.
                switch(status)
                {
                    case (byte)'0':
                        flagStatus = 1;
                        break;
                }

                return flagStatus;
            }

            /// <summary>
            /// Get UPC_A settings.
            /// </summary>
            public class UPC_A
            {
                /// <summary>
                /// Get status if UPC_A is reading.
                /// </summary>
                /// <param name="config">Config settings</param>
                /// <returns>True if reading False if not</returns>
                public bool Read(List<byte> config)
                {                   
                    // Config is indexed by absolute byte position, so the list must hold at least
                    // row 0x11 in full; a shorter list throws ArgumentOutOfRangeException.
                    return GetReadStatus(config[GetAddress("0011") + 6]);
                }

                public int AddOn(List<byte> config)
                {
                    return GetAddOnIndex(config[GetAddress("0011") + 9]);
                }
            }

            /// <summary>
            /// Get UPC_E settings.
            /// </summary>
            public class UPC_E
            {
                /// <summary>
                /// Get status if UPC_E is reading.
                /// </summary>
                /// <param name="config">Config settings</param>
                /// <returns>True if reading False if not</returns>
                public bool Read(List<byte> config)
                {
                    return GetReadStatus(config[GetAddress("0014") + 9]);
                }

                public int AddOn(List<byte> config)
                {
                    return GetAddOnIndex(config[GetAddress("0014") + 12]);
                }
            }

            /// <summary>
            /// Get EAN_13 settings.
            /// </summary>
            public class EAN_13
            {
                /// <summary>
                /// Get status if EAN_13 is reading.
                /// </summary>
                /// <param name="config">Config settings</param>
                /// <returns>True if reading False if not</returns>
                public bool Read(List<byte> config)
                {
                    return GetReadStatus(config[GetAddress("0017") + 12]);
                }

                public int AddOn(List<byte> config)
                {
                    return GetAddOnIndex(config[GetAddress("0017") + 15]);
                }

                public int TopDigitZeroReading(List<byte> config)
                {
                    // Row "0012" is read here, not the "0017" row used by the other EAN_13
                    // members.
                    return GetTopDigitReadIndex(config[GetAddress("0012") + 8]);
                }
            }

            /// <summary>
            /// Get EAN_8 settings.
            /// </summary>
            public class EAN_8
            {
                /// <summary>
                /// Get status if EAN_8 is reading.
                /// </summary>
                /// <param name="config">Config settings</param>
                /// <returns>True if reading False if not</returns>
                public bool Read(List<byte> config)
                {
                    return GetReadStatus(config[GetAddress("001A") + 15]);
                }

                public int AddOn(List<byte> config)
                {
                    // The add-on byte sits in the next row ("001B"), because column 15 of "001A"
                    // is already taken by the read flag.
                    return GetAddOnIndex(config[GetAddress("001B") + 2]);
                }                
            }

            /// <summary>
            /// Get Codabar_NW7 settings.
            /// </summary>
            public class Codabar_NW7
            {
                /// <summary>
                /// Get status if Codabar_NW7 is reading.
                /// </summary>
                /// <param name="config">Config settings</param>
                /// <returns>True if reading False if not</returns>
                public bool Read(List<byte> config)
                {
                    // This symbology's on-value is '9', not the default 'C'.
                    return GetReadStatus(config[GetAddress("0024") + 8], (byte)'9');
                }

                public int Type(List<byte> config)
                {
                    // Type reuses the add-on digit mapping, so it yields an index 0 to 3 from '0',
                    // '4', '8' or 'C'.
                    return GetAddOnIndex(config[GetAddress("0024") + 11]);
                }

                public bool SameStartEndPair(List<byte> config)
                {
                    return GetReadStatus(config[GetAddress("0024") + 9], (byte)'1');
                }
            }

            /// <summary>
            /// Get Code_128 settings.
            /// </summary>
            public class Code_128
            {
                /// <summary>
                /// Get status if Code_128 is reading.
                /// </summary>
                /// <param name="config">Config settings</param>
                /// <returns>True if reading False if not</returns>
                public bool Read(List<byte> config)
                {
                    return GetReadStatus(config[GetAddress("0021") + 5], (byte)'8');
                }

                public int Type(List<byte> config)
                {
                    return GetAddOnIndex(config[GetAddress("0021") + 8]);
                }

                public bool VerifyChecksum(List<byte> config)
                {
                    return GetReadStatus(config[GetAddress("0021") + 7], (byte)'4');
                }
            }

            /// <summary>
            /// Get Code_93 settings.
            /// </summary>
            public class Code_93
            {
                /// <summary>
                /// Get status if Code_93 is reading.
                /// </summary>
                /// <param name="config">Config settings</param>
                /// <returns>True if reading False if not</returns>
                public bool Read(List<byte> config)
                {
                    return GetReadStatus(config[GetAddress("0031") + 4], (byte)'8');
                }

                public int VerifyChecksum(List<byte> config)
                {
                    // Returns an index 0 to 3 via the add-on mapping rather than a bool, unlike
                    // the other checksum member.
                    return GetAddOnIndex(config[GetAddress("0031") + 6]);
                }
            }

            /// <summary>
            /// Get Code_39 settings.
            /// </summary>
            public class Code_39
            {
                /// <summary>
                /// Get status if Code_39 is reading.
                /// </summary>
                /// <param name="config">Config settings</param>
                /// <returns>True if reading False if not</returns>
                public bool Scanning(List<byte> config)
                {
                    return GetReadStatus(config[GetAddress("001E") + 2], (byte)'9');
                }

                public int Type(List<byte> config)
                {
                    return GetAddOnIndex(config[GetAddress("001E") + 5]);
                }
            }

            /// <summary>
            /// Get Code_11 settings.
            /// </summary>
            public class Code_11
            {
                /// <summary>
                /// Get status if Code_11 is reading.
                /// </summary>
                /// <param name="config">Config settings</param>
                /// <returns>True if reading False if not</returns>
                public bool Read(List<byte> config)
                {
                    return GetReadStatus(config[GetAddress("0034") + 7], (byte)'8');
                }  
            }

            /// <summary>
            /// Get Interleaved2of5_ITF settings.
            /// </summary>
            public class Interleaved2of5_ITF
            {
                /// <summary>
                /// Get status if Interleaved2of5_ITF is reading.
                /// </summary>
                /// <param name="config">Config settings</param>
                /// <returns>True if reading False if not</returns>
                public bool Read(List<byte> config)
                {
                    return GetReadStatus(config[GetAddress("0027") + 11], (byte)'8');
                }
            }

            /// <summary>
            /// Get Industrial2of5 settings.
            /// </summary>
            public class Industrial2of5
            {
                /// <summary>
                /// Get status if Industrial2of5 is reading.
                /// </summary>
                /// <param name="config">Config settings</param>
                /// <returns>True if reading False if not</returns>
                public bool Read(List<byte> config)
                {
                    return GetReadStatus(config[GetAddress("002A") + 14], (byte)'8');
                }
            }

            /// <summary>
            /// Get Matrix2of5 settings.
            /// </summary>
            public class Matrix2of5
            {
                /// <summary>
                /// Get status if Matrix2of5 is reading.
                /// </summary>
                /// <param name="config">Config settings</param>
                /// <returns>True if reading False if not</returns>
                public bool Read(List<byte> config)
                {
                    return GetReadStatus(config[GetAddress("002E") + 1], (byte)'8');
                }
            }

            /// <summary>
            /// Get MSI_Plessey settings.
            /// </summary>
            public class MSI_Plessey
            {
                /// <summary>
                /// Get status if MSI_Plessey is reading.
                /// </summary>
                /// <param name="config">Config settings</param>
                /// <returns>True if reading False if not</returns>
                public bool Read(List<byte> config)
                {
                    return GetReadStatus(config[GetAddress("0037") + 10], (byte)'8');
                }
            }

            /// <summary>
            /// Get UK_Plessey settings.
            /// </summary>
            public class UK_Plessey
            {
                /// <summary>
                /// Get status if UK_Plessey is reading.
                /// </summary>
                /// <param name="config">Config settings</param>
                /// <returns>True if reading False if not</returns>
                public bool Read(List<byte> config)
                {
                    return GetReadStatus(config[GetAddress("003A") + 13], (byte)'8');
                }
            }

            /// <summary>
            /// Get Telepen settings.
            /// </summary>
            public class Telepen
            {
                /// <summary>
                /// Get status if Telepen is reading.
                /// </summary>
                /// <param name="config">Config settings</param>
                /// <returns>True if reading False if not</returns>
                public bool Read(List<byte> config)
                {
                    // Column 0 of row "003E", so no offset is added.
                    return GetReadStatus(config[GetAddress("003E")], (byte)'8');
                }
            }

            /// <summary>
            /// Get RSS settings.
            /// </summary>
            public class RSS
            {
                /// <summary>
                /// Get status if RSS is reading.
                /// </summary>
                /// <param name="config">Config settings</param>
                /// <returns>True if reading False if not</returns>
                public bool Read(List<byte> config)
                {
                    return GetReadStatus(config[GetAddress("0041") + 3], (byte)'9');
                }
            }

            /// <summary>
            /// Get RSSLimit settings.
            /// </summary>
            public class RSSLimit
            {
                /// <summary>
                /// Get status if RSSLimit is reading.
                /// </summary>
                /// <param name="config">Config settings</param>
                /// <returns>True if reading False if not</returns>
                public bool Read(List<byte> config)
                {
                    return GetReadStatus(config[GetAddress("0044") + 6], (byte)'9');
                }
            }

            /// <summary>
            /// Get RSSStack settings.
            /// </summary>
            public class RSSStack
            {
                /// <summary>
                /// Get status if RSSStack is reading.
                /// </summary>
                /// <param name="config">Config settings</param>
                /// <returns>True if reading False if not</returns>
                public bool Read(List<byte> config)
                {
                    return GetReadStatus(config[GetAddress("0047") + 9], (byte)'8');
                }
            }

            /// <summary>
            /// Get RSSExpansionLimit settings.
            /// </summary>
            public class RSSExpansionLimit
            {
                /// <summary>
                /// Get status if RSSExpansionLimit is reading.
                /// </summary>
                /// <param name="config">Config settings</param>
                /// <returns>True if reading False if not</returns>
                public bool Read(List<byte> config)
                {
                    return GetReadStatus(config[GetAddress("004A") + 12], (byte)'9');
                }
            }
            /// <summary>
            /// Get RSSExpansionStack settings.
            /// </summary>
            public class RSSExpansionStack
            {
                /// <summary>
                /// Get status if RSSExpansionStack is reading.
                /// </summary>
                /// <param name="config">Config settings</param>
                /// <returns>True if reading False if not</returns>
                public bool Read(List<byte> config)
                {
                    return GetReadStatus(config[GetAddress("004D") + 15], (byte)'8');
                }
            }
        }

        /// <summary>
        /// Get the status of the system controls using the class.
        /// </summary>
        public class SystemControl
        {
            /// <summary>
            /// Check if PoweronMusic is true.
            /// </summary>
            /// <returns>True if PoweronMusic is true</returns>
            public bool PoweronMusic(List<byte> config)
            {
                bool flag = false;

                byte status = config[GetAddress("0000") + 6];

                // '1' and '3' both mean power-on music; '3' also sets the trigger LED below, so
                // this hex digit holds both options together.
                if (status == (byte)'1' || status == (byte)'3')
                {
                    flag = true;
                }

                return flag;                
            }

            public bool PoweronTrigger_LED(List<byte> config)
            {
                bool flag = false;

                byte status = config[GetAddress("0000") + 6];

                // Shares the byte read by PoweronMusic; '2' or '3' means LED on.
                if (status == (byte)'2' || status == (byte)'3')
                {
                    flag = true;
                }

                return flag;    
            }

            public bool GoodreadBeep(List<byte> config)
            {
                bool flag = false;

                if (config[GetAddress("0009") + 1] == (byte)'3')
                {
                    flag = true;
                }

                return flag;
            }

            public bool RejectSame(List<byte> config)
            {
                bool flag = false;

                // Column 0 of row "0009"; GoodreadBeep reads column 1 of the same row.
                if (config[GetAddress("0009")] == (byte)'4')
                {
                    flag = true;
                }

                return flag;
            }

            public int ScanMode(List<byte> config)
            {
                char[] datas = { (char)config[GetAddress("0008") + 15] };
                // Throws FormatException if the byte is not a hex digit.
                int status = GetIntValue(datas);

                // Device values 2, 4 and 1 become indexes 0, 1 and 2; any other value is returned
                // unchanged and may clash with those indexes.
                if (status == 2)
                    status = 0;
                else if (status == 4)
                    status = 1;
                else if (status == 1)
                    status = 2;

                return status;
            }
            
            public int BeepVolume(List<byte> config)
            {
                char[] datas = { (char)config[GetAddress("000B") + 9] };
                int status = GetIntValue(datas);

                // The checks are separate ifs but cannot chain, since each result 0 to 2 differs
                // from the later input values 5 and 9; other values pass through unchanged.
                if (status == 1)
                    status = 0;
                if (status == 5)
                    status = 1;
                if (status == 9)
                    status = 2;               

                return status;
            }

            public int BeepTone(List<byte> config)
            {
                char[] datas = 
                { 
                    (char)config[GetAddress("000B") + 12],
                    (char)config[GetAddress("000B") + 13]
                };

                int status = 0;

                // Compares the raw characters case-sensitively, so "0e" would not match; an
                // unmatched pair gives 0, the same as "0E".
                if (datas[0] == '0' && datas[1] == 'E')
                    status = 0;
                if (datas[0] == '1' && datas[1] == 'B')
                    status = 1;
                if (datas[0] == '2' && datas[1] == '8')
                    status = 2;
               
                return status;
            }

            public int BeepTime(List<byte> config)
            {
                char[] datas = 
                { 
                    (char)config[GetAddress("000B") + 10],
                    (char)config[GetAddress("000B") + 11]
                };

                int status = 0;

                // The lowercase 'a' must match the device byte exactly; "0A" gives 0 only through
                // the default, and any unmatched pair also gives 0.
                if (datas[0] == '0' && datas[1] == 'a')
                    status = 0;
                if (datas[0] == '1' && datas[1] == '4')
                    status = 1;

                return status;
            }

            public int StandbyTime(List<byte> config)
            {
                char[] datas = 
                { 
                    (char)config[GetAddress("000B") + 4],
                    (char)config[GetAddress("000B") + 5]
                };

                // Two hex characters give 0 to 255, e.g. "1E" is 30; the unit is whatever the
                // device stores.
                return GetIntValue(datas);
            }
        }


    }
}

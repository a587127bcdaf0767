/*
 * Turns a firmware file into printer command bytes and reads the printer's replies, choosing its
 * format by the connection's PrinterModel. The constructor sets a file-dialog title and filter and
 * HasModelID. GetArrayListData loads the file as one byte array for PrinterModel.mCLabel3, and as
 * checked S-record text lines for other models. For text, WritePhase0 builds a command from the
 * first line, WritePhase1 turns each S1, S2 or S3 line into a CRC-checked frame, and WritePhase2
 * returns a fixed command. For mCLabel3, CreateInternalFileCommand wraps the bytes using
 * FirmwareFileName and FimwareSize, which must be set first, and ParseInternalFileOperationCommand
 * reads the printer's replies.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.StarConfigurationFormatHelpers;

namespace MivaDex.PrinterUtility
{
    namespace FirmwareUpdateFn
    {
        /// <summary>
        /// Sends nothing itself. Each method only builds or parses bytes, and printerConnection is
        /// read only for its PrinterModel.
        /// </summary>
        public class Firmware
        {
            #region Member

            private IPrinterConnection printerConnection = null;
            /// <summary>
            /// Uses the WinForms file-dialog filter format: a description, a bar, then a pattern.
            /// </summary>
            public string Filter { get; private set; } = null;
            public string Title { get; private set; } = null;
            /// <summary>
            /// True for the models that take .mot files. False for every other model,
            /// PrinterModel.mCLabel3 included.
            /// </summary>
            public bool HasModelID { get; private set; } = false;
            /// <summary>
            /// Must be set before CreateInternalFileCommand, which UTF-8-encodes it, and before
            /// CreateJson. DownloadForm sets it after a successful download.
            /// </summary>
            public string FirmwareFileName { get; set; } = null;

            public string FirmwareFilePath { get; set; } = null;

            /// <summary>
            /// The firmware file's byte length, written into the four length bytes of
            /// CreateInternalFileCommand.
            /// </summary>
            public long FimwareSize { get; set; } = 0;

            #endregion // Member

            #region constructor

            /// <summary>
            /// PrinterModel.mCLabel3, and any model not named in the list, falls to the else branch
            /// and gets the .bin title and filter.
            /// </summary>
            public Firmware(IPrinterConnection _printerConnection)
            {
                printerConnection = _printerConnection;

                // For Web Update using ".mot", And response effective values in downloaded it. 
                if (printerConnection.PrinterModel == PrinterModel.MCPOP ||
                    printerConnection.PrinterModel == PrinterModel.mCPrint2 ||
                    printerConnection.PrinterModel == PrinterModel.mCPrint3 ||
                    printerConnection.PrinterModel == PrinterModel.mCPrint3L ||
                    printerConnection.PrinterModel == PrinterModel.TSP100IV ||
                    printerConnection.PrinterModel == PrinterModel.mCLabel2 ||
                    printerConnection.PrinterModel == PrinterModel.BSC10II ||
                    printerConnection.PrinterModel == PrinterModel.mCDrawer)
                {
                    Title = "Select a MOT file to open";
                    Filter = "MOT file(*.mot)|*.mot";
                    HasModelID = true;
                }
                else
                {
                    Title = "Select a Firmware file to open";
                    Filter = "Firmware file(*.bin)|*.bin";
                    HasModelID = false;
                }
            }

            #endregion // constructor

            #region public Function

            #region PrinterUpdate

            /// <summary>
            /// Checks the file while loading it. A rejected file throws a plain Exception, and the
            /// list built so far is dropped along with it.
            /// </summary>
            public ArrayList GetArrayListData(string file)
            {
                ArrayList arrayFile = new ArrayList();

                // For mC-Label3 the whole file becomes a single byte[] element, which
                // CreateInternalFileCommand later takes as its obj argument. A file shorter than
                // two bytes throws on the index before the header test runs.
                if (printerConnection.PrinterModel == PrinterModel.mCLabel3)
                {
                    // binary outputdata.
                    byte[] data = File.ReadAllBytes(file);
                    arrayFile.Add(data);

                    // mC-label3 download file has 2 bytes in head.
                    if (data[0] != 0x37 || data[1] != 0x7A)
                        throw new Exception();
                }
                else
                {
                    // text file.
                    using (StreamReader sr = new StreamReader(file))
                    {
                        // Peek returns -1 at end of file, so an empty file gives an empty list.
                        // WritePhase0 then fails when it reads arrayFile[0].
                        while (sr.Peek() >= 0)
                        {
                            string line = sr.ReadLine();
                            arrayFile.Add(line);

                            // Each line must start with S, upper or lower case. A blank line fails
                            // this test and stops the whole load.
                            if (line.ToUpper().StartsWith("S") == false)
                                throw new Exception();
                        }
                    }
                }
                return arrayFile;
            }

            /// <summary>
            /// Maps PrinterModel to a one-byte ID. mCPrint3 and mCPrint3L share a case, where
            /// MCP31CI and MCP31CBI get a different ID from the other variants. Models with no
            /// case, PrinterModel.mCLabel3 among them, get 0.
            /// </summary>
            public byte GetFirmwareModelID(DownloadForm.DetailedModel detailedModel)
            {
                byte ModelID;
                switch (printerConnection.PrinterModel)
                {
                    case PrinterModel.MCPOP:
                        ModelID = 0x41;
                        break;
                    case PrinterModel.mCPrint2:
                        ModelID = 0x4E;
                        break;
                    case PrinterModel.mCPrint3:
                    case PrinterModel.mCPrint3L:
                        if (detailedModel == DownloadForm.DetailedModel.MCP31CI ||
                            detailedModel == DownloadForm.DetailedModel.MCP31CBI)
                        {
                            ModelID = 0x54;
                        }
                        else
                        {
                            ModelID = 0x4D;
                        }
                        break;
                    case PrinterModel.mCLabel2:
                        ModelID = 0x56;
                        break;
                    case PrinterModel.TSP100IV:
                        ModelID = 0x51;
                        break;
                    case PrinterModel.BSC10II:
                        ModelID = 0x55;
                        break;
                    case PrinterModel.mCDrawer:
                        ModelID = 0x57;
                        break;
                    default:
                        ModelID = 0x0;
                        break;
                }
                return ModelID;
            }

            /// <summary>
            /// Parses the given hex digits; for example, 1A gives 26. Bad digits or a value above
            /// FF are rethrown as a plain Exception, and the original exception is lost.
            /// </summary>
            private byte HexStringToValue(string str)
            {
                try
                {
                    return Convert.ToByte(str, 16);
                }
                catch (Exception)
                {
                    throw new Exception();
                }
            }

            // data calculation.
            private const UInt16 Poly = 0xA001;
            /// <summary>
            /// Feeds one byte into a reflected CRC-16 with polynomial 0xA001, taking the least
            /// significant bit first. When the data bit and the CRC's low bit differ, the shifted
            /// CRC is XORed with Poly; otherwise it is only shifted. Callers start from 0 and pass
            /// bytes in order.
            /// </summary>
            private ushort MakeCRC(ushort crc, byte data)
            {
                for (UInt16 mask = 0x0001; mask < 0x100; mask <<= 1)
                {
                    // NOT XOR
                    if ((((data & mask) == 0) == ((crc & 0x0001) == 0)))
                        crc >>= 1;
                    else
                        crc = (ushort)((crc >> 1) ^ Poly);
                }
                return crc;
            }

            public byte[] WritePhase0(ArrayList arrayFile)
            {
                // Only seven bytes are set in this 1024-byte buffer, so everything after cmd[6]
                // stays zero.
                byte[] cmd = new byte[1024];

                // The first line must be an S0 record with byte count 04 and address 0000, so
                // characters 8 and 9 hold its only data byte, which goes into cmd[4]. For example,
                // S004000012 puts 0x12 there.
                if ((arrayFile[0].ToString()).ToUpper().StartsWith("S0040000") == false)
                    throw new Exception();

                cmd[0] = 0x1B;
                cmd[1] = 0x1D;
                cmd[2] = 0x3F;
                cmd[3] = 0x32;
                cmd[4] = HexStringToValue((arrayFile[0].ToString()).Substring(8, 2));
                cmd[5] = 0x0A;
                cmd[6] = 0x0;

                return cmd;
            }

            /// <summary>
            /// Turns one S1, S2 or S3 line into a frame: 0x02, the data length, four address bytes
            /// padded with leading zeros, the data, 0x03, then the CRC with its high byte first.
            /// saveIndex returns the frame length, and the rest of the buffer is zero. Any other
            /// record type, such as S0 or S7 to S9, returns null with saveIndex 0.
            /// </summary>
            public byte[] WritePhase1(object obj, out int saveIndex)
            {
                saveIndex = 0;

                byte[] cmd = null;

                string s = obj as string;

                cmd = new byte[1024];
                // The record's byte count covers the address, data and checksum. Each case
                // therefore subtracts its address width plus one, and the checksum digits at the
                // end of the line are never copied.
                byte len = HexStringToValue(s.Substring(2, 2));

                int i;
                switch (s[1])
                {
                    // Example: S1130000 followed by 34 more hex digits has count 0x13 = 19, which
                    // leaves 16 data bytes. They go in cmd[6] to cmd[21], with 0x03 in cmd[22],
                    // the CRC in cmd[23] and cmd[24], and saveIndex 25.
                    case '1':
                        if (len < 3) { throw new Exception(); }
                        len -= 3;
                        cmd[0] = 0x2;
                        cmd[1] = len;
                        cmd[2] = 0x0;
                        cmd[3] = 0x0;
                        cmd[4] = HexStringToValue(s.Substring(4, 2));
                        cmd[5] = HexStringToValue(s.Substring(6, 2));
                        i = 8;
                        break;
                    case '2':
                        if (len < 4) { throw new Exception(); }
                        len -= 4;
                        cmd[0] = 0x2;
                        cmd[1] = len;
                        cmd[2] = 0x0;
                        cmd[3] = HexStringToValue(s.Substring(4, 2));
                        cmd[4] = HexStringToValue(s.Substring(6, 2));
                        cmd[5] = HexStringToValue(s.Substring(8, 2));
                        i = 10;
                        break;
                    case '3':
                        if (len < 5) { throw new Exception(); }
                        len -= 5;
                        cmd[0] = 0x2;
                        cmd[1] = len;
                        cmd[2] = HexStringToValue(s.Substring(4, 2));
                        cmd[3] = HexStringToValue(s.Substring(6, 2));
                        cmd[4] = HexStringToValue(s.Substring(8, 2));
                        cmd[5] = HexStringToValue(s.Substring(10, 2));
                        i = 12;
                        break;
                    default:
                        return null;
                }

                // The CRC starts at 0 and runs from cmd[1] through the 0x03 terminator; the
                // leading 0x02 is not included.
                ushort crc = 0;
                crc = MakeCRC(crc, cmd[1]);
                crc = MakeCRC(crc, cmd[2]);
                crc = MakeCRC(crc, cmd[3]);
                crc = MakeCRC(crc, cmd[4]);
                crc = MakeCRC(crc, cmd[5]);

                saveIndex = 6;
                // The count is at most 0xFF, so there are at most 252 data bytes, and the longest
                // frame, 261 bytes, fits the buffer.
                while (len-- > 0)
                {
                    cmd[saveIndex] = HexStringToValue(s.Substring(i, 2));
                    crc = MakeCRC(crc, cmd[saveIndex]);
                    i += 2;
                    saveIndex++;
                }
                cmd[saveIndex] = 0x3;
                crc = MakeCRC(crc, cmd[saveIndex]);
                saveIndex++;

                cmd[saveIndex++] = (byte)(crc >> 8);
                cmd[saveIndex++] = (byte)crc;

                return cmd;
            }

            #region writePhase1 for mC-Label3, mC-Label2

            /// <summary>
            /// printerType is empty for every model except PrinterModel.mCLabel3. FirmwareFileName
            /// and the fixed text version go to JsonUtil.SetJsonFirmwareSection as they are.
            /// </summary>
            public string CreateJson()
            {
                string printerType = string.Empty;
                if (printerConnection.PrinterModel == PrinterModel.mCLabel3)
                {
                    printerType = "mC-Label3";
                }
                string json = new JsonUtil().SetJsonFirmwareSection(printerType, FirmwareFileName, "version");

                return json;
            }

            /// <summary>
            /// Builds a new fixed seven-byte command on every call, whatever the list holds, so a
            /// caller can change the array it receives.
            /// </summary>
            public byte[] WritePhase2(ArrayList arrayFile)
            {
                byte[] cmd = new byte[7];
                cmd[0] = 0x1B;
                cmd[1] = 0x1D;
                cmd[2] = 0x3F;
                cmd[3] = 0x31;
                cmd[4] = 0x30;  // command.
                cmd[5] = 0xA;
                cmd[6] = 0x00;

                return cmd;
            }

            /// <summary>
            /// Matches the first four bytes of the command from CreateInternalFileCommand and
            /// differs only in the fifth.
            /// </summary>
            public byte[] CreateDeleteInternalFileCommand()
            {
                byte[] deleteInternalFileCommand = new byte[] { 0x1B, 0x1D, 0x5D, 0x46, 0x32 };
                return deleteInternalFileCommand;
            }

            /// <summary>
            /// obj should be the byte[] that GetArrayListData gives for PrinterModel.mCLabel3. The
            /// result is the five-byte prefix, the name's UTF-8 length as two little-endian bytes,
            /// the name itself, FimwareSize as four little-endian bytes, then the file. Example:
            /// a.bin gives 05 00, and a size of 70000 (0x11170) gives 70 11 01 00.
            /// </summary>
            public byte[] CreateInternalFileCommand(object obj)
            {
                byte[] internalFile = obj as byte[];
                // Encoding.UTF8.GetBytes throws on a null string, so FirmwareFileName must be set
                // before this call.
                byte[] fileName = System.Text.Encoding.UTF8.GetBytes(FirmwareFileName);
                int fileNameLength = fileName.Length;

                long SAVEFILENAME_LOW = fileNameLength % 256;
                long SAVEFILENAME_HIGH = fileNameLength / 256;
                long JSONFILE_LENGTH_LLL = FimwareSize % 256;
                long JSONFILE_LENGTH_LLH = (FimwareSize & (long)0xFF00) >> 8;
                long JSONFILE_LENGTH_LHL = (FimwareSize & (long)0xFF0000) >> 16;
                // Only the low 32 bits of FimwareSize go into the four length bytes.
                long JSONFILE_LENGTH_LHH = (FimwareSize & (long)0xFF000000) >> 24;

                List<byte> list = new List<byte>();
                list.AddRange(new byte[] { 0x1B, 0x1D, 0x5D, 0x46, 0x31, });    // Internell ROM Command.
                list.AddRange(new byte[] { (byte)SAVEFILENAME_LOW, (byte)SAVEFILENAME_HIGH }); // The UTF-8 code filemane size (lower 8 bits + upper two digits).
                list.AddRange(fileName);    // The file description data.
                list.AddRange(new byte[] { (byte)JSONFILE_LENGTH_LLL, (byte)JSONFILE_LENGTH_LLH, (byte)JSONFILE_LENGTH_LHL, (byte)JSONFILE_LENGTH_LHH }); // The Binary Data Total length.
                list.AddRange(internalFile); // The file description data.
                byte[] sendData = list.ToArray();
                return sendData;
            }

            /// <summary> Parse the ResponseData to get effective data.
            /// </summary>
            public StarPrinterResult ParseInternalFileOperationCommand(byte[] data)
            {
                // Incomplete comes back when fewer than 12 bytes have arrived or when no reply
                // prefix is found anywhere in the data.
                StarPrinterResult result = StarPrinterResult.Incomplete;
                int dataLength = data.Length;
                if (dataLength < 12)
                {
                    return result;
                }
                // Every offset with 12 bytes left after it is tested, and the scan does not stop
                // at a match. If the buffer holds several replies, the last one decides the
                // result.
                for (int i = 0; i + 11 < dataLength; i++)
                {
                    // when the Data from printer = 1B 1D 5D 46 31 length res.
                    // Response Data fixed length = 12 Bytes.
                    if (data[i] == 0x1B && data[i + 1] == 0x1D && data[i + 2] == 0x5D && data[i + 3] == 0x46 && data[i + 4] == 0x31)
                    {
                        byte lll = data[i + 5];
                        byte llh = data[i + 6];
                        byte lhl = data[i + 7];
                        byte lhh = data[i + 8];
                        byte er = data[i + 9];
                        byte sys = data[i + 10];
                        byte mod = data[i + 11];

                        // Here continue moves on to the next position of the for loop and skips
                        // the error check below. A value of 2 matches its own case even though it
                        // is written after default. Only that case falls through to byte 12, where
                        // 0 means WrongParameter and anything else means MemoryShortage; a reply
                        // that ends before byte 12 is still an error and gives WrongParameter.
                        switch (mod)
                        {
                            case (byte)0x00:
                                result = StarPrinterResult.Success;
                                continue;
                            case (byte)0x01: 
                            default:
                                // in progress.
                                result = StarPrinterResult.InProgress;
                                continue;
                            case (byte)0x02: 
                                // Error.
                                break;
                        }
                        if (i + 12 >= dataLength) { result = StarPrinterResult.WrongParameter; continue; }
                        byte mod2 = data[i + 12];
                        if (mod2 == 0) 
                            result = StarPrinterResult.WrongParameter;
                        else 
                            result = StarPrinterResult.MemoryShortage;
                    }
                }
                return result;
            }

            #endregion // writePhase1 for mC-Label3, mC-Label2

            #endregion // PrinterUpdate

            #endregion // public Function
        }
    }
}

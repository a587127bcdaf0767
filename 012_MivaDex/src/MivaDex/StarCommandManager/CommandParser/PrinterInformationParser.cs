/*
 * Requests the printer information block and turns its reply into a map from PrinterInformation to
 * text. Parse looks for the echoed seven-byte request in the bytes read so far and takes the ASCII
 * body up to the first LF NUL after it. It splits the body on commas and keeps each field that
 * starts with a tag from TagDictionary, dropping the rest. The map replaces Informations only when
 * a whole frame was found, so Informations throws until the first successful Parse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MivaDex.StarCommandManager.Command;

namespace MivaDex.StarCommandManager.CommandParser
{
    /// <summary>
    /// Asks for the printer information (ESC GS ) I 01 00 31), finds the reply frame in raw bytes
    /// and splits its ASCII body into tagged fields. The frame is the 7 request bytes echoed as a
    /// header, then the body ("PrMdL=TSP100IV,PrSrN=..."), then '\n' and '\0'.
    /// </summary>
    public class PrinterInformationParser : CommandParser
    {
        public override IReadOnlyList<byte> RequestCommands
        {
            // Parse matches these same seven bytes inline rather than through this property, so a
            // change here must be made there too.
            get { return new byte[] {
                0x1b, 0x1d, 0x29, 0x49, 0x01, 0x00, 0x31
            }; }
        }

        /// <summary>
        /// Null means no successful Parse yet; the getter turns that into an exception instead of
        /// returning null.
        /// </summary>
        private Dictionary<PrinterInformation, string> _Informations = null;
        /// <summary>
        /// The parsed printer information. Stays unset until a Parse call finds a complete frame;
        /// reading it before that throws InvalidOperationException.
        /// </summary>
        public Dictionary<PrinterInformation, string> Informations
        {
            get
            {
                if (_Informations == null)
                {
                    throw new InvalidOperationException("Parse has not succeeded.");
                }
                return _Informations;
            }
            private set
            {
                _Informations = value;
            }
        }

        public override ParseResult Parse(IEnumerable<byte> data, int length)
        {
            // Nine bytes is the smallest frame: seven header bytes plus LF NUL around an empty
            // body.
            if (length < 9)
                return new ParseResult(ParseStatus.Incomplete);

            // The whole sequence is copied, but every index below stays under length, so bytes
            // past length are ignored.
            byte[] byteArray = data.ToArray();

            string content = null;
            int start = 0;
            int end = 0;
            // i stops at length - 9 so that a header found there still leaves room for LF NUL.
            for (int i = 0; i <= length - 9; i++)
            {
                // Header
                if (byteArray[i + 0] == 0x1b &&
                    byteArray[i + 1] == 0x1d &&
                    byteArray[i + 2] == 0x29 &&
                    byteArray[i + 3] == 0x49 &&
                    byteArray[i + 4] == 0x01 &&
                    byteArray[i + 5] == 0x00 &&
                    byteArray[i + 6] == 0x31)
                {
                    start = i + 7;

                    // Terminator: on the first pass j - 1 is the header's last byte (0x31), which
                    // is never '\n', so that read stays inside the frame.
                    for (int j = start; j < length; j++)
                    {
                        // Example: header at 0..6, body "PrMdL=X" at 7..13, LF at 14, NUL at 15.
                        // Then j = 15 gives end = 13 and a 7-byte body.
                        if (byteArray[j - 1] == '\n' &&
                            byteArray[j - 0] == '\0')
                        {
                            // end is the index of the last body byte, inclusive. An empty body
                            // gives end = start - 1 and length 0.
                            end = j - 2;
                            byte[] contentBytes = byteArray.Skip(start).Take(end - start + 1).ToArray();
                            content = Encoding.ASCII.GetString(contentBytes);
                            break;
                        }
                    }
                    // The first header followed by a terminator wins; a header with no LF NUL
                    // after it lets the scan try a later header.
                    if (content != null)
                        break;
                }
            }
            // Nothing is stored on Incomplete, so a result from an earlier successful Parse stays
            // in place.
            if (content == null)
                return new ParseResult(ParseStatus.Incomplete);

            // Stored only after the whole frame is read, so a failed parse mixes in nothing.
            var informations = new Dictionary<PrinterInformation, string>();
            // A comma always ends a field; text after it counts as a new field and is kept only if
            // it begins with a tag.
            foreach (string s in content.Split(','))
            {
                foreach (KeyValuePair<string, PrinterInformation> i in TagDictionary)
                {
                    // Tags end with their '=' and have no other '=', so no tag is a prefix of
                    // another and at most one can match a field.
                    if (s.StartsWith(i.Key))
                    {
                        // Trailing NULs are stripped from each value. A tag that appears twice in
                        // one body makes Add throw ArgumentException before Informations is
                        // assigned, so the earlier value stays.
                        informations.Add(i.Value, s.Substring(i.Key.Length).TrimEnd('\0'));
                        break;
                    }
                }
            }
            this.Informations = informations;

            // The range covers the body alone, from start through end inclusive, without the echo
            // or the LF NUL.
            return new ParseResult(ParseStatus.Success, new Range(start, end - start + 1));
        }

        /// <summary>
        /// Maps each body tag, '=' included, to its PrinterInformation; a field whose tag is not
        /// listed here is skipped.
        /// </summary>
        private static readonly IReadOnlyDictionary<string, PrinterInformation> TagDictionary =
            new Dictionary<string, PrinterInformation>()
            {
                { "PrHwV=", PrinterInformation.HardwareVersion },
                { "PrErL=", PrinterInformation.ErrorLog },
                { "PrSrN=", PrinterInformation.ProductSerialNumber },
                { "BtDvN=", PrinterInformation.BluetoothDeviceName },
                { "BleDvN=", PrinterInformation.BluetoothLeDeviceName },
                { "BtMdN=", PrinterInformation.BluetoothModuleName },
                { "BtAtC=", PrinterInformation.BluetoothAutoConnection },
                { "PrBoV=", PrinterInformation.FirmwareVersionBoot },
                { "PrFc1=", PrinterInformation.FactoryInformation1 },
                { "PrFc2=", PrinterInformation.FactoryInformation2 },
                { "PrFc3=", PrinterInformation.FactoryInformation3 },
                { "PrPcS=", PrinterInformation.PcbSerialNumber },
                { "PrCsN=", PrinterInformation.CheckSheetNumber },
                { "PrRk1=", PrinterInformation.PrimeForRsaIsRegistered1 },
                { "PrRk2=", PrinterInformation.PrimeForRsaIsRegistered2 },
                { "PrRk3=", PrinterInformation.PrimeForRsaIsRegistered3 },
                { "PrRk4=", PrinterInformation.PrimeForRsaIsRegistered4 },
                { "PrRk5=", PrinterInformation.PrimeForRsaIsRegistered5 },
                { "PrRc1=", PrinterInformation.PrimeForRsaCrc1 },
                { "PrRc2=", PrinterInformation.PrimeForRsaCrc2 },
                { "PrRc3=", PrinterInformation.PrimeForRsaCrc3 },
                { "PrRc4=", PrinterInformation.PrimeForRsaCrc4 },
                { "PrRc5=", PrinterInformation.PrimeForRsaCrc5 },
                { "BtAdS=", PrinterInformation.BluetoothAddress },
                { "BleAdS=", PrinterInformation.BluetoothLeAddress },
                { "LaNmA=", PrinterInformation.MacAddress },
                { "UsSrN=", PrinterInformation.UsbSerialNumber },
                { "ScCrC=", PrinterInformation.ScfCrcCurrent },
                { "ScCrF=", PrinterInformation.ScfCrcFactory },
                { "ScCrD=", PrinterInformation.ScfCrcDefault },
                { "WLanDvN=", PrinterInformation.WirelessLanDeviceName },
                { "WLanMac=", PrinterInformation.WirelessLanMacAddress },
                { "WLanMdN=", PrinterInformation.WirelessLanModuleName },
                { "WLanChT=", PrinterInformation.WirelessLanChanel },
                { "WLanFwV=", PrinterInformation.WirelessLanFirmwareVersion },
                { "PrMdL=", PrinterInformation.PrinterModel }
            };
    }
}

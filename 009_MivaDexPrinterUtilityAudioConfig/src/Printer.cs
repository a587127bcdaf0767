using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MivaDex.PrinterUtility.AudioSettingPanel;
using MivaDex.Helpers.CommandBuilders;
using MivaDex.StarIO;
using MivaDex.PrinterUtility.PrinterUtilityFn;


namespace MivaDex.PrinterUtility.AudioConfigurationFn
{
    #region Printer

    /// <summary>
    /// The printer class.
    /// </summary>
    internal class Printer : IPrinter
    {
        private IPrinterConnection printerConnection;


        internal Printer(IPrinterConnection printerConnection)
        {
            this.printerConnection = printerConnection;
        }


        #region IPrinter

        /// <summary>
        /// Builds the five-byte "ESC GS s J &lt;event&gt;" reply header; the event byte is inserted
        /// as is, so a value that is a regex metacharacter in ASCII would change the match.
        /// </summary>
        public static byte[] BuildAudioEventRegularExpression(byte eventType)
        {
            byte[] pattern = new byte[]{0x1B, 0x1D, 0x73, 0x4A, eventType};

            return pattern;
        }

        /// <summary>
        /// Returns the index just past the first match, or 0 when there is none; callers treat 0 as
        /// "not found", which is unambiguous because a match always ends after at least one byte.
        /// </summary>
        public static int FindFirstPatternEndPos(byte[] data, byte[] pattern, int length)
        {
            ASCIIEncoding ascii = new ASCIIEncoding();

            // for conversion ascii is correct. because the search string is 7bit code.
            string source = ascii.GetString(data, 0, length);
            // The pattern bytes become a regex; bytes above 0x7F decode to '?' under ASCIIEncoding
            // and would act as a quantifier.
            var regularExpression = new Regex(ascii.GetString(pattern));
            var matchResult = regularExpression.Match(source);
            if (!matchResult.Success)
            {
                return 0;
            }

            // Example: a match at index 10 with a 5-byte pattern returns 15, the first byte of the
            // payload.
            return matchResult.Index + pattern.Length;
        }

        /// <summary>
        /// Load audio settings for a specified event.
        /// </summary>
        /// <param name="printerEvent">The printer event.</param>
        /// <param name="timeout_msec">Timeout value in msec.</param>
        /// <returns>Sound parameters. if failed to get the parameters then returns null.</returns>
        SoundParameters IPrinter.LoadAudioSettings(PRINTER_EVENT printerEvent, int timeout_msec, out bool isChangedPrinterQueueName)
        {
            SoundParameters soundParameters = null;
            List<byte> data = new List<byte>();
            List<byte> tempBuf = new List<byte>();
            bool stopRetry = false;
            isChangedPrinterQueueName = false;

            // Whether the status clean and all-status commands may be bundled around the query
            // depends on the printer emulation.
            bool isCanPack = PrinterEmulationEnumMapper.CanPack(printerConnection.PrinterEmulation);
            
            // Up to three query attempts; each reply is appended to tempBuf so a header split
            // across reads can still be found.
            for (int i = 0; i < 3; i++)
            {
                System.Threading.Thread.Sleep(100);
                byte[] buffer = this.QueryAudioSetting(printerEvent, isCanPack, out stopRetry);
                if (buffer == null)
                {
                    if (!stopRetry)
                    {
                        continue;
                    }
                    // A null buffer with stopRetry set is reported to the caller as a changed
                    // printer queue name and ends the retries.
                    isChangedPrinterQueueName = true;
                    break;
                }

                tempBuf.AddRange(buffer);

                // Find "header"
                byte[] regularExplession_header = BuildAudioEventRegularExpression((byte)printerEvent);
                int headerIndex = FindFirstPatternEndPos(tempBuf.ToArray(), regularExplession_header, tempBuf.Count);
                if (0 != headerIndex)
                {
                    // "header" found.

                    // Find next "EOT status"
                    byte[] regularExplession_next_eot = { 0x0A, 0x00 };
                    // The search starts at the buffer start, not after the header, so an earlier
                    // terminator is found first and the header check below must reject it.
                    int nextEotIndex = FindFirstPatternEndPos(tempBuf.ToArray(), regularExplession_next_eot, tempBuf.Count);
                    if (0 != nextEotIndex)
                    {
                        // "EOT status" found.

                        // "\r\n" will be included. Move back to exclude.
                        nextEotIndex = nextEotIndex - 2;

                        // A terminator found before the header means this reply is unusable;
                        // clearing lets the next attempt start fresh.
                        if (headerIndex >= nextEotIndex)
                        {
                            // "header" follows the "following EOT status".
                            // It means "header" is not valid at now.
                            // Clear buffer to find subsequent "header".
                            tempBuf.Clear();
                        }
                        else
                        {
                            // "EOT status" follows "header".
                            // Obtain data between them.

                            for (int j = headerIndex; j < nextEotIndex; j++)
                            {
                                data.Add(tempBuf[j]);
                            }

                            // this check is for not continuing if the printer is a norfile.
                            if (data.Count == 0)
                            {
                                // An empty payload between header and terminator is skipped and
                                // the query is retried.
                                tempBuf.Clear();
                                continue;
                            }

                            // Get Sound Parameters from obtained data.
                            soundParameters = ParseSoundParameters(data);

                            if (null != soundParameters)
                            {
                                // obtinaed the sound parameters correctly.
                                break;
                            }
                            else
                            {
                                // Failed to parse sound parameters.
                                // Continue to find next sound parameters.
                                tempBuf.Clear();
                            }

                        }   // if (headerIndex < nextEotIndex)

                    }   // if (0 != nextEotIndex)

                }   // if (0 != headerIndex)

            }   // for


            // Null when all three attempts fail or no reply could be parsed.
            return soundParameters;
        }


        /// <summary>
        /// Query audio setting for a specified event.
        /// </summary>
        /// <param name="printerEvent">The printer event.</param>
        /// <param name="stopRetry">True is retry should be stopped.</param>
        /// <returns>Audio settings byte data if success. Otherwise null.</returns>
        private byte[] QueryAudioSetting(PRINTER_EVENT printerEvent, bool canPack, out bool stopRetry)
        {

            stopRetry = false;

            // Network interfaces get a 1 s port timeout, others 10 s.
            int timeout = this.printerConnection.InterfaceType == InterfaceType.LAN ||
                          this.printerConnection.InterfaceType == InterfaceType.IP 
                          ? 1000 : 10000;

            // Nuetral command
            byte[] getAllStatusCommand = { 0x1b, 0x1d, 0x03, 0x03, 0x00, 0x00 };    // esc + Gs + ETX + ETX + "00" + "00" (All Status)
            byte[] statusCleanCommand  = { 0x1b, 0x1d, 0x03, 0x04, 0x00, 0x00 };    // esc + Gs + ETX + EOT + "00" + "00" (Status clean)

            // for TSP600II
            byte[] getSoundSettingCommand = {0x1b, 0x1d, 0x73, 0x4a, (byte)printerEvent};   // esc + Gs + s + J

            List<byte[]> commandList = new List<byte[]>();
            // When packing is allowed the query is framed by status clean commands so stale status
            // does not mix into the reply.
            if (canPack)
            {
                commandList.Add(statusCleanCommand);
                commandList.Add(getAllStatusCommand);
                commandList.Add(getSoundSettingCommand);
                commandList.Add(statusCleanCommand);
            }
            else
            {
                commandList.Add(getSoundSettingCommand);
            }

            IPort port = null;

            try
            {
                // Any failure to open or reach the port, or any read/write exception, ends in the
                // catch and returns null.
                port = StarIO.Factory.I.GetPort(this.printerConnection.PortName, this.printerConnection.PortSettings, timeout);
                if (null == port)
                {
                    throw new StarIO.PortException(string.Empty);
                }

                System.Threading.Thread.Sleep(200);
                if (false == port.GetOnlineStatus())
                {
                    throw new StarIO.PortException(string.Empty);
                }

                byte[] commands = StarCommandBuilder.Projection(commandList);

                uint writtenSize = 0;                
                // WritePort may accept fewer bytes than asked, so writing continues from the
                // offset already sent.
                while (writtenSize < commands.Length)
                {
                    writtenSize += port.WritePort(commands, writtenSize, (uint)(commands.Length - writtenSize));
                    System.Threading.Thread.Sleep(200);
                }
                System.Threading.Thread.Sleep(200);

                // read from printer.
                uint readSize = 0;
                uint oneReadSize = 0;
                List<byte> list = new List<byte>();
                // Reads until at least 23 bytes have arrived; there is no limit on iterations, so
                // a printer that stops sending keeps this loop running until ReadPort throws.
                while (readSize < 23)
                {
                    byte[] readData = new byte[1024];
                    oneReadSize = port.ReadPort(ref readData, 0, (uint)readData.Length);
                    // The read buffer is trimmed to the bytes actually received before appending.
                    Array.Resize<byte>(ref readData, (int)oneReadSize);
                    list.AddRange(readData);
                    readSize += (uint)oneReadSize;
                    System.Threading.Thread.Sleep(200);
                }

                // already positively confirmed presence or absence of the error by EOT status of Get Information.
                return list.ToArray();
            }
            catch
            {
                return null;
            }
            finally
            {
                // The port is released on every path, including when GetPort returned null.
                StarIO.Factory.I.ReleasePort(port);
            }

        }

        private SoundParameters ParseSoundParameters(List<byte> source)
        {
            SoundParameters soundParameters = null;

            // The payload must be exactly 16 ASCII hex characters: area 2, number 2, count 4,
            // delay 4, interval 4. Example: "0103000A00140032" gives area 1, number 3, count 10,
            // delay 20, interval 50.
            if (source.Count == 16)
            {
                var area = ConvertByteToInt(source.GetRange(0, 2));
                if (area.HasValue)
                {
                    var number = ConvertByteToInt(source.GetRange(2, 2));
                    if (number.HasValue)
                    {
                        var count = ConvertByteToInt(source.GetRange(4, 4));
                        if (count.HasValue)
                        {
                            var delay = ConvertByteToInt(source.GetRange(8, 4));
                            if (delay.HasValue)
                            {
                                var interval = ConvertByteToInt(source.GetRange(12, 4));
                                if (interval.HasValue)
                                {
                                    soundParameters = new SoundParameters((SOUND_AREA)(byte)area.Value, number.Value,
                                                                count.Value, delay.Value, interval.Value);
                                }
                            }
                        }
                    }
                }

            }

            return soundParameters;
        }

        /// <summary>
        /// Store settings to the printer.
        /// </summary>
        /// <param name="soundParametersDic">The settings dictionary with PRINTER_EVENT as its key.</param>
        /// <returns>True if succeeded. Otherwise false.</returns>
        bool IPrinter.StoreSettings(Dictionary<PRINTER_EVENT, SoundParameters> soundParametersDic)
        {
            byte[] storeSettingsCommand = this.CreateAudioSettingCommand(soundParametersDic);

            return this.SendDataToPrinter(storeSettingsCommand);
        }

        void IPrinter.ResetDefaults()
        {
            // Generate Audio Reset Command
            byte[] resetCommand = { 0x1B, 0x1D, 0x73, 0x49, 0x01 };

            // Send the command
            this.SendDataToPrinter(resetCommand);
        }

        /// <summary>
        /// Plays a test sound.
        /// </summary>
        /// <param name="soundParameters">The parameters for the sound to be played.</param>
        /// <returns>True if succeeded. Otherwise false.</returns>
        bool IPrinter.PlaySound(SoundParameters soundParameters)
        {
            // The command carries only the low byte of no and the low two bytes of count, delay
            // and interval, little-endian; higher bytes are dropped.
            byte event_ = (byte)soundParameters.area;
            byte[] no = BitConverter.GetBytes(soundParameters.no);
            byte[] count = BitConverter.GetBytes(soundParameters.count);
            byte[] delay = BitConverter.GetBytes(soundParameters.delay);
            byte[] interval = BitConverter.GetBytes(soundParameters.interval);

            // Play command layout: header, a fixed 0x00, area, number, then count, delay and
            // interval as two bytes each.
            byte[] testSoundCommand = { 0x1B, 0x1D, 0x73, 0x4F,
                                        0x00,
                                        event_, 
                                        no[0],
                                        count[0], count[1],
                                        delay[0], delay[1],
                                        interval[0], interval[1] };

            return this.SendDataToPrinter(testSoundCommand);
        }

        bool IPrinter.StopSound()
        {
            // The same stop command is sent before every test play.
            byte[] stopSoundCommand = { 0x1B, 0x1D, 0x73, 0x50 };

            return SendDataToPrinter(stopSoundCommand);
        }

        /// <summary>
        /// Gets the command used to store settings to the printer.
        /// </summary>
        /// <param name="soundParametersDic">The settings dictionary with PRINTER_EVENT as its key.</param>
        /// <returns>The command.</returns>
        byte[] IPrinter.GetStoreSettingsCommand(Dictionary<PRINTER_EVENT, SoundParameters> soundParametersDic)
        {
            return this.CreateAudioSettingCommand(soundParametersDic);
        }
        #endregion

        #region private Functions

        private byte[] CreateAudioSettingCommand(Dictionary<PRINTER_EVENT, SoundParameters> soundParameterDic)
        {
            List<byte> command = new List<byte>();


            // Generate Audio Setting Command
            command.AddRange(new byte[]{0x1B, 0x1D, 0x73, 0x49, 0x00});

            // Every PRINTER_EVENT value must be in the dictionary; a missing key throws
            // KeyNotFoundException here.
            foreach (PRINTER_EVENT index in Enum.GetValues(typeof(PRINTER_EVENT)))
            {
                byte events = (byte)index;
                byte area = (byte)soundParameterDic[index].area;
                byte[] no = BitConverter.GetBytes(soundParameterDic[index].no);
                byte[] count = BitConverter.GetBytes(soundParameterDic[index].count);
                byte[] delay = BitConverter.GetBytes(soundParameterDic[index].delay);
                byte[] interval = BitConverter.GetBytes(soundParameterDic[index].interval);

                // Nine bytes per event; count, delay and interval are truncated to 16 bits
                // little-endian and no to its low byte.
                byte[] setting = {
                                     events,                // event type
                                     area,                  // sound area
                                     no[0],                 // setting
                                     count[0], count[1],    // count
                                     delay[0], delay[1],    // delay
                                     interval[0], interval[1]   // interval
            };

                command.AddRange(setting);
            }

            // termination
            command.Add(0xFF);


            return command.ToArray();
        }


        /// <summary>
        /// Sends data to a printer.
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        private bool SendDataToPrinter(byte[] command)
        {
            bool result = false;

            try
            {
                byte[][] commands =
                {
                    command
                };

                // Any exception from the connection is reported as a false result.
                result = this.printerConnection.SendDataToPrinter(null, commands, new int[0], 2000, 30000, ProgressBarStyle.Marquee, Properties.Resources.titleProgress, true);
            }
            catch
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Reads the bytes as ASCII hex digits; non-hex text yields null. Example: '0','A' gives
        /// 10.
        /// </summary>
        private int? ConvertByteToInt(List<byte> dataSection)
        {
            int? intNumber = null;

            List<char> tmpList = new List<char>();
            for(int reverseCount = 0; reverseCount < dataSection.Count; reverseCount++)
            {
                tmpList.Add((char)dataSection[reverseCount]);
            }


            string hexNumber = new string(tmpList.ToArray());
            try
            {
                intNumber = System.Convert.ToInt32(hexNumber, 16);
            }
            catch
            {
                intNumber = null;
            }

            return intNumber;
        }
        #endregion
    }
    #endregion
}

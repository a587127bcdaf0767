using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MivaDex.StarIO;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.SoundUploadFn {
    /// <summary>
    /// The printer's sound memory, reached through the printer port. Play and stop are 009's
    /// ESC GS s O / ESC GS s P on the user area; the spec query (ESC GS s R), clear (ESC GS s C),
    /// sound data (ESC GS s D) and play data (ESC GS s Q) commands are this build's choice.
    /// </summary>
    internal class Printer : IPrinter {
        private const int DEFAULT_MAX_ADPCM_SIZE = 524288;
        private const int DEFAULT_MAX_ADPCM_NUM = 255;
        private const int ETHERNET_BPS = 1000000;

        private IPrinterConnection printerConnection;
        private int commandSize;

        internal Printer(IPrinterConnection printerConnection) {
            this.printerConnection = printerConnection;
            SetDefaultSpec();
        }

        public int MaxADPCMSize { get; set; }
        public int MaxADPCMNum { get; set; }
        public int PostUploadSoundNum { get; set; }

        /// <summary>
        /// "Ethernet" on a network port, else the serial port's bit rate (the first field of the
        /// port settings).
        /// </summary>
        public string Baudrate {
            get {
                if (printerConnection.InterfaceType != InterfaceType.Serial) {
                    return Properties.Resources.msgUsingEthernet;
                }
                return Properties.Resources.msgUsingSerialPort + " " + SerialBps();
            }
        }

        /// <summary>
        /// Minutes, rounded up, that the last built upload command takes at the port's rate (10
        /// bits a byte).
        /// </summary>
        public string UploadTimeMin {
            get {
                int bps = printerConnection.InterfaceType == InterfaceType.Serial ? SerialBps() : ETHERNET_BPS;
                return Math.Max(1, (int)Math.Ceiling(commandSize * 10.0 / bps / 60)).ToString();
            }
        }

        public void SetDefaultSpec() {
            MaxADPCMSize = DEFAULT_MAX_ADPCM_SIZE;
            MaxADPCMNum = DEFAULT_MAX_ADPCM_NUM;
            PostUploadSoundNum = 0;
        }

        public bool ClearSounds() {
            return Write(new byte[] { 0x1B, 0x1D, 0x73, 0x43 });
        }

        public bool UploadSounds(List<SoundData> audioList, out bool isChangedPrinterQueueName) {
            isChangedPrinterQueueName = false;
            return Write(CreateUploadingSoundCommand(audioList));
        }

        public bool PlaySound(byte[] adpcmData) {
            List<byte> command = new List<byte> { 0x1B, 0x1D, 0x73, 0x51 };
            command.AddRange(BitConverter.GetBytes(adpcmData.Length));
            command.AddRange(adpcmData);
            return Write(command.ToArray());
        }

        /// <summary>
        /// 009's play command for the user area: number, count 1, delay 0, interval 0.
        /// </summary>
        public bool PlaySound(uint num) {
            return Write(new byte[] { 0x1B, 0x1D, 0x73, 0x4F, 0x00, 0x01, (byte)num, 0x01, 0x00, 0x00, 0x00, 0x00, 0x00 });
        }

        public void StopSound() {
            Write(new byte[] { 0x1B, 0x1D, 0x73, 0x50 });
        }

        /// <summary>
        /// Sends ESC GS s R &lt;type&gt;; the reply is the request, the value in hex digits, LF NUL.
        /// </summary>
        public bool QueryAudioSpec(int timeout_msec, PRINTER_INFO_TYPE type, out bool isChangedPrinterQueueName) {
            isChangedPrinterQueueName = false;
            byte[] request = { 0x1B, 0x1D, 0x73, 0x52, (byte)type };
            IPort port = null;
            try {
                port = StarIO.Factory.I.GetPort(printerConnection.PortName, printerConnection.PortSettings, timeout_msec);
                port.WritePort(request, 0, (uint)request.Length);
                List<byte> reply = new List<byte>();
                DateTime end = DateTime.Now.AddMilliseconds(timeout_msec);
                while (DateTime.Now < end) {
                    byte[] buffer = new byte[1024];
                    uint read = port.ReadPort(ref buffer, 0, (uint)buffer.Length);
                    reply.AddRange(buffer.Take((int)read));
                    int start = IndexOf(reply, request, 0);
                    int stop = start < 0 ? -1 : IndexOf(reply, new byte[] { 0x0A, 0x00 }, start);
                    if (stop < 0) {
                        System.Threading.Thread.Sleep(50);
                        continue;
                    }
                    string hex = Encoding.ASCII.GetString(reply.ToArray(), start + request.Length, stop - start - request.Length);
                    int value = Convert.ToInt32(hex, 16);
                    switch (type) {
                        case PRINTER_INFO_TYPE.USER_AREA_SOUND_CAPACITY: MaxADPCMSize = value; break;
                        case PRINTER_INFO_TYPE.USER_AREA_SOUND_NUMBER: MaxADPCMNum = value; break;
                        default: PostUploadSoundNum = value; break;
                    }
                    return true;
                }
                return false;
            } catch {
                return false;
            } finally {
                if (port != null) {
                    StarIO.Factory.I.ReleasePort(port);
                }
            }
        }

        /// <summary>
        /// Clear, then for sound n (from 1) ESC GS s D n, the data size as 4 bytes little-endian
        /// and the ADPCM data.
        /// </summary>
        public byte[] CreateUploadingSoundCommand(List<SoundData> audioList) {
            List<byte> command = new List<byte> { 0x1B, 0x1D, 0x73, 0x43 };
            for (int i = 0; i < audioList.Count; i++) {
                command.AddRange(new byte[] { 0x1B, 0x1D, 0x73, 0x44, (byte)(i + 1) });
                command.AddRange(BitConverter.GetBytes(audioList[i].ADPCM_Size));
                command.AddRange(audioList[i].ADPCM_Data);
            }
            commandSize = command.Count;
            return command.ToArray();
        }

        /// <summary>
        /// 4-bit samples at 11025 Hz: two samples a byte.
        /// </summary>
        public int CalcPlayTime(int dataSize_byte) {
            return (int)(dataSize_byte * 2L / 11025);
        }

        private int SerialBps() {
            int bps;
            return int.TryParse((printerConnection.PortSettings ?? "").Split(',', ';')[0], out bps) ? bps : 9600;
        }

        private static int IndexOf(List<byte> data, byte[] pattern, int from) {
            for (int i = from; i + pattern.Length <= data.Count; i++) {
                int j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j]) j++;
                if (j == pattern.Length) return i;
            }
            return -1;
        }

        private bool Write(byte[] command) {
            IPort port = null;
            try {
                port = StarIO.Factory.I.GetPort(printerConnection.PortName, printerConnection.PortSettings, 10000);
                uint written = 0;
                while (written < command.Length) {
                    written += port.WritePort(command, written, (uint)command.Length - written);
                }
                return true;
            } catch {
                return false;
            } finally {
                if (port != null) {
                    StarIO.Factory.I.ReleasePort(port);
                }
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;

namespace MivaDex.ZaldaNo
{
        public class BcrReceivedDataParser : IPeripheralCommandParser
        {
                /// <summary>
                /// This is the largest value a two-byte packet length can hold.
                /// </summary>
                private static readonly int MaxSendDataLength = 65535;

                // Flags indicating whether the response packet has been received or not.
                private bool isReceivedBcrCommand = false;
                private bool isReceivedErrorCommand = false;
                // For BCR command transmissions.
                private byte[] _sendData;
                // For BCR command receptions.
                private byte[] _receivedData;
                // For error command receptions.
                private bool _isConnected;
                // Function object for determining the end of BCR command reception.
                private Func<byte[], ParseResult> _endCondition;

                // Generate an instance of BcrReceivedDataParser.
                internal BcrReceivedDataParser()
                {
                        // Empty arrays rather than null, so SendCommands and ReceivedData can be
                        // used before anything is assigned.
                        IsConnected = false;
                        SendData = new byte[0];
                        ReceivedData = new byte[0];
                }

                /// <summary>
                /// Sets a value to be sent.
                /// </summary>
                public byte[] SendData
                {
                        get { return _sendData; }
                        set { _sendData = value; }
                }

                /// <summary>
                /// Gets the received data.
                /// </summary>
                public byte[] ReceivedData
                {
                        get { return _receivedData; }
                        private set { _receivedData = value; }
                }

                /// <summary>
                /// Gets the connection status of the barcode reader.
                /// </summary>
                public bool IsConnected
                {
                        get { return _isConnected; }
                        private set { _isConnected = value; }
                }

                /// <summary>
                /// Sets a function for determining the end of the received data.
                /// </summary>
                /// <remarks> The callee is responsible of writing a function that only accepts a
                /// single byte array and returns a <see cref="ParseResult"/> value. Internally,
                /// the method stores the input of received data and inquires to the function the
                /// <see cref="ParseResult"/> value based on various conditions. In the case where
                /// the function returns <see cref="ParseResult.Success"/> value, the method
                /// confirms the end of BCR command reception, and stores the data including the
                /// last packet into the <see cref="ReceivedData"/> property. The example code is
                /// seen below, which determines the end of data according to the size of a barcode
                /// data. <code> printer.PeripheralCommandParser = parser; var successResult = new
                /// PeripheralStatusType[] { PeripheralStatusType.SuccessBarcodeReader };
                /// printer.SendPeripheralCommand(PeripheralChannel.No1, successResult, 30000);
                /// 
                /// private ZaldaNo.ParseResult EndConditionFunction(byte[] barcodeByteData)
                /// { if (barcodeByteData.Length &gt;= 13 && barcodeByteData.Length &lt;= 14) return
                /// ZaldaNo.ParseResult.Success; else return
                /// ZaldaNo.ParseResult.Incomplete; } </code> If a data is discarded from
                /// the beginning according to the size of a barcode data, no function is needed to
                /// prepare.</remarks>
                public Func<byte[], ParseResult> EndCondition
                {
                        get { return _endCondition; }
                        set { _endCondition = value; }
                }

                ParseResult IPeripheralCommandParser.Parse(byte[] response, int length)
                {
                        // Both flags are reset on every call, so a result depends only on the
                        // buffer passed in this time. A status packet seen in an earlier call does
                        // not count.
                        isReceivedBcrCommand = false;
                        isReceivedErrorCommand = false;

                        // A reply shorter than five bytes cannot hold even the status packet,
                        // which is ESC RS 'B' '1' followed by one status byte.
                        if (length < 5)
                                return ParseResult.Invalid;

                        var receivedBcrCommand = new byte[] { };

                        // The bound keeps index + 4 inside the buffer for the status byte. The
                        // data packet header is one byte longer and is checked separately below.
                        for (var index = 0; index <= length - 5; index++)
                        {
                                if (response[index] == 0x1b && response[index + 1] == 0x1e && response[index + 2] == 'B')
                                {
                                        if (response[index + 3] == '1')
                                        {
                                                var power = response[index + 4];
                                                // Only bit 0x2 of the status byte is used to decide
                                                // whether the reader is connected.
                                                IsConnected = (power & 0x2) == 0x2;
                                                isReceivedErrorCommand = true;
                                        }
                                        else if (response[index + 3] == '2')
                                        {
                                                var headerSize = 6;
                                                // The data header is ESC RS 'B' '2' followed by a
                                                // two-byte length. This check keeps index + 5 in
                                                // range when the marker sits at the very end of the
                                                // scan window.
                                                if (index > length - headerSize)
                                                        return ParseResult.Invalid;
                                                // The length is little-endian, low byte first. For
                                                // example, 0x0D 0x00 gives 13 bytes and 0x71 0x11
                                                // gives 4465.
                                                var barcodeDataLength = response[index + 4] + response[index + 5] * 0x100;
                                                // A declared length that runs past the received
                                                // bytes makes the whole reply Invalid. It is not
                                                // treated as Incomplete.
                                                if (barcodeDataLength > length - index - headerSize)
                                                        return ParseResult.Invalid;
                                                var bcrCommand = new byte[barcodeDataLength];
                                                Array.Copy(response, index + headerSize, bcrCommand, 0, barcodeDataLength);
                                                // If several data packets appear, only the last one
                                                // is kept.
                                                receivedBcrCommand = bcrCommand;
                                                isReceivedBcrCommand = true;
                                        }
                                }
                        }

                        // Success requires both the status packet and the data packet in the same
                        // buffer. Either one alone returns Invalid.
                        if (isReceivedBcrCommand && isReceivedErrorCommand)
                        {
                                // Without an end condition, any data packet completes the scan,
                                // even one with a declared length of zero.
                                if (EndCondition != null)
                                {
                                        switch (EndCondition(receivedBcrCommand))
                                        {
                                                case ParseResult.Success:
                                                        // ReceivedData changes only on success, so on every
                                                        // other result it keeps the previous scan.
                                                        ReceivedData = receivedBcrCommand;
                                                        return ParseResult.Success;
                                                case ParseResult.Invalid:
                                                        return ParseResult.Invalid;
                                                case ParseResult.Failure:
                                                        return ParseResult.Failure;
                                                case ParseResult.Incomplete:
                                                        return ParseResult.Incomplete;
                                                // A value outside the four known results is reported
                                                // as Invalid.
                                                default:
                                                        return ParseResult.Invalid;
                                        }
                                }
                                else
                                {
                                        ReceivedData = receivedBcrCommand;
                                        return ParseResult.Success;
                                }
                        }

                        return ParseResult.Invalid;
                }

                byte[] IPeripheralCommandParser.SendCommands
                {
                        get
                        {
                                var bcrCommand = new List<byte>();

                                var wLen = SendData.Length;
                                var wSendDataLength = wLen;
                                var offset = 0;

                                // The length field is 16 bits wide, so the data is split into
                                // packets of at most 65535 (0xFF 0xFF) bytes. For example, 70000
                                // bytes become one packet of 65535 and one of 4465.
                                while (wSendDataLength >= MaxSendDataLength)
                                {
                                        var byteLength = (byte)((MaxSendDataLength) % 256);
                                        var highByteLength = (byte)((MaxSendDataLength) / 256);
                                        bcrCommand.AddRange(new byte[] { 0x1b, 0x1e, (byte)'B', 0x30, byteLength, highByteLength });
                                        var byData = new byte[MaxSendDataLength];
                                        Array.Copy(SendData, offset, byData, 0, MaxSendDataLength);
                                        bcrCommand.AddRange(byData);
                                        wSendDataLength -= MaxSendDataLength;
                                        // The offset is recomputed from what remains, so it always
                                        // points just past the bytes already framed.
                                        offset = wLen - wSendDataLength;
                                }

                                // When the length is an exact multiple of 65535, or SendData is
                                // empty, no trailing packet is emitted.
                                if (wSendDataLength != 0)
                                {
                                        var wData = (byte)(wSendDataLength % 256);
                                        var wData2 = (byte)(wSendDataLength / 256);

                                        bcrCommand.AddRange(new byte[] { 0x1b, 0x1e, (byte)'B', 0x30, wData, wData2 });
                                        var byData1 = new byte[wSendDataLength];
                                        Array.Copy(SendData, offset, byData1, 0, wSendDataLength);
                                        bcrCommand.AddRange(byData1);
                                }

                                // The status request ('1') and the data request ('2') are always
                                // appended after any outgoing data. They are sent even when there
                                // is nothing to send.
                                bcrCommand.AddRange(new byte[] { 0x1b, 0x1e, (byte)'B', 0x31 });
                                bcrCommand.AddRange(new byte[] { 0x1b, 0x1e, (byte)'B', 0x32 });
                                return bcrCommand.ToArray();
                        }
                }

                byte[] IPeripheralCommandParser.ReceiveCommands
                {
                        get
                        {
                                // These are the reply headers the printer side is expected to
                                // match. They are the same two markers that Parse looks for.
                                var receivedBytes = new List<byte>();
                                byte[] errorBytes =
                                {
                                        0x1b,
                                        0x1e,
                                        (byte)'B',
                                        (byte)'1',
                                };
                                byte[] bcrBytes =
                                {
                                        0x1b,
                                        0x1e,
                                        (byte)'B',
                                        (byte)'2',
                                };

                                receivedBytes.AddRange(errorBytes);
                                receivedBytes.AddRange(bcrBytes);
                                return receivedBytes.ToArray();
                        }
                }
        }
}

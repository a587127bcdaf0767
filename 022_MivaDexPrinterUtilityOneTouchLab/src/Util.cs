/*
 * Reads a logo bitmap stored on a printer under a key code, either asynchronously through the
 * VelvoRia printer wrapper or synchronously over a StarIO port. The synchronous path opens the
 * port into the shared port field and passes an NVGraphicsDataLogoImageParser to
 * RetrieveInformation. That method's write and read callbacks go through WritePort and ReadPort on
 * the same field, and the port is released in finally. Both paths swallow exceptions and return
 * null when any step fails.
 */
using Newtonsoft.Json.Linq;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.StarCommandManager.CommandParser;
using MivaDex.StarIO;
using MivaDex.VelvoRiaHelpers.StarPrinterWrapper;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace MivaDex.PrinterUtility.OneTouchLabelFn
{
    class Util
    {
        /// <summary>
        /// Set only inside GetRegisteredLogoImage and cleared in its finally block; WritePort and
        /// ReadPort depend on it being open.
        /// </summary>
        IPort port;

        /// <summary>
        /// Reads the logo stored under keycode through VelvoRia with a 20000 ms limit. Returns null
        /// when any step throws.
        /// </summary>
        public async Task<System.Drawing.Bitmap> GetRegisteredLogoImageAsync(IPrinterConnection printerConnection, string keycode)
        {
            System.Drawing.Bitmap bm = null;

            try
            {                
                IStarPrinterWrapper starPrinterWrapper =
                    VelvoRiaHelpers.StarPrinterWrapper.Factory
                        .I.New_StarPrinterWrapper(printerConnection.PortName);

                NVGraphicsDataLogoImageParser keyCodeLogoDataParser =
                    new NVGraphicsDataLogoImageParser();

                keyCodeLogoDataParser.KeyCode = keycode;

                // The parser's Bitmap is read only after this await finishes, so the exchange with
                // the printer is complete before the result is taken.
                await starPrinterWrapper.GetStarCommandParserAsync
                    (keyCodeLogoDataParser, 20000);

                bm = keyCodeLogoDataParser.Bitmap;

            }
            catch (Exception e)
            {
            }

            return bm;
        }


        public System.Drawing.Bitmap GetRegisteredLogoImage(IPrinterConnection printerConnection, string keycode)
        {
            System.Drawing.Bitmap bm = null;

            try
            {
                // A port left over from an earlier call is reused; otherwise a new one opens with
                // a 10000 ms timeout.
                if (port == null)
                {
                    port = StarIO.Factory.I.GetPort(printerConnection.PortName, printerConnection.PortSettings, 10000);
                }

                // For StarLine emulation on a USB interface whose port name starts with USBPRN:,
                // the bytes named sl_to_raster are written before the query and the matching reset
                // bytes after it, each followed by a 500 ms pause.
                if (printerConnection.PrinterEmulation == PrinterEmulation.StarLine && printerConnection.InterfaceType == InterfaceType.USB && printerConnection.PortName.StartsWith("USBPRN:"))
                {
                    byte[] setProtocolType_sl_to_raster = new byte[] { 0x1b, 0x1e, 0x61, 0x00 };
                    port.WritePort(setProtocolType_sl_to_raster, 0, (uint)setProtocolType_sl_to_raster.Length);
                    Thread.Sleep(500);
                }

                NVGraphicsDataLogoImageParser keyCodeLogoDataParser =
                    new NVGraphicsDataLogoImageParser();

                keyCodeLogoDataParser.KeyCode = keycode;

                // Blocks until the parser finishes or its 20000 ms timeout runs out.
                RetrieveInformation(keyCodeLogoDataParser, 20000);

                bm = keyCodeLogoDataParser.Bitmap;


                if (printerConnection.PrinterEmulation == PrinterEmulation.StarLine && printerConnection.InterfaceType == InterfaceType.USB && printerConnection.PortName.StartsWith("USBPRN:"))
                {
                    byte[] resetProtocolType_raster_to_sl = new byte[] { 0x1b, 0x1e, 0x61, 0x03 };
                    port.WritePort(resetProtocolType_raster_to_sl, 0, (uint)resetProtocolType_raster_to_sl.Length);
                    Thread.Sleep(500);
                }

            }
            catch (Exception e)
            {
            }
            finally
            {
                // Releasing the port and setting the field to null here means each call starts
                // with a fresh port, also after a failure.
                if (port != null)
                {
                    StarIO.Factory.I.ReleasePort(port);
                    port = null;
                }
            }

            return bm;
        }


        public void RetrieveInformation(CommandParser parser, int timeout)
        {
            // Waits for the parser, whose result the caller reads next; run on the pool so that a
            // caller on the UI thread does not block the parser's own continuations.
            Task.Run(() => parser.RetrieveInformationAsync(
                async (commands, writetimeout) => {
                    WritePort(commands.ToArray());
                },
                async (size) => {
                    // Each read request is answered by one ReadPort call of up to 1024 bytes.
                    return ReadPort();
                },
                timeout)).Wait();
        }

        uint WritePort(byte[] data)
        {
            return port.WritePort(data, 0, (uint)data.Length);
        }

        byte[] ReadPort()
        {
            byte[] buffer = new byte[1024];
            uint numberOfBytesRead = 0;

            // The buffer is trimmed to the number of bytes actually read: 300 bytes read gives a
            // 300-byte array, and 0 gives an empty one.
            numberOfBytesRead = port.ReadPort(ref buffer, 0, (uint)buffer.Length);
            System.Array.Resize(ref buffer, (int)(numberOfBytesRead));
            return buffer;
        }
    }
}

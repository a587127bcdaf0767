/*
 * Adapts a StarPrinter to IStarPrinterWrapper. The constructor turns a prefixed port name into an
 * interface type and a bare port name; for a USBPRN name it asks the Windows spooler for that
 * printer's port through OpenPrinterW and GetPrinterW. Each interface method opens the shared
 * Printer, runs one operation and closes it in a finally block, so a connection is held only for
 * the length of a call and is closed even when the call throws. Timeout properties set on Printer
 * stay set for later calls.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using MivaDex.StarCommandManager.CommandParser;
using MivaDex.VelvoRia;

namespace MivaDex.VelvoRiaHelpers.StarPrinterWrapper
{
    internal class StarPrinterWrapper: IStarPrinterWrapper
    {
        /// <summary>
        /// The single StarPrinter used for the object's whole lifetime; every call reopens and
        /// closes it, so overlapping calls act on the same connection.
        /// </summary>
        private StarPrinter Printer { get; set; }
        private INativeMethods nativeMethods = new NativeMethodInterperter();
        private IMarshalMethods marshal = new MarshalMethods();
        
        public StarPrinterWrapper(string printerConnectionPortName)
        {
            var convertedPortName = GetPortNameWithoutPrefix(printerConnectionPortName);
            var settings = new StarConnectionSettings(ConvertInterfaceTypeForVelvoRia(printerConnectionPortName), convertedPortName, false);
            Printer = new StarPrinter(settings);
        }

        /// <summary>
        /// Later prefix checks overwrite earlier ones, and Substring throws for names shorter than
        /// the length it asks for; the catch then returns whatever type was set so far. For
        /// example, with "BT:X" the BT check sets Bluetooth, Substring(0, 6) throws, and Bluetooth
        /// is returned. A null name returns Unknown.
        /// </summary>
        private InterfaceType ConvertInterfaceTypeForVelvoRia(string portNameWithPrefix)
        {
            InterfaceType type = InterfaceType.Unknown;
            try
            {
                if (portNameWithPrefix.Substring(0, 3) == "TCP")
                {
                    type = InterfaceType.Lan;
                }

                if (portNameWithPrefix.Substring(0, 2) == "BT")
                {
                    type = InterfaceType.Bluetooth;
                }

                if (portNameWithPrefix.Substring(0, 6) == "USBPRN")
                {
                    type = InterfaceType.Usb;
                }
            }
            catch (Exception) { }
            return type;
        }
        
        /// <summary>
        /// Unlike the type check, exceptions here are rethrown. With "BT:X", port becomes "X", but
        /// the six-character USBPRN check then throws ArgumentOutOfRangeException out of this
        /// method and out of the constructor. A name of six or more characters with none of the
        /// prefixes returns an empty string.
        /// </summary>
        private string GetPortNameWithoutPrefix(string portNameWithPrefix)
        {
            var port = string.Empty;
            
            try
            {
                if (portNameWithPrefix.Substring(0, 3) == "TCP")
                {
                    // The check matches three characters but strips four, so it assumes a colon
                    // follows: "TCP:PRN1" gives "PRN1".
                    port = portNameWithPrefix.Substring("TCP:".Length);
                }

                if (portNameWithPrefix.Substring(0, 2) == "BT")
                {
                    port = portNameWithPrefix.Substring("BT:".Length);
                }

                if (portNameWithPrefix.Substring(0, 6) == "USBPRN")
                {
                    // The text after the prefix is used as a Windows printer name, and the port
                    // returned is the spooler's port for that printer, not this text.
                    var printerName = portNameWithPrefix.Substring("USBPRN:".Length);
                    IntPtr hPrinter = new IntPtr(0);
                    PRINTER_DEFAULTSW defaulter = new PRINTER_DEFAULTSW();
                    defaulter.pDevMode = IntPtr.Zero;
                    defaulter.DesiredAccess = 0x00000008;
                    defaulter.pDatatype = "RAW";

                    if (!nativeMethods.OpenPrinterW(printerName, ref hPrinter, ref defaulter))
                    {
                        throw new System.ComponentModel.Win32Exception(marshal.GetLastWin32Error());
                    }

                    uint cbNeeded = 0;
                    // This is a size query: with a zero-length buffer the call only reports the
                    // needed byte count in cbNeeded. Its result is not checked because it cannot
                    // fill an empty buffer.
                    nativeMethods.GetPrinterW(hPrinter, 2, IntPtr.Zero, 0, out cbNeeded);

                    IntPtr printerInfoPtr = marshal.AllocHGlobal((int)cbNeeded);

                    // On failure the buffer is freed and the handle is closed before throwing, so
                    // neither one is left open.
                    if (!nativeMethods.GetPrinterW(hPrinter, 2, printerInfoPtr, cbNeeded, out cbNeeded))
                    {
                        marshal.FreeHGlobal(printerInfoPtr);
                        NativeMethods.ClosePrinter(hPrinter);
                        throw new System.ComponentModel.Win32Exception(marshal.GetLastWin32Error());
                    }

                    PRINTER_INFO_2W printerInfo = (PRINTER_INFO_2W)marshal.PtrToStructure(printerInfoPtr, typeof(PRINTER_INFO_2W));

                    marshal.FreeHGlobal(printerInfoPtr);

                    // A fixed en-US culture keeps the upper-casing independent of the current
                    // culture's casing rules.
                    printerInfo.pPortName = printerInfo.pPortName.ToUpper(new CultureInfo("en-US"));
                    if (!nativeMethods.ClosePrinter(hPrinter))
                    {
                        throw new System.ComponentModel.Win32Exception(marshal.GetLastWin32Error());
                    }
                    port = printerInfo.pPortName;
                }
            }
            catch (Exception ex)
            {
                // throw ex rethrows the same exception object, but its stack trace restarts at
                // this line.
                throw ex;
            }

            return port;
        }

        async Task IStarPrinterWrapper.PrintAsync(string commands, int timeout)
        {
            try
            {
                await Printer.OpenAsync();
                // This is set after opening and left in place, so a later print that does not set
                // it inherits this value.
                Printer.PrintTimeout = timeout;
                await Printer.PrintAsync(commands);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                await Printer.CloseAsync();
            }
        }

        async Task IStarPrinterWrapper.PrintAsync(IEnumerable<byte> commands, int timeout)
        {
            try
            {
                await Printer.OpenAsync();
                Printer.PrintTimeout = timeout;
                await Printer.PrintAsync(commands);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                await Printer.CloseAsync();
            }
        }

        /// <summary>
        /// The timeout goes straight to WriteAsync instead of through PrintTimeout, so this call
        /// leaves that property unchanged.
        /// </summary>
        async Task IStarPrinterWrapper.WriteAsync(IEnumerable<byte> commands, int timeout)
        {
            try
            {
                await Printer.OpenAsync();
                await Printer.WriteAsync(commands, timeout);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                await Printer.CloseAsync();
            }
        }

        async Task<StarPrinterStatus> IStarPrinterWrapper.GetStatusAsync()
        {
            StarPrinterStatus status = null;
            try
            {
                await Printer.OpenAsync();
                status = await Printer.GetStatusAsync();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                await Printer.CloseAsync();
            }
            return status;
        }

        /// <summary>
        /// Polls until the printer can be opened. Each attempt uses a 1-second open timeout. After
        /// a failure the elapsed time is checked, and the method either rethrows the failure or
        /// waits 1 second and tries again. With a timeout of 60000, attempts repeat up to about
        /// every 2 seconds until more than 60 s have passed since the start, and the next failure
        /// after that propagates. A successful open ends the loop at any point.
        /// </summary>
        async Task IStarPrinterWrapper.WaitForReconnection(int timeout)
        {
            DateTime startTime = DateTime.Now;
            bool done = false;
            while (!done)
            {
                try
                {
                    Printer.OpenTimeout = 1000;
                    await Printer.OpenAsync();
                    done = true;
                }
                catch (Exception)
                {
                    if((DateTime.Now - startTime).TotalMilliseconds > timeout)
                    {
                        throw;
                    }
                    else
                    {
                        // The delay runs inside the catch, so the close in finally happens only
                        // after the wait.
                        await Task.Delay(1000);
                    }
                }
                finally
                {
                    // This runs after every attempt, successful or not, so the method returns with
                    // the printer closed and OpenTimeout reset to 10000, whatever it was before.
                    await Printer.CloseAsync();
                    Printer.OpenTimeout = 10000;
                }
            }
        }

        async Task IStarPrinterWrapper.SetStarConfigurationAsync(string json, int timeout)
        {
            try
            {
                await Printer.OpenAsync();
                Printer.StarConfigurationTimeout = timeout;
                await Printer.SetStarConfigurationAsync(json);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                await Printer.CloseAsync();
            }
        }

        async Task<string> IStarPrinterWrapper.GetStarConfigurationAsync(string password, int timeout)
        {
            string json = string.Empty;
            try
            {
                await Printer.OpenAsync();
                Printer.StarConfigurationTimeout = timeout;
                json = await Printer.GetStarConfigurationAsync(password);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                await Printer.CloseAsync();
            }
            return json;
        }

        async Task<string> IStarPrinterWrapper.GetDefaultStarConfigurationAsync(int timeout)
        {
            string json = string.Empty;
            try
            {
                await Printer.OpenAsync();
                Printer.StarConfigurationTimeout = timeout;
                json = await Printer.GetDefaultStarConfigurationAsync();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                await Printer.CloseAsync();
            }
            return json;
        }

        /// <summary>
        /// Returns the same parser instance it was given, after that parser has used the open
        /// connection to gather its information.
        /// </summary>
        async Task<CommandParser> IStarPrinterWrapper.GetStarCommandParserAsync(CommandParser parser, int timeout)
        {
            try
            {
                await Printer.OpenAsync();
                await RetrieveInformationAsync(parser, timeout);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                await Printer.CloseAsync();
            }
            return parser;
        }

        /// <summary>
        /// Gives the parser two callbacks bound to Printer: one writes bytes with a timeout, and
        /// one reads a given number of bytes. The parser decides the order of writes and reads.
        /// Printer must already be open, which GetStarCommandParserAsync ensures.
        /// </summary>
        async private Task RetrieveInformationAsync(CommandParser parser, int timeout)
        {
            await parser.RetrieveInformationAsync(new Func<IEnumerable<byte>, int, Task>(async (commands, writetimeout) =>
            {
                await Printer.WriteAsync(commands, writetimeout);
            }), new Func<int, Task<IEnumerable<byte>>>(async size =>
            {
                return await Printer.ReadAsync(size);
            }), timeout);
        }
    }
}

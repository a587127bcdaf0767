/*
 * Printer subclass whose commands come either from the ESC/POS command builder or from fixed byte
 * arrays. Each method builds its bytes and passes them to the shared connection's
 * SendDataToPrinter, along with the view cast to a window owner, two timeouts and a progress-bar
 * title, then returns that call's result. Operations that take a key code first require exactly
 * two characters and return false without sending anything otherwise. GetPrinterCapacity is the
 * only one that reads a reply: it goes through the base class's QueryPrinterInfo, so Open must
 * have succeeded first.
 */
using System;
using System.Collections.Generic;
using MivaDex.StarIO;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using System.Windows.Forms;
using MivaDex.PrinterUtility.LogoStoreFn2.Properties;
using MivaDex.Helpers;
using MivaDex.Helpers.Imaging;

namespace MivaDex.PrinterUtility.LogoStoreFn2
{
    internal sealed class ESCPOSPrinter : Printer
    {
        internal ESCPOSPrinter(IPrinterConnection printerConnection, ILogoStoreView view)
            : base(printerConnection, view)
        {
        }

        /// <summary>
        /// Sends the builder's image bytes and cutCommand as two blocks in one SendDataToPrinter
        /// call, so the cut comes after the image in the same transfer.
        /// </summary>
        internal override bool PrintBitmap(IBitmap bitmap)
        {
            byte[] printLogoCommand = MivaDex.Helpers.CommandBuilders.ESCPOSCommandBuilder.BuildThermalImagePrintCommand(bitmap.Bitmap);
            byte[] cutCommand = { 0x1d, 0x56, 0x42, 0x00 };

            return printerConnection.SendDataToPrinter((IWin32Window)view.View, new byte[][] { printLogoCommand, cutCommand }, new int[2], 5000, 30000, ProgressBarStyle.Continuous, Resources.String_ProgressBarTitle_PrintingLogo, true);
        }

        internal override bool PrintLogo(string keycode, bool isCut)
        {
            // A key code of any other length is rejected here, before anything is sent.
            if (keycode.Length != 2)
            {
                return false;
            }
            char[] chArray = keycode.ToCharArray();

            // Each key character is cast to a single byte, so only characters below 256 survive
            // unchanged. For example, "A1" puts 0x41 and 0x31 at indexes 9 and 10.
            byte[] printLogoCommand = { 0x1d, 0x38, 0x4c, 0x06, 0x00, 0x00, 0x00, 0x30, 0x45, (byte)chArray[0], (byte)chArray[1], 0x01, 0x01, 0x1d, 0x56, 0x42, 0x00 };

            return printerConnection.SendDataToPrinter((IWin32Window)view.View, new byte[][] { printLogoCommand }, new int[2], 5000, 30000, ProgressBarStyle.Continuous, Resources.String_ProgressBarTitle_PrintingLogo, true);
        }

        internal override bool DeleteLogo(string KeyCode)
        {
            if (KeyCode.Length != 2)
            {
                return false;
            }
            char[] chArray = KeyCode.ToCharArray();
            // Same two-byte key layout as PrintLogo, at indexes 9 and 10.
            byte[] deleteCommand = { 0x1d, 0x38, 0x4c, 0x04, 0x00, 0x00, 0x00, 0x30, 0x42, (byte)chArray[0], (byte)chArray[1] };

            return printerConnection.SendDataToPrinter((IWin32Window)view.View, new byte[][] { deleteCommand }, new int[2], 5000, 30000, ProgressBarStyle.Continuous, Resources.String_ProgressBarTitle_ClearAllLogos, true);
        }

        internal override bool DeleteLogo(ICollection<string> keycodes)
        {
            // All deletions are concatenated into one buffer and sent in a single call. An empty
            // collection sends an empty buffer.
            List<byte> deleteCommand = new List<byte>();

            // 指定したキーコードを削除するコマンドを作成
            foreach (string keycode in keycodes)
            {
                // One bad key code returns false before anything is sent, even if the key codes
                // before it were valid.
                if (keycode.Length != 2)
                {
                    return false;
                }
                char[] chArray = keycode.ToCharArray();
                deleteCommand.AddRange(new byte[] { 0x1d, 0x38, 0x4c, 0x04, 0x00, 0x00, 0x00, 0x30, 0x42, (byte)chArray[0], (byte)chArray[1] });
            }

            return printerConnection.SendDataToPrinter((IWin32Window)view.View, new byte[][] { deleteCommand.ToArray() }, new int[2], 5000, 30000, ProgressBarStyle.Continuous, Resources.String_ProgressBarTitle_ClearAllLogos, true);
        }

        internal override bool DeleteAllLogo()
        {
            // Takes no key code, so the same bytes are sent on every call, under the clear-all
            // progress title.
            byte[] deleteAllCommand = { 0x1D, 0x38, 0x4C, 0x05, 0x00, 0x00, 0x00, 0x30, 0x41, 0x43, 0x4C, 0x52 };

            return printerConnection.SendDataToPrinter((IWin32Window)view.View, new byte[][] { deleteAllCommand }, new int[2], 5000, 30000, ProgressBarStyle.Continuous, Resources.String_ProgressBarTitle_ClearAllLogos, true);
        }

        /// <summary>
        /// Returns null in three cases: the port is not open, the query throws PortException or
        /// TimeoutException, or the reply text is not a decimal integer.
        /// </summary>
        internal override int? GetPrinterCapacity(PRINTER_CAPACITY_TYPE capacityType)
        {
            try
            {
                // ポートオープン失敗
                if (!isOpened)
                {
                    return null;
                }

                byte[] request = null;
                byte[] header = null;

                // The request and the two-byte header expected at the start of the reply both
                // depend on the capacity type. Any value other than TOTAL takes the else branch.
                if (capacityType == PRINTER_CAPACITY_TYPE.TOTAL)
                {
                    // 総容量の取得
                    request = new byte[] { 0x1d, 0x38, 0x4c, 0x02, 0x00, 0x00, 0x00, 0x30, 0x30 };    // 2byte指定, LSB first
                    header = new byte[] { 0x37, 0x30 };
                }
                else
                {
                    // Unused容量の取得
                    request = new byte[] { 0x1d, 0x38, 0x4c, 0x02, 0x00, 0x00, 0x00, 0x30, 0x33 };    // 2byte指定, LSB first
                    header = new byte[] { 0x37, 0x31 };
                }

                // A one-byte array is a footer holding a single 0, so the text runs from after the
                // header up to the first zero byte. For example, reply digits '1','2','8' before
                // that zero give 128.
                byte[] footer = new byte[1];

                byte[] data = this.QueryPrinterInfo(request, header, 0, footer, false);
                char[] capacityText = new char[data.Length];
                for (int i = 0; i < data.Length; i++)
                {
                    capacityText[i] = (char)data[i];
                }
                int capacity = 0;
                if (!int.TryParse(new string(capacityText), out capacity))
                {
                    return null;
                }

                return capacity;
            }
            catch (PortException)
            {   // OpenPort couldn't be executed.
                return null;
            }
            catch (TimeoutException)
            {   // OpenPort couldn't be executed.
                return null;
            }
        }

        internal override bool StoreLogo(string keyCode, ILogo logo, string title)
        {
            if (keyCode.Length != 2)
            {
                return false;
            }

            int timeout = 0;
            int responseTimeout = 0;
            // USB ports whose name starts with "USBPRN:" get 30000 and 15000 as the two timeout
            // arguments; every other connection gets 5000 and 30000.
            if ((printerConnection.InterfaceType == InterfaceType.USB) && (printerConnection.PortName.StartsWith("USBPRN:")))
            {
                timeout = 30000;
                responseTimeout = 15000;
            }
            else
            {
                timeout = 5000;
                responseTimeout = 30000;
            }

            // The logo's scaled and dithered bitmap is encoded together with the two key
            // characters in black. The caller's title becomes the progress-bar title.
            byte[] storeLogoCommand = MivaDex.Helpers.CommandBuilders.ESCPOSCommandBuilder.BuildLogoStoreCommand2(logo.ScaledAndDitheredBitmap.Bitmap, keyCode.ToCharArray(), MivaDex.Helpers.CommandBuilders.ESCPOSCommandBuilder.ColorType.K_BLACK);

            return printerConnection.SendDataToPrinter((IWin32Window)view.View, new byte[][] { storeLogoCommand }, new int[2], timeout, responseTimeout, ProgressBarStyle.Continuous, title, true);
        }
    }
}

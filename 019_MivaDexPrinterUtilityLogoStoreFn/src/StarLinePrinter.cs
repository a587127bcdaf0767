/*
 * Builds raw printer command byte arrays and hands each to the inherited printerConnection; the
 * commands print a bitmap or a stored logo, delete one, several or all stored logos, query logo
 * storage capacity, or store a new logo. Every send goes through SendDataToPrinter with the view's
 * control, an array of command blocks, a two-element millisecond timeout array, a continuous
 * progress bar style and a progress title. Each method that takes a key code returns false without
 * sending anything if the code is not exactly two characters. GetPrinterCapacity is the only
 * method that reads a reply, through the inherited QueryPrinterInfo.
 */
using MivaDex.Helpers.CommandBuilders;
using MivaDex.Helpers.Imaging;
using MivaDex.PrinterUtility.LogoStoreFn2.Properties;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// プリンターへのコマンド送信に関する処理
    /// </summary>
    internal sealed class StarLinePrinter : Printer
    {
        #region コンストラクタ
        /// <summary>
        /// StarLinePrinterクラスのコンストラクタ
        /// </summary>
        /// <param name="printerConnection">送信するプリンターのプリンター接続インスタンス</param>
        /// <param name="view">プリンターを選択するViewのインスタンス</param>
        internal StarLinePrinter(IPrinterConnection printerConnection, ILogoStoreView view)
            : base(printerConnection, view)
        {
        }
        #endregion

        #region 継承メソッド

        #region ビットマップ画像印刷
        /// <summary>
        /// ビットマップ画像印刷をプリンターに送信する
        /// </summary>
        /// <param name="bitmap">プリンターに送信する画像BItmapインスタンス</param>
        /// <returns>成功:true,失敗:false</returns>
        internal override bool PrintBitmap(IBitmap bitmap)
        {
            // The image command is built from the wrapped Bitmap and sent as the first block, with
            // the fixed cutCommand as a second block in the same call.
            byte[] bitmapCommand = StarCommandBuilder.BuildThermalLineModeImagePrintCommand(bitmap.Bitmap);
            byte[] cutCommand = { 0x1b, 0x64, 0x33 };
            // The timeout pair {5000, 30000} has the same order as StoreLogo's {sendTimeout,
            // receiveTimeout} pair, and the connection's true or false result is returned
            // unchanged.
            return printerConnection.SendDataToPrinter(view.View, new byte[][] { bitmapCommand, cutCommand }, new int[] { 5000 * 1, 1000 * 30 }, ProgressBarStyle.Continuous, Resources.String_ProgressBarTitle_PrintingLogo);
        }
        #endregion

        #region ロゴ印刷
        /// <summary>
        /// 登録されたロゴを印刷する
        /// </summary>
        /// <param name="keycode">ロゴ印刷に使用するキーコード</param>
        /// <param name="isCut">カットタイプ フルカット:true パーシャルカット：false</param>
        /// <returns>成功:true 失敗:false</returns>
        internal override bool PrintLogo(string keycode, bool isCut)
        {
            // A null key code throws here rather than returning false, and any length other than
            // two, including empty, returns false before anything is sent.
            if (keycode.Length != 2)
            {
                return false;
            }
            char[] keyword = keycode.ToCharArray();
            // Each key code character is cast to a byte, which keeps only its low 8 bits, and is
            // written into the fixed template twice: once near the start and once in the last
            // bytes before the two trailing 0x01 values.
            byte[] logoCommand = { 0x2D, 0x2D, 0x2D, 0x20, 0x4C, 0x4F, 0x47, 0x4F, 0x20, (byte)keyword[0], (byte)keyword[1], 0x20, 0x2D, 0x2D, 0x2D, 0x0A, 0x1B, 0x1D, 0x38, 0x4C, 0x06, 0x00, 0x00, 0x00, 0x30, 0x45, (byte)keyword[0], (byte)keyword[1], 0x01, 0x01 };
            byte[] cutCommand = { 0x1b, 0x64, 0x33 };
            bool result;
            // The two branches differ only in whether cutCommand is sent as a second block;
            // timeouts and title are the same, so with isCut false no cut block is sent at all.
            if (isCut)
            {
                result = printerConnection.SendDataToPrinter(view.View, new byte[][] { logoCommand, cutCommand }, new int[] { 1000 * 5, 1000 * 30 }, ProgressBarStyle.Continuous, Resources.String_ProgressBarTitle_PrintingLogo);
            }
            else
            {
                result = printerConnection.SendDataToPrinter(view.View, new byte[][] { logoCommand }, new int[] { 1000 * 5, 1000 * 30 }, ProgressBarStyle.Continuous, Resources.String_ProgressBarTitle_PrintingLogo);
            }
            return result;
        }
        #endregion

        #region ロゴデータ削除
        /// <summary>
        /// 登録されたロゴを削除する
        /// </summary>
        /// <param name="KeyCode">削除するロゴに使用しているキーコード</param>
        /// <returns>成功:true,失敗:false</returns>
        internal override bool DeleteLogo(string KeyCode)
        {
            if (KeyCode.Length != 2)
            { 
                return false;
            }
            char[] keyword = KeyCode.ToCharArray();
            // One 12-byte command whose last two bytes are the key code characters cast to bytes.
            byte[] deleteLogoCommand = { 0x1b, 0x1d, 0x38, 0x4C, 0x04, 0x00, 0x00, 0x00, 0x30, 0x42, (byte)keyword[0], (byte)keyword[1] };
            return printerConnection.SendDataToPrinter(view.View, new byte[][] { deleteLogoCommand }, new int[] { 1000 * 5, 1000 * 30 }, ProgressBarStyle.Continuous, Resources.String_ProgressBarTitle_ClearAllLogos);
        }

        /// <summary>
        /// 登録されたロゴを削除する
        /// </summary>
        /// <param name="keycodes">削除するロゴに使用しているキーコード</param>
        /// <returns>成功:true,失敗:false</returns>
        internal override bool DeleteLogo(ICollection<string> keycodes)
        {
            // Every per-key command is appended to one buffer and sent as a single block, so the
            // printer receives them in the collection's enumeration order in one transfer.
            List<byte> deleteLogoCommands = new List<byte>();

            foreach(var keycode in keycodes)
            {
                // One bad key code aborts the whole call before anything is sent, even after valid
                // ones: for {"AB", "C"} the 12 bytes for "AB" are built, then "C" returns false
                // and nothing goes out.
                if (keycode.Length != 2)
                {
                    return false;
                }

                char[] keyword = keycode.ToCharArray();
                byte[] deleteLogoCommand = { 0x1b, 0x1d, 0x38, 0x4C, 0x04, 0x00, 0x00, 0x00, 0x30, 0x42, (byte)keyword[0], (byte)keyword[1] };
                deleteLogoCommands.AddRange(deleteLogoCommand);
            }

            // For three valid keys the block is 3 × 12 = 36 bytes; an empty collection sends a
            // zero-length block.
            return printerConnection.SendDataToPrinter(view.View, new byte[][] { deleteLogoCommands.ToArray() }, new int[] { 1000 * 5, 1000 * 30 }, ProgressBarStyle.Continuous, Resources.String_ProgressBarTitle_ClearAllLogos);
        }

        /// <summary>
        /// 登録されたロゴを全て削除する
        /// </summary>
        /// <returns>成功:true,失敗:false</returns>
        internal override bool DeleteAllLogo()
        {
            // Fixed 13-byte command that takes no key code.
            byte[] deleteLogoCommand = { 0x1b, 0x1d, 0x38, 0x4C, 0x05, 0x00, 0x00, 0x00, 0x30, 0x41, 0x43, 0x4C, 0x52 };
            return printerConnection.SendDataToPrinter(view.View, new byte[][] { deleteLogoCommand }, new int[] { 1000 * 5, 1000 * 30 }, ProgressBarStyle.Continuous, Resources.String_ProgressBarTitle_ClearAllLogos);
        }
        #endregion

        #region ロゴデータ容量取得
        /// <summary>
        /// プリンターの使用済み容量と未使用容量を取得する
        /// </summary>
        /// <param name="capacityType">プリンターの容量情報タイプ</param>
        /// <returns>プリンターのロゴデータ容量</returns>
        internal override int? GetPrinterCapacity(PRINTER_CAPACITY_TYPE capacityType)
        {
            byte[] command = null;
            byte[] parameter = null;
            byte[] printerInfo = null;

            try
            {
                // UNUSED selects the first command and parameter pair; every other capacity type
                // falls to the second pair.
                if (capacityType == PRINTER_CAPACITY_TYPE.UNUSED)
                {
                    command = new byte[] { 0x1B, 0x1D, 0x38, 0x4C, 0x02, 0x00, 0x00, 0x00, 0x30, 0x33 };
                    parameter = new byte[] { 0x37, 0x31                                                                   };
                    printerInfo = new byte[1];
                }
                else
                {
                    command = new byte[] { 0x1B, 0x1D, 0x38, 0x4C, 0x02, 0x00, 0x00, 0x00, 0x30, 0x30 };
                    parameter = new byte[] { 0x37, 0x30                                               };
                    printerInfo = new byte[1];
                }

                // QueryPrinterInfo receives the chosen command, the parameter and the one-byte
                // printerInfo buffer, and returns the reply bytes that are decoded below.
                byte[] response = QueryPrinterInfo(command, parameter, 0, printerInfo, false, false);
                string statusResult = System.Text.Encoding.ASCII.GetString(response);

                int result = default(int);
                // The reply is read as ASCII and must parse as an int: "1234" gives 1234, while
                // non-numeric text or an empty reply gives null.
                if (!int.TryParse(statusResult, out result))
                {
                    return null;
                }
                return result;
            }
            catch
            {
                // Any exception while querying or decoding also yields null, so callers cannot
                // tell a failed query from an unparsable reply.
                return null;
            }
        }
        #endregion

        #region ロゴ保存
        /// <summary>
        /// Stores the logo's scaled and dithered bitmap under a two-character key code and shows
        /// title on the progress bar; a key code of any other length returns false without sending.
        /// </summary>
        internal override bool StoreLogo(string keyCode, ILogo logo, string title)
        {
            if (keyCode.Length != 2)
            {
                return false;
            }

            int sendTimeout = 0;
            int receiveTimeout = 0;

            // USB connections whose port name starts with "USBPRN:" get 30 s to send and 15 s to
            // receive; every other connection gets 5 s and 30 s, the same pair the other methods
            // use.
            if (printerConnection.InterfaceType == InterfaceType.Usb && printerConnection.PortName.StartsWith("USBPRN:"))
            {
                sendTimeout = 1000 * 30;
                receiveTimeout = 1000 * 15;
            }
            else
            {
                sendTimeout = 1000 * 5;
                receiveTimeout = 1000 * 30;
            }

            // The store command is built as mono colour type from ScaledAndDitheredBitmap, with
            // the key code passed as its character array.
            byte[] storeCommand = StarCommandBuilder.BuildLogoStoreCommand2(logo.ScaledAndDitheredBitmap.Bitmap, keyCode.ToCharArray(), StarCommandBuilder.ColorType.Mono);

            return printerConnection.SendDataToPrinter(view.View, new byte[][] { storeCommand }, new int[] { sendTimeout, receiveTimeout }, ProgressBarStyle.Continuous, title);
        }
        #endregion
        #endregion
    }
}

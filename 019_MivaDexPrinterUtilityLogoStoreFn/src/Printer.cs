/*
 * Base class for the printer types. It holds the connection, the view and an IPort, manages the
 * port's lifetime, and implements the queries that read data back from the printer. Open must
 * succeed before any query runs: it gets the port from the StarIO factory and sets isOpened only
 * when the printer reports online, while Close clears the flag and releases the port. There are
 * two sending paths. Print, cut and subclass commands go through
 * printerConnection.SendDataToPrinter. Queries instead write their request with SendAllData on the
 * opened port, then poll ReadPort in QueryPrinterInfo until DoPatternMatch finds a header and
 * footer in the accumulated reply. The query helpers turn PortException and TimeoutException into
 * null, -1 or an empty string.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.StarIO;
using MivaDex.PrinterUtility.LogoStoreFn2.Properties;
using System.Threading;
using System.Linq;

using MivaDex.Helpers.CommandBuilders;
using MivaDex.Helpers.Imaging;
using MivaDex.StarCommandManager.CommandParser;
using System.Diagnostics;

namespace MivaDex.PrinterUtility.LogoStoreFn2
{
    internal abstract class Printer
    {
        /// <summary>
        /// Chooses which capacity GetPrinterCapacity requests and which reply header it then
        /// expects.
        /// </summary>
        internal enum PRINTER_CAPACITY_TYPE
        {
            TOTAL,
            UNUSED
        }

        /// <summary>
        /// Assigned by Open and used directly by SendAllData, QueryPrinterInfo and the mode-switch
        /// writes. It stays null until Open obtains a port.
        /// </summary>
        protected IPort port;
        protected IPrinterConnection printerConnection;
        protected ILogoStoreView view;

        internal abstract bool PrintBitmap(IBitmap bitmap);
        internal abstract bool PrintLogo(string keycode, bool isCut);
        internal abstract bool DeleteLogo(string KeyCode);
        internal abstract bool DeleteLogo(ICollection<string> keycodes);
        internal abstract bool DeleteAllLogo();
        internal abstract int? GetPrinterCapacity(PRINTER_CAPACITY_TYPE capacityType);
        internal abstract bool StoreLogo(string keyCode, ILogo logo, string title);

        /// <summary>
        /// The exact reply length GetCRC accepts between header and footer; any other length gives
        /// an empty string.
        /// </summary>
        private const int CrcLength = 4;
        /// <summary>
        /// Becomes true only at the end of a successful Open; a failed Open or Close sets it false.
        /// QueryPrinterInfo throws when it is false.
        /// </summary>
        protected bool isOpened;

        internal bool IsOpened
        {
            get { return this.isOpened; }
        }

        protected Printer(IPrinterConnection printerConnection, ILogoStoreView view)
        {
            this.printerConnection = printerConnection;
            this.view = view;
            this.isOpened = false;
        }
        /// <summary>
        /// Goes through printerConnection.SendDataToPrinter rather than the port field, and does
        /// not check isOpened.
        /// </summary>
        internal bool PrintAllLogo()
        {
            byte[] printAllLogo = { 0x1b, 0x1e, 0x4c, 0x00 };
            return printerConnection.SendDataToPrinter((IWin32Window)view.View, new byte[][] { printAllLogo }, new int[2], 5000, 30000, ProgressBarStyle.Continuous, Resources.String_ProgressBarTitle_PrintingLogo, true);
        }

        internal bool Cut()
        {
            byte[] cutCommand = { 0x1B, 0x64, 0x33 };
            return printerConnection.SendDataToPrinter((IWin32Window)view.View, new byte[][] { cutCommand }, new int[2], 5000, 30000, ProgressBarStyle.Continuous, Resources.String_ProgressBarTitle_PrintingLogo, true);
        }

        /// <summary>
        /// For each key code, appends one fixed byte block that embeds the two key characters
        /// twice. The whole buffer is then sent with cutCommand as a second block. Each key code
        /// needs at least two characters, or chArray[1] throws IndexOutOfRangeException; any
        /// characters after the second are ignored. An empty array sends an empty first block
        /// followed by the cut.
        /// </summary>
        internal bool PrintLogo(string[] storedKeyCode)
        {
            ArrayList printLogoCommand = new ArrayList();

            foreach (string keyCode in storedKeyCode)
            {
                char[] chArray = keyCode.ToCharArray();

                byte[] print = { 0x2D, 0x2D, 0x2D, 0x20, 0x4C, 0x4F, 0x47, 0x4F, 0x20, (byte)chArray[0], (byte)chArray[1], 0x20, 0x2D, 0x2D, 0x2D, 0x0A,
                                  0x1B, 0x1D, 0x38, 0x4C, 0x06, 0x00, 0x00, 0x00, 0x30, 0x45, (byte)chArray[0], (byte)chArray[1],
                                  0x01, 0x01, 0x0A };
                printLogoCommand.AddRange(print);
            }
            byte[] print_all = new Byte[printLogoCommand.Count];
            // The ArrayList holds boxed bytes, and ToArray(typeof(byte)) unboxes them into the
            // byte[] that is sent.
            print_all = (byte[])printLogoCommand.ToArray(typeof(byte));

            byte[] cutCommand = { 0x1B, 0x64, 0x33 };
            return printerConnection.SendDataToPrinter((IWin32Window)view.View, new byte[][] { print_all, cutCommand }, new int[2], 5000, 30000, ProgressBarStyle.Continuous, Resources.String_ProgressBarTitle_PrintingLogo, true);
        }
        /// <summary>
        /// 対象データから対象パターンを検索する
        /// </summary>
        protected byte[] QueryPrinterInfo(
            byte[] request,                 // 送信データ, コマンド列はQueryCommandBuilderやCommandBuildersに内包
            byte[] header,                  // ヘッダ (レスポンスの中から　ヘッダ～フッタ の中のデータを返却する)
            int skipLength,                 // ヘッダから除外する文字数
            byte[] footer,                  // フッタ
            bool containHeaderAndFooter,    // 返却にヘッダとフッタを含めるか
            bool sleepBeforeReadPort = false)
        {
            // Throws PortException when the port is not open and TimeoutException when no matching
            // reply arrives; callers catch both. Sends the request once (wrapped in a doc pack
            // when the emulation allows), then appends every read to sourceData until the header
            // and footer match. The finally block stops the stopwatch on every exit path,
            // including exceptions.
            Stopwatch stopWatch = null;
            try
            {
                // ポートオープン失敗
                if (!isOpened)
                {
                    throw new PortException("Open() Failure.");
                }

                // 値を返却したデータ(ポートからのレスポンスデータ)
                byte[] returnValue;

                // PackingInfo,PackingDataコマンドのように、内包データが0xFF等の特殊文字を含む場合にプリンタ側でのコマンド誤認識を
                // 防ぐため、DocPackでラップしたデータを送信する
                bool usePacking = PrinterEmulationEnumMapper.CanPack(printerConnection.PrinterEmulation);

                // データ送信
                SendAllData(request, usePacking);

                // GetAllStoredLogoKeyCode sets this flag, which adds a 300 ms pause between
                // writing the request and the first read.
                if (sleepBeforeReadPort)
                {
                    System.Threading.Thread.Sleep(300);
                }

                // レスポンスに付いているドキュメントパックを外した(アプリ側で扱う本来のレスポンスデータ)
                List<byte> sourceData = new List<byte>();

                // ヘッダーの開始位置
                int headerPosition = -1;

                // フッタの終了位置
                int footerPosition = -1;

                // 取得したデータ量
                uint len = 0;

                // 読み取り用のバッファ (データ取得量毎に配列を削り込んでパターンマッチしていくので、ここで大きな配列を確保しておく)
                byte[] receivedBuffer = new byte[1024];

                // 読み取りデータ数 (UT-4900対策, マッチング確認していくため1byteづつ読み込むようにする)
                uint bufferLength = (printerConnection.InterfaceType == InterfaceType.TCP || printerConnection.InterfaceType == InterfaceType.TCPIP) ? 1u : (uint)receivedBuffer.Length;

                // 受信待ち時間
                uint total = 0;

                // Starts only after the request has been sent, so the 20-second limits measure
                // just the wait for a reply.
                stopWatch = Stopwatch.StartNew();

                // Set after a Bluetooth read throws, so that the next pass sends the whole request
                // again before reading.
                var send_again = false;

                while (true)
                {
                    if (send_again)
                    {
                        // 再度送信する
                        SendAllData(request, usePacking);
                        send_again = false;
                    }

                    // 読み込み処理
                    if (printerConnection.InterfaceType == InterfaceType.Bluetooth)
                    {
                        // A failed Bluetooth read is not fatal. After 50 ms the request is resent
                        // and read again, until 20 seconds have passed since the first send; then
                        // TimeoutException is thrown.
                        try
                        {
                            len = port.ReadPort(ref receivedBuffer, 0, bufferLength);
                        }
                        catch (PortException)
                        {
                            if (stopWatch.ElapsedMilliseconds > 20 * 1000)
                            {
                                stopWatch.Stop();
                                throw new TimeoutException();
                            }

                            System.Threading.Thread.Sleep(50);
                            send_again = true;
                            continue;
                        }
                    }
                    else
                    {
                        len = port.ReadPort(ref receivedBuffer, 0, bufferLength);
                    }

                    // An empty read waits 50 ms and tries again. TCP and TCPIP connections give up
                    // after 20 seconds on the stopwatch. Other interfaces count empty reads in
                    // total and give up after 400, which is about 20 seconds of sleeps (400 × 50
                    // ms) plus read time.
                    if (len == 0)
                    {
                        System.Threading.Thread.Sleep(50);

                        // 受信データを待つ上限 to 20sec for slow printers
                        if (printerConnection.InterfaceType == InterfaceType.TCP || printerConnection.InterfaceType == InterfaceType.TCPIP)
                        {
                            if (stopWatch.ElapsedMilliseconds > 20 * 1000)
                            {
                                stopWatch.Stop();
                                throw new TimeoutException();
                            }
                        }
                        else
                        {
                            if (++total > 400)
                            {   // 読み込めなかった = SerialUSB、EpsonIoUを利用しないポートでWinUsbRawの読み取り失敗 = 無限ループ防止
                                stopWatch.Stop();
                                throw new TimeoutException();
                            }
                        }

                        continue;
                    }
                    else if (printerConnection.InterfaceType == InterfaceType.USB)
                    {
                        if (++total > 400)
                        {   // 初回の読み込みは成功するが、2回目以降の読み込みに失敗した (読み込みOKだが取得データ量が0だった = プリンタからの応答待ち)
                            stopWatch.Stop();
                            throw new TimeoutException();
                        }
                    }

                    // TCP、SerialEthno以外のOSでこの値は、読み取りサイズの1024で固定される => 配列の不要な領域切り捨て (TUSB3100の不具合により起きる事象)
                    byte[] resizeBuffer = new byte[1024];
                    // The read buffer is reused on every pass, so only its first len bytes belong
                    // to this read. Trimming the copy to len keeps stale bytes from earlier reads
                    // out of sourceData.
                    Array.Copy(receivedBuffer, resizeBuffer, 1024);
                    Array.Resize<byte>(ref resizeBuffer, (int)len);

                    // 取得したデータで、既存取得データを更新
                    sourceData.AddRange(resizeBuffer);

                    // プリンタから返却されるレスポンスデータのバイナリと、header・footerのバイナリのパターンマッチ
                    List<byte> targetHeader = new List<byte>(header);
                    // Matching runs over everything received so far, not just this read. A reply
                    // split across several reads (one byte at a time on TCP) therefore matches
                    // once it is complete.
                    List<byte> targetFooter = new List<byte>(footer);

                    // パターンマッチ成功
                    if (DoPatternMatch(sourceData, targetHeader, skipLength, targetFooter, out headerPosition, out footerPosition))
                    {
                        break;
                    }

                    // パターンマッチ失敗
                    if (printerConnection.PrinterModel == PrinterModel.POP_40)
                    {
                        if ((printerConnection.InterfaceType == InterfaceType.USB) || (printerConnection.InterfaceType == InterfaceType.Ethernet))
                        {
                            // For this model on USB or Ethernet, adds a 10 ms pause after each
                            // unmatched read.
                            System.Threading.Thread.Sleep(10); // POP-40対
                        }
                    }
                }

                stopWatch.Stop();

                if (containHeaderAndFooter)
                {
                    // Example: header at 5 with length 7 and footer at 20 with length 2. With
                    // header and footer, this returns 17 bytes from index 5; without them, it
                    // returns 8 bytes, indexes 12 to 19. skipLength only moves where the footer
                    // search begins, so skipped bytes stay in the result.
                    returnValue = sourceData.GetRange(headerPosition,
                                                      footerPosition + (int)footer.Length - headerPosition).ToArray();
                }
                else
                {
                    int getDataStartPosition = headerPosition + (int)header.Length;
                    int getDataLength = footerPosition - getDataStartPosition;

                    returnValue = sourceData.GetRange(getDataStartPosition,
                                                      getDataLength).ToArray();
                }

                return returnValue;
            }
            finally
            {
                if (stopWatch != null && stopWatch.IsRunning)
                {
                    stopWatch.Stop();
                }
            }
        }

        /// <summary>
        /// プリンタ内に保持しているLogoのキーコードを全て取得する
        /// </summary>
        /// <returns>キーコードのリスト</returns>
        internal string[] GetAllStoredLogoKeyCode()
        {
            try
            {
                // Returns null on PortException or TimeoutException. On an ESC_POS USB port named
                // "USBPRN:", one mode command is written before the query and another after it.
                // After a timeout, the restoring command is written again below.
                byte[] requestStoredLogoKeyCodeQuery = { 0x1b, 0x1d, 0x29, 0x4c, 0x03, 0x00, 0x32, 0x00, 0x00 };
                byte[] head = { 0x1b, 0x1d, 0x29, 0x4c, 0x03, 0x00, 0x32 };
                byte[] tail = { 0x0A, 0x00 };

                // ハイブリッド制御が有効である場合、コマンドモードを一時的に標準依頼にしたほうが良い。
                if (this.printerConnection.PrinterEmulation == PrinterEmulation.ESC_POS &&
                    this.printerConnection.InterfaceType == InterfaceType.USB &&
                   this.printerConnection.PortName.StartsWith("USBPRN:"))
                {
                    var setCommand = new Byte[] { 0x1B, 0x1E, 0x61, 0 }; // ｋコードデフォルト設定(低速モード) + ESCPOSコマンドモードに一時的に変更
                    port.WritePort(setCommand, 0, (uint)setCommand.Length);
                }

                // skipLength 2 keeps the footer search from matching in the two bytes right after
                // the header. Those two bytes still lead the result, so key codes are read from
                // index 2.
                byte[] getKeyCodeFull = this.QueryPrinterInfo(requestStoredLogoKeyCodeQuery, head, 2, tail, false, sleepBeforeReadPort: true);

                if (this.printerConnection.PrinterEmulation == PrinterEmulation.ESC_POS &&
                    this.printerConnection.InterfaceType == InterfaceType.USB &&
                   this.printerConnection.PortName.StartsWith("USBPRN:"))
                {
                    var setCommand = new Byte[] { 0x1B, 0x1E, 0x61, 3 }; // ハイブリッドコマンドモードを復帰
                    port.WritePort(setCommand, 0, (uint)setCommand.Length);
                }

                var list = new List<string>();

                // キーコードは2バイトで、Skip(2)して取得した下位2バイトから
                for (var j = 2; j < getKeyCodeFull.Length; j += 2)
                {
                    // 下位
                    string keyCodeLow = ((char)(getKeyCodeFull[j])).ToString() +
                      ((char)(getKeyCodeFull[j + 1])).ToString();
                    // Each byte pair from index 2 becomes a two-character key code. For example,
                    // two leading bytes followed by 'A','1','B','2' give "A1" and "B2". A result
                    // of only two bytes gives an empty array.
                    list.Add(keyCodeLow);
                }

                return list.ToArray();
            }
            catch (PortException)
            {   // OpenPort couldn't be executed.
                return null;
            }
            catch (TimeoutException)
            {   // OpenPort couldn't be executed.
            }

            // Reached only after a TimeoutException. It rewrites the restoring mode command,
            // ignoring PortException, and then returns null.
            try
            {
                // ハイブリッド制御が有効である場合、コマンドモードを一時的に標準依頼にしたほうが良い。
                if (this.printerConnection.PrinterEmulation == PrinterEmulation.ESC_POS &&
                    this.printerConnection.InterfaceType == InterfaceType.USB &&
                   this.printerConnection.PortName.StartsWith("USBPRN:"))
                {
                    var setCommand = new Byte[] { 0x1B, 0x1E, 0x61, 3 }; // ハイブリッドコマンドモードを復帰
                    this.port.WritePort(setCommand, 0, (uint)setCommand.Length);
                }
            }
            catch (PortException)
            {   // OpenPort couldn't be executed.
            }
            return null;
        }

        /// <summary>
        /// 指定したキーコードのLogoのデータを取得し、Bitmapを返す
        /// </summary>
        internal Bitmap GetStoredLogoData(string keycode)
        {
            // NVGraphicsDataLogoImageParser supplies both the request bytes for keycode and,
            // through Parse, the resulting Bitmap. A PortException from the mode-command writes
            // reaches the outer catch and returns null.
            try
            {
                // 送信データを取得
                NVGraphicsDataLogoImageParser parser = new NVGraphicsDataLogoImageParser();
                parser.KeyCode = keycode;
                byte[] request = parser.RequestCommands.ToArray();

                byte[] header = { 0x1b, 0x1d, 0x29, 0x4c, 0x03, 0x00, 0x33 };
                byte[] footer = { 0x0A, 0x00 };

                // ハイブリッド制御が有効である場合、コマンドモードを一時的に標準依頼にしたほうが良い。
                if (this.printerConnection.PrinterEmulation == PrinterEmulation.ESC_POS &&
                    this.printerConnection.InterfaceType == InterfaceType.USB &&
                   this.printerConnection.PortName.StartsWith("USBPRN:"))
                {
                    var setCommand = new Byte[] { 0x1B, 0x1E, 0x61, 0 }; // ｋコードデフォルト設定(低速モード) + ESCPOSコマンドモードに一時的に変更
                    port.WritePort(setCommand, 0, (uint)setCommand.Length);
                }

                try
                {
                    // Header and footer are kept in the bytes handed to the parser. This header is
                    // the one DoPatternMatch handles by length instead of a footer search.
                    byte[] getImageData = this.QueryPrinterInfo(request, header, 0, footer, true);
                    parser.Parse(getImageData, getImageData.Length);
                }
                catch (PortException)
                {   // OpenPort couldn't be executed.
                }
                catch (TimeoutException)
                {   // OpenPort couldn't be executed.
                }

                // ハイブリッド制御が有効である場合、コマンドモードを一時的に標準依頼にしたほうが良い。
                if (this.printerConnection.PrinterEmulation == PrinterEmulation.ESC_POS &&
                    this.printerConnection.InterfaceType == InterfaceType.USB &&
                   this.printerConnection.PortName.StartsWith("USBPRN:"))
                {
                    var setCommand = new Byte[] { 0x1B, 0x1E, 0x61, 3 }; // ハイブリッドコマンドモードを復帰
                    port.WritePort(setCommand, 0, (uint)setCommand.Length);
                }

                return parser.Bitmap;
            }
            catch (PortException)
            {   // OpenPort couldn't be executed.
                return null;
            }
            catch (TimeoutException)
            {   // OpenPort couldn't be executed.
            }

            try
            {
                // ハイブリッド制御が有効である場合、コマンドモードを一時的に標準依頼にしたほうが良い。
                if (this.printerConnection.PrinterEmulation == PrinterEmulation.ESC_POS &&
                    this.printerConnection.InterfaceType == InterfaceType.USB &&
                   this.printerConnection.PortName.StartsWith("USBPRN:"))
                {
                    var setCommand = new Byte[] { 0x1B, 0x1E, 0x61, 3 }; // ハイブリッドコマンドモードを復帰
                    this.port.WritePort(setCommand, 0, (uint)setCommand.Length);
                }
            }
            catch (PortException)
            {   // OpenPort couldn't be executed.
            }
            return null;
        }

        internal int GetLogoSize(string keyCode)
        {
            // keyCode needs at least two characters, or indexing throws before the try. isOpened
            // is not checked here, but a closed port makes QueryPrinterInfo throw PortException,
            // which becomes -1.
            byte[] request = { 0x1b, 0x1d, 0x29, 0x4c, 0x03, 0x00, 0x31, (byte)keyCode[0], (byte)keyCode[1] };
            byte[] header = { 0x1b, 0x1d, 0x29, 0x4c, 0x03, 0x00, 0x31 };
            byte[] footer = { 0x0A, 0x00 };
            byte[] data;

            try
            {
                data = this.QueryPrinterInfo(request, header, 0, footer, false);
            }
            catch (PortException)
            {   // OpenPort couldn't be executed.
                return -1;
            }
            catch (TimeoutException)
            {   // OpenPort couldn't be executed.
                return -1;
            }

            string logoSize = string.Empty;

            // The bytes from index 2 onward are read as decimal text. For example, two leading
            // bytes then '1','0','2','4' give 1024; anything unparsable gives -1.
            for (int i = 2; i < data.Length; i++)
            {
                logoSize = logoSize + (char)data[i];
            }

            int result = 0;
            if (!int.TryParse(logoSize, out result))
            {
                return -1;
            }

            return result;
        }

        internal string GetCRC(string keyCode)
        {
            try
            {
                // ポートオープン済みでなければ、返却
                if (!this.isOpened)
                {
                    // Unlike GetLogoSize, a closed port is reported before any request is built.
                    return string.Empty;
                }

                byte[] request = new byte[] { 0x1B, 0x1D, 0x29, 0x4C, 0x03, 0x00, 0x30, (byte)keyCode[0], (byte)keyCode[1] };
                // The header includes the two key bytes, so only a reply for this same key code
                // can match.
                byte[] header = new byte[] { 0x1B, 0x1D, 0x29, 0x4C, 0x03, 0x00, 0x30, (byte)keyCode[0], (byte)keyCode[1] };
                byte[] footer = new byte[] { 0x0A, 0x00 };     // 終了= 改行

                byte[] data = this.QueryPrinterInfo(request, header, 0, footer, false);

                // CRCは4バイト
                if (data.Length != CrcLength)
                {
                    return string.Empty;
                }

                // 取得した値を返却
                return new string(new char[] { (char)data[0], (char)data[1], (char)data[2], (char)data[3] });
            }
            catch (PortException)
            {   // OpenPort couldn't be executed.
                return string.Empty;
            }
            catch (TimeoutException)
            {   // OpenPort couldn't be executed.
                return string.Empty;
            }
        }

        /// <summary>
        /// 対象データから対象パターンを検索する
        /// </summary>
        // note: ドキュメントパック、バリア＆エスケープ付きのレスポンスの場合、ヘッダの付近を検索するため
        // ヘッダよりも前の文字列に、バリアなしを通知するマジックナンバーパターンが発生している等の理由で
        // 誤認を誘発することがあり、QueryPrinterInfoに全てのデータが集合する前に返答と誤認してしまうことがある。
        protected bool DoPatternMatch(List<byte> targetData,                    // 検索対象
                                    List<byte> header,                        // ヘッダ
                                    int skipLength,                           // ヘッダから除くデータ長
                                    List<byte> footer,                        // フッタ
                                    out int headerPos,                        // QueryPrinterInfoに返答する先頭位置
                                    out int footerPos)                        // QueryPrinterInfoに返答する終端位置
        {
            // Takes the first occurrence of header. It then either checks a length derived from
            // the image-data fields or searches for the first footer after the header plus
            // skipLength. On success, footerPos points at the start of the footer; on failure,
            // both positions are -1.
            headerPos = -1;
            footerPos = -1;

            if (targetData == null || header == null || footer == null)
            {
                return false;
            }

            if (targetData.Count == 0 || header.Count == 0 || footer.Count == 0)
            {
                return false;
            }

            // The buffer is still too short to hold the header or footer; QueryPrinterInfo just
            // keeps reading.
            if (targetData.Count < header.Count || targetData.Count < footer.Count)
            {
                return false;
            }

            // ドキュメントパックの中まで検索する
            for (int i = 0; i < targetData.Count - header.Count + 1; i++)
            {
                List<byte> targetDataPart = targetData.GetRange(i, header.Count);
                if (this.CompareList(targetDataPart, header))
                {
                    headerPos = i;
                    break;
                }
            }
            // 検索文字列の先頭の検索に失敗した
            if (headerPos == -1)
            {
                return false;
            }

            // For replies that begin with the image-data header (the header GetStoredLogoData
            // passes), the end is computed from the width and height fields instead of being
            // searched for.
            if (this.CompareList(targetData.Skip(headerPos).Take(7).ToList(), new byte[] { 0x1B, 0x1D, 0x29, 0x4C, 0x03, 0x00, 0x33 }.ToList()))
            {
                // At least 15 bytes counted from the header must be present before the width and
                // height bytes at offsets 10 to 13 are read.
                if (targetData.Count - headerPos < (10 + 3 + 2))
                {
                    return false;
                }

                // Width and height are 16-bit little-endian values; each row takes whole bytes.
                // Example: width 100, height 50 gives 13 × 50 = 650 bytes, plus 14 for the header
                // through the height and 2 for the footer, 666 in all, counted from the header.
                int gdhXWidth = targetData[10 + headerPos] + (targetData[11 + headerPos] << 8);
                int gdhYWidth = targetData[12 + headerPos] + (targetData[13 + headerPos] << 8);

                int expectImageDataLength = headerPos + (12 + 2) + ((gdhXWidth + 7) >> 3) * gdhYWidth + footer.Count;

                // Fewer bytes than the computed total means the image is still arriving, so
                // QueryPrinterInfo reads again.
                if (targetData.Count < expectImageDataLength)
                {
                    return false;
                }

                // The footer is taken as the final footer.Count bytes of the buffer. It is then
                // tested against fixed 0x0A, 0x00, which matches the footer GetStoredLogoData
                // passes.
                footerPos = targetData.Count - footer.Count;

                if ((targetData[footerPos] == 0x0A) && (targetData[footerPos + 1] == 0x00))
                {
                    // パターンマッチ成功
                    return true;
                }
                else
                {
                    // パターンマッチ失敗
                    return false;
                }
            }

            // 終端の検索
            for (int i = headerPos + header.Count + skipLength; i < targetData.Count - footer.Count + 1; i++)
            {
                // The search starts skipLength bytes past the header's end, so bytes in that gap
                // are never taken as the footer.
                List<byte> targetDataPart = targetData.GetRange(i, footer.Count);
                if (this.CompareList(targetDataPart, footer))
                {
                    footerPos = i;
                    break;
                }
            }
            // 終端文字列の検索に失敗した
            if (footerPos == -1)
            {
                // A header with no footer after it resets headerPos as well, so the caller sees
                // both positions at -1.
                headerPos = -1;
                return false;
            }

            // パターンマッチ成功
            return true;
        }

        /// <summary>
        /// Element-wise equality of two byte lists. Returns false when either list is null or the
        /// counts differ.
        /// </summary>
        private bool CompareList(List<byte> obj1, List<byte> obj2)
        {
            if (obj1 == null)
            {
                return false;
            }
            if (obj2 == null)
            {
                return false;
            }
            if (obj1.Count != obj2.Count)
            {
                return false;
            }

            bool result = true;

            for (int i = 0; i < obj1.Count; i++)
            {
                if (obj1[i] != obj2[i])
                {
                    result = false;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// ポートオープン
        /// </summary>
        internal bool Open()
        {
            // Calling Open twice without Close throws InvalidOperationException. A null port, an
            // offline status (the port is released first) or a PortException during open or the
            // status check all leave isOpened false and return false.
            if (this.isOpened == true)
            {
                throw new InvalidOperationException("Port is already opened.");
            }
            try
            {
                // The port name and settings come from the connection; 5000 is passed as the
                // factory's timeout argument.
                port = StarIO.Factory.I.GetPort(printerConnection.PortName, printerConnection.PortSettings, 5000);
                if (port == null)
                {
                    this.isOpened = false;
                    return false;
                }
                else if (!port.GetOnlineStatus())
                {
                    StarIO.Factory.I.ReleasePort(this.port);
                    this.isOpened = false;
                    return false;
                }
            }
            catch (PortException)
            {   // オープン時、ステータス取得時にエラーが発生していたらポートクローズする
                this.isOpened = false;
                return false;
            }
            this.isOpened = true;
            return true;
        }

        /// <summary>
        /// ポートクローズ
        /// </summary>
        internal void Close()
        {
            // The flag is cleared before the release, so the object counts as closed even when
            // ReleasePort throws PortException, which is ignored.
            this.isOpened = false;

            if (port == null)
            {
                return;
            }

            try
            {
                StarIO.Factory.I.ReleasePort(this.port);
            }
            catch (PortException)
            {   // 強制的にClosePortされるので、エラーは未処理とする
            }
        }

        /// <summary>
        /// Throws InvalidOperationException when no port has been obtained. When canPack is true,
        /// data is wrapped with DocPackage.MakeDocPack. The loop handles WritePort accepting fewer
        /// bytes than asked: index advances by each returned count. For example, 100 bytes written
        /// as 64 and then 36 finish in two calls. A write that returns zero throws PortException,
        /// so the loop cannot spin without progress.
        /// </summary>
        protected void SendAllData(byte[] data, bool canPack)
        {
            if (port == null)
            {
                throw new InvalidOperationException();
            }

            // 送信データをDocPackでラップする。
            byte[] dataToSend = (canPack ? DocPackage.MakeDocPack(data) : data);

            uint index = 0;
            while (index < dataToSend.Length)
            {
                uint len = port.WritePort(dataToSend, index, (uint)dataToSend.Length - index);
                if (len == 0)
                {
                    throw new PortException("WritePort Failure.");
                }
                index += len;
            }
        }
    }
}

/*
 * Drives the test-print dialog; the constructor wires two view events to this presenter and then
 * shows the dialog modally, so it returns only after the dialog closes. When the dialog is first
 * shown, a progress display is raised and a worker thread queues the load back onto the UI thread.
 * The load checks printer status, decides by printer model whether a logo preview and full cut are
 * offered, and reads the stored logo image for the selected key code. Pressing Print sends one
 * StarXpand job per copy with the chosen cuts, then a taken-sensor control command. The view,
 * connection and key code are fixed at construction and shared by every handler.
 */
using MivaDex.Helpers;
using MivaDex.Helpers.ProgressDisplay;
using MivaDex.Helpers.Threading;
using MivaDex.PrinterUtility.LogoStoreFn2.Properties;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.StarCommandManager;
using MivaDex.StarCommandManager.CommandParser;
using MivaDex.StarCommandManager.Command;
using MivaDex.VelvoRia.StarXpandCommand;
using MivaDex.VelvoRiaHelpers.StarPrinterWrapper;
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// テストプリントを行うViewと、そのModelの橋渡しを行う
    /// </summary>
    internal class TestPrintPresenter
    {
        #region コンストラクタ
        /// <summary>
        /// presenterのインスタンスを初期化する
        /// </summary>
        /// <param name="_view">Viewのインスタンス</param>
        /// <param name="_selectedKeyCode">印刷に使用するキーコード</param>
        /// <param name="_printerConnection">Modelのインスタンス</param>
        internal TestPrintPresenter(ITestPrintView _view, string _selectedKeyCode, IPrinterConnection _printerConnection)
        {
            view = _view;
            printerConnection = _printerConnection;
            selectedKeyCode = _selectedKeyCode;

            // Both handlers must be subscribed before ShowDialog, because the view raises the load
            // request from its Shown event during that call.
            view.SubscribePrintLogoRequestedEvent(new PrintLogoRequestedEventHandler(WhenPrintLogoRequested));
            view.SubscribeLoadPrintLogoViewRequestedEvent(new LoadPrintLogoViewRequestedEventHandler(WhenPrintLogoViewRequested));

            // Blocks until the dialog closes; all later work happens in the event handlers while
            // it is open.
            view.ShowDialog();
        }
        #endregion

        #region データメンバ
        /// <summary>
        /// Set once in the constructor and read by every handler; selectedKeyCode is used both to
        /// print and to load the preview image.
        /// </summary>
        private ITestPrintView view;
        private IPrinterConnection printerConnection;
        private string selectedKeyCode;
        #endregion

        #region イベントハンドラ

        #region プリントボタンが押された時に呼ばれるメソッド
        /// <summary>
        /// プリントボタンがクリックされたときに呼ばれるメソッド
        /// ボタンの非活性化を明示的に行う。
        /// 再度このメソッドが呼び出されるか
        /// 前回の印刷が終了するまでは、メソッドの実行はブロックされる
        /// </summary>
        private async void WhenPrintLogoRequested()
        {
            // This handler is async void, so exceptions must be caught here; any failure in
            // PrintAsync, such as a connection error or timeout, gets the same communication
            // warning.
            try
            {
                await PrintAsync();
            }
            catch (Exception)
            {
                view.ShowMessageBox(
                    Resources.String_CommProblem_CheckPrinter_TryAgain,
                    Resources.String_Warning,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// 印刷を実行する
        /// </summary>
        private async Task PrintAsync()
        {
            // PrintCount comes from the view's numeric control, limited to 1 to 50. lastPage marks
            // the copy that gets the end cut: for 3 copies, copies 0 and 1 use the page cut and
            // copy 2 the end cut; for 1 copy only the end cut applies.
            var count = view.PrintCount;
            var lastPage = count - 1;

            // プリンタを操作するIOの作成
            var starPrinter = MivaDex.VelvoRiaHelpers.StarPrinterWrapper.Factory.I.New_StarPrinterWrapper(printerConnection.PortName);

            // A fresh set of builders is created for each copy, so each copy is sent as its own
            // command with its own cut.
            for (int currentPageCount = 0; currentPageCount < count; currentPageCount++)
            {
                var xpandCommandBuilder = new StarXpandCommandBuilder();
                var documentBuilder = new DocumentBuilder();
                var printerBuilder = new PrinterBuilder();

                // キーコードでロゴ印刷
                printerBuilder.ActionPrintLogo(new MivaDex.VelvoRia.StarXpandCommand.Printer.LogoParameter(selectedKeyCode));

                // カット指定あり
                if (currentPageCount != lastPage)
                {
                    // Between copies, NoCut adds no cut action; any other choice is mapped by
                    // GetCutType.
                    if (view.PageCutAction != CutLogoAction.NoCut)
                    {
                        printerBuilder.ActionCut(GetCutType(view.PageCutAction));
                    }
                }
                // 一番最後の指定
                else
                {
                    // The last copy always gets a cut action, and a NoCut value here would become
                    // a partial cut through GetCutType.
                    printerBuilder.ActionCut(GetCutType(view.EndCutAction));
                }
                // Hold print is set to false explicitly for each document.
                documentBuilder.SettingHoldPrint(new MivaDex.VelvoRia.StarXpandCommand.Printer.HoldPrintParameter(false));
                documentBuilder.AddPrinter(printerBuilder);
                xpandCommandBuilder.AddDocument(documentBuilder);

                var commands = xpandCommandBuilder.GetCommand();
                // Each copy has a 10 s timeout and is awaited before the next is built, so copies
                // go out strictly in order.
                await starPrinter.PrintAsync(commands, 1000 * 10);

                // 複数枚印刷する場合
                if (printerConnection.PrinterModel == PrinterModel.Tsp100ivSk)
                {
                    // Only Tsp100ivSk waits an extra 3.5 s after each copy, including the last
                    // one.
                    await Task.Delay(3500);
                }
            }

            // お預かりセンサー制御指定
            var takenSensorControlCommand = TakenSensorCommand.CreateControl(TakenSensorControlType.DryContactOpen | TakenSensorControlType.BuzzerOn);
            // Sent once after every copy, with the DryContactOpen and BuzzerOn flags combined and
            // the same 10 s timeout.
            await starPrinter.PrintAsync(takenSensorControlCommand, 1000 * 10);
        }

        /// <summary>
        /// CUT指定を取得する
        /// </summary>
        private MivaDex.VelvoRia.StarXpandCommand.Printer.CutType GetCutType(CutLogoAction cutAction)
        {
            // Only FullCut maps to Full; PartialCut and NoCut both map to Partial.
            if (cutAction == CutLogoAction.FullCut)
            {
                return MivaDex.VelvoRia.StarXpandCommand.Printer.CutType.Full;
            }
            return MivaDex.VelvoRia.StarXpandCommand.Printer.CutType.Partial;
        }
        #endregion

        #region ロゴ印刷画面が表示される時に呼ばれるメソッド
        /// <summary>
        /// ロゴ印刷画面が表示される時に呼ばれるメソッド
        /// ロゴの読み込みを行いながら、
        /// プログレスダイアログを表示するためのスレッドを開始する。
        /// 時間のかかる処理を行っている間でも、
        /// 操作がブロックされないように、デリゲートを使用して別スレッドで実行させる。
        /// </summary>
        private void WhenPrintLogoViewRequested()
        {
            // The load has no measurable progress, so a marquee bar is used; the display is handed
            // to the worker so that LoadImageList can close it.
            IProgressDisplay progressDisplay = MivaDex.Helpers.ProgressDisplay.Factory.I.New_ProgressDisplay();
            progressDisplay.Title = Resources.String_Working;
            progressDisplay.Size = new System.Drawing.Size(200, 60);
            progressDisplay.Style = ProgressBarStyle.Marquee;
            progressDisplay.MarqueeAnimationSpeed = 20;

            // プログレスダイアログを表示するスレッドを開始
            var progress_thread = MivaDex.Helpers.Threading.Factory.I.New_Thread(new System.Threading.ParameterizedThreadStart(ReadingNVLogoInfoWorker));
            // The thread does no loading itself; it only queues LoadImageList onto the view's UI
            // thread with BeginInvoke, so the load starts once the UI thread is back in its
            // message loop.
            progress_thread.Start(progressDisplay);
            progressDisplay.Show(view.View);
        }

        /// <summary>
        /// Same signature as LoadImageList, so it can be passed to BeginInvoke with the progress
        /// display as its single argument.
        /// </summary>
        private delegate void UpdateLayoutDelegate(object parameter);
        
        /// <summary>
        /// メイン処理をコールする
        /// </summary>
        /// <param name="parameter">ProgressDisplayインスタンスを要素に持つObject</param>
        private void ReadingNVLogoInfoWorker(
           object parameter)
        {
            // メイン処理
            view.View.BeginInvoke((UpdateLayoutDelegate)LoadImageList, parameter);
        }

        /// <summary>
        /// プリンタからロゴ情報を読み取る
        /// </summary>
        /// <param name="parameter"></param>
        private async void LoadImageList(
            object parameter)
        {
            // プログレスダイアログ
            IProgressDisplay progressDisplay = (IProgressDisplay)parameter;

            // レイアウトロジックを一時停止
            view.View.SuspendLayout();

            // The no-preview message is hidden first and shown again only for models that cannot
            // read the logo back.
            view.IsVisibleNoPreviewImageMessage = false;

            try
            {
                // プリンター接続確認
                var status = await GetPrinterStatusAsync(printerConnection);
                // A status with an error is turned into an exception so it reaches the catch
                // below, which warns and closes the view.
                if (status.HasError)
                {
                    throw new Exception();
                }

                // ロゴデータ読み取りに対応していないプリンターの場合
                if (!IsSupportedNVGraphicsDataLogoImageCommand(printerConnection))
                {
                    // This early return resumes layout and closes the progress display itself,
                    // because it skips the calls at the end of the method.
                    view.IsVisibleNoPreviewImageMessage = true;
                    view.IsSupportedFullCut = IsSupportedFullCut(printerConnection);
                    view.View.ResumeLayout();
                    progressDisplay.Close();
                    return;
                }

                // フルカットに対応しているか
                view.IsSupportedFullCut = IsSupportedFullCut(printerConnection);

                // 登録されているロゴの画像情報を取得
                if (printerConnection.InterfaceType == InterfaceType.Bluetooth)
                {
                    // 画像リストを取得
                    Bitmap image = await GetRegisteredLogoImageAsync(printerConnection, selectedKeyCode);
                    // Bluetooth connections read the image asynchronously through the StarXpand
                    // wrapper and an NV graphics parser.
                    view.LogoImage = image;
                }
                else
                {
                    // 画像リストを取得
                    Bitmap image = GetRegisteredLogoImage(printerConnection, selectedKeyCode);
                    // Other interfaces read the image synchronously, still on the UI thread; when
                    // that read fails the result is null, which clears the picture box.
                    view.LogoImage = image;
                }
            }
            catch (Exception)
            {
                // After any failure the warning is shown and the dialog is closed, and execution
                // then still continues to ResumeLayout and the progress close below.
                view.ShowMessageBox(Resources.String_Could_not_load_logo_image,
                                    Resources.String_Warning,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                view.CloseView();
            }

            // レイアウトロジックを再開
            view.View.ResumeLayout();

            // プログレスダイアログを閉じる
            progressDisplay.Close();
        }

        /// <summary>
        /// プリンターのステータスを取得する
        /// </summary>
        /// <returns></returns>
        private async Task<VelvoRia.StarPrinterStatus> GetPrinterStatusAsync(IPrinterConnection printerConnection)
        {
            // プリンタを操作するIOの作成
            var starPrinter = MivaDex.VelvoRiaHelpers.StarPrinterWrapper.Factory.I.New_StarPrinterWrapper(printerConnection.PortName);
            // A new wrapper is created on the connection's port name for each status call.
            var printerStatusInfo = await starPrinter.GetStatusAsync();
            return printerStatusInfo;
        }

        /// <summary>
        /// キーコードの登録情報を取得する
        /// </summary>
        /// <param name="printerConnection">使用中のプリンタ接続オブジェクト</param>
        /// <returns>キーコードの情報 取得に失敗したら null</returns>
        private async Task<Bitmap> GetRegisteredLogoImageAsync(IPrinterConnection printerConnection, string keycode)
        {
            // プリンタを操作するIOの作成
            var starPrinter = MivaDex.VelvoRiaHelpers.StarPrinterWrapper.Factory.I.New_StarPrinterWrapper(printerConnection.PortName);
            var keyCodeLogoDataParser = new NVGraphicsDataLogoImageParser();
            // The parser gets the key code before the wrapper runs it, and its Bitmap is read once
            // the await completes.
            keyCodeLogoDataParser.KeyCode = keycode;

            await starPrinter.GetStarCommandParserAsync(keyCodeLogoDataParser, 1000 * 10);

            return keyCodeLogoDataParser.Bitmap;
        }

        /// <summary>
        /// キーコードの登録情報を取得する
        /// </summary>
        /// <param name="printerConnection">使用中のプリンタ接続オブジェクト</param>
        /// <returns>キーコードの情報 取得に失敗したら null</returns>
        private Bitmap GetRegisteredLogoImage(IPrinterConnection printerConnection, string keycode)
        {
            // Created through Factory.I with a null view; the connection is opened only if it is
            // not already open.
            Printer printer = Factory.I.New_Printer(printerConnection, null);
            Bitmap image = null;
            // Any exception from opening or reading is swallowed and image stays null; the finally
            // block closes the printer in every case, whether or not this method opened it.
            try
            {
                // プリンターとの接続を確立
                if (!printer.IsOpened)
                {
                    printer.Open();
                }

                image = printer.GetStoredLogoData(keycode);
            }
            catch (Exception)
            {
                // 何もしない
            }
            finally
            {
                // プリンターとの接続を解放する
                printer.Close();
            }
            return image;
        }

        /// <summary>
        /// nvGraphicsデータ読み出し対応ならtrue
        /// </summary>
        /// <param name="printerConnection"></param>
        /// <returns></returns>
        private bool IsSupportedNVGraphicsDataLogoImageCommand(IPrinterConnection printerConnection)
        {
            // Seven models can read a stored logo image back; any other model, Tsp100ivSk
            // included, gets the no-preview message.
            if(printerConnection.PrinterModel == PrinterModel.Mc_Print3 ||
               printerConnection.PrinterModel == PrinterModel.Mc_Print2 ||
               printerConnection.PrinterModel == PrinterModel.Mc_Print ||
               printerConnection.PrinterModel == PrinterModel.FVP10 ||
               printerConnection.PrinterModel == PrinterModel.FVP10W ||
               printerConnection.PrinterModel == PrinterModel.TUP900 ||
               printerConnection.PrinterModel == PrinterModel.TUP900W)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// フルカット対応の有無
        /// </summary>
        /// <param name="printerConnection"></param>
        /// <returns></returns>
        private bool IsSupportedFullCut(IPrinterConnection printerConnection)
        {
            // Four models allow full cut, a set that overlaps the read-back set without matching
            // it: Tsp100ivSk allows full cut but shows no preview, while FVP10 shows a preview but
            // has no full cut.
            if(printerConnection.PrinterModel == PrinterModel.Mc_Print3 ||
               printerConnection.PrinterModel == PrinterModel.Mc_Print2 ||
               printerConnection.PrinterModel == PrinterModel.TUP900 ||
               printerConnection.PrinterModel == PrinterModel.Tsp100ivSk)
            {
                return true;
            }

            return false;
        }
        #endregion

        #endregion
    }
}

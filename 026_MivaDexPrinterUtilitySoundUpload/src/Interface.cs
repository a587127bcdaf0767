using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.SoundUploadFn
{
    /// <summary>
    /// テストミュージック関連
    /// </summary>
    internal interface IAudition
    {
        /// <summary>
        /// 再生
        /// </summary>
        /// <param name="path">ファイルパス</param>
        RESULT Play(string path);

        /// <summary>
        /// 停止
        /// </summary>
        void Stop();
    }

    /// <summary>
    /// インスタンスを生成するファクトリー
    /// </summary>
    internal interface IFactory
    {
        /// <summary>
        /// サウンドアップロードの View のインスタンス
        /// </summary>
        /// <returns>サウンドアップロードの View のインスタンス</returns>
        ISoundUploadFnView SoundUploadView();

        /// <summary>
        /// サウンドリストのインスタンス
        /// </summary>
        /// <returns>サウンドリストのインスタンス</returns>
        ISoundList New_SoundList();

        /// <summary>
        /// テストミュージックのインスタンス
        /// </summary>
        /// <returns>テストミュージックのインスタンス</returns>
        IAudition New_Audition();

        /// <summary>
        /// プリンタを制御するインスタンス
        /// </summary>
        /// <param name="printerConnection">プリンタと通信を行うインスタンス</param>
        /// <returns>プリンタを制御するインスタンス</returns>
        IPrinter New_Printer(MivaDex.PrinterUtility.PrinterUtilityFn.IPrinterConnection printerConnection);

        /// <summary>
        /// プログレスバー付きメッセージボックスのインスタンス
        /// </summary>
        /// <param name="view">プログレスバー付きメッセージボックスを表示する親フォームの View のインスタンス</param>
        /// <returns>プログレスバー付きメッセージボックスのインスタンス</returns>
        IProgressBox New_ProgressBox(ISoundUploadFnView view);

        /// <summary>
        /// サウンドアップロードプレゼンターのインスタンス
        /// </summary>
        /// <param name="view">サウンドアップロードの View のインスタンス</param>
        /// <param name="printerConnection">プリンタと通信を行うインスタンス</param>
        /// <param name="model">サウンドリストのインスタンス</param>
        void New_SoundUploadPresenter(ISoundUploadFnView view,
                                        MivaDex.PrinterUtility.PrinterUtilityFn.IPrinterConnection printerConnection,
                                        ISoundList model);
    }

    /// <summary>
    /// プリンタのクラス
    /// </summary>
    internal interface IPrinter
    {
        /// <summary>
        /// ボーレートを取得
        /// </summary>
        string Baudrate { get; }

        /// <summary>
        /// アップロード時間を取得
        /// </summary>
        string UploadTimeMin { get; }

        /// <summary>
        /// ADPCMサイズの取得、設定
        /// </summary>
        int MaxADPCMSize { get; set; }

        /// <summary>
        /// ADPCMの個数の取得、設定
        /// </summary>
        int MaxADPCMNum { get; set; }

        /// <summary>
        /// アップロード後にメモリー上に保存する音の数の取得、設定
        /// </summary>
        int PostUploadSoundNum { get; set; }

        /// <summary>
        /// 音をクリア
        /// </summary>
        bool ClearSounds();

        /// <summary>
        /// 指定された音のリストをプリンタにアップロード
        /// </summary>
        /// <param name="audioList">アップロードする音のリスト</param>
        bool UploadSounds(List<SoundData> audioList, out bool isChangedPrinterQueueName);

        /// <summary>
        /// ADPCM形式のデータを再生
        /// </summary>
        /// <param name="adpcmData">ADPCM形式のデータ</param>
        bool PlaySound(byte[] adpcmData);

        /// <summary>
        /// アップロード済みの番号を再生
        /// </summary>
        /// <param name="num">アップロード済みの番号</param>
        bool PlaySound(uint num);

        /// <summary>
        /// 再生停止
        /// </summary>
        void StopSound();

        /// <summary>
        /// デフォルトのスペックをセットする
        /// </summary>
        void SetDefaultSpec();

        /// <summary>
        /// スペックを取得する
        /// </summary>
        /// <param name="timeout_msec">プリンタから情報を受信するタイムアウト</param>
        /// <param name="type">取得する情報の種類</param>
        /// <returns>取得できたかどうかのフラグ</returns>
        bool QueryAudioSpec(int timeout_msec, PRINTER_INFO_TYPE type, out bool isChangedPrinterQueueName);

        /// <summary>
        /// アップロード用コマンドを作る
        /// </summary>
        byte[] CreateUploadingSoundCommand(List<SoundData> audioList);

        /// <summary>
        /// バイナリ数から再生時間を算出する
        /// </summary>
        /// <param name="dataSize_byte">ADPCM形式のバイナリデータ数[byte]</param>
        /// <returns>再生時間[sec]</returns>
        int CalcPlayTime(int dataSize_byte);
    }

    /// <summary>
    /// プログレスバー付きメッセージボックスのインターフェース
    /// </summary>
    internal interface IProgressBox
    {
        /// <summary>
        /// クライアントからの処理要求イベント
        /// </summary>
        event clientRequested ClientRequest;

        /// <summary>
        /// 表示
        /// </summary>
        void Show();
    }

    /// <summary>
    /// サウンドリストのインターフェース
    /// </summary>
    internal interface ISoundList
    {
        /// <summary>
        /// 音の数の取得、設定
        /// </summary>
        int MaxADPCMNum { get; set; }

        /// <summary>
        /// 最大容量の取得、設定
        /// </summary>
        int MaxADPCMSize { get; set; }

        /// <summary>
        /// 追加
        /// </summary>
        /// <param name="path">追加する wav ファイルのパス</param>
        RESULT Add(string path);

        /// <summary>
        /// 指定されたインデックスの位置に一つのアイテムを挿入
        /// </summary>
        /// <param name="index">アイテムを挿入するインデックス</param>
        /// <param name="path">挿入するファイル</param>
        RESULT Insert(int index, string path);

        /// <summary>
        /// 指定されたインデックスのアイテムを削除
        /// </summary>
        bool Remove(int index);

        /// <summary>
        /// クリア
        /// </summary>
        void Clear();

        /// <summary>
        /// 指定されたインデックスの 2 つのアイテムを交換
        /// </summary>
        /// <param name="index1">指定されたインデックスの 1 個目のアイテム</param>
        /// <param name="index2">指定されたインデックスの 2 個目のアイテム</param>
        bool Replace(int index1, int index2);

        /// <summary>
        /// 音のリストを変換を行うのに必要な残り時間を取得
        /// </summary>
        int GetRemainsSec();

        /// <summary>
        /// 音のリストを変換するのに必要な ADPCM サイズの合計で取得
        /// </summary>
        int GetAllAdpcmSize();

        /// <summary>
        /// 音のリストを配列化
        /// </summary>
        SoundData[] ToArray();

        /// <summary>
        /// 音のソース情報を取得
        /// </summary>
        /// <param name="index">指定したインデックスの項目</param>
        string GetSource(int index);

        /// <summary>
        /// 現在のリストに取り込む
        /// </summary>
        /// <param name="path">XML ファイルのパス</param>
        RESULT ImportSetting(string path, out string source);

        /// <summary>
        /// XML ファイルとして出力
        /// </summary>
        /// <param name="path">出力先のパス</param>
        RESULT ExportSetting(string[] wavPath, string path, out string source);

        /// <summary>
        /// バイナリファイルに出力
        /// </summary>
        /// <param name="path">出力先のパス</param>
        /// <param name="buffer">バイナリデータ</param>
        RESULT ExportCommand(string path, byte[] buffer);
    }

    /// <summary>
    /// サウンドアップロードの View のインターフェース
    /// </summary>
    internal interface ISoundUploadFnView
    {
        /// <summary>
        /// 親コントロールを取得
        /// </summary>
        Control View { get; }

        /// <summary>
        /// NumericUpDown の最大値をセット
        /// </summary>
        decimal MaxPostUploadSoundNum { set; }

        /// <summary>
        /// 選択された行を取得
        /// </summary>
        int SelectedIndex { get; set; }

        /// <summary>
        /// プリンタのスピーカを取得' true:あり、false:なし
        /// </summary>
        bool IsPrinterSpeaker { get; }

        /// <summary>
        /// フォームを操作可・不可にする
        /// </summary>
        bool IsFormEnable { set; }

        /// <summary>
        /// NumericUpDown の選択されている値を取得
        /// </summary>
        int SelectedPostUploadSoundNum { get; }

        /// <summary>
        /// 読み込み要求イベント
        /// </summary>
        event loadMainFormRequested loadMainFormReq;

        /// <summary>
        /// フォーム切り替え要求イベント
        /// </summary>
        event leaveMainFormRequested leaveMainFormReq;

        /// <summary>
        /// リストを 1 つずつ上に移動要求イベント
        /// </summary>
        event upItemRequested upItemReq;

        /// <summary>
        /// リストを 1 つずつ下に移動要求イベント
        /// </summary>
        event downItemRequested downItemReq;

        /// <summary>
        /// ドラッグイベント
        /// </summary>
        event dragEnterRequested dragEnterReq;

        /// <summary>
        /// ドロップイベント
        /// </summary>
        event dragDropRequested dragDropReq;

        /// <summary>
        /// キー押下イベント
        /// </summary>
        event keyDownRequested keyDownReq;

        /// <summary>
        /// アイテム追加要求イベント
        /// </summary>
        event addItemRequested addItemReq;

        /// <summary>
        /// 選択アイテム削除要求イベント
        /// </summary>
        event removeItemRequested removeItemReq;       

        /// <summary>
        /// ホスト側で再生をクリック時イベント
        /// </summary>
        event playOnHostRequested playOnHostReq;

        /// <summary>
        /// プリロード済み音の停止をクリック時イベント
        /// </summary>
        event stopPreStoredSoundRequested stopPreStoredSoundReq;

        /// <summary>
        /// エクスポート要求イベント
        /// </summary>
        event exportRequested exportReq;

        /// <summary>
        /// インポート要求イベント
        /// </summary>
        event importRequested importReq;

        /// <summary>
        /// プリロードされた音を再生時イベント
        /// </summary>
        event playStoredSoundRequested playStoredSoundReq;

        /// <summary>
        /// プリンター音の停止クリック時イベント
        /// </summary>
        event stopStoredSoundRequested stopStoredSoundReq;

        /// <summary>
        /// 全ての音を削除クリック時イベント
        /// </summary>
        event deleteAllSoundsRequested deleteAllSoundsReq;

        /// <summary>
        /// アップロード要求イベント
        /// </summary>
        event uploadRequested uploadReq;

        /// <summary>
        /// 選択されたアイテムのインデックスを取得
        /// </summary>
        /// <returns>インデックスのリスト</returns>
        List<int> GetSelectedIndices();

        /// <summary>
        /// 追加するファイルを選択するダイアログを表示
        /// </summary>
        /// <param name="filenames">ファイルリスト</param>
        bool ShowAddFileDialog(out List<string> filenames);

        /// <summary>
        /// アイテム追加の際にエラーが発生した時のダイアログを表示
        /// </summary>
        /// <param name="errorList">エラーのリスト</param>
        void ShowAddItemErrorDialog(List<ErrorInfo> errorList);

        /// <summary>
        /// インポートの際にファイルを選択するダイアログを表示
        /// </summary>
        /// <param name="filename">ファイル</param>
        /// <param name="filterIndex">フィルタの位置</param>
        bool ShowImportFileDialog(out string filename, out int filterIndex);

        /// <summary>
        /// エクスポートの際にファイルを入力するダイアログを表示
        /// </summary>
        /// <param name="filename">ファイル</param>
        /// <param name="filterIndex">フィルタの位置</param>
        bool ShowExportFileDialog(out string filename, out int filterIndex);

        /// <summary>
        /// メッセージダイアログを表示
        /// </summary>
        /// <param name="msg">メッセージ</param>
        /// <param name="caption">キャプション</param>
        /// <param name="buttons">ボタンの組み合わせ</param>
        /// <param name="icon">アイコン指定</param>
        DialogResult ShowMessage(String msg, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);

        /// <summary>
        /// リストを更新
        /// </summary>
        /// <param name="audioDataList">リスト更新を行うの音データのリスト</param>
        void RefreshList(SoundData[] audioDataList);

        /// <summary>
        /// フォームレイアウト指定
        /// </summary>
        void SetUIStatus();

        /// <summary>
        /// NumericUpDown のバリデーションイベント指定
        /// </summary>
        void SetNumericUpDownValidationEvent();

        /// <summary>
        /// サウンドをプリンタに送るのに必要な残り時間をラベルに表示
        /// </summary>
        /// <param name="totalSec">残り時間[sec].</param>
        void SetRestTime(int totalSec);
    }

    /// <summary>
    /// 取得する情報の種類を定義
    /// </summary>
    internal enum PRINTER_INFO_TYPE : byte
    {
        /// <summary>
        /// ADPCM サイズ[Byte]
        /// </summary>
        USER_AREA_SOUND_CAPACITY = 0x10,

        /// <summary>
        /// ADPCM 数
        /// </summary>
        USER_AREA_SOUND_NUMBER = 0x12,

        /// <summary>
        /// アップロード後にメモリ上に保存する音の数
        /// </summary>
        USER_AREA_POST_UPLOAD_SOUND_NUMBER = 0x13
    };

    /// <summary>
    /// 処理状態を表す
    /// </summary>
    internal enum RESULT
    {
        /// <summary>
        /// 成功
        /// </summary>
        OK,

        /// <summary>
        /// ヘッダー情報が解析できない不正なフォーマット
        /// </summary>
        HEADER_PARSE_ERROR,

        /// <summary>
        /// サポートされていないフォーマット
        /// </summary>
        UNSUPPORTED_FORMAT,

        /// <summary>
        /// サポートされていないサンプリングレート、規定のサンプリングレートに設定を変更してください。
        /// </summary>
        UNSUPPORTED_SAMPLING_RATE,

        /// <summary>
        /// サポートされていないサンプリングビット数、16bit に設定を変更してください。
        /// </summary>        
        UNSUPPORTED_BIT,

        /// <summary>
        /// サポートされていないチャンネル数。 Mono に設定を変更してください。
        /// </summary>
        UNSUPPORTED_CHANNEL,

        /// <summary>
        /// リストが最大数を超えているため追加できません。
        /// </summary>
        OVER_MAX_ITEM = 7,

        /// <summary>
        /// OpenFile が失敗
        /// </summary>
        WAV_OPEN_ERROR,

        /// <summary>
        /// ReadFile が失敗
        /// </summary>
        WAV_READ_ERROR,

        /// <summary>
        /// 予想外のエラー
        /// </summary>        
        UNEXPECTED_ERROR,

        /// <summary>
        /// プリンタの容量を超えているため処理できません。
        /// </summary>
        OVER_PRINTER_CAPACITY,

        /// <summary>
        /// 対象ファイルが存在しない
        /// </summary>        
        FILE_NOT_FOUND,

        /// <summary>
        /// フォルダが存在しない
        /// </summary>        
        DIRECTORY_NOT_FOUND,

        /// <summary>
        /// バイナリファイルの作成に失敗しました(GUI)
        /// </summary>
        EXPORT_BINARY_ERROR,

        /// <summary>
        /// XML ファイルの作成に失敗しました(GUI)
        /// </summary>
        EXPORT_XML_ERROR,

        /// <summary>
        /// XML ファイルの取り込みに失敗しました(GUI)
        /// </summary>
        IMPORT_XML_ERROR,

        /// <summary>
        /// 不正な XML ファイル(GUI)
        /// </summary>
        IMPORT_INVALID_XML
    };
}

namespace MivaDex.PrinterUtility.SoundUploadFn
{
    /// <summary>
    /// アイテム追加要求イベント
    /// </summary>
    internal delegate void addItemRequested();

    /// <summary>
    /// ファイル情報取得要求イベント
    /// </summary>
    internal delegate void clientRequested();

    /// <summary>
    /// 全ての音を削除クリック時イベント
    /// </summary>
    internal delegate void deleteAllSoundsRequested();

    /// <summary>
    /// リストを 1 つずつ下に移動要求イベント
    /// </summary>
    internal delegate void downItemRequested();

    /// <summary>
    /// ドロップイベント
    /// </summary>
    internal delegate void dragDropRequested(DragEventArgs e);

    /// <summary>
    /// ドラッグイベント
    /// </summary>
    internal delegate void dragEnterRequested(DragEventArgs e);

    /// <summary>
    /// エクスポート要求イベント
    /// </summary>
    internal delegate void exportRequested();

    /// <summary>
    /// インポート要求イベント
    /// </summary>
    internal delegate void importRequested();

    /// <summary>
    /// キー押下イベント
    /// </summary>
    internal delegate void keyDownRequested();

    /// <summary>
    /// フォーム切り替え要求イベント
    /// </summary>
    internal delegate void leaveMainFormRequested();

    /// <summary>
    /// 読み込み要求イベント
    /// </summary>
    internal delegate void loadMainFormRequested();

    /// <summary>
    /// ホスト側で再生をクリック時イベント
    /// </summary>
    internal delegate void playOnHostRequested();

    /// <summary>
    /// プリロードされた音を再生時イベント
    /// </summary>
    internal delegate void playStoredSoundRequested();

    /// <summary>
    /// 選択アイテム削除要求イベント
    /// </summary>
    internal delegate void removeItemRequested();

    /// <summary>
    /// プリロード済み音の停止をクリック時イベント
    /// </summary>
    internal delegate void stopPreStoredSoundRequested();

    /// <summary>
    /// プリンター音の停止クリック時イベント
    /// </summary>
    internal delegate void stopStoredSoundRequested();

    /// <summary>
    /// リストを 1 つずつ上に移動要求イベント
    /// </summary>
    internal delegate void upItemRequested();

    /// <summary>
    /// アップロード要求イベント
    /// </summary>
    internal delegate void uploadRequested();
}

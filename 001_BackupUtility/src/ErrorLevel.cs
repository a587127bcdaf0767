namespace BackupUtility
{
    /// <summary>
    /// エラー時のリターンコード
    /// </summary>
    public class ErrorLevel
    {
        /// <summary>
        /// 成功時、失敗時のリターンコード
        /// </summary>
        public enum Error
        {
            /// <summary>
            /// 成功時はこの値を返却する
            /// </summary>
            ERROR_SUCCESS = 0,

            /// <summary>
            /// 対象のバックアッププログラムが未登録
            /// </summary>
            ERROR_FILE_NOT_FOUND = 1,

            /// <summary>
            /// バックアップ先のディレクトリが未登録
            /// </summary>
            ERROR_PATH_NOT_FOUND = 2,

            /// <summary>
            /// 引数が規定外
            /// </summary>
            ERROR_INVALID_PARAMETER = 3,

            /// <summary>
            /// 不正な印刷先のプリンタを指定
            /// </summary>
            ERROR_INVALID_PRINTER_NAME = 4,

            /// <summary>
            /// ファイルの作成・更新に失敗・差し替え(※2)不許可
            /// </summary>
            ERROR_FILE_CANNOT_BE_CREATED = 5,

            /// <summary>
            /// 二重起動した
            /// </summary>
            ERROR_ALREADY_STARTED = 6,

            /// <summary>
            /// 差し替え確認ダイアログにて、キャンセルを押下
            /// </summary>
            ERROR_REPLACE_CANCEL = 7,

            /// <summary>
            /// デフォルト設定時にConfigの書き込みを失敗した
            /// </summary>
            ERROR_CANNOT_SAVE_BY_DEFAULT_SETTING = 8
        }
    }
}

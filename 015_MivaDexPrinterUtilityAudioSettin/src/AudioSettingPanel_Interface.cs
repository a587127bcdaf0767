namespace MivaDex.PrinterUtility.AudioSettingPanel
{
    /// <summary>
    /// サウンドのエリア情報を格納する。
    /// </summary>
    public enum SOUND_AREA : byte
    {
        /// <summary>
        /// デフォルトのエリア
        /// </summary>
        DEFAULT_AREA = 0,
        /// <summary>
        /// ユーザーエリア
        /// </summary>
        USER_AREA = 1,
    }

    /// <summary>
    /// IAudioSettingPanelを出すデリゲート
    /// </summary>
    delegate void ReviceParametersRequested();

    /// <summary>
    /// AudioSettingPanelで使うインターフェイス
    /// </summary>
    interface IAudioSettingPanel
    {
        /// <summary>
        /// サウンドパラメータ
        /// </summary>
        SoundParameters Parameter { get; set; }

        /// <summary>
        /// AudioSettingPanelからの取得処理を要求
        /// </summary>
        event ReviceParametersRequested ReviceParametersReq;
    }
}

/*
 * Presenter that keeps the panel's combo text normalized: its constructor subscribes to the view's
 * ReviceParametersReq, and each time the event fires it reads Parameter and writes it straight
 * back.
 */
namespace MivaDex.PrinterUtility.AudioSettingPanel
{
    /// <summary>
    /// AudioSetingPanelのプレゼンターのクラス。
    /// </summary>
    class AudioSettingPresenter
    {
        IAudioSettingPanel view;

        /// <summary>
        /// 引数で渡されたIAudioSettingPanelを扱うプレゼンターを生成する。
        /// </summary>
        /// <param name="view">対象になるIAudioSettingPanel</param>
        public AudioSettingPresenter(IAudioSettingPanel view)
        {
            this.view = view;

            //AudioSettingPanelのコンボボックスから離れた時のイベント
            view.ReviceParametersReq += new ReviceParametersRequested(ReviceParameters);
        }

        /// <summary>
        /// イベント発生時に実行
        /// </summary>
        private void ReviceParameters()
        {
            // Reading parses and clamps; writing redisplays the cleaned values.
            SoundParameters result = view.Parameter;
            view.Parameter = result;
        }
    }
}

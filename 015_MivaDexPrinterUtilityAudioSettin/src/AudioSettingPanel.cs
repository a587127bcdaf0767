/*
 * A WinForms user control that edits one event's sound settings: which sound (a default entry or
 * numbers 1 to 255), how many times it plays, its delay and its interval. Values go in through
 * SetParameters, which clamps them and shows them in the four combo boxes. They come out through
 * GetParameters, which parses the combo text and falls back to the stored default parameters.
 * Leaving any combo raises an event; the presenter built in InitializePanel handles it by reading
 * the parameters and writing them back, so free-typed text is redrawn in normalized form.
 * DefaultParameters must be set before GetParameters runs or any combo loses focus, because
 * GetParameters throws while it is null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using MivaDex.PrinterUtility.AudioSettingPanel.Properties;

namespace MivaDex.PrinterUtility.AudioSettingPanel
{
    /// <summary>
    /// AudioSettingPanelクラス
    /// </summary>
    public partial class AudioSettingPanel : UserControl,IAudioSettingPanel
    {   
        /// <summary>
        /// Fallback values for unparseable combo text in GetParameters and the target of
        /// ResetParameters; null until the DefaultParameters setter runs.
        /// </summary>
        private SoundParameters _defaultParameters;
        /// <summary>
        /// Holds the presenter that subscribes to this control's ReviceParametersReq; it is created
        /// once in InitializePanel.
        /// </summary>
        private AudioSettingPresenter presenter;

        /// <summary>
        /// 再生イベントデリゲート
        /// </summary>
        public delegate void PlayRequested();

        /// <summary>
        /// Backing delegate for PlayReq, raised only from buttonPlay_Click.
        /// </summary>
        private event PlayRequested _playReq;

        /// <summary>
        /// Backing delegate for the interface's ReviceParametersReq, raised from each combo's Leave
        /// handler.
        /// </summary>
        private event ReviceParametersRequested _reviceParametersReq;
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AudioSettingPanel()
        {
            InitializeComponent();
            // Must follow InitializeComponent, since it fills the combo boxes that the designer
            // creates.
            InitializePanel();
        }
                
        /// <summary>
        /// イベント名セット・取得プロパティ
        /// </summary>
        public string EventName
        {
            get { return labelEventName.Text; }
            set { labelEventName.Text = value; }
        }

        /// <summary>
        /// デフォルトサウンドが無効なので編集を禁止する
        /// </summary>
        public void SetDefaultSoundAsInvalid()
        {
            //[デフォルト]をコンボボックスから消す
            comboSound.Items.Remove(Resources.comboNoDefault);

            //デフォルトエリア無効をコンボボックスに追加
            comboSound.Items.Insert(0, Resources.comboInvalid);

            // If the default entry was there to remove, the list keeps 256 items, so index n still
            // shows sound number n; if the inserted text does not parse as a number, GetParameters
            // reports it as DEFAULT_AREA.
            comboSound.SelectedIndex = 0;
        }

        /// <summary>
        /// デフォルトサウンドのパラメータをセットする
        /// </summary>
        public SoundParameters DefaultParameters
        {
            // Stored by reference and not validated here; SetParameters later clamps its fields in
            // place when ResetParameters passes it in.
            set { _defaultParameters = value; }
        }

        /// <summary>
        /// 再生イベント
        /// </summary>
        public event PlayRequested PlayReq
        {
            add { this._playReq += value; }
            remove { this._playReq -= value; }
        }

        /// <summary>
        /// サウンドパラメータを初期値に戻す
        /// </summary>
        public void ResetParameters()
        {
            //デフォルトのパラメータが設定されていない場合
            if (_defaultParameters == null)
            {
                // Leaves the combos unchanged when no default has been given.
                return;
            }

            this.SetParameters(_defaultParameters);
        }

        /// <summary>
        /// サウンドパラメータをセットする
        /// </summary>
        public void SetParameters(SoundParameters soundParameters)
        {
            //デフォルト
            if (soundParameters.area == SOUND_AREA.DEFAULT_AREA)
            {
                // For the default area the sound number is left as given and not clamped; only the
                // combo index is set.
                comboSound.SelectedIndex = 0;
            }
            else
            {
                //サウンドオプションの値が不正な場合、有効な値に置き換える。
                soundParameters.no = GetValidValue(soundParameters.no, 1, 255);
            }
            // These clamps change the passed object itself, so the caller's SoundParameters
            // (including _defaultParameters via ResetParameters) holds the clamped values
            // afterwards. Example: count 70000 becomes 65535, and delay -2 becomes 0.
            soundParameters.count = GetValidValue(soundParameters.count, 0, 65535);
            soundParameters.delay = GetValidValue(soundParameters.delay, 0, 65535);
            soundParameters.interval = GetValidValue(soundParameters.interval, 0, 65535);

            //再生エリア
            comboSound.SelectedIndex = (soundParameters.area == SOUND_AREA.DEFAULT_AREA ? 0 : soundParameters.no);

            // A count of 65535 (UInt16.MaxValue, the top of the clamp range) is shown as the
            // endless entry; GetParameters maps that text back to 65535, so the value survives a
            // round trip.
            comboCount.Text = soundParameters.count >= UInt16.MaxValue ? Resources.comboCountEndless : soundParameters.count.ToString();
            comboDelay.Text = soundParameters.delay.ToString();
            comboInterval.Text = soundParameters.interval.ToString();
        }

        /// <summary>
        /// サウンドパラメータを返す
        /// </summary>
        public SoundParameters GetParameters()
        {
            // Because of this check, the Leave handlers also throw through the presenter when no
            // defaults have been set.
            if (_defaultParameters == null)
            {
                throw new Exception("Default Parameter is null.");
            }

            // copmo_soundの解析
            SOUND_AREA area = SOUND_AREA.USER_AREA;
            int no;
            // Any sound text that is not an integer, such as the default entry, means DEFAULT_AREA
            // with the default number. A typed number counts as USER_AREA and is not clamped here:
            // "300" yields no 300, which SetParameters clamps to 255 on write-back, and "0"
            // becomes 1.
            if (int.TryParse(comboSound.Text, out no) == false)
            {
                //文字列を数値しようできない（デフォルトの場合）
                area = SOUND_AREA.DEFAULT_AREA;
                no = _defaultParameters.no;
            }

            // cobo_counのパラメータ取得
            int count = 0;
            // The endless entry is matched by exact text before numeric parsing, since it is not a
            // number.
            if (comboCount.Text == Resources.comboCountEndless)
            {
                count = UInt16.MaxValue;
            }
            else
            {
                // Example: "abc" gives the default count, "-3" gives 0, and "70000" gives 65535.
                count = TryParseWrapper(comboCount.Text, 0, UInt16.MaxValue, _defaultParameters.count); 
            }

            //  combo_delayのパラメータ取得
            int delay = TryParseWrapper(comboDelay.Text, 0, UInt16.MaxValue, _defaultParameters.delay);

            //  combo_intervalのパラメータ取得
            int interval = TryParseWrapper(comboInterval.Text, 0, UInt16.MaxValue, _defaultParameters.interval);

            // Each call returns a new object; the sound number is not range-checked here.
            return new SoundParameters(area, no, count, delay, interval);
        }
        #region IAudioSettingPanelメンバ

        /// <summary>
        /// Explicit implementation, reachable only through IAudioSettingPanel, which is how the
        /// presenter reads and writes the values.
        /// </summary>
        SoundParameters IAudioSettingPanel.Parameter
        {
            get
            {
                return GetParameters();
            }
            set
            {
                SetParameters(value);
            }
        }

        event ReviceParametersRequested IAudioSettingPanel.ReviceParametersReq
        {
            add { this._reviceParametersReq += value; }
            remove { this._reviceParametersReq -= value; }
        }
        #endregion

        /// <summary>
        /// パネルの初期化
        /// </summary>
        private void InitializePanel()
        {
            // The presenter subscribes in its constructor, so the Leave handlers below have a
            // subscriber from the start.
            presenter = new AudioSettingPresenter(this);

            //comboSoundにデフォルトと1番から255番までを追加する
            comboSound.Items.Add(Resources.comboNoDefault);

            // Item index equals sound number because the default entry sits at index 0;
            // SetParameters relies on this when it uses no as SelectedIndex.
            for (int i = 1; i <= 255; i++)
            {
                comboSound.Items.Add(i.ToString());
            }
            //再生回数
            comboCount.Items.AddRange(new object[] { "1", "2", "3", "4", "5", Resources.comboCountEndless });

            //再生間隔
            comboInterval.Items.AddRange(new object[] { "0", "5", "10", "15", "20", "30" });

            //再生遅延
            comboDelay.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5" });

            //index部分はデフォルトに変更してもらう
            comboSound.SelectedIndex = 0;

            //count部分
            comboCount.SelectedIndex = 0;
            //interval部分
            comboInterval.SelectedIndex = 0;
            //delay部
            comboDelay.SelectedIndex = 1; 
        }

        /// <summary>
        /// 引数が指定された値範囲に収まるか見る。
        /// </summary>
        /// <param name="val">置き換えの対象の値、数値に変換できない場合はdefaultValが代入される。</param>
        /// <param name="min">置き換え対処がその値以下の場合は、minの値が代入される。</param>
        /// <param name="max">置き換え対処がその値以上の場合は、maxの値が代入される。</param>
        /// <param name="defaultVal">デフォルトの値</param>
        private int TryParseWrapper(string val, int min, int max, int defaultVal)
        {
            int result;
            // Unparseable text, including empty text, takes defaultVal, which is then clamped like
            // a parsed value.
            if(int.TryParse(val,out result)==false)
            {
                result = defaultVal;
            }
            // Bounds are inclusive; min is checked first, so if min were greater than max the
            // result would be max.
            if (result < min)
            {
                result = min;
            }
            if (result > max)
            {
                result = max;
            }
            return result;
        }
        
        /// <summary>
        /// edge2.parameterの値が正常な値が返るかを判定する。
        /// </summary>
        /// <param name="parameter">判定対象のedge2.parameterの値</param>
        /// <param name="min">edge2.parameterの値の最小値 。</param>
        /// <param name="max">edge2.parameterの値の最大値 。</param>
        private int GetValidValue(int parameter, int min, int max)
        {
            // Same clamp as TryParseWrapper without the parsing; SetParameters uses it for values
            // that are already integers.
            if (parameter < min)
            {
                parameter = min;
            }
            if (parameter > max)
            {
                parameter = max;
            }
            return parameter;
        }

        #region イベントハンドラ

        /// <summary>
        /// コンボソウンドから離れているとき
        /// 
        /// 値の取得をする前に全部のコンボ値を見て、おかしな値だった場合、
        /// GetParameter部分でデフォルトの値が有効になる。
        /// その結果は再描画するときに使われる。
        /// </summary>
        private void comboSound_Leave(object sender, EventArgs e)
        {
            // The subscriber (the presenter) then re-reads and rewrites all four combos, not only
            // this one.
            if (_reviceParametersReq != null)
            {
                _reviceParametersReq();
            }
        }
    
        /// <summary>
        /// コンボカウントから離れているとき
        /// 
        /// 値の取得をする前に全部のコンボ値を見て、おかしな値だった場合、
        /// GetParameter部分でデフォルトの値が有効になる。
        /// その結果は再描画するときに使われる。
        /// </summary>
        private void comboCount_Leave(object sender, EventArgs e)
        {
            // Same round trip as comboSound_Leave.
            if (_reviceParametersReq != null)
            {
                _reviceParametersReq();
            }
        }

        /// <summary>
        /// コンボインターバルから離れているとき
        /// 
        /// 値の取得をする前に全部のコンボ値を見て、おかしな値だった場合、
        /// GetParameter部分でデフォルトの値が有効になる。
        /// その結果は再描画するときに使われる。
        /// </summary>
        private void comboInterval_Leave(object sender, EventArgs e)
        {
            // Same round trip as comboSound_Leave.
            if (_reviceParametersReq != null)
            {
                _reviceParametersReq();
            }
        }

        /// <summary>
        /// コンボデレイから離れているとき
        /// 
        /// 値の取得をする前に全部のコンボ値を見て、おかしな値だった場合、
        /// GetParameter部分でデフォルトの値が有効になる。
        /// その結果は再描画するときに使われる。
        /// </summary>
        private void comboDelay_Leave(object sender, EventArgs e)
        {
            // Same round trip as comboSound_Leave.
            if (_reviceParametersReq != null)
            {
                _reviceParametersReq();
            }
        }

        /// <summary>
        /// ボタンプレイがクリックされた時実行される部分
        /// </summary>
        private void buttonPlay_Click(object sender, EventArgs e)
        {
            // Null when nothing has subscribed to PlayReq; the click then does nothing.
            if (_playReq != null)
            {
                _playReq();
            }
        }

        /// <summary>
        /// ボタンの有効がかわった時実行される部分
        /// </summary>
        private void buttonPlay_EnabledChanged(object sender, EventArgs e)
        {
            // White pixels of the chosen image are made transparent before it becomes the button
            // background.
            Bitmap play = buttonPlay.Enabled ? Resources.play : Resources.play_disable;
            play.MakeTransparent(Color.White);
            buttonPlay.BackgroundImage = play;
        }

        /// <summary>
        /// コンボデレイロケーションが変更したときの描画の崩れを修正する。
        /// </summary>
        private void comboDelay_LocationChanged(object sender, EventArgs e)
        {
            // Select(0, 0) puts the caret at the start with no selected text in each combo, so no
            // highlight is left in any of them after the move.
            comboSound.Select(0, 0);
            comboCount.Select(0, 0);
            comboDelay.Select(0, 0);
            comboInterval.Select(0, 0);
        }
        #endregion
    }

    /// <summary>
    /// サウンドのパラメータ情報。
    /// </summary>
    public class SoundParameters
    {
        /// <summary>
        /// Plain mutable holder; none of its setters validate, so ranges are enforced only by the
        /// panel.
        /// </summary>
        private SOUND_AREA _area;
        private int _no;
        private int _count;
        private int _delay;
        private int _interval;

        /// <summary>
        /// 指定されたパラメータでオブジェクトを初期化する
        /// </summary>
        /// <param name="area">サウンドエリア情報。</param>
        /// <param name="no">再生エリアNo。</param>
        /// <param name="count">再生回数。</param>
        /// <param name="delay">再生終了時から他の再生開始時までのディレイ。</param>
        /// <param name="interval">再生開始する間隔。</param>
        public SoundParameters(SOUND_AREA area, int no, int count, int delay, int interval)
        {
            this.area = area;
            this.no = no;
            this.count = count;
            this.delay = delay;
            this.interval = interval;
        }

        public SOUND_AREA area
        {
            get { return this._area; }
            set { this._area = value; }
        }
        public int no
        {
            get { return this._no; }
            set { this._no = value; }
        }
        public int count
        {
            get { return this._count; }
            set { this._count = value; }
        }
        public int delay
        {
            get { return this._delay; }
            set { this._delay = value; }
        }
        public int interval
        {
            get { return this._interval; }
            set { this._interval = value; }
        }
    }
}

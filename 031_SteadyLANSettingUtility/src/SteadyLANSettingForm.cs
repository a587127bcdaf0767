using System;
using System.Windows.Forms;
using MivaDex.StarIO;
namespace SteadyLANSettingUtility
{
    /// <summary>
    /// SteadyLAN設定UIイベントハンドラ定義
    /// Event handler definition for SteadyLAN setting form
    /// </summary>
    internal delegate void StoreSettingButtonClickedEventHandler();
    /// <summary>
    /// Like the other setting-form delegates, this takes no arguments. The handler reads
    /// CurrentPortInfo, CurrentModelName and the check-state properties itself.
    /// </summary>
    internal delegate void ReloadSettingButtonClickedEventHandler();
    /// <summary>
    /// The handler gets no printer details and must read CurrentPortInfo and CurrentModelName from
    /// the form.
    /// </summary>
    internal delegate void SteadyLANSettingFormLoadedEventHandler();
    /// <summary>
    /// ManualLinkVisited is set-only, so marking the link as visited goes one way. The form never
    /// reports that state back.
    /// </summary>
    internal delegate void ManualLinkClickedEventHandler();

    /// <summary>
    /// SteadyLAN設定UIコントローラーイベント受け口定義
    /// The Event Inlet for the SteadyLAN setting UI controller
    /// </summary>
    internal interface ISteadyLANSettingForm
    {
        /// <summary>
        /// Formのイベントの受付登録
        /// Accepting event to form
        /// </summary>
        void SubscribeStoreSettingButtonClickedEvent(StoreSettingButtonClickedEventHandler handler);
        /// <summary>
        /// Formのイベントの受付登録
        /// Accepting event to form
        /// </summary>
        void SubscribeReloadSettingButtonClickedEvent(ReloadSettingButtonClickedEventHandler handler);
        /// <summary>
        /// Formのイベントの受付登録
        /// Accepting event to form
        /// </summary>
        void SubscribeSteadyLANSettingFormLoadedEvent(SteadyLANSettingFormLoadedEventHandler handler);
        /// <summary>
        /// Formのイベントの受付登録
        /// Accepting event to form
        /// </summary>
        void SubscribeManualLinkClickedEvent(ManualLinkClickedEventHandler handler);
        /// <summary>
        /// SteadyLAN設定FormのiOS用SteadyLANのチェック状態を設定/取得
        /// Set / Get check of SteadyLAN for iOS of SteadyLAN setting Form
        /// </summary>
        bool iOSSteadyLANChecked { get; set; }
        /// <summary>
        /// SteadyLAN設定FormのAndroid用SteadyLANのチェック状態を設定/取得
        /// Set / Get SteadyLAN check status for Android of SteadyLAN setting Form
        /// </summary>
        bool AndroidSteadyLANChecked { get; set; }
        /// <summary>
        /// SteadyLAN設定FormのWindows用SteadyLANのチェック状態を設定/取得
        /// Set / Get the SteadyLAN check state for Windows of SteadyLAN setting Form
        /// </summary>
        bool WindowsSteadyLANChecked { get; set; }
        /// <summary>
        /// SteadyLAN設定FormのiOS用SteadyLANのEnable状態を設定/取得
        /// Set / Get the Enable state of the SteadyLAN for iOS of the SteadyLAN setting Form
        /// </summary>
        bool iOSSteadyLANEnabled { get; set; }
        /// <summary>
        /// SteadyLAN設定FormのAndroid用SteadyLANのEnable状態を設定/取得
        /// Set / Get the Enable state of the SteadyLAN for Android of the SteadyLAN setting Form
        /// </summary>
        bool AndroidSteadyLANEnabled { get; set; }
        /// <summary>
        /// SteadyLAN設定FormのWindows用SteadyLANのEnable状態を設定/取得
        /// Set / Get the Enable status of SteadyLAN for the SteadyLAN setting Form for Windows
        /// </summary>
        bool WindowsSteadyLANEnabled { get; set; }
        /// <summary>
        /// SteadyLAN設定FormのiOSAndroidWindows用SteadyLANのEnable状態を設定/取得
        /// Set / Get the Enable status of SteadyLAN for SteadyLAN setting Form iOSAndroidWindows
        /// </summary>
        bool AllOsSteadyLANEnabled { get; set; }

        /// <summary>
        /// SteadyLAN設定Formの「OFF」ラジオボタンのチェック状態を設定/取得
        /// Set / Get the check status of the "OFF" radio button of the SteadyLAN setting Form
        /// </summary>
        bool SteadyLANDisableChecked { get; set; }
        /// <summary>
        /// SteadyLAN設定Formの「ON」ラジオボタンのチェック状態を設定/取得
        /// Set / Get the check status of the "ON" radio button of the SteadyLAN setting Form
        /// </summary>
        bool SteadyLANALLEnableChecked { get; set; }

        /// <summary>
        /// Manualのリンクが開かれたことを設定。
        /// Set that the Manual link has been visited.
        /// </summary>
        bool ManualLinkVisited { set; }

        /// <summary>
        /// Reports InvokeRequired for a single control, and callers treat it as the answer for the
        /// whole form. When it is true, the caller is off the thread that owns the controls. In
        /// that case, route the property writes below through Invoke rather than setting them
        /// directly.
        /// </summary>
        bool InvokeRequired_iOSEnableRadioButton { get; }

        /// <summary>
        /// SteadyLAN設定Formに現在の接続名を設定する。
        /// Sets the current connection name shown on the SteadyLAN Settings Form.
        /// </summary>
        string CurrentConnectionName { set; }

        /// <summary>
        /// SteadyLAN設定Formで選択されているPortInfoを返す。
        /// Return the PortInfo selected by the SteadyLAN Settings Form.
        /// </summary>
        PortInfo CurrentPortInfo { get; }

        /// <summary>
        /// SteadyLAN設定Formで選択されているModelNameを返す。
        /// Returns the Model Name selected in the SteadyLAN Settings Form.
        /// </summary>
        string CurrentModelName { get; }

        /// <summary>
        /// SteadyLAN設定Formを閉じる
        /// Close SteadyLAN setting Form
        /// </summary>
        void Close();

        /// <summary>
        /// Runs the given delegate through the form so that UI updates from another thread reach
        /// the controls. Returns nothing, so any result has to be stored by the delegate itself.
        /// </summary>
        void Invoke(Delegate method);
    }
}

namespace SteadyLANSettingUtility
{
    /// <summary>
    /// The SteadyLAN setting of one printer: OFF, ON (all OS) or one OS, with the buttons that
    /// read the setting again and store the chosen one.
    /// </summary>
    internal partial class SteadyLANSettingForm : Form, ISteadyLANSettingForm
    {
        private readonly PortInfo portInfo;
        private readonly string modelName;

        public SteadyLANSettingForm(PortInfo portInfo, string modelName)
        {
            InitializeComponent();
            this.portInfo = portInfo;
            this.modelName = modelName;
            label_CurrentModelName.Text = modelName;
        }

        public void SubscribeStoreSettingButtonClickedEvent(StoreSettingButtonClickedEventHandler handler)
        {
            button_Store.Click += (sender, e) => handler();
        }

        public void SubscribeReloadSettingButtonClickedEvent(ReloadSettingButtonClickedEventHandler handler)
        {
            button_Reload.Click += (sender, e) => handler();
        }

        public void SubscribeSteadyLANSettingFormLoadedEvent(SteadyLANSettingFormLoadedEventHandler handler)
        {
            Load += (sender, e) => handler();
        }

        public void SubscribeManualLinkClickedEvent(ManualLinkClickedEventHandler handler)
        {
            linkLabel_Manual.LinkClicked += (sender, e) => handler();
        }

        public bool iOSSteadyLANChecked
        {
            get { return radioButton_iOS.Checked; }
            set { radioButton_iOS.Checked = value; }
        }

        public bool AndroidSteadyLANChecked
        {
            get { return radioButton_Android.Checked; }
            set { radioButton_Android.Checked = value; }
        }

        public bool WindowsSteadyLANChecked
        {
            get { return radioButton_Windows.Checked; }
            set { radioButton_Windows.Checked = value; }
        }

        public bool iOSSteadyLANEnabled
        {
            get { return radioButton_iOS.Enabled; }
            set { radioButton_iOS.Enabled = value; }
        }

        public bool AndroidSteadyLANEnabled
        {
            get { return radioButton_Android.Enabled; }
            set { radioButton_Android.Enabled = value; }
        }

        public bool WindowsSteadyLANEnabled
        {
            get { return radioButton_Windows.Enabled; }
            set { radioButton_Windows.Enabled = value; }
        }

        public bool AllOsSteadyLANEnabled
        {
            get { return radioButton_AllEnable.Enabled; }
            set { radioButton_AllEnable.Enabled = value; }
        }

        public bool SteadyLANDisableChecked
        {
            get { return radioButton_Disable.Checked; }
            set { radioButton_Disable.Checked = value; }
        }

        public bool SteadyLANALLEnableChecked
        {
            get { return radioButton_AllEnable.Checked; }
            set { radioButton_AllEnable.Checked = value; }
        }

        public bool ManualLinkVisited
        {
            set { linkLabel_Manual.LinkVisited = value; }
        }

        public bool InvokeRequired_iOSEnableRadioButton
        {
            get { return radioButton_iOS.InvokeRequired; }
        }

        public string CurrentConnectionName
        {
            set { label_CurrentConnectionName.Text = value; }
        }

        public PortInfo CurrentPortInfo
        {
            get { return portInfo; }
        }

        public string CurrentModelName
        {
            get { return modelName; }
        }

        void ISteadyLANSettingForm.Invoke(Delegate method)
        {
            Invoke(method);
        }
    }
}

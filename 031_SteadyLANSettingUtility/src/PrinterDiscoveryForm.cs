using System;
using System.Windows.Forms;
using MivaDex.StarIO;
namespace SteadyLANSettingUtility
{
    /// <summary>
    /// プリンタアクセスUIイベントハンドラ定義
    /// Event handler definition for printer discovery form
    /// </summary>
    internal delegate void PrinterDiscoveryFormShownEventHandler();
    /// <summary>
    /// Handlers for the discovery form take no arguments and return nothing. Whatever a handler
    /// needs, such as the focused printer row, is read back through the IPrinterDiscoveryForm
    /// properties.
    /// </summary>
    internal delegate void SteadyLANSettingButtonClickedEventHandler();
    /// <summary>
    /// A reload may be followed by ClearListViewItems and fresh AddDiscoverdPrinter calls, so an
    /// index read before the reload does not point at the same row afterwards.
    /// </summary>
    internal delegate void ReloadButtonClickedEventHandler();
    /// <summary>
    /// The selected index is not passed in. Read ListView_FocusedItem_Index when the event fires,
    /// and allow for no row being focused after the list is cleared.
    /// </summary>
    internal delegate void SelectedIndexChangedEventHandler();

    /// <summary>
    /// プリンタアクセスUIコントローラーイベント受け口定義
    /// The Event Inlet for the printer access UI controller
    /// </summary>
    internal interface IPrinterDiscoveryForm
    {
        /// <summary>
        /// Formのイベントの受付登録
        /// Accepting event to form
        /// </summary>
        void SubscribePrinterDiscoveryFormShownEvent(PrinterDiscoveryFormShownEventHandler handler);
        /// <summary>
        /// Formのイベントの受付登録
        /// Accepting event to form
        /// </summary>
        void SubscribeSteadyLANSettingButtonClickedEvent(SteadyLANSettingButtonClickedEventHandler handler);
        /// <summary>
        /// Formのイベントの受付登録
        /// Accepting event to form
        /// </summary>
        void SubscribeReloadButtonClickedEvent(ReloadButtonClickedEventHandler handler);
        /// <summary>
        /// Formのイベントの受付登録
        /// Accepting event to form
        /// </summary>
        void SubscribeSelectedIndexChangedEvent(SelectedIndexChangedEventHandler handler);

        /// <summary>
        /// プリンタ検索結果Formへのレポート(リスト表示の一行を登録)
        /// Report to form / printer discovery result form(Registering one line of list display)
        /// </summary>
        void AddDiscoverdPrinter(PortInfo printer, string modelName);
        /// <summary>
        /// プリンタ検索結果のFocusedItem取得及び設定
        /// Get and Setting FocusedItem of printer search results
        /// </summary>
        ListViewItem ListView_FocusedItem { get; set; }
        /// <summary>
        /// プリンタ検索結果のFocusedItemのIndex取得
        /// Get Index of FocusedItem in printer search results
        /// </summary>
        int ListView_FocusedItem_Index { get; }
        /// <summary>
        /// プリンタ検索結果の「設定」ボタンの有効/無効状態を設定
        /// Set Valid / Disable the "Setting" button of the printer search result
        /// </summary>
        bool SteadyLANSettingButton_Enabled { set; get; }

        /// <summary>
        /// プリンタ検索結果のプリンタモデル名を設定
        /// Set the printer model name in the printer search results
        /// </summary>
        string Label_SelectedPrinterModel { set; }

        /// <summary>
        /// ListViewItemをクリアする。
        /// Clear ListViewItem
        /// </summary>
        void ClearListViewItems();
    }
}

namespace SteadyLANSettingUtility
{
    /// <summary>
    /// The program's main window: the printers found by the search, with the buttons that reload
    /// the list and open the SteadyLAN setting of the focused printer.
    /// </summary>
    internal partial class PrinterDiscoveryForm : Form, IPrinterDiscoveryForm
    {
        public PrinterDiscoveryForm()
        {
            InitializeComponent();
        }

        public void SubscribePrinterDiscoveryFormShownEvent(PrinterDiscoveryFormShownEventHandler handler)
        {
            Shown += (sender, e) => handler();
        }

        public void SubscribeSteadyLANSettingButtonClickedEvent(SteadyLANSettingButtonClickedEventHandler handler)
        {
            button_SteadyLANSetting.Click += (sender, e) => handler();
        }

        public void SubscribeReloadButtonClickedEvent(ReloadButtonClickedEventHandler handler)
        {
            button_Reload.Click += (sender, e) => handler();
        }

        public void SubscribeSelectedIndexChangedEvent(SelectedIndexChangedEventHandler handler)
        {
            listView_Printers.SelectedIndexChanged += (sender, e) => handler();
        }

        public void AddDiscoverdPrinter(PortInfo printer, string modelName)
        {
            listView_Printers.Items.Add(new ListViewItem(new[] { modelName, printer.PortName }));
        }

        public ListViewItem ListView_FocusedItem
        {
            get { return listView_Printers.FocusedItem; }
            set { listView_Printers.FocusedItem = value; }
        }

        public int ListView_FocusedItem_Index
        {
            get { return listView_Printers.FocusedItem == null ? -1 : listView_Printers.FocusedItem.Index; }
        }

        public bool SteadyLANSettingButton_Enabled
        {
            get { return button_SteadyLANSetting.Enabled; }
            set { button_SteadyLANSetting.Enabled = value; }
        }

        public string Label_SelectedPrinterModel
        {
            set { label_SelectedPrinterModel.Text = value; }
        }

        public void ClearListViewItems()
        {
            listView_Printers.Items.Clear();
        }
    }
}

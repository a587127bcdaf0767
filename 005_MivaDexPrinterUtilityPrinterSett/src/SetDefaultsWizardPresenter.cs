/*
 * Runs the set-defaults wizard. It builds the selectable settings for the printer connection
 * through the factory, hands their controls to the view, and wires the OK and cancel buttons to
 * close the view. ShowView returns the view's dialog result with a copy of the settings.
 * NoShowViewSK1 returns OK with the same settings without showing anything. DisposeSettings
 * releases the factory, so any result should be taken before calling it.
 */
using System.Windows.Forms;

using MivaDex;
using MivaDex.PrinterUtility.PrinterUtilityFn;


namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    internal class SetDefaultsWizardPresenter
    {
        private IWin32Window parentWindow;
        private ISetDefaultsWizardView view;
        private IPrinterConnection applicationSettings;
        private ICommunicationFacade StarIOFacade;
        private SelectableSettingFactory settingFactory;

        public SetDefaultsWizardPresenter(IWin32Window _parentWindow,
                                          ISetDefaultsWizardView _view,
                                          IPrinterConnection _applicationSettings)
        {
            parentWindow = _parentWindow;
            view = _view;
            applicationSettings = _applicationSettings;

            StarIOFacade = Factory.I.New_StarIOFacade();

            // Built once per presenter; its controls go to the view below, and both result methods
            // read its settings list.
            settingFactory = Factory.I.New_SelectableSettingFactory(applicationSettings);

            // 各々実装されているフォームに対しイベント登録処理.
            view.SubScribeClickOkButtonRequestedEvent(
                new ClickOkButtonRequestedEventHandler(this.WhenClickOkButtonRequested));
            view.SubScribeClickCancelButtonRequestedEvent(
                new ClickCancelButtonRequestedEventHandler(this.WhenClickCancelButtonRequested));

            // Runs in the constructor, so the controls are already in the view when ShowView
            // displays it.
            view.PopulateSettings(((ISelectableSetttingFactory)settingFactory).SelectableSettings);
        }

        /// <summary>
        /// 外部から呼ばれるメソッド(interfaceに定義していない)
        /// </summary>
        public FunctionPresenter.DefaultSettingWizardResult ShowView()
        {
            // The settings array is copied at return time. Call this before DisposeSettings, which
            // empties the list and would leave the array empty.
            return new FunctionPresenter.DefaultSettingWizardResult(view.Show(parentWindow), ((ISelectableSetttingFactory)settingFactory).SelectableSettingList.ToArray());
        }

        /// <summary>
        /// SK1用ウィンドウを表示せずにリザルトのみを返す
        /// </summary>
        public FunctionPresenter.DefaultSettingWizardResult NoShowViewSK1()
        {
            // Returns OK without showing the view, so the settings come back as the factory built
            // them.
            return new FunctionPresenter.DefaultSettingWizardResult(DialogResult.OK, ((ISelectableSetttingFactory)settingFactory).SelectableSettingList.ToArray());
        }

        public void DisposeSettings()
        {
            // Disposes the views and presenters and clears the lists, so both result methods
            // return empty arrays afterwards.
            settingFactory.Dispose();
        }

        private void WhenClickOkButtonRequested()
        {
            // Both handlers only close the view; the OK or cancel outcome reaches the caller
            // through the return value of view.Show in ShowView.
            view.Close();
        }

        private void WhenClickCancelButtonRequested()
        {
            view.Close();
        }
    }
}

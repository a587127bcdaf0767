using System;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    internal class Factory : IFactory
    {
        // インスタンス生成をさせないよう private にしておく
        private Factory()
        {
        }

        // シングルトン
        public static IFactory I = new Factory();

        // New_FunctionPresenter returns nothing, so the presenter it made is kept for
        // GetParentPresenter.
        private FunctionPresenter parentPresenter;

        IFunctionView IFactory.New_FunctionView()
        {
            return new FunctionView();
        }

        IPrinterSettings IFactory.New_PrinterSettings(IPrinterConnection applicationSettings)
        {
            return new PrinterSettings(applicationSettings);
        }

        void IFactory.New_FunctionPresenter(IFunctionView view, IPrinterSettings printerSettings, IPrinterConnection applicationSettings)
        {
            parentPresenter = new FunctionPresenter(view, printerSettings, applicationSettings);
        }

        FunctionPresenter IFactory.GetParentPresenter()
        {
            return parentPresenter;
        }

        ISetDefaultsWizardView IFactory.New_SetDefaultsWizardView()
        {
            return new SetDefaultsWizardView();
        }

        SetDefaultsWizardPresenter IFactory.New_SetDefaultsWizardPresenter(IWin32Window parent, ISetDefaultsWizardView view, IPrinterConnection applicationSettings)
        {
            return new SetDefaultsWizardPresenter(parent, view, applicationSettings);
        }

        SelectableSettingFactory IFactory.New_SelectableSettingFactory(IPrinterConnection applicationSettings)
        {
            return new SelectableSettingFactory(applicationSettings);
        }

        ISettingView IFactory.New_SettingView()
        {
            return new SettingView();
        }

        IDisposable IFactory.New_SettingPresenter(ISettingView settingView, ISetting setting, CombinationInfo combinationInfo)
        {
            return new SettingPresenter(settingView, setting, combinationInfo);
        }

        ICommunicationFacade IFactory.New_StarIOFacade()
        {
            return new StarIOFacade();
        }

        ISupportEnvironment IFactory.New_SupportEnvironmentFactory(IPrinterConnection applicationSettings)
        {
            return new SupportEnvironment(applicationSettings);
        }
    }
}

/*
 * Creates the parts of the printer settings feature: views, presenters, the settings model, the
 * selectable setting factory, a StarIO communication facade and support-environment objects. Five
 * creators take the IPrinterConnection, so those parts are built for the connected printer.
 * New_FunctionPresenter returns nothing, and GetParentPresenter is the way to reach a
 * FunctionPresenter.
 */
using System;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    internal interface IFactory
    {
        IFunctionView New_FunctionView();

        IPrinterSettings New_PrinterSettings(
            IPrinterConnection applicationSettings);

        void New_FunctionPresenter(
            IFunctionView view,
            IPrinterSettings printerSettings,
            IPrinterConnection applicationSettings);

        FunctionPresenter GetParentPresenter();

        ISetDefaultsWizardView New_SetDefaultsWizardView();

        SetDefaultsWizardPresenter New_SetDefaultsWizardPresenter(
            IWin32Window parent,
            ISetDefaultsWizardView view,
            IPrinterConnection applicationSettings);

        SelectableSettingFactory New_SelectableSettingFactory(
            IPrinterConnection applicationSettings);

        ISettingView New_SettingView();

        /// <summary>
        /// Returned only as IDisposable, so the caller can do nothing with it but dispose it.
        /// </summary>
        IDisposable New_SettingPresenter(
            ISettingView settingView,
            ISetting setting,
            CombinationInfo combinationInfo);

        ICommunicationFacade New_StarIOFacade();

        ISupportEnvironment New_SupportEnvironmentFactory(
            IPrinterConnection applicationSettings);
    }
}

/*
 * Plugs the network settings page into the utility. Initialize rejects every model but the UC5 and
 * the DC5 with FunctionNotSupportedException. It then builds the view and its presenter through
 * Factory.I and keeps the view's control as Display. The other members give the host the icon,
 * title, description, help page, assembly version and display rank.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using MivaDex.PrinterUtility.NetworkSettingsFn;
using MivaDex.PrinterUtility.NetworkSettingsFn.Properties;

namespace MivaDex.PrinterUtility.PrinterUtilityFn
{
    /// <summary>
    /// Plug-in entry: the network settings page, for the UC5 and the DC5 only.
    /// </summary>
    public class NetworkSettingsFn : IPrinterUtilityFn
    {
        /// <summary>
        /// Stays null until Initialize gets past the model check.
        /// </summary>
        private Control display;

        void IPrinterUtilityFn.Initialize(IPrinterConnection printerConnection)
        {
            // NetworkSettingsModel accepts no other model.
            if (printerConnection.PrinterModel != PrinterModel.UC5 && printerConnection.PrinterModel != PrinterModel.DC5)
            {
                throw new FunctionNotSupportedException();
            }

            INetworkSettingsView view = Factory.I.New_NetworkSettingsView();
            Factory.I.New_NetworkSettingsPresenter(view, printerConnection);
            display = view.View;
        }

        Image IPrinterUtilityFn.Icon => Resources.Image_UtilityFnIcon;

        string IPrinterUtilityFn.Title => Resources.String_Plugin_Title;

        string IPrinterUtilityFn.Description => Resources.String_Plugin_Description;

        Control IPrinterUtilityFn.Display => display;

        string IPrinterUtilityFn.Help => "NetworkSettingsFn\\index.htm";

        Version IPrinterUtilityFn.Version => Assembly.GetExecutingAssembly().GetName().Version;

        int IPrinterUtilityFn.DisplayOrderRank => 140;
    }
}

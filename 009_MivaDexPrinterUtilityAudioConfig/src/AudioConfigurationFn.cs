/*
 * Plugs the audio configuration screen into the printer utility through IPrinterUtilityFn. The
 * host reads fixed metadata (title, description, help page, order rank, version) and calls
 * Initialize, which builds the view and its presenter and exposes the view's control as Display.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using MivaDex.PrinterUtility.PrinterUtilityFn;


namespace MivaDex.PrinterUtility.AudioConfigurationFn
{
    #region AudioConfigurationFn
    /// <summary>
    /// "Audio Configuration" Function
    /// </summary>
    public class AudioConfigurationFn : IPrinterUtilityFn
    {
        #region Private Valuable

            /// <summary>
            /// Stays null until Initialize succeeds, so Display returns null before that call or
            /// after a rejected model.
            /// </summary>
            private Control display;
        #endregion
        #region IPrinterUtilityFn

            string IPrinterUtilityFn.Description
            {
                get { return Properties.Resources.title_Description_AudioConfiguration; }
            }

            Control IPrinterUtilityFn.Display
            {
                get { return display; }
            }

            int IPrinterUtilityFn.DisplayOrderRank
            {
                get { return 170; }
            }

            string IPrinterUtilityFn.Help
            {
                get { return @"AudioConfigurationFn\index.htm"; }
            }

            Image IPrinterUtilityFn.Icon
            {
                get { return null; }
            }

            void IPrinterUtilityFn.Initialize(IPrinterConnection printerConnection)
            {
                // Any model other than TSP600II is refused with FunctionNotSupportedException
                // before a view or presenter is built.
                if (printerConnection.PrinterModel != PrinterModel.TSP600II)
                {
                    throw new FunctionNotSupportedException();
                }

                IAudioConfigurationFnView view = Factory.I.AudioConfigurationView();
                // The presenter is not kept here; it stays reachable through the handlers it
                // subscribes on the view.
                Factory.I.New_AudioConfigurationPresenter(view, printerConnection);
                display = view.View;
            }

            string IPrinterUtilityFn.Title
            {
                get { return Properties.Resources.title_AudioConfiguration; }
            }

            Version IPrinterUtilityFn.Version
            {
                get { return Assembly.GetExecutingAssembly().GetName().Version;}
            }
        #endregion
    }
    #endregion
}

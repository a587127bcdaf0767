/*
 * Hands out new views and presenters for the Windows printer queue page through IFactory, and
 * reports the operating system version from Environment.OSVersion.
 */
using System;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.WindowsPrinterQueueFn
{
    /// <summary>
    /// Creates the page's views and presenters; the single shared instance is I.
    /// </summary>
    internal class Factory : IFactory
    {
        private Factory()
        {
        }

        public static IFactory I = new Factory();

        IPrimaryView IFactory.New_PrimaryView()
        {
            return new PrimaryView();
        }

        /// <summary>
        /// The presenter is created from the three views and the connection settings, and is
        /// neither stored nor returned.
        /// </summary>
        void IFactory.New_PrimaryPresenter(IPrimaryView view, IPrinterListView printerListView, IInstallDriverView installDriverView, IPrinterConnection applicationSettings)
        {
            new PrimaryPresenter(view, printerListView, installDriverView, applicationSettings);
        }

        IPaperSizesView IFactory.New_PaperSizeView()
        {
            return new PaperSizeView();
        }

        IInstallDriverView IFactory.New_InstallDriverView()
        {
            return new InstallDriverView();
        }

        IPrinterListView IFactory.New_PrinterListView()
        {
            return new PrinterListView();
        }

        void IFactory.New_PaperSizePresenter(string printerName, IWin32Window parent)
        {
            new PaperSizePresenter(printerName, parent);
        }

        /// <summary>
        /// Because callers read the version through IFactory, another IFactory can hand back a
        /// different OperatingSystem.
        /// </summary>
        OperatingSystem IFactory.OSVersionProvider()
        {
            return Environment.OSVersion;
        }
    }
}

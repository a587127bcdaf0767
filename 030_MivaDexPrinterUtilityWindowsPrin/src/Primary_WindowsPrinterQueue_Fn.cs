/*
 * Declares the contracts shared by the queue feature: event delegate types, the install-driver and
 * paper size view interfaces, a form-description struct, and the factory interface that builds
 * views and presenters. The presenter raises nothing of its own; the views raise these delegates,
 * and the presenter reacts by calling view methods such as ShowDriverInstalledDisplay or AddForm.
 * New_PrimaryPresenter and New_PaperSizePresenter return nothing, so each presenter is reachable
 * only through the event handlers it attaches to the views it is given.
 */
using System;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;


namespace MivaDex.PrinterUtility.WindowsPrinterQueueFn
{
    internal struct FormInfo
    {
        public string name;
        public System.Drawing.Size size;
        public bool CanBeModified;
    }


    /// <summary>
    /// Height comes before width, the same order as IPaperSizesView.AddForm.
    /// </summary>
    public delegate void AddPaperSizeEventHandler(string paperSizeName, float height, float width);
    public delegate void DeletePaperSizeEventHandler(string paperSizeName);
    public delegate void FirstTimeEnteringFnEventHandler();

    /// <summary>
    /// The presenter switches the install-driver view's states with the two Show methods and hides
    /// it with InvisibleDisplay when the list is shown; its two events run the COM-settings and
    /// driver-install handlers.
    /// </summary>
    public interface IInstallDriverView
    {
        void ShowDriverInstalledDisplay(bool installed);
        void ShowComPortSettingsMismatchDisplay(bool mismatched);
        void InvisibleDisplay();

        Control View { get; }
        event ConfigureComSettingsEventHandler configureComSettingsEvent;
        event InstallDriverEventHandler installDriverEvent;
    }

    public delegate void AddPrinterToWindowsPrinterQueueEventHandler();

    public delegate void DeletePrinterFromWindowsPrinterQueueEventHandler(string name);

    /// <summary>
    /// The index passed here is later given back to RenamePrinterAtIndex to put the old label back.
    /// </summary>
    public delegate void BeforeEditInformationEventHandler(string name, int index);

    public delegate void ConfigureComSettingsEventHandler();

    internal interface IPaperSizesView
    {
        bool AddPaperSizeEnabled { set; get; }

        void Show(IWin32Window parent);
        void AddForm(string formName,float height,float width);
        void Clear();
        void ClearAddPaperSizes();
        void ShowMessageBox(string text,string caption,MessageBoxButtons buttons,MessageBoxIcon icon);

        event SavePaperSizeEventHandler savePaperSizeEvent;
        event AddPaperSizeEventHandler addPaperSizeEvent;
        event DeletePaperSizeEventHandler deletePaperSizeEvent;
        event paperSizeChangedEventHandler paperSizeChangedEvent;

    
    }

    /// <summary>
    /// Building a presenter adds its handlers to the views passed in, and those views' event
    /// delegates keep it alive.
    /// </summary>
    internal interface IFactory
    {
        IPrimaryView New_PrimaryView();
        void New_PrimaryPresenter(IPrimaryView view,IPrinterListView printerListView,IInstallDriverView installDriverView, IPrinterConnection applicationSettings);
        IPaperSizesView New_PaperSizeView();
        IInstallDriverView New_InstallDriverView();
        IPrinterListView New_PrinterListView();
        void New_PaperSizePresenter(string printerName,IWin32Window parent);
        OperatingSystem OSVersionProvider();
    }
}

/*
 * Implements a printer utility function that first rejects connection setups it cannot handle. If
 * the selected model's driver is not installed, it checks that the driver's .inf file sits in a
 * folder beside the running executable. Once these checks pass, it builds a primary view, an
 * install-driver view and a printer-list view through Factory.I, and hands them with the
 * connection settings to a new primary presenter. The primary view's control is then exposed as
 * Display. Initialize must run before Display and Title mean anything, because both read fields
 * that Initialize sets; the other properties return fixed resource, assembly or literal values.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Reflection;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.WindowsPrinterQueueFn
{
    /// <summary>
    /// Plugs into the host through IPrinterUtilityFn, whose members are all implemented explicitly,
    /// so callers must reach them through an IPrinterUtilityFn reference rather than through the
    /// class type.
    /// </summary>
    public class WindowsPrinterQueueFn : IPrinterUtilityFn
    {
        /// <summary>
        /// Set only on the last line of a successful Initialize; it stays null before Initialize
        /// and whenever Initialize throws.
        /// </summary>
        private Control display;
        /// <summary>
        /// Captured at the very start of Initialize, before any check can throw, so Title reflects
        /// the requested model even when initialization is rejected.
        /// </summary>
        PrinterModel printermodel;

        /// <summary>
        /// Runs its checks in a fixed order, and the first failing check throws
        /// FunctionNotSupportedException, so no views are built and display stays null. Reordering
        /// the checks changes which message a caller sees when several conditions hold at once.
        /// </summary>
        void IPrinterUtilityFn.Initialize(IPrinterConnection applicationSettings)
        {
            this.printermodel = applicationSettings.PrinterModel;

            // The length guard keeps Substring from throwing ArgumentOutOfRangeException on short
            // port names: for "COM1", length 4 fails the first test and Substring never runs. The
            // prefix comparison is case-sensitive.
            if (applicationSettings.PortName.Length >= 6 && applicationSettings.PortName.Substring(0, 6) == "USBVEN")
            {
                // The rejection branches form an else-if chain, so only the first matching
                // condition throws; for example, a USB-prefixed port is rejected here even if its
                // emulation is also unsupported.
                throw new FunctionNotSupportedException("USBVEN not supported");
            }
            else if (applicationSettings.PrinterEmulation == PrinterEmulation.ESCPOS && Definitions.ESCPOS_EXISTS_CODE == false)
            {
                // Emulation is rejected only when the build-time flag says that code path is
                // absent; otherwise emulation falls through to the next tests.
                throw new FunctionNotSupportedException("Escpos not supported");
            }
            else if (applicationSettings.PrinterEmulation == PrinterEmulation.PageMode)
            {
                throw new FunctionNotSupportedException("PageMode not supported");
            }
            else if (applicationSettings.PrinterModel == PrinterModel.mPOP || applicationSettings.PrinterModel == PrinterModel.StarMPopEn)
            {
                throw new FunctionNotSupportedException("This product not supported");
            }
            else
            {
                // Becomes true only for the four models whose own .inf file was found. This lets
                // them pass without the shared file, and it also makes the catch below swallow any
                // exception instead of rethrowing.
                bool sp7Mgr = false;
                // Every exception raised inside this block is caught below, including the
                // FunctionNotSupportedException thrown for a missing file. Callers therefore
                // receive the "Error retrieving installed drivers" message rather than "Cannot
                // find driver file" whenever sp7Mgr is still false.
                try
                {
                    // The .inf file checks run only when the driver for this model and emulation
                    // pair is reported as not installed; an installed driver skips straight to
                    // building the views.
                    if ((PrinterControl.I.IsDriverInstalled(applicationSettings.PrinterModel, applicationSettings.PrinterEmulation)) == false)
                    {
                        // Resolves the folder of the running executable. Each driver path below is
                        // this folder joined by a backslash with a model-specific subfolder and
                        // .inf name.
                        String drvPath = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(System.Windows.Forms.Application.ExecutablePath));
                        // The OS value is consulted only by the first model check below.
                        OperatingSystem os = Factory.I.OSVersionProvider();

                        if (applicationSettings.PrinterModel == PrinterModel.TSP800)
                        {
                            // The file is required only when the OS major version is 5 or lower,
                            // meaning Windows NT 5.x (2000/XP) or earlier. On later versions this
                            // model passes whether or not the file exists.
                            if (os.Version.Major <= 5 && !File.Exists(drvPath + "\\Star TSP800\\smjt847.inf"))
                            {
                                throw new FunctionNotSupportedException("Cannot find driver file");
                            }
                        }
                        // From here on, each block maps one model, or a pair of models, to one
                        // .inf path and throws when that file is absent. A model that matches no
                        // block passes without any file check.
                        if (applicationSettings.PrinterModel == PrinterModel.TSP800II)
                        {
                            if (!File.Exists(drvPath + "\\Star TSP800II (TSP847II)\\smjt847ii.inf"))
                            {
                                throw new FunctionNotSupportedException("Cannot find driver file");
                            }
                        }
                        if (applicationSettings.PrinterModel == PrinterModel.FVP10)
                        {
                            if (!File.Exists(drvPath + "\\Star FVP10\\smjf10.inf"))
                            {
                                throw new FunctionNotSupportedException("Cannot find driver file");
                            }
                        }

                        //SP500
                        if (applicationSettings.PrinterModel == PrinterModel.SP500 || applicationSettings.PrinterModel == PrinterModel.SP512)
                        {
                            // Two models share this driver file, so either one fails here when it
                            // is missing.
                            if (!File.Exists(drvPath + "\\Star SP500\\smjs500.inf"))
                            {
                                throw new FunctionNotSupportedException("Cannot find driver file");
                            }
                        }

                        // Unlike the blocks above, this one and the next three do not throw on
                        // their own. They only record that a dedicated driver file was found, and
                        // the combined check further down decides.
                        if (applicationSettings.PrinterModel == PrinterModel.SP512M)
                        {
                            // The path has an extra subfolder level beneath a shared parent
                            // folder, unlike the single-level paths used by most other models.
                            if (File.Exists(drvPath + "\\Star SP700\\SP712\\smjs712.inf"))
                            {
                                sp7Mgr = true;
                            }
                        }

                        if (applicationSettings.PrinterModel == PrinterModel.SP742M)
                        {
                            if (File.Exists(drvPath + "\\Star SP700\\SP742\\smjs742.inf"))
                            {
                                sp7Mgr = true;
                            }
                        }

                        //SP717
                        if (applicationSettings.PrinterModel == PrinterModel.SP717)
                        {
                            if (File.Exists(drvPath + "\\Star SP700\\SP717\\smjs717.inf"))
                            {
                                sp7Mgr = true;
                            }
                        }
                        //SP717M
                        if (applicationSettings.PrinterModel == PrinterModel.SP717M)
                        {
                            // This model's enum value is checked against a differently numbered
                            // subfolder and file than its name suggests. The code pairs them
                            // exactly as written, so any change must keep this mapping.
                            if (File.Exists(drvPath + "\\Star SP700\\SP747\\smjs747.inf"))
                            {
                                sp7Mgr = true;
                            }
                        }

                        // Applies a fallback to the four models above: a model passes if either
                        // its own file was found or the shared parent-folder file exists. For
                        // example, if the dedicated file is missing but the shared file is
                        // present, the model passes; if both are missing, it throws.
                        if (applicationSettings.PrinterModel == PrinterModel.SP742M ||
                            applicationSettings.PrinterModel == PrinterModel.SP512M ||
                            applicationSettings.PrinterModel == PrinterModel.SP717M ||
                            applicationSettings.PrinterModel == PrinterModel.SP717)
                        {
                            if (!sp7Mgr && !File.Exists(drvPath + "\\Star SP700\\smjs700.inf"))
                            {
                                throw new FunctionNotSupportedException("Cannot find driver file");
                            }
                        }

                        // Two model values map to the same folder and file, so a single missing
                        // file rejects both.
                        if (applicationSettings.PrinterModel == PrinterModel.TSP650 || applicationSettings.PrinterModel == PrinterModel.TSP743)
                        {
                            if (!File.Exists(drvPath + "\\Star TSP650\\smjt650.inf"))
                            {
                                throw new FunctionNotSupportedException("Cannot find driver file");
                            }
                        }
                        if (applicationSettings.PrinterModel == PrinterModel.TSP650II)
                        {
                            if (!File.Exists(drvPath + "\\Star TSP650II\\smjt6542.inf"))
                            {
                                throw new FunctionNotSupportedException("Cannot find driver file");
                            }
                        }
                        if (applicationSettings.PrinterModel == PrinterModel.TSP700II)
                        {
                            if (!File.Exists(drvPath + "\\Star TSP700II (TSP743II)\\smjt7432.inf"))
                            {
                                throw new FunctionNotSupportedException("Cannot find driver file");
                            }
                        }
                        if (applicationSettings.PrinterModel == PrinterModel.TUP542)
                        {
                            if (!File.Exists(drvPath + "\\Star TUP542\\smjt542.inf"))
                            {
                                throw new FunctionNotSupportedException("Cannot find driver file");
                            }
                        }
                        if (applicationSettings.PrinterModel == PrinterModel.TUP592)
                        {
                            if (!File.Exists(drvPath + "\\Star TUP592\\smjt592.inf"))
                            {
                                throw new FunctionNotSupportedException("Cannot find driver file");
                            }
                        }
                        if (applicationSettings.PrinterModel == PrinterModel.TUP542DB)
                        {
                            if (!File.Exists(drvPath + "\\Star TUP942\\smjt942.inf"))
                            {
                                throw new FunctionNotSupportedException("Cannot find driver file");
                            }
                        }
                        if (applicationSettings.PrinterModel == PrinterModel.TUP592DB)
                        {
                            if (!File.Exists(drvPath + "\\Star TUP992\\smjt992.inf"))
                            {
                                throw new FunctionNotSupportedException("Cannot find driver file");
                            }
                        }
                        if (applicationSettings.PrinterModel == PrinterModel.BSC10)
                        {
                            if (!File.Exists(drvPath + "\\Star BSC10\\smjb10.inf"))
                            {
                                throw new FunctionNotSupportedException("Cannot find driver file");
                            }
                        }
                        if (applicationSettings.PrinterModel == PrinterModel.BSC10BR)
                        {
                            if (!File.Exists(drvPath + "\\Star BSC10BR\\smjb10br.inf"))
                            {
                                throw new FunctionNotSupportedException("Cannot find driver file");
                            }
                        }
                        if (applicationSettings.PrinterModel == PrinterModel.SMT300i)
                        {
                            if (!File.Exists(drvPath + "\\Star SM-T300i\\smjsmt300i.inf"))
                            {
                                throw new FunctionNotSupportedException("Cannot find driver file");
                            }
                        }
                        if (applicationSettings.PrinterModel == PrinterModel.SMT400i)
                        {
                            if (!File.Exists(drvPath + "\\Star SM-T400i\\smjsmt400i.inf"))
                            {
                                throw new FunctionNotSupportedException("Cannot find driver file");
                            }
                        }
                        if (applicationSettings.PrinterModel == PrinterModel.SML200)
                        {
                            if (!File.Exists(drvPath + "\\Star SM-L200\\smjsml200.inf"))
                            {
                                throw new FunctionNotSupportedException("Cannot find driver file");
                            }
                        }
                        if (applicationSettings.PrinterModel == PrinterModel.SML300)
                        {
                            if (!File.Exists(drvPath + "\\Star SM-L300\\smjsml300.inf"))
                            {
                                throw new FunctionNotSupportedException("Cannot find driver file");
                            }
                        }
                        if (applicationSettings.PrinterModel == PrinterModel.SMS210i)
                        {
                            if (!File.Exists(drvPath + "\\Star SM-S210i\\smjsms210i.inf"))
                            {
                                throw new FunctionNotSupportedException("Cannot find driver file");
                            }
                        }
                        if (applicationSettings.PrinterModel == PrinterModel.SMS220i)
                        {
                            if (!File.Exists(drvPath + "\\Star SM-S220i\\smjsms220i.inf"))
                            {
                                throw new FunctionNotSupportedException("Cannot find driver file");
                            }
                        }
                        if (applicationSettings.PrinterModel == PrinterModel.SMS230i)
                        {
                            if (!File.Exists(drvPath + "\\Star SM-S230i\\smjsms230i.inf"))
                            {
                                throw new FunctionNotSupportedException("Cannot find driver file");
                            }
                        }
                        if (applicationSettings.PrinterModel == PrinterModel.POP10)
                        {
                            if (!File.Exists(drvPath + "\\Star POP10\\smjpop10.inf"))
                            {
                                throw new FunctionNotSupportedException("Cannot find driver file");
                            }
                        }
                        if (applicationSettings.PrinterModel == PrinterModel.MCP20)
                        {
                            if (!File.Exists(drvPath + "\\Star MCP20\\smjmcp20.inf"))
                            {
                                throw new FunctionNotSupportedException("Cannot find driver file");
                            }
                        }
                        // As above, two model values share one driver file.
                        if (applicationSettings.PrinterModel == PrinterModel.MCP31 || applicationSettings.PrinterModel == PrinterModel.MCP31L)
                        {
                            if (!File.Exists(drvPath + "\\Star MCP30\\smjmcp30.inf"))
                            {
                                throw new FunctionNotSupportedException("Cannot find driver file");
                            }
                        }
                        if (applicationSettings.PrinterModel == PrinterModel.MCL21)
                        {
                            if (!File.Exists(drvPath + "\\Star MCL21\\smjmcl2.inf"))
                            {
                                throw new FunctionNotSupportedException("Cannot find driver file");
                            }
                        }
                        if (applicationSettings.PrinterModel == PrinterModel.MCL30)
                        {
                            if (!File.Exists(drvPath + "\\Star MCL3\\smjmcl3.inf"))
                            {
                                throw new FunctionNotSupportedException("Cannot find driver file");
                            }
                        }
                        if (applicationSettings.PrinterModel == PrinterModel.SK120M)
                        {
                            // The remaining blocks follow the same one-model-one-file pattern,
                            // with folder names taken exactly as written; each name must match the
                            // installed layout beside the executable.
                            if (!File.Exists(drvPath + "\\Sanei SK1-200\\smjsk1200.inf"))
                            {
                                throw new FunctionNotSupportedException("Cannot find driver file");
                            }
                        }
                        if (applicationSettings.PrinterModel == PrinterModel.SK120P)
                        {
                            if (!File.Exists(drvPath + "\\Sanei SK1-200 Presenter\\smjsk1200p.inf"))
                            {
                                throw new FunctionNotSupportedException("Cannot find driver file");
                            }
                        }
                        if (applicationSettings.PrinterModel == PrinterModel.SK130M)
                        {
                            if (!File.Exists(drvPath + "\\Sanei SK1-300\\smjsk1300.inf"))
                            {
                                throw new FunctionNotSupportedException("Cannot find driver file");
                            }
                        }
                        if (applicationSettings.PrinterModel == PrinterModel.SK130P)
                        {
                            if (!File.Exists(drvPath + "\\Sanei SK1-300 Presenter\\smjsk1300p.inf"))
                            {
                                throw new FunctionNotSupportedException("Cannot find driver file");
                            }
                        }
                        if (applicationSettings.PrinterModel == PrinterModel.SP210BB)
                        {
                            if (!File.Exists(drvPath + "\\Sanei SK1-41\\smjsk141.inf"))
                            {
                                throw new FunctionNotSupportedException("Cannot find driver file");
                            }
                        }
                        if (applicationSettings.PrinterModel == PrinterModel.SP210BBP)
                        {
                            if (!File.Exists(drvPath + "\\Sanei SK1-41 Presenter\\smjsk141p.inf"))
                            {
                                throw new FunctionNotSupportedException("Cannot find driver file");
                            }
                        }
                        if (applicationSettings.PrinterModel == PrinterModel.SP510BBP)
                        {
                            if (!File.Exists(drvPath + "\\Sanei SK5-31 Presenter\\smjsk531p.inf"))
                            {
                                throw new FunctionNotSupportedException("Cannot find driver file");
                            }
                        }
                        if (applicationSettings.PrinterModel == PrinterModel.BSC20)
                        {
                            if (!File.Exists(drvPath + "\\Star BSC20\\smjbsc20.inf"))
                            {
                                throw new FunctionNotSupportedException("Cannot find driver file");
                            }
                        }
                        if (applicationSettings.PrinterModel == PrinterModel.TSP100IV)
                        {
                            if (!File.Exists(drvPath + "\\Star TSP100IV\\smjtsp100.inf"))
                            {
                                throw new FunctionNotSupportedException("Cannot find driver file");
                            }
                        }
                        if (applicationSettings.PrinterModel == PrinterModel.BSC10II)
                        {
                            if (!File.Exists(drvPath + "\\Star BSC10II\\smjbsc10ii.inf"))
                            {
                                throw new FunctionNotSupportedException("Cannot find driver file");
                            }
                        }
                        if (applicationSettings.PrinterModel == PrinterModel.mPOP)
                        {
                            throw new FunctionNotSupportedException("Cannot find driver file");
                        }
                    }
                }
                catch (Exception e)
                {
                    // Exceptions are swallowed only once sp7Mgr is true, and execution then
                    // continues to build the views. In every other case the original exception,
                    // including its message, is replaced by a generic
                    // FunctionNotSupportedException.
                    if (!sp7Mgr)
                    {
                        throw new FunctionNotSupportedException("Error retrieving installed drivers");
                    }
                }

                // The views are created only after all checks have passed or been swallowed, so a
                // rejected setup never constructs any UI objects.
                IPrimaryView primaryView = Factory.I.New_PrimaryView();
                IInstallDriverView install = Factory.I.New_InstallDriverView();
                IPrinterListView printerlist = Factory.I.New_PrinterListView();

                // The presenter receives all three views plus the connection settings. Its return
                // value is not kept here; this class retains only the primary view's control.
                Factory.I.New_PrimaryPresenter(primaryView, printerlist, install, applicationSettings);

                // Assigning display last means Display becomes non-null only when every earlier
                // step has completed without an escaping exception.
                display = primaryView.View;
            }
        }

        /// <summary>
        /// Fixed text from the resource class; it does not depend on Initialize.
        /// </summary>
        string IPrinterUtilityFn.Description
        {
            get { return Resources1.PRIMARY_DESCRIPTION; }
        }
        /// <summary>
        /// Returns null until Initialize has completed, so the host must initialize before showing
        /// this control.
        /// </summary>
        Control IPrinterUtilityFn.Display
        {
            get { return display; }
        }
        /// <summary>
        /// Returns a relative help path with a backslash separator. How it is resolved is left to
        /// the caller.
        /// </summary>
        string IPrinterUtilityFn.Help
        {
            get { return "WindowsPrinterQueue\\index.htm"; }
        }
        Image IPrinterUtilityFn.Icon
        {
            get { return Resources1.Image_UtilityFnIcon; }
        }
        /// <summary>
        /// The title depends on the model stored by Initialize. Before Initialize, printermodel
        /// holds the enum's default value, so the title chosen then depends on whether that default
        /// equals the one model compared below.
        /// </summary>
        string IPrinterUtilityFn.Title
        {
            get
            {
                // Only this single model receives the alternate resource title; every other model,
                // including those rejected by Initialize, gets the primary title.
                if (printermodel == PrinterModel.BSC10BR)
                {
                    return Resources1.PRIMARY_TITLE_ESCPOS;
                }
                else
                {
                    return Resources1.PRIMARY_TITLE;
                }
            }
        }
        /// <summary>
        /// Reports the version of the assembly containing the executing code, which here is the
        /// assembly this class is compiled into, not the host's.
        /// </summary>
        Version IPrinterUtilityFn.Version
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version; }
        }
        /// <summary>
        /// A constant that is returned whether or not Initialize has run or succeeded.
        /// </summary>
        int IPrinterUtilityFn.DisplayOrderRank
        {
            get { return 100; }
        }
    }
}

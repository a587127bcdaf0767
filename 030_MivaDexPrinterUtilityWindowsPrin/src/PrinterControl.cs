/*
 * Manages Windows print queues for receipt and label printers by combining three mechanisms. It
 * starts a launcher executable that runs printui.dll PrintUIEntry commands (driver install, queue
 * window, test page, properties), and it runs WMI Win32_Printer queries for renaming and for
 * setting the default. A printing toolbox handles drivers, printers, forms and COM-port settings.
 * Model and emulation values become Windows driver names through WindowsPrinterDriverNameMapper,
 * so driver lookup, printer creation and name enumeration all use the same string. Callers use the
 * one static instance, and each method creates its helpers afresh, with no state kept between
 * calls.
 */
using System;
using System.Linq;
using MivaDex.Helpers.Process;
using System.Drawing.Printing;
using MivaDex.Helpers.Printing;
using MivaDex.Helpers.Management;
using MivaDex.PrinterUtility.PrinterUtilityFn;


namespace MivaDex.PrinterUtility.WindowsPrinterQueueFn
{
    /// <summary>
    /// Explicit interface implementation: every interface member is reachable only through an
    /// IPrinterControl reference, such as the static instance at the bottom.
    /// </summary>
    class PrinterControl : IPrinterControl
    {
        #region IPrinterControl Implementation

        /// <summary>
        /// Builds a PrintUIEntry /ia command (install a driver from an INF, with /m giving the
        /// model name and /f the INF path) for the given model. It passes that command to the
        /// launcher and returns the started process. INF paths are rooted at the running
        /// executable's folder, while the launcher is looked up beside this assembly, and these two
        /// folders can differ. If no branch matches the model, the command stays empty and the
        /// launcher is still started.
        /// </summary>
        IProcess IPrinterControl.InstallDriver(PrinterModel model, PrinterEmulation emulation)
        {
            Factory.I.OSVersionProvider();

            string startupPath = System.IO.Path.GetDirectoryName
                (System.IO.Path.GetFullPath(System.Windows.Forms.Application.ExecutablePath));


            string strCommand = "";
            // Only the branch for the given model sets strCommand; emulation is consulted only in
            // the BSC20 branch further down.
            if (model == PrinterModel.TSP800)
                strCommand = "printui.dll,PrintUIEntry /ia /m \"Star TSP800 (TSP847)\" /f \"" + startupPath + "\\Star TSP800\\smjt847.inf\"";
            else if (model == PrinterModel.TSP800II)
                strCommand = "printui.dll,PrintUIEntry /ia /m \"Star TSP800II (TSP847II)\" /f \"" + startupPath + "\\Star TSP800II (TSP847II)\\smjt847ii.inf\"";
            else if (model == PrinterModel.FVP10)
                strCommand = "printui.dll,PrintUIEntry /ia /m \"Star FVP10\" /f \"" + startupPath + "\\Star FVP10\\smjf10.inf\"";
            else if (model == PrinterModel.SPTU500C)
                strCommand = "printui.dll,PrintUIEntry /ia /m \"Star SP500 Cutter (SP542)\" /f \"" + startupPath + "\\Star SP500\\smjs500.inf\"";
            else if (model == PrinterModel.SPTU500T)
                strCommand = "printui.dll,PrintUIEntry /ia /m \"Star SP500 TearBar (SP512)\" /f \"" + startupPath + "\\Star SP500\\smjs500.inf\"";
            else if (model == PrinterModel.SP700C)
            {
                // Prefers a shared SP700 INF and falls back to a model-specific subfolder when it
                // is absent; the fallback path is not checked for existence. The same pattern
                // repeats in the three SP700 branches that follow.
                var infFile = startupPath + "\\Star SP700\\smjs700.inf";
                if (!System.IO.File.Exists(infFile))
                    infFile = startupPath + "\\Star SP700\\SP742\\smjs742.inf";
                strCommand = "printui.dll,PrintUIEntry /ia /m \"Star SP700 Cutter (SP742)\" /f \"" + infFile + "\"";
            }
            else if (model == PrinterModel.SP700T)
            {
                var infFile = startupPath + "\\Star SP700\\smjs700.inf";
                if (!System.IO.File.Exists(infFile))
                    infFile = startupPath + "\\Star SP700\\SP712\\smjs712.inf";
                strCommand = "printui.dll,PrintUIEntry /ia /m \"Star SP700 TearBar (SP712)\" /f \"" + infFile + "\"";
            }
            else if (model == PrinterModel.SP700LC)
            {
                var infFile = startupPath + "\\Star SP700\\smjs700.inf";
                if (!System.IO.File.Exists(infFile))
                    infFile = startupPath + "\\Star SP700\\SP747\\smjs747.inf";
                strCommand = "printui.dll,PrintUIEntry /ia /m \"Star SP700 Cutter (SP747)\" /f \"" + infFile + "\"";
            }
            else if (model == PrinterModel.SP700LT)
            {
                var infFile = startupPath + "\\Star SP700\\smjs700.inf";
                if (!System.IO.File.Exists(infFile))
                    infFile = startupPath + "\\Star SP700\\SP717\\smjs717.inf";
                strCommand = "printui.dll,PrintUIEntry /ia /m \"Star SP700 TearBar (SP717)\" /f \"" + infFile + "\"";
            }
            else if (model == PrinterModel.TSP650C)
                strCommand = "printui.dll,PrintUIEntry /ia /m \"Star TSP650 Cutter (TSP654)\" /f \"" + startupPath + "\\Star TSP650\\smjt650.inf\"";
            else if (model == PrinterModel.TSP650T)
                strCommand = "printui.dll,PrintUIEntry /ia /m \"Star TSP650 TearBar (TSP651)\" /f \"" + startupPath + "\\Star TSP650\\smjt650.inf\"";
            else if (model == PrinterModel.TSP650IIC) // TSP650II
                strCommand = "printui.dll,PrintUIEntry /ia /m \"Star TSP650II Cutter (TSP654II)\" /f \"" + startupPath + "\\Star TSP650II\\smjt6542.inf\"";
            else if (model == PrinterModel.TSP700II) // TSP700II
                strCommand = "printui.dll,PrintUIEntry /ia /m \"Star TSP700II (TSP743II)\" /f \"" + startupPath + "\\Star TSP700II (TSP743II)\\smjt7432.inf\"";
            else if (model == PrinterModel.TUP900T)
            {
                var infFile = startupPath + "\\Star TUP542\\smjt542.inf";
                strCommand = "printui.dll,PrintUIEntry /ia /m \"Star TUP500 (TUP542)\" /f \"" + infFile + "\"";
            }
            else if (model == PrinterModel.TUP900P)
            {
                var infFile = startupPath + "\\Star TUP592\\smjt592.inf";
                strCommand = "printui.dll,PrintUIEntry /ia /m \"Star TUP500 Presenter (TUP592)\" /f \"" + infFile + "\"";
            }
            else if (model == PrinterModel.TUP1000T)
            {
                var infFile = startupPath + "\\Star TUP942\\smjt942.inf";
                strCommand = "printui.dll,PrintUIEntry /ia /m \"Star TUP900 (TUP942)\" /f \"" + infFile + "\"";
            }
            else if (model == PrinterModel.TUP1000P)
            {
                var infFile = startupPath + "\\Star TUP992\\smjt992.inf";
                strCommand = "printui.dll,PrintUIEntry /ia /m \"Star TUP900 Presenter (TUP992)\" /f \"" + infFile + "\"";
            }
            else if (model == PrinterModel.BSC10)
                strCommand = "printui.dll,PrintUIEntry /ia /m \"Star BSC10\" /f \"" + startupPath + "\\Star BSC10\\smjb10.inf\"";
            else if (model == PrinterModel.BSC10BR)
                strCommand = "printui.dll,PrintUIEntry /ia /m \"Star BSC10BR\" /f \"" + startupPath + "\\Star BSC10BR\\smjb10br.inf\"";
            else if (model == PrinterModel.SMT300I)
                strCommand = "printui.dll,PrintUIEntry /ia /m \"Star SM-T300i\" /f \"" + startupPath + "\\Star SM-T300i\\smjsmt300i.inf\"";
            else if (model == PrinterModel.SMT400I)
                strCommand = "printui.dll,PrintUIEntry /ia /m \"Star SM-T400i\" /f \"" + startupPath + "\\Star SM-T400i\\smjsmt400i.inf\"";
            else if (model == PrinterModel.SML200)
                strCommand = "printui.dll,PrintUIEntry /ia /m \"Star SM-L200\" /f \"" + startupPath + "\\Star SM-L200\\smjsml200.inf\"";
            else if (model == PrinterModel.SML300)
                strCommand = "printui.dll,PrintUIEntry /ia /m \"Star SM-L300\" /f \"" + startupPath + "\\Star SM-L300\\smjsml300.inf\"";
            else if (model == PrinterModel.SMS210I)
                strCommand = "printui.dll,PrintUIEntry /ia /m \"Star SM-S210i\" /f \"" + startupPath + "\\Star SM-S210i\\smjsms210i.inf\"";
            else if (model == PrinterModel.SMS220I)
                strCommand = "printui.dll,PrintUIEntry /ia /m \"Star SM-S220i\" /f \"" + startupPath + "\\Star SM-S220i\\smjsms220i.inf\"";
            else if (model == PrinterModel.SMS230I)
                strCommand = "printui.dll,PrintUIEntry /ia /m \"Star SM-S230i\" /f \"" + startupPath + "\\Star SM-S230i\\smjsms230i.inf\"";
            else if (model == PrinterModel.POP10)
                strCommand = "printui.dll,PrintUIEntry /ia /m \"Star POP10\" /f \"" + startupPath + "\\Star POP10\\smjpop10.inf\"";
            else if (model == PrinterModel.mCP20)
                strCommand = "printui.dll,PrintUIEntry /ia /m \"Star MCP21/20\" /f \"" + startupPath + "\\Star MCP20\\smjmcp20.inf\"";
            else if (model == PrinterModel.mCP30CX)
            {
                // mCP30CX and mCP31CX use the same INF and differ only in the /m model name.
                var infFile = startupPath + "\\Star MCP30\\smjmcp30.inf";
                strCommand = "printui.dll,PrintUIEntry /ia /m \"Star MCP30\" /f \"" + infFile + "\"";
            }
            else if (model == PrinterModel.mCP31CX)
            {
                var infFile = startupPath + "\\Star MCP30\\smjmcp30.inf";
                strCommand = "printui.dll,PrintUIEntry /ia /m \"Star MCP31\" /f \"" + infFile + "\"";
            }
            else if (model == PrinterModel.mCL21STAR1C)
            {
                var infFile = startupPath + "\\Star MCL21\\smjmcl2.inf";
                strCommand = "printui.dll,PrintUIEntry /ia /m \"Star MCL21\" /f \"" + infFile + "\"";
            }
            else if (model == PrinterModel.mCL32RSTAR1)
            {
                var infFile = startupPath + "\\Star MCL3\\smjmcl3.inf";
                strCommand = "printui.dll,PrintUIEntry /ia /m \"Star MCL32\" /f \"" + infFile + "\"";
            }
            else if (model == PrinterModel.SK1211211C)
                strCommand = "printui.dll,PrintUIEntry /ia /m \"Sanei SK1-211/221\" /f \"" + startupPath + "\\Sanei SK1-200\\smjsk1200.inf\"";
            else if (model == PrinterModel.SK1211211P)
                strCommand = "printui.dll,PrintUIEntry /ia /m \"Sanei SK1-211/221 Presenter\" /f \"" + startupPath + "\\Sanei SK1-200 Presenter\\smjsk1200p.inf\"";
            else if (model == PrinterModel.SK1311211C)
                strCommand = "printui.dll,PrintUIEntry /ia /m \"Sanei SK1-311/321\" /f \"" + startupPath + "\\Sanei SK1-300\\smjsk1300.inf\"";
            else if (model == PrinterModel.SK1311211P)
                strCommand = "printui.dll,PrintUIEntry /ia /m \"Sanei SK1-311 Presenter\" /f \"" + startupPath + "\\Sanei SK1-300 Presenter\\smjsk1300p.inf\"";
            else if (model == PrinterModel.SK14C)
                strCommand = "printui.dll,PrintUIEntry /ia /m \"Sanei SK1-41\" /f \"" + startupPath + "\\Sanei SK1-41\\smjsk141.inf\"";
            else if (model == PrinterModel.SK14P)
                strCommand = "printui.dll,PrintUIEntry /ia /m \"Sanei SK1-41 Presenter\" /f \"" + startupPath + "\\Sanei SK1-41 Presenter\\smjsk141p.inf\"";
            else if (model == PrinterModel.SK53P)
                strCommand = "printui.dll,PrintUIEntry /ia /m \"Sanei SK5-31 Presenter\" /f \"" + startupPath + "\\Sanei SK5-31 Presenter\\smjsk531p.inf\"";
            else if (model == PrinterModel.BSC20)
            {
                // Two independent checks choose between two model names in the same INF. For an
                // emulation other than StarPRNT or ESCPOS, strCommand stays empty.
                if (emulation == PrinterEmulation.StarPRNT)
                    strCommand = "printui.dll,PrintUIEntry /ia /m \"Star BSC20\" /f \"" + startupPath + "\\Star BSC20\\smjbsc20.inf\"";
                if (emulation == PrinterEmulation.ESCPOS)
                    strCommand = "printui.dll,PrintUIEntry /ia /m \"Star BSC20 ESP\" /f \"" + startupPath + "\\Star BSC20\\smjbsc20.inf\"";
            }
            else if (model == PrinterModel.TSP100)
                strCommand = "printui.dll,PrintUIEntry /ia /m \"Star TSP100\" /f \"" + startupPath + "\\Star TSP100IV\\smjtsp100.inf\"";
            else if (model == PrinterModel.BSC10II)
                strCommand = "printui.dll,PrintUIEntry /ia /m \"Star BSC10II\" /f \"" + startupPath + "\\Star BSC10II\\smjbsc10ii.inf\"";

            // The launcher, not this process, runs the printui command; its path is this
            // assembly's folder joined with a fixed file name.
            IProcessStarter ps = MivaDex.Helpers.Process.Factory.I.New_ProcessStarter();
            string assemblyDirectory = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            string executableFilePath = assemblyDirectory + @"\StarNorberia.PrinterUtility.WindowsPrinterQueueFn.PrintUiLauncher.exe";
            return ps.LaunchExecutable(executableFilePath, strCommand, "");

        }

        /// <summary>
        /// Private, so the static instance is the only way to obtain this class.
        /// </summary>
        private PrinterControl()
        {
        }

        /// <summary>
        /// Renames a printer through WMI: it selects the Win32_Printer with a matching Name and
        /// invokes its RenamePrinter method with newName. Any nonzero return code becomes a plain
        /// Exception with no message.
        /// </summary>
        void IPrinterControl.RenamePrinter(string printerName, string newName)
        {
            // WQL string literals use backslash as an escape, so backslashes are doubled before
            // quotes are escaped; doing it the other way round would also double the backslashes
            // added for quotes. Example: \\srv\Lbl becomes \\\\srv\\Lbl, and A"B becomes A\"B.
            printerName = printerName.Replace("\\", "\\\\");
            printerName = printerName.Replace("\"", "\\\"");
            string strCommand = "select * from Win32_Printer where Name =\"" + printerName + "\"";
            IManagementObject moPrinter = MivaDex.Helpers.Management.Factory.I.New_ManagementObject(strCommand);
            // The result is unboxed directly to UInt32, so a value boxed as any other type throws
            // InvalidCastException before the comparison.
            if ((UInt32)moPrinter.InvokeMethod("RenamePrinter", new Object[] { newName }) != 0)
            {
                throw new Exception();
            }

        }

        /// <summary>
        /// If a properties window for the printer is already open, sets it to normal state and
        /// brings it to the front; otherwise starts a new properties dialog. The window is found by
        /// its exact title, which is the printer name, a space and a resource suffix. All
        /// exceptions are swallowed, so this call never reports failure.
        /// </summary>
        void IPrinterControl.OpenProperties(string printerName)
        {
            try
            {
                var managedWindow = MivaDex.Helpers.WindowControl.Factory.I.New_ManagedWindow(printerName + " " + Resources1.PROPERTIES_TITLE);
                // Null means no window with that exact title was found.
                if (managedWindow == null)
                {
                    StartPropertiesProcess(printerName);
                    return;
                }
                managedWindow.SetWindowStateNormal();
                managedWindow.SetWindowToForground();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the printer's queue window with PrintUIEntry /o, where /n names the printer.
        /// </summary>
        void IPrinterControl.OpenQueue(string printerName)
        {
            IProcessStarter ps = MivaDex.Helpers.Process.Factory.I.New_ProcessStarter();
            string assemblyDirectory = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            string executableFilePath = assemblyDirectory + @"\StarNorberia.PrinterUtility.WindowsPrinterQueueFn.PrintUiLauncher.exe";

            // Example: Q@1 becomes Q\@1 and A"B becomes A\"B, which keeps the quoted /n argument
            // in one piece. Unlike the WQL escaping, backslashes are left unchanged.
            printerName = printerName.Replace("@", @"\@");
            printerName = printerName.Replace("\"", "\\\"");
            // The process returned by the launch is discarded.
            ps.LaunchExecutable(executableFilePath, "printui.dll,PrintUIEntry /o /n \"" + printerName + "\"", "");

        }

        /// <summary>
        /// Returns true if any enumerated driver's pName equals the mapped driver name, using
        /// exact, case-sensitive string equality. An empty driver list returns false. The mapping
        /// is recomputed on each iteration, but it always yields the same value.
        /// </summary>
        bool IPrinterControl.IsDriverInstalled(PrinterModel model, PrinterEmulation emulation)
        {
            DRIVER_INFO_6W[] drivers = MivaDex.Helpers.Printing.Factory.I.New_WindowsPrintingToolbox().EnumPrinterDrivers("", "");
            for (int i = 0; i < drivers.Length; i++)
            {
                if (drivers[i].pName == WindowsPrinterDriverNameMapper.MapValue(model, emulation))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Creates a queue on portName that uses the mapped driver name. Windows needs that driver
        /// to be installed first; IsDriverInstalled can check for it and InstallDriver can provide
        /// it.
        /// </summary>
        void IPrinterControl.AddPrinter(string printerName, string portName, PrinterModel model, PrinterEmulation emulation)
        {
            MivaDex.Helpers.Printing.Factory.I.New_WindowsPrintingToolbox().AddPrinter(printerName, portName, WindowsPrinterDriverNameMapper.MapValue(model, emulation));
        }

        /// <summary>
        /// Returns printers on portName that use the mapped driver; the filtering happens inside
        /// the toolbox.
        /// </summary>
        string[] IPrinterControl.GetPrinterNames(string portName, PrinterModel model, PrinterEmulation emulation)
        {
            return MivaDex.Helpers.Printing.Factory.I.New_WindowsPrintingToolbox().EnumPrinterNames("", portName, WindowsPrinterDriverNameMapper.MapValue(model, emulation));
        }

        void IPrinterControl.DeletePrinter(string printerName)
        {
            MivaDex.Helpers.Printing.Factory.I.New_WindowsPrintingToolbox().DeletePrinter(printerName);
        }

        /// <summary>
        /// True only when the queue holds at least one job and no status bits are set. Example:
        /// cJobs 3 with Status 0 gives true, and cJobs 3 with any status flag (such as paused or
        /// error) gives false. cJobs 0 gives false whatever the status.
        /// </summary>
        bool IPrinterControl.IsInUsed(string printerName)
        {
            PRINTER_INFO_2W printerInfo = MivaDex.Helpers.Printing.Factory.I.New_WindowsPrintingToolbox().GetPrinter(printerName);
            return printerInfo.cJobs > 0 && printerInfo.Status == 0;
        }

        /// <summary>
        /// Prints the Windows test page with PrintUIEntry /k for the named printer, escaping the
        /// name the same way as OpenQueue.
        /// </summary>
        void IPrinterControl.PerformTestPrint(string printerName)
        {
            IProcessStarter ps = MivaDex.Helpers.Process.Factory.I.New_ProcessStarter();
            string assemblyDirectory = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            string executableFilePath = assemblyDirectory + @"\StarNorberia.PrinterUtility.WindowsPrinterQueueFn.PrintUiLauncher.exe";

            printerName = printerName.Replace("@", @"\@");
            printerName = printerName.Replace("\"", "\\\"");
            ps.LaunchExecutable(executableFilePath, "printui.dll,PrintUIEntry /k /n \"" + printerName + "\"", "");

        }

        /// <summary>
        /// Sharing changes go through UACHelper instead of the printing toolbox, while
        /// IsPrinterShared reads the shared state through the toolbox.
        /// </summary>
        void IPrinterControl.SharePrinter(string printerName, string shareName, bool share)
        {
            MivaDex.UACHelper.UACHelper.I.SharePrinter(printerName, shareName, share);
        }

        bool IPrinterControl.IsPrinterShared(string printerName)
        {
            return MivaDex.Helpers.Printing.Factory.I.New_WindowsPrintingToolbox().IsPrinterShared(printerName);
        }

        /// <summary>
        /// Uses the same WQL lookup and escaping as RenamePrinter, then invokes the parameterless
        /// WMI SetDefaultPrinter method. Its return code is not read, so a nonzero result raises no
        /// exception.
        /// </summary>
        void IPrinterControl.SetDefaultPrinter(string printerName)
        {
            printerName = printerName.Replace("\\", "\\\\");
            printerName = printerName.Replace("\"", "\\\"");
            string strCommand = "select * from Win32_Printer where Name =\"" + printerName + "\"";
            IManagementObject moPrinter = MivaDex.Helpers.Management.Factory.I.New_ManagementObject(strCommand);
            moPrinter.InvokeMethod("SetDefaultPrinter", new Object[] { });
        }

        /// <summary>
        /// A new PrintDocument's PrinterSettings points at the system default printer, so its
        /// PrinterName is the current default.
        /// </summary>
        string IPrinterControl.GetDefaultPrinter()
        {
            PrintDocument pd = new PrintDocument();
            return pd.PrinterSettings.PrinterName;
        }

        /// <summary>
        /// Compares with the current default using exact, case-sensitive equality, so a name that
        /// differs only in case returns false.
        /// </summary>
        bool IPrinterControl.IsDefaultPrinter(string printerName)
        {
            PrintDocument pd = new PrintDocument();
            string defaultPrinterName = pd.PrinterSettings.PrinterName;
            if (printerName == defaultPrinterName)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes go through UACHelper while GetDefaultComConfig reads through the toolbox; the
        /// settings string is passed through without parsing.
        /// </summary>
        void IPrinterControl.SetDefaultComConfig(string port, string settings)
        {
            UACHelper.UACHelper.I.SetDefaultComConfig(port, settings);
        }

        string IPrinterControl.GetDefaultComConfig(string port)
        {
            return MivaDex.Helpers.Printing.Factory.I.New_WindowsPrintingToolbox().GetDefaultComConfig(port);
        }

        /// <summary>
        /// Converts each Win32 FORM_INFO_1W entry into a FormInfo, keeping the enumeration order
        /// and producing an empty array when there are no forms. Sizes are copied unchanged, so
        /// they stay in the Win32 unit of thousandths of a millimeter.
        /// </summary>
        FormInfo[] IPrinterControl.GetFormInfo(string printerName)
        {
            FORM_INFO_1W[] forms = MivaDex.Helpers.Printing.Factory.I.New_WindowsPrintingToolbox().EnumForms(printerName);
            FormInfo[] formInfo = new FormInfo[forms.Length];
            for (int i = 0; i < forms.Length; i++)
            {
                formInfo[i] = new FormInfo();
                formInfo[i].name = forms[i].pName;
                formInfo[i].size = new System.Drawing.Size(forms[i].Size.cx, forms[i].Size.cy);
                // Bit 0 of Flags is the Win32 FORM_BUILTIN flag, and built-in forms are marked as
                // not modifiable. Example: Flags 1 gives false, while Flags 0 or 2 gives true.
                formInfo[i].CanBeModified = !((forms[i].Flags & 1) == 1);
            }
            return formInfo;

        }

        /// <summary>
        /// Only form.name and form.size reach the toolbox; CanBeModified is not passed.
        /// </summary>
        void IPrinterControl.AddForm(string printerName, FormInfo form)
        {
            MivaDex.Helpers.Printing.Factory.I.New_WindowsPrintingToolbox().AddForm(printerName, form.name, form.size);
        }

        /// <summary>
        /// The form to change is chosen by form.name and is set to form.size.
        /// </summary>
        void IPrinterControl.SetForm(string printerName, FormInfo form)
        {
            MivaDex.Helpers.Printing.Factory.I.New_WindowsPrintingToolbox().SetForm(printerName, form.name, form.size);
        }

        void IPrinterControl.DeleteForm(string printerName, string formName)
        {
            MivaDex.Helpers.Printing.Factory.I.New_WindowsPrintingToolbox().DeleteForm(printerName, formName);
        }

        /// <summary>
        /// Launches the label setup tool from this assembly's folder. Its only argument is the
        /// escaped, quoted printer name, preceded by a space.
        /// </summary>
        void IPrinterControl.OpenLabelSetup(string printerName)
        {
            IProcessStarter ps = MivaDex.Helpers.Process.Factory.I.New_ProcessStarter();
            string assemblyDirectory = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            string executableFilePath = assemblyDirectory + @"\LabelSetup.exe";

            printerName = printerName.Replace("@", @"\@");
            printerName = printerName.Replace("\"", "\\\"");
            ps.LaunchExecutable(executableFilePath, " \"" + printerName + "\"", "");
        }

        #endregion

        /// <summary>
        /// Fallback used by OpenProperties when no properties window is open. It starts the
        /// launcher with a PrintUIEntry /p command for the named printer, escaping @ and quotes as
        /// in OpenQueue.
        /// </summary>
        void StartPropertiesProcess(
            string printerName)
        {
            IProcessStarter ps = MivaDex.Helpers.Process.Factory.I.New_ProcessStarter();
            string assemblyDirectory = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            string executableFilePath = assemblyDirectory + @"\StarNorberia.PrinterUtility.WindowsPrinterQueueFn.PrintUiLauncher.exe";

            printerName = printerName.Replace("@", @"\@");
            printerName = printerName.Replace("\"", "\\\"");
            ps.LaunchExecutable(executableFilePath, "printui.dll PrintUIEntry /p /n \"" + printerName + "\"", "");
        }

        /// <summary>
        /// The single shared instance; the constructor is private and the class has no instance
        /// fields, so every caller shares it without sharing any state.
        /// </summary>
        public static IPrinterControl I = new PrinterControl();
    }
}

/*
 * Registers and unregisters five OPOS service-object DLLs by running regsvr32 silently against
 * files expected in the executable's own folder. The constructor first fills the five registration
 * flags through LoadRegistration, then builds the five DLL paths that every Add and Delete method
 * passes to regsvr32. Each Add method unregisters and then registers, while each Delete method
 * only unregisters, and every call blocks until regsvr32 exits. The flags are written only during
 * construction, so Add and Delete calls leave the Is...Registered properties unchanged. The
 * interface is implemented explicitly, so callers must reach these members through an
 * IOPOSSORegistry reference.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using MivaDex.Helpers;
using MivaDex.Helpers.Registry;

namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
    /// <summary>
    /// OPOSSORegistry (OPOS service object registration) class file
    /// </summary>
    internal class OPOSSORegistry : IOPOSSORegistry
    {
        #region Property

        /// <summary>
        /// Full DLL paths used as regsvr32 arguments; they stay empty until the constructor assigns
        /// them.
        /// </summary>
        private string posPrinterSOPath = String.Empty;
        private string cashDrawerSOPath = String.Empty;
        private string scannerSOPath = String.Empty;
        private string linedisplaySOPath = String.Empty;
        private string toneindicatorSOPath = String.Empty;

        #endregion

        #region IOPOSSORegistry Members

        #region Read-Only Property

        /// <summary>
        /// Backing fields for the explicit interface properties; only LoadRegistration assigns
        /// them.
        /// </summary>
        private bool isPOSPrinterSORegistered = false;

        /// <summary>
        /// POSPrinter SO registration confirmation.
        /// </summary>
        bool IOPOSSORegistry.IsPOSPrinterSORegistered
        {
            get { return this.isPOSPrinterSORegistered; }
        }

        private bool isCashDrawerSORegistered = false;

        /// <summary>
        /// CashDrawer SO registration confirmation.
        /// </summary>
        bool IOPOSSORegistry.IsCashDrawerSORegistered
        {
            get { return this.isCashDrawerSORegistered; }
        }

        private bool isScannerSORegistered = false;

        /// <summary>
        /// Scanner SO registration confirmation.
        /// </summary>
        bool IOPOSSORegistry.IsScannerSORegistered
        {
            get { return this.isScannerSORegistered; }
        }

        private bool isLineDisplaySORegistered = false;

        /// <summary>
        /// LineDisplay SO registration confirmation.
        /// </summary>
        bool IOPOSSORegistry.IsLineDisplaySORegistered
        {
            get { return this.isLineDisplaySORegistered; }
        }

        private bool isToneIndicatorSORegistered = false;

        /// <summary>
        /// ToneIndicator SO registration confirmation.
        /// </summary>
        bool IOPOSSORegistry.IsToneIndicatorSORegistered
        {
            get { return this.isToneIndicatorSORegistered; }
        }

        #endregion
        #endregion

        /// <summary>
        /// OPOSSORegistry default constructor.
        /// </summary>
        internal OPOSSORegistry()
        {
            // LoadRegistration does not read the DLL paths, so it can run before they are
            // assigned.
            this.LoadRegistration();

            // GetDirectoryName strips the file name from the running executable's full path, so an
            // executable at Folder\Utility.exe yields Folder.
            string exePathFolder = System.IO.Path.GetDirectoryName(Application.ExecutablePath);

            // Each path is the executable folder, a directory separator and a fixed DLL name, for
            // example Folder\POSPrinterSO.dll.
            this.posPrinterSOPath = exePathFolder + System.IO.Path.DirectorySeparatorChar + "POSPrinterSO.dll";
            this.cashDrawerSOPath = exePathFolder + System.IO.Path.DirectorySeparatorChar + "CashDrawerSO.dll";
            this.scannerSOPath = exePathFolder + System.IO.Path.DirectorySeparatorChar + "ScannerSO.dll";
            this.linedisplaySOPath = exePathFolder + System.IO.Path.DirectorySeparatorChar + "LineDisplaySO.dll";
            this.toneindicatorSOPath = exePathFolder + System.IO.Path.DirectorySeparatorChar + "ToneIndicatorSO.dll";
        }

        #region Register operation

        /// <summary>
        /// Registry POSPrinter service object.
        /// </summary>
        void IOPOSSORegistry.AddPOSPrinterSO()
        {
            // /u unregisters and /s suppresses regsvr32's message boxes; the quotes keep a path
            // containing spaces as one argument. Unregistering first clears any earlier
            // registration before the fresh one below.
            Process process = Process.Start("regsvr32", "/u /s \"" + this.posPrinterSOPath + "\"");
            process.WaitForExit();

            // Waiting on the unregister step above ensures this registration starts only after it
            // has finished; the call then blocks until registration completes.
            process = Process.Start("regsvr32", "/s \"" + this.posPrinterSOPath + "\"");
            process.WaitForExit();
        }

        /// <summary>
        /// Delete POSPrinter service object.
        /// </summary>
        void IOPOSSORegistry.DeletePOSPrinterSO()
        {
            // Delete only unregisters, with the same silent flag and quoting as the Add method.
            Process process = Process.Start("regsvr32", "/u /s \"" + this.posPrinterSOPath + "\"");

            process.WaitForExit();

            if (process == null)
            {
                throw new Exception("Couldn't start process.");
            }
        }

        /// <summary>
        /// Registry CashDrawer service object.
        /// </summary>
        void IOPOSSORegistry.AddCashDrawerSO()
        {
            // Same unregister-then-register sequence as AddPOSPrinterSO, applied to the cash
            // drawer DLL.
            Process process = Process.Start("regsvr32", "/u /s \"" + this.cashDrawerSOPath + "\"");
            process.WaitForExit();

            // Registration runs only after the unregister process above has exited.
            process = Process.Start("regsvr32", "/s \"" + this.cashDrawerSOPath + "\"");
            process.WaitForExit();

            if (process == null)
            {
                throw new Exception("Couldn't start process.");
            }
        }

        /// <summary>
        /// Delete CashDrawer service object.
        /// </summary>
        void IOPOSSORegistry.DeleteCashDrawerSO()
        {
            // Silent unregister of the cash drawer DLL; the caller blocks until regsvr32 exits.
            Process process = Process.Start("regsvr32", "/u /s \"" + this.cashDrawerSOPath + "\"");

            process.WaitForExit();

            if (process == null)
            {
                throw new Exception("Couldn't start process.");
            }
        }

        /// <summary>
        /// Registry Scanner service object.
        /// </summary>
        void IOPOSSORegistry.AddScannerSO()
        {
            // Unregister-then-register sequence for the scanner DLL, mirroring the other Add
            // methods.
            Process process = Process.Start("regsvr32", "/u /s \"" + this.scannerSOPath + "\"");
            process.WaitForExit();

            process = Process.Start("regsvr32", "/s \"" + this.scannerSOPath + "\"");
            process.WaitForExit();

            if (process == null)
            {
                throw new Exception("Couldn't start process.");
            }
        }

        /// <summary>
        /// Delete Scanner service object.
        /// </summary>
        void IOPOSSORegistry.DeleteScannerSO()
        {
            // Silent unregister of the scanner DLL, blocking until regsvr32 exits.
            Process process = Process.Start("regsvr32", "/u /s \"" + this.scannerSOPath + "\"");

            process.WaitForExit();

            if (process == null)
            {
                throw new Exception("Couldn't start process.");
            }
        }

        /// <summary>
        /// Registry LineDisplay service object.
        /// </summary>
        void IOPOSSORegistry.AddLineDisplaySO()
        {
            // Unregister-then-register sequence for the line display DLL; each step waits for its
            // process to exit.
            Process process = Process.Start("regsvr32", "/u /s \"" + this.linedisplaySOPath + "\"");
            process.WaitForExit();

            process = Process.Start("regsvr32", "/s \"" + this.linedisplaySOPath + "\"");
            process.WaitForExit();

            if (process == null)
            {
                throw new Exception("Couldn't start process.");
            }
        }

        /// <summary>
        /// Delete LineDisplay service object.
        /// </summary>
        void IOPOSSORegistry.DeleteLineDisplaySO()
        {
            // Silent unregister of the line display DLL, blocking until regsvr32 exits.
            Process process = Process.Start("regsvr32", "/u /s \"" + this.linedisplaySOPath + "\"");

            process.WaitForExit();

            if (process == null)
            {
                throw new Exception("Couldn't start process.");
            }
        }

        /// <summary>
        /// Registry ToneIndicator service object.
        /// </summary>
        void IOPOSSORegistry.AddToneIndicatorSO()
        {
            // Unregister-then-register sequence for the tone indicator DLL, mirroring the other
            // Add methods.
            Process process = Process.Start("regsvr32", "/u /s \"" + this.toneindicatorSOPath + "\"");
            process.WaitForExit();

            process = Process.Start("regsvr32", "/s \"" + this.toneindicatorSOPath + "\"");
            process.WaitForExit();

            if (process == null)
            {
                throw new Exception("Couldn't start process.");
            }
        }

        /// <summary>
        /// Delete ToneIndicator service object.
        /// </summary>
        void IOPOSSORegistry.DeleteToneIndicatorSO()
        {
            // Silent unregister of the tone indicator DLL, blocking until regsvr32 exits.
            Process process = Process.Start("regsvr32", "/u /s \"" + this.toneindicatorSOPath + "\"");

            process.WaitForExit();

            if (process == null)
            {
                throw new Exception("Couldn't start process.");
            }
        }

        #endregion

        /// <summary>
        /// Get registry information.
        /// </summary>
        private void LoadRegistration()
        {
            MivaDex.Helpers.Registry.Factory.I.New_RegistryPlumber();

            // POSPrinter SO
            this.isPOSPrinterSORegistered = false;

            // Each flag is reset to false and then set to true, so right after construction all
            // five properties report true.
            this.isPOSPrinterSORegistered = true;

            // CashDrawer SO
            this.isCashDrawerSORegistered = false;

            this.isCashDrawerSORegistered = true;

            // Scanner SO
            this.isScannerSORegistered = false;

            this.isScannerSORegistered = true;

            // LineDisplay SO
            this.isLineDisplaySORegistered = false;

            this.isLineDisplaySORegistered = true;

            // ToneIndicator SO
            this.isToneIndicatorSORegistered = false;

            this.isToneIndicatorSORegistered = true;
        }
    }
}

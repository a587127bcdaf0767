/*
 * Runs the Windows printer queue screen: the constructor subscribes to events from the printer
 * list, the install-driver display and the primary view, and each handler turns one user request
 * into calls on PrinterControl.I and then updates the list view.
 * WhenUpdateWindowsPrinterQueueRequested is the hub. It checks that the driver is installed and,
 * for CS_COM3_F, that the COM settings match, picks which display to show, and rebuilds the list.
 * Most handlers call it after a failure so the list matches the spooler again. Renaming depends on
 * the before-edit event having stored the old name and index first. As an IProgressDriver, the
 * presenter lets a progress display run the driver installer and be told when it finishes.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.Helpers.InputBox;
using MivaDex.Helpers.MsgBox;
using MivaDex.Helpers.ProgressDisplay;

namespace MivaDex.PrinterUtility.WindowsPrinterQueueFn
{
    internal class PrimaryPresenter : IProgressDriver
    {
        /// <summary>
        /// Supplies model, emulation, interface type, port name and port settings to every spooler
        /// call; a rename on a USB interface may overwrite its PortName.
        /// </summary>
        IPrinterConnection applicationSettings;
        IPrimaryView view;
        /// <summary>
        /// The old name and list index are set by WhenBeforeEditInformationEventRequested before a
        /// label edit; rename uses them as the old spooler name and to put the old label back.
        /// </summary>
        string printerNameBeforeEdit;
        int indexBeforeEdit;
        readonly IMsgBoxProvider msBoxProvider;
        readonly IInputBoxProvider inBoxProvider;
        IInstallDriverView installDriverView;
        IPrinterListView printerListView;
        /// <summary>
        /// Backing delegate for the explicit IProgressDriver completion event; InstallPrinterDriver
        /// raises it after the installer exits.
        /// </summary>
        private ProgressCompleateEventHandler progressCompleateEvent;
        private ProgressEnterValueEventHandler progressEnterValueEvent;

        /// <summary>
        /// Wires every view event to its handler, initializes the list with the model and interface
        /// type, and sets the Add button; nothing is listed until the primary view's first-time
        /// event arrives.
        /// </summary>
        public PrimaryPresenter(IPrimaryView _view, IPrinterListView _printerListView, IInstallDriverView _installDriverView, IPrinterConnection _applicationSettings)
        {
            view = _view;
            printerListView = _printerListView;
            installDriverView = _installDriverView;
            applicationSettings = _applicationSettings;

            // The message and input box providers come from the helper factories, not from the
            // caller, so every dialog in this class goes through them.
            msBoxProvider = Helpers.MsgBox.Factory.I.New_MsgBoxProvider();
            inBoxProvider = Helpers.InputBox.Factory.I.New_InputBoxProvider();

            printerListView.addPrinterToWindowsPrinterQueueEvent += WhenAddPrinterToWindowsPrinterQueueRequested;
            printerListView.deletePrinterFromWindowsPrinterQueueEvent += WhenDeletePrinterFromWindowsPrinterQueueRequested;
            printerListView.updateWindowsPrinterQueueEvent += WhenUpdateWindowsPrinterQueueRequested;
            printerListView.renamePrinterOnWindowsPrinterQueueEvent += RenamePrinterOnWindowsPrinterQueueRequested;
            printerListView.propertiesForPrinterQueueEvent += WhenPropertiesForPrinterQueueRequested;
            printerListView.openQueueForPrinterEvent += WhenOpenPrinterQueueRequested;
            printerListView.testPrintForPrinterEvent += WhenTestPrintForPrinterEventRequested;
            printerListView.setDefaultPrinterEvent += WhenSetDefaultPrinterEventRequested;
            printerListView.openPaperSizesEvent += WhenOpenPaperSizeRequested;
            printerListView.sharePrinterEvent += WhenSharePrinterEventRequested;
            printerListView.selectedPrinterEvent += WhenSelectedPrinterEventRequested;
            printerListView.beforeEditInformationEvent += WhenBeforeEditInformationEventRequested;
            printerListView.openLabelSetupEvent += WhenOpenLabelSetupEventRequested;

            // Initialize is called after all list handlers are attached.
            printerListView.Initialize(_applicationSettings.PrinterModel, _applicationSettings.InterfaceType);

            installDriverView.configureComSettingsEvent += WhenConfigureComSettingsRequested;
            installDriverView.installDriverEvent += WhenInstallPrinterRequested;
            // PrimaryView raises this from its Load handler, so the first refresh runs once the
            // control has loaded.
            view.firstTimeEnteringEvent += WhenUpdateWindowsPrinterQueueRequested;
            EnableAddButton();
        }


        #region

        /// <summary>
        /// Shows a marquee progress display owned by the primary view, with this presenter as its
        /// driver, then refreshes so the driver check runs again.
        /// </summary>
        private void WhenInstallPrinterRequested()
        {
            IProgressDisplay _display;

            // Passing this lets the display reach IProgressDriver.Function, which is
            // InstallPrinterDriver, and subscribe to its completion event.
            _display = Helpers.ProgressDisplay.Factory.I.New_ProgressDisplay(this, view.View);
            _display.Style = ProgressBarStyle.Marquee;
            _display.MarqueeAnimationSpeed = 50;
            _display.Title = Resources1.INSTALLING_DRIVER;
            _display.Size = new Size(200, 60);
            _display.Show();

            WhenUpdateWindowsPrinterQueueRequested();
        }

        #endregion

        /// <summary>
        /// Adding a printer is offered for every interface type except CS_USB.
        /// </summary>
        private void EnableAddButton()
        {
            if (applicationSettings.InterfaceType == InterfaceType.CS_USB)
            {
                printerListView.AddButtonEnabled = false;
            }
            else
            {
                printerListView.AddButtonEnabled = true;
            }
        }

        /// <summary>
        /// _view starts true, and any failed check sets it to false so the install-driver display
        /// stays up. The inner try reports driver and port errors but still lets the list be
        /// rebuilt; the outer try covers the listing itself.
        /// </summary>
        private void WhenUpdateWindowsPrinterQueueRequested()
        {
            bool _view = true;
            try
            {
                #region Driver and Port Check
                try
                {
                    // If the driver is missing, the install-driver view replaces the list and
                    // shows its "not installed" state.
                    if (!PrinterControl.I.IsDriverInstalled(applicationSettings.PrinterModel, applicationSettings.PrinterEmulation))
                    {
                        view.SetDisplay(installDriverView.View);
                        installDriverView.ShowDriverInstalledDisplay(false);
                        _view = false;
                    }
                    else
                    {
                        installDriverView.ShowDriverInstalledDisplay(true);
                    }

                    // Only CS_COM3_F connections compare the stored port settings, after
                    // normalizing, with the spooler's current default COM config for the port; any
                    // difference shows the mismatch state.
                    if (applicationSettings.InterfaceType == InterfaceType.CS_COM3_F)
                    {
                        try
                        {
                            string comSettingOfConnectionType = ReplacePortSettngs(applicationSettings.PortSettings);
                            string comSettingOfSpoolingPrinter = PrinterControl.I.GetDefaultComConfig(applicationSettings.PortName);
                            if (comSettingOfConnectionType != comSettingOfSpoolingPrinter)
                            {
                                view.SetDisplay(installDriverView.View);
                                installDriverView.ShowComPortSettingsMismatchDisplay(true);
                                _view = false;
                            }
                            else
                            {
                                installDriverView.ShowComPortSettingsMismatchDisplay(false);
                            }
                        }
                        catch (Exception)
                        {
                            // A failure here keeps _view as it was, so the list can still be shown
                            // if the driver check passed.
                            msBoxProvider.Show(Resources1.CANT_GET_COM_SETTINGS, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                catch (Exception)
                {
                    // If IsDriverInstalled itself throws, _view is still true, so the list display
                    // is shown after this message.
                    msBoxProvider.Show(Resources1.CANT_GET_DRIVERINFO, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // The list display is shown only when neither check set _view to false; the
                // install-driver view is hidden at the same time.
                if (_view == true)
                {
                    view.SetDisplay(printerListView.View);
                    installDriverView.InvisibleDisplay();
                }
                #endregion

                #region Update WindowsPrinterQueue
                // The list is rebuilt from scratch, and every per-printer button is disabled until
                // a selectedPrinterEvent turns them back on in WhenSelectedPrinterEventRequested;
                // the Add button is not touched.
                string[] names = PrinterControl.I.GetPrinterNames(applicationSettings.PortName, applicationSettings.PrinterModel, applicationSettings.PrinterEmulation);
                printerListView.ClearAllPrinters();
                printerListView.DeleteButtonEnabled = false;
                printerListView.PropertiesButtonEnabled = false;
                printerListView.QueueButtonEnabled = false;
                printerListView.TestPrintButtonEnabled = false;
                printerListView.PaperSizeButtonEnabled = false;
                printerListView.SetDefaultButtonEnabled = false;
                printerListView.LabelSetupButtonEnabled = false;
                foreach (string name in names)
                {
                    // The shared and default state are queried once for each printer name.
                    printerListView.AddPrinter(name, PrinterControl.I.IsPrinterShared(name), PrinterControl.I.IsDefaultPrinter(name));
                }
                #endregion
            }
            catch (Exception)
            {
                msBoxProvider.Show(Resources1.CANT_UPDATE_PRINTERQUEUE + "\n", Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Add

        /// <summary>
        /// Builds a suggested name of the form "&lt;mapped model&gt; - &lt;port part&gt;" and
        /// offers it in an input box; OK with a valid name adds the printer to the spooler and to
        /// the list.
        /// </summary>
        private void WhenAddPrinterToWindowsPrinterQueueRequested()
        {
            string text = PrinterModelEnumMapper.MapValue(applicationSettings.PrinterModel, applicationSettings.PrinterEmulation);
            text = text + " - ";

            if (applicationSettings.InterfaceType == InterfaceType.CS_TCP_IP)
            {
                text = text + InterfaceType.CS_TCP_IP.ToString();
                text = text + ":";
                // The 4-character "TCP:" prefix is cut off, so a PortName of "TCP:PRN1" adds
                // "PRN1" after the interface type text and a colon; PortName must therefore be at
                // least 4 characters long.
                text = text + applicationSettings.PortName.Substring("TCP:".Length);
            }
            else if (applicationSettings.InterfaceType == InterfaceType.CS_BLUETOOTH)
            {
                text = text + applicationSettings.PortName;
            }
            else
            {
                text = text + applicationSettings.PortName;
            }

            string inputText;
            var result = inBoxProvider.ShowInputBox(Resources1.ADD_PRINTERNAME_DIALOG, Resources1.ADD_PRINTERNAME_DIALOG_TITLE, text, false, MessageBoxButtons.OKCancel, out inputText, 220u);

            if (result == DialogResult.OK)
            {
                // Names containing a comma, a backslash or "!" are rejected, in that order, and so
                // are empty or whitespace-only names (TrimStart leaves ""). Rename applies the
                // same rules.
                if (inputText.Contains(","))
                {
                    msBoxProvider.Show(Resources1.PROHIBITTED_CHARACTER_FOR_PRINTERNAME, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (inputText.Contains(@"\"))
                {
                    msBoxProvider.Show(Resources1.PROHIBITTED_CHARACTER_FOR_PRINTERNAME, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (inputText.Contains("!"))
                {
                    msBoxProvider.Show(Resources1.PROHIBITTED_CHARACTER_FOR_PRINTERNAME, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (inputText.TrimStart().Equals(""))
                {
                    msBoxProvider.Show(Resources1.CANT_ADD_PRINTER_SPACE_NAME, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    try
                    {
                        // The spooler is changed first; the list entry is added and selected only
                        // if AddPrinter did not throw.
                        PrinterControl.I.AddPrinter(inputText, applicationSettings.PortName, applicationSettings.PrinterModel, applicationSettings.PrinterEmulation);
                        printerListView.AddPrinter(inputText, PrinterControl.I.IsPrinterShared(inputText), PrinterControl.I.IsDefaultPrinter(inputText));
                        printerListView.SelectedPrinter = inputText;
                    }
                    catch (Exception)
                    {
                        // The list is refreshed whichever button was chosen, before the Retry
                        // answer is acted on.
                        DialogResult result2 = msBoxProvider.Show(Resources1.CANT_ADD_PRINTER, Resources1.ERROR_TITLE, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                        WhenUpdateWindowsPrinterQueueRequested();

                        if (result2 == DialogResult.Retry)
                        {
                            // On Retry, the command interpreter named by ComSpec runs "net stop
                            // spooler" and then "net start spooler" in a hidden window, waiting
                            // for each to finish; then the whole add flow starts again from the
                            // name prompt, so each further retry runs one level deeper inside the
                            // previous call.
                            System.Diagnostics.Process p = new System.Diagnostics.Process()
                            {
                                StartInfo = { FileName = Environment.GetEnvironmentVariable("ComSpec"), UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = false, CreateNoWindow = true, Arguments = "/c net stop spooler" }
                            };

                            p.Start();
                            p.WaitForExit();
                            p.Close();

                            // The same Process object is started a second time, with only its
                            // arguments changed after Close.
                            p.StartInfo.Arguments = "/c net start spooler";
                            p.Start();
                            p.WaitForExit();
                            p.Close();
                            WhenAddPrinterToWindowsPrinterQueueRequested();
                        }
                    }
                }
            }
        }

        #endregion

        #region Delete

        /// <summary>
        /// Asks for confirmation, refuses printers that are in use, deletes, and picks a new
        /// default if the deleted printer was the default.
        /// </summary>
        private void WhenDeletePrinterFromWindowsPrinterQueueRequested(string printerName)
        {
            try
            {
                DialogResult choice = msBoxProvider.Show(Resources1.DELETE_PRINTER_CONFIRMATION, Resources1.CONFIRMATION, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (choice == DialogResult.Yes)
                {
                    try
                    {
                        // An exception from IsInUsed is reported as a changed printer name;
                        // nothing is deleted, and the list is refreshed.
                        if (PrinterControl.I.IsInUsed(printerName))
                        {
                            msBoxProvider.Show(Resources1.CANT_DELETE_PRINTER_IS_IN_USED, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    catch (Exception)
                    {
                        msBoxProvider.Show(Resources1.PRINTER_NAME_CHANGED, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        WhenUpdateWindowsPrinterQueueRequested();
                        return;
                    }

                    // The default printer is checked before deletion, because afterwards the name
                    // no longer exists in the spooler.
                    if (printerName == PrinterControl.I.GetDefaultPrinter())
                    {
                        PrinterControl.I.DeletePrinter(printerName);
                        printerListView.DeletePrinter(printerName);
                        // These lists are fetched after deletion. The new default is the first
                        // printer of this model and emulation on the configured port, else the
                        // first from the query with an empty port name, else the first installed
                        // printer on the system. If all three are empty, no default is set and no
                        // message is shown.
                        string[] printerNames1 = PrinterControl.I.GetPrinterNames(applicationSettings.PortName, applicationSettings.PrinterModel, applicationSettings.PrinterEmulation);
                        string[] printerNames2 = PrinterControl.I.GetPrinterNames("", applicationSettings.PrinterModel, applicationSettings.PrinterEmulation);
                        PrinterSettings.StringCollection allPrinterNames = PrinterSettings.InstalledPrinters;
                        try
                        {
                            if (printerNames1.Length > 0)
                            {
                                string newDefaultPrinterName = printerNames1[0];
                                PrinterControl.I.SetDefaultPrinter(newDefaultPrinterName);
                                printerListView.SetDefaultPrinter(newDefaultPrinterName);
                                msBoxProvider.Show(Resources1.NEW_DEFAULT_PRINTER + newDefaultPrinterName, Resources1.CONFIRMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else if (printerNames2.Length > 0)
                            {
                                string newDefaultPrinterName = printerNames2[0];
                                PrinterControl.I.SetDefaultPrinter(newDefaultPrinterName);
                                printerListView.SetDefaultPrinter(newDefaultPrinterName);
                                msBoxProvider.Show(Resources1.NEW_DEFAULT_PRINTER + newDefaultPrinterName, Resources1.CONFIRMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else if (allPrinterNames.Count > 0)
                            {
                                string newDefaultPrinterName = allPrinterNames[0];
                                PrinterControl.I.SetDefaultPrinter(newDefaultPrinterName);
                                printerListView.SetDefaultPrinter(newDefaultPrinterName);
                                msBoxProvider.Show(Resources1.NEW_DEFAULT_PRINTER + newDefaultPrinterName, Resources1.CONFIRMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                        }
                        catch (Exception)
                        {
                            // The printer is already deleted at this point; only the choice of a
                            // new default failed.
                            msBoxProvider.Show(Resources1.CANT_SET_NEW_DEFAULT_PRINTER, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            WhenUpdateWindowsPrinterQueueRequested();
                        }
                    }
                    else
                    {
                        PrinterControl.I.DeletePrinter(printerName);
                        printerListView.DeletePrinter(printerName);
                    }
                }
            }
            catch (Exception)
            {
                // Any other failure, including DeletePrinter throwing, ends here.
                msBoxProvider.Show(Resources1.CANT_DELETE_PRINTER, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                WhenUpdateWindowsPrinterQueueRequested();
            }

        }

        #endregion

        #region Rename

        /// <summary>
        /// newName is the edited label, and the old name comes from printerNameBeforeEdit. Every
        /// rejection calls RenamePrinterAtIndex with the old name and index, so the list shows the
        /// unchanged name.
        /// </summary>
        private void RenamePrinterOnWindowsPrinterQueueRequested(string newName)
        {
            // An empty edit puts the old label back without a message.
            if (newName == "")
            {
                printerListView.RenamePrinterAtIndex(printerNameBeforeEdit, indexBeforeEdit);
                return;
            }

            // Ports longer than six characters that start with "USBPRN" (for example "USBPRN:A")
            // cannot be renamed; the old label is put back silently.
            if (applicationSettings.PortName.Length > 6)
            {
                if (applicationSettings.PortName.Substring(0, 6) == "USBPRN")
                {
                    printerListView.RenamePrinterAtIndex(printerNameBeforeEdit, indexBeforeEdit);
                    return;
                }
            }


            if (newName.Contains(","))
            {
                msBoxProvider.Show(Resources1.PROHIBITTED_CHARACTER_FOR_PRINTERNAME, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                printerListView.RenamePrinterAtIndex(printerNameBeforeEdit, indexBeforeEdit);
                return;
            }
            else if (newName.Contains(@"\"))
            {
                msBoxProvider.Show(Resources1.PROHIBITTED_CHARACTER_FOR_PRINTERNAME, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                printerListView.RenamePrinterAtIndex(printerNameBeforeEdit, indexBeforeEdit);
                return;
            }
            else if (newName.Contains("!"))
            {
                msBoxProvider.Show(Resources1.PROHIBITTED_CHARACTER_FOR_PRINTERNAME, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                printerListView.RenamePrinterAtIndex(printerNameBeforeEdit, indexBeforeEdit);
                return;
            }
            else if (newName.TrimStart().Equals(""))
            {
                msBoxProvider.Show(Resources1.CANT_RENAME_PRINTER_SPACE_NAME, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                printerListView.RenamePrinterAtIndex(printerNameBeforeEdit, indexBeforeEdit);
                return;
            }

            try
            {
                // The list already shows the new label, so on success nothing is updated here;
                // only a failure puts the old label back.
                PrinterControl.I.RenamePrinter(printerNameBeforeEdit, newName);
                if (applicationSettings.InterfaceType == InterfaceType.CS_USB)
                {
                    if (applicationSettings.PortName.Substring(0, 6) == "USBPRN")
                    {
                        applicationSettings.PortName = "USBPRN:" + newName;
                    }
                }
            }
            catch (Exception)
            {
                msBoxProvider.Show(Resources1.CANT_RENAME_PRINTER, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                printerListView.RenamePrinterAtIndex(printerNameBeforeEdit, indexBeforeEdit);
            }
        }

        #endregion

        #region Properties

        private void WhenPropertiesForPrinterQueueRequested(string printerName)
        {
            try
            {
                PrinterControl.I.OpenProperties(printerName);
            }
            catch (Exception)
            {
                msBoxProvider.Show(Resources1.CANT_OPEN_PROPERTIES, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The list is refreshed after the message so it matches the spooler again.
                WhenUpdateWindowsPrinterQueueRequested();
            }
        }

        #endregion

        #region Queue

        private void WhenOpenPrinterQueueRequested(string printerName)
        {
            try
            {
                PrinterControl.I.OpenQueue(printerName);
            }
            catch (Exception)
            {
                msBoxProvider.Show(Resources1.CANT_OPEN_PRINTERQUEUE, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                WhenUpdateWindowsPrinterQueueRequested();
            }
        }

        #endregion

        #region PaperSize

        private void WhenOpenPaperSizeRequested(string printerName)
        {
            // Builds the paper size presenter for this printer, owned by the primary view, through
            // the namespace factory, then refreshes the list.
            Factory.I.New_PaperSizePresenter(printerName, view.View);
            WhenUpdateWindowsPrinterQueueRequested();
        }

        #endregion

        #region TestPrint

        private void WhenTestPrintForPrinterEventRequested(string printerName)
        {
            try
            {
                PrinterControl.I.PerformTestPrint(printerName);
            }
            catch (Exception)
            {
                msBoxProvider.Show(Resources1.CANT_PERFORM_TESTPRINT, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                WhenUpdateWindowsPrinterQueueRequested();
            }

        }

        #endregion

        #region SetDefault

        private void WhenSetDefaultPrinterEventRequested(string printerName)
        {
            try
            {
                // After the spooler accepts the change, the list marks the printer as default and
                // disables Set Default, since the selected printer is now the default.
                PrinterControl.I.SetDefaultPrinter(printerName);
                printerListView.SetDefaultPrinter(printerName);
                printerListView.SetDefaultButtonEnabled = false;
            }
            catch (Exception)
            {
                msBoxProvider.Show(Resources1.CANT_SET_DEFAULT_PRINTER, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                WhenUpdateWindowsPrinterQueueRequested();
            }

        }

        #endregion

        #region Share

        private void WhenSharePrinterEventRequested(string name, bool share)
        {
            try
            {
                // The printer name is also used as the share name.
                PrinterControl.I.SharePrinter(name, name, share);
            }
            catch (Exception)
            {
                msBoxProvider.Show(Resources1.CANT_SHARE_PRINTER, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                WhenUpdateWindowsPrinterQueueRequested();
            }
        }

        #endregion

        #region SelectPrinter

        private void WhenSelectedPrinterEventRequested(string name)
        {
            // IsDefaultPrinter is called even for an empty name. The empty-name branch below then
            // disables Set Default together with every other per-printer button, whatever this
            // check decided.
            if (PrinterControl.I.IsDefaultPrinter(name))
            {
                printerListView.SetDefaultButtonEnabled = false;
            }
            else
            {
                printerListView.SetDefaultButtonEnabled = true;
            }

            if (name == "")
            {
                printerListView.DeleteButtonEnabled = false;
                printerListView.PropertiesButtonEnabled = false;
                printerListView.QueueButtonEnabled = false;
                printerListView.TestPrintButtonEnabled = false;
                printerListView.PaperSizeButtonEnabled = false;
                printerListView.SetDefaultButtonEnabled = false;
                printerListView.LabelSetupButtonEnabled = false;
            }
            else
            {
                // Set Default is left as the default check decided; every other button is enabled
                // for a selected printer.
                printerListView.DeleteButtonEnabled = true;
                printerListView.PropertiesButtonEnabled = true;
                printerListView.QueueButtonEnabled = true;
                printerListView.TestPrintButtonEnabled = true;
                printerListView.PaperSizeButtonEnabled = true;
                printerListView.LabelSetupButtonEnabled = true;
            }
        }

        #endregion

        /// <summary>
        /// Must run before a rename, since RenamePrinterOnWindowsPrinterQueueRequested depends on
        /// these two fields.
        /// </summary>
        private void WhenBeforeEditInformationEventRequested(string printerName, int index)
        {
            printerNameBeforeEdit = printerName;
            indexBeforeEdit = index;
        }


        private void WhenConfigureComSettingsRequested()
        {
            try
            {
                // Writes the normalized stored settings as the port's default COM config, then
                // refreshes so the mismatch display can clear. Any exception is swallowed with no
                // message, and the refresh is skipped.
                PrinterControl.I.SetDefaultComConfig(applicationSettings.PortName, ReplacePortSettngs(applicationSettings.PortSettings));
                WhenUpdateWindowsPrinterQueueRequested();
            }
            catch (Exception)
            { }
        }

        #region LabelSetup

        private void WhenOpenLabelSetupEventRequested(string printerName)
        {
            try
            {
                if (string.IsNullOrEmpty(printerName))
                {
                    // A null or empty name is thrown into the catch, so it gets the same message
                    // and refresh as a failed OpenLabelSetup.
                    throw new Exception();
                }
                PrinterControl.I.OpenLabelSetup(printerName);
            }
            catch (Exception)
            {
                msBoxProvider.Show(Resources1.CANT_OPEN_LABEL_SETUP, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                WhenUpdateWindowsPrinterQueueRequested();
            }
        }

        #endregion


        private void InstallPrinterDriver()
        {
            // Blocks until the installer process exits, then raises completion; this is the method
            // the progress display receives through Function.
            PrinterControl.I.InstallDriver(applicationSettings.PrinterModel, applicationSettings.PrinterEmulation).WaitForExit();
            progressCompleateEvent();
        }

        /// <summary>
        /// Converts stored port settings into the spooler's form: it removes ",np" and
        /// ";printerutility", then turns every ",c" into ",h". For example,
        /// "9600,n,8,1,c;printerutility" first becomes "9600,n,8,1,c" and then "9600,n,8,1,h".
        /// </summary>
        private static string ReplacePortSettngs(string comportsettings)
        {
            // To comply with the 'Port Settings' settings of printer driver.
            if (comportsettings.Contains(",np"))
            {
                comportsettings = comportsettings.Replace(",np", string.Empty);
            }
            if (comportsettings.Contains(";printerutility"))
            {
                comportsettings = comportsettings.Replace(";printerutility", string.Empty);
            }
            if (comportsettings.Contains(",c"))
            {
                comportsettings = comportsettings.Replace(",c", ",h");
            }

            return comportsettings;
        }

        #region IProgressDriver

        /// <summary>
        /// Each read returns a new delegate wrapping InstallPrinterDriver.
        /// </summary>
        ProgressHandler IProgressDriver.Function => new ProgressHandler(InstallPrinterDriver);

        /// <summary>
        /// The explicit interface events forward to the private fields, so only holders of an
        /// IProgressDriver reference can subscribe.
        /// </summary>
        event ProgressCompleateEventHandler IProgressDriver.ProgressCompleateEvent
        {
            add { progressCompleateEvent += value; }
            remove { progressCompleateEvent -= value; }
        }

        event ProgressEnterValueEventHandler IProgressDriver.ProgressEnterValueEvent
        {
            add { progressEnterValueEvent += value; }
            remove { progressEnterValueEvent -= value; }
        }

        #endregion

    }
}

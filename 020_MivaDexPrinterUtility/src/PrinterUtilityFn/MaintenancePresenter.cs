/*
 * Drives the maintenance view from background threads. On the view's first paint it reads printer
 * status to choose the cleaning or replacement tab. On apply it sends a lamp-off command, retrying
 * until it succeeds or the user cancels. Each operation builds a marquee progress display owned by
 * the view and hands it to a worker thread as its start argument; the worker closes it when done.
 * UI work from workers goes through the view's Invoke when required.
 */
using MivaDex.Helpers.ProgressDisplay;
using MivaDex.Helpers.Threading;
using MivaDex.StarCommandManager.Command;
using MivaDex.StarIO;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.PrinterUtilityFn
{
    internal class MaintenancePresenter
    {
        private IMaintenanceView view;
        private IPrinterConnection printerConnection;

        System.Globalization.CultureInfo culture = Thread.CurrentThread.CurrentUICulture;

        /// <summary>
        /// Set by the apply handler just before the send worker starts; the worker reads it to
        /// build the command and to pick the success message.
        /// </summary>
        TurnOffMaintenanceLedType type;

        public MaintenancePresenter(IMaintenanceView _view, IPrinterConnection _printerConnection)
        {
            this.view = _view;
            printerConnection = _printerConnection;

            // Subscribing in the constructor is what keeps this presenter alive after the
            // factory's local variable goes out of scope.
            view.SubscribeMaintenanceViewLoadEvent(new MaintenanceViewLoadEventHandler(WhenMaintenanceViewLoad));
            view.SubscribeApplyButtonClickedEvent(new ApplyButtonClickedEventHandler(WhenApplyButtonClicked));
        }

        private void WhenMaintenanceViewLoad()
        {
            // The status read is deferred from Load to the view's first Paint.
            view.View.Paint += Shown;
        }

        private void Shown(object sender, EventArgs e)
        {
            // Unsubscribing first makes this handler run once, on the first paint only; later
            // repaints do nothing here.
            view.View.Paint -= Shown;

            IProgressDisplay progressDisplay = Helpers.ProgressDisplay.Factory.I.New_ProgressDisplay();
            progressDisplay.Title = MivaDex.PrinterUtility.MaintenanceFn.Properties.Resources.String_Communicating;
            progressDisplay.Size = new Size(200, 60);
            progressDisplay.Style = ProgressBarStyle.Marquee;
            progressDisplay.MarqueeAnimationSpeed = 20;

            // The worker starts before Show and receives the progress display, so it can close it
            // when finished.
            MivaDex.Helpers.Threading.Factory.I.New_Thread(new ParameterizedThreadStart(LoadMaintenanceInformationWorker)).Start(progressDisplay);
            progressDisplay.Show(view.View);
        }

        private void LoadMaintenanceInformationWorker(object parameter)
        {
            IProgressDisplay progressDialog = (IProgressDisplay)parameter;

            DialogResult result;
            StarPrinterStatus status;
            // status may come back null; then both checks below are false and the cleaning tab is
            // chosen.
            printerConnection.GetPrinterStatus(view.View, out status, out result);

            bool IsReplacement = false;

            if (status?.CleaningNotification == true)
            {
                IsReplacement = false;
            }

            // Checked after the cleaning flag, so when both notifications are set the replacement
            // tab wins: both true gives true, cleaning only gives false.
            if (status?.PartsReplacementNotification == true)
            {
                IsReplacement = true;
            }

            view.ChangeMaintenanceView(IsReplacement);

            progressDialog.Close();
        }

        private void WhenApplyButtonClicked(TurnOffMaintenanceLedType _type)
        {
            type = _type;

            IProgressDisplay progressDisplay = Helpers.ProgressDisplay.Factory.I.New_ProgressDisplay();
            progressDisplay.Title = MivaDex.PrinterUtility.MaintenanceFn.Properties.Resources.String_Communicating;
            progressDisplay.Size = new Size(200, 60);
            progressDisplay.Style = ProgressBarStyle.Marquee;
            progressDisplay.MarqueeAnimationSpeed = 20;

            MivaDex.Helpers.Threading.Factory.I.New_Thread(new ParameterizedThreadStart(SendTurnOffLedWorker)).Start(progressDisplay);
            progressDisplay.Show(view.View);
        }

        private void SendTurnOffLedWorker(object parameter)
        {
            IProgressDisplay progressDisplay = (IProgressDisplay)parameter;

            // The command bytes are built once and reused on every retry.
            byte[] commands = TurnOffMaintenanceLedCommand.CreateRequestTurnOffMaintenanceLedCommand(type);

            string descriptionMessage = MivaDex.PrinterUtility.MaintenanceFn.Properties.Resources.String_MessageBoxCaption_Turn_Off_Maintenance_led_Description_for_cleaning;

            if (type == TurnOffMaintenanceLedType.Replacement)
            {
                descriptionMessage = MivaDex.PrinterUtility.MaintenanceFn.Properties.Resources.String_MessageBoxCaption_Turn_Off_Maintenance_led_Description_for_replacing;
            }

            IPort port = null;

            // Each pass opens the port, writes the command and shows success. If opening or
            // writing throws, a retry/cancel box appears instead, and only Cancel ends the loop.
            while (true)
            {
                try
                {
                    port = StarIO.Factory.I.GetPort(printerConnection.PortName, printerConnection.PortSettings, 10000);

                    port.WritePort(commands, 0, (uint)commands.Length);

                    MethodInvoker action = new MethodInvoker(
                        () =>
                        {
                            Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(view.View, descriptionMessage, MivaDex.PrinterUtility.MaintenanceFn.Properties.Resources.String_MessageBoxCaption_Success, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        });

                    if (view.View.InvokeRequired)
                    {
                        view.View.Invoke(action);
                    }
                    else
                    {
                        action();
                    }

                    break;
                }
                catch (Exception)
                {
                    // Invoke runs the box synchronously, so this holds the user's answer; any
                    // answer other than Cancel repeats the attempt.
                    DialogResult dialogResult = DialogResult.OK;

                    MethodInvoker action = new MethodInvoker(
                        () =>
                        {
                            Helpers.MsgBox.IMsgBoxProvider provider = Helpers.MsgBox.Factory.I.New_MsgBoxProvider();
                            dialogResult = provider.Show(view.View, MivaDex.PrinterUtility.MaintenanceFn.Properties.Resources.String_MessageBoxCaption_Failure_Description, MivaDex.PrinterUtility.MaintenanceFn.Properties.Resources.String_MessageBoxCaption_Failure, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                        });

                    if (view.View.InvokeRequired)
                    {
                        view.View.Invoke(action);
                    }
                    else
                    {
                        action();
                    }

                    if (dialogResult == DialogResult.Cancel)
                    {
                        break;
                    }
                }
                finally
                {
                    // finally also runs on both break paths, so the port is released after every
                    // attempt and a fresh one is opened on each retry.
                    if (port != null)
                    {
                        StarIO.Factory.I.ReleasePort(port);
                        port = null;
                    }
                }
            }
            // Reached only after success or Cancel; the progress display stays up through all
            // retries.
            progressDisplay.Close();
        }
    }
}

/*
 * Runs the paper-type page of a printer connection wizard and records the user's or the printer's
 * choice on the shared printer connection. The constructor resets the connection's media result
 * and paper type, then hooks three view events. Loading the page waits for its first paint, then
 * shows a marquee progress dialog while a worker thread reads printer information and the
 * configured media type. The worker limits the offered paper types by model, maps the stored media
 * type onto the connection's PaperType, and closes the dialog. The selection and skip events
 * overwrite PaperType or MediaSettingResult directly.
 */
using System;
using System.Windows.Forms;
using MivaDex.Helpers.MsgBox;
using MivaDex.Helpers.ProgressDisplay;
using MivaDex.Helpers.Threading;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.StarConfigurationFormatHelpers;
using MivaDex.StarCommandManager.CommandParser;
using MivaDex.StarCommandManager.Command;
using MivaDex.StarCommandManager;
using MivaDex.VelvoRiaHelpers;
using MivaDex.PrinterUtility.PrinterConnectionWizard.Properties;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// Holds no state of its own beyond the view and the connection; all results are written to the
    /// connection object that the wizard shares.
    /// </summary>
    class PaperTypePresenter
    {
        private IPaperTypeView view;
        private IPrinterConnection printerConnection;

        // =================================================================================
        public PaperTypePresenter(
            IPaperTypeView _view,
            IPrinterConnection _printerConnection
            )
        {
            this.view = _view;
            this.printerConnection = _printerConnection;
            // Starts from a neutral state on each construction; this file later sets only FAILED
            // or SKIPPED, so NONE remains if neither path runs.
            this.printerConnection.MediaSettingResult = MediaSettingResult.NONE;
            this.printerConnection.PaperType = PaperType.Unknown;
            this.view.SubscribeMediaTypeSelectedEvent(this.WhenMediaTypeSelected);
            this.view.SubscribeMediaTypeLoadEvent(this.WhenMediaTypeLoad);
            this.view.SubscribeSkipSettingsEvent(this.WhenClickedSkipSetting);

        }

        private void WhenClickedSkipSetting()
        {
            DialogResult result;
            // Any dialog outcome other than Cancel, including OK, counts as a skip.
            this.printerConnection.SetMediaInitState(this.view.View, true, out result);
            if (result == DialogResult.Cancel)
            {
                this.printerConnection.MediaSettingResult = MediaSettingResult.FAILED;
            }
            else
            {
                this.printerConnection.MediaSettingResult = MediaSettingResult.SKIPPED;
            }
        }

        private void WhenMediaTypeLoad()
        {
            // Defers the printer query until the page actually paints, so the page is on screen
            // before the progress dialog opens over it.
            this.view.View.Paint += this.Shown;
        }

        private void Shown(object sender, EventArgs e)
        {
            // Unhooks first, so later repaints do not start another worker; each load event yields
            // one query.
            this.view.View.Paint -= this.Shown;

            IProgressDisplay progressDisplay = MivaDex.Helpers.ProgressDisplay.Factory.I.New_ProgressDisplay();
            progressDisplay.Title = Resources.String_Communicating;
            progressDisplay.Size = new System.Drawing.Size(200, 60);
            progressDisplay.Style = ProgressBarStyle.Marquee;
            progressDisplay.MarqueeAnimationSpeed = 20;

            // The worker receives the progress display as its start parameter and is responsible
            // for closing it on both its cancel path and its normal end.
            MivaDex.Helpers.Threading.Factory.I.New_Thread(
                this.LoadMediaInitStateWorker
                ).Start(progressDisplay);

            progressDisplay.Show(this.view.View);
        }

        private async void LoadMediaInitStateWorker(object parameter)
        {
            IProgressDisplay progressDisplay = (IProgressDisplay)parameter;
            PrinterInformationParser printerInformationParser = new PrinterInformationParser();

            // Repeats the printer query until it succeeds or the user picks Cancel; Retry simply
            // loops again, with 10000 passed as the timeout argument each time.
            while (true)
            {
                try
                {
                    CommandParser comm = await MivaDex.VelvoRiaHelpers.StarPrinterWrapper.Factory.I.New_StarPrinterWrapper(this.printerConnection.PortName).GetStarCommandParserAsync(printerInformationParser, 10000);

                    printerInformationParser = comm as PrinterInformationParser;
                    break;
                }
                catch (Exception)
                {
                    DialogResult result = DialogResult.None;

                    // The message box must be shown on the UI thread, so Invoke blocks this worker
                    // until the user answers, and the closure carries the answer back in result.
                    this.view.View.Invoke((MethodInvoker)delegate
                    {
                        result = MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(
                            Resources.String_PrinterDataSend_Failed,
                            Resources.String_MessageBoxCaption_Error,
                            MessageBoxButtons.RetryCancel,
                            MessageBoxIcon.Error);
                    });

                    if (result == DialogResult.Cancel)
                    {
                        this.printerConnection.MediaSettingResult = MediaSettingResult.FAILED;
                        progressDisplay.Close();
                        return;
                    }
                }
            }

            string model;
            // A model name the printer does not report leaves PrinterDetailModel null rather than
            // stale.
            if (printerInformationParser.Informations.TryGetValue(PrinterInformation.Model, out model))
            {
                this.printerConnection.PrinterDetailModel = PrinterDetailModel.GetByDetailModelName(model);
            }
            else
            {
                this.printerConnection.PrinterDetailModel = null;
            }

            // These two detail models are offered only die-cut labels and receipts; every other
            // model, including null, gets all four paper types.
            if ((
                this.printerConnection.PrinterDetailModel == PrinterDetailModel.MCL21CI_LBL)
                || (this.printerConnection.PrinterDetailModel == PrinterDetailModel.MCL21CWBI_LBL)
                )
            {
                this.view.SetSupportPaperType(LinerlessLabel: false, DieCutLabel: true, ContinuousLabel: false, Receipt: true);
            }
            else
            {
                this.view.SetSupportPaperType(LinerlessLabel: true, DieCutLabel: true, ContinuousLabel: true, Receipt: true);
            }

            string mediaType = string.Empty;
            DialogResult dialogResult = DialogResult.None;
            string path = new JsonUtil().GetJsonPath(JSON_KEY.Standard_Mode_Media_Type);
            // Reads the standard-mode media type from the printer configuration at the path built
            // from the JSON key; a Cancel here marks the setting FAILED, and the view and
            // PaperType are left untouched.
            this.printerConnection.GetStarConfigurationValue(view.View, path, ref mediaType, ref dialogResult);

            if (dialogResult == DialogResult.Cancel)
            {
                this.printerConnection.MediaSettingResult = MediaSettingResult.FAILED;
            }
            else
            {
                this.view.ChangeSelectedMediaType(mediaType);
                // For example, "receipt" yields PaperType.Receipt, while any value not listed
                // falls through to LinerlessLabel, just as "linerless_label" does.
                switch (mediaType)
                {
                    case "die_cut_label":
                        {
                            this.printerConnection.PaperType = PaperType.DieCutLabel;
                            break;
                        }
                    case "continuous_label":
                        {
                            this.printerConnection.PaperType = PaperType.ContinuousLabel;
                            break;
                        }
                    case "receipt":
                        {
                            this.printerConnection.PaperType = PaperType.Receipt;
                            break;
                        }
                    case "linerless_label":
                    default:
                        {
                            this.printerConnection.PaperType = PaperType.LinerlessLabel;
                            break;
                        }
                }
            }
            progressDisplay.Close();
        }

        /// <summary>
        /// The checks run in sequence without else, so a later match overwrites an earlier one. A
        /// name containing both "linerless" and "thermal" ends as Receipt, and a name matching none
        /// leaves PaperType unchanged.
        /// </summary>
        private void WhenMediaTypeSelected(string name)
        {
            if (name.Contains("linerless"))
            {
                this.printerConnection.PaperType = PaperType.LinerlessLabel;

            }
            if (name.Contains("deicut"))
            {
                this.printerConnection.PaperType = PaperType.DieCutLabel;
            }
            if (name.Contains("continuous"))
            {
                this.printerConnection.PaperType = PaperType.ContinuousLabel;
            }
            if (name.Contains("thermal"))
            {
                this.printerConnection.PaperType = PaperType.Receipt;
            }
        }
    }

}

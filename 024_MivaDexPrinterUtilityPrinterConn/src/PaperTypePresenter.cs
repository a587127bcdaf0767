/*
 * Connects the paper-type view to the printer connection. The constructor clears the connection's
 * media result and paper type and subscribes to three view events. A selection maps a name onto a
 * PaperType, a skip runs the media init dialog and records Succeeded or UserCanceled, and a load
 * waits for the view's first Paint. That paint shows a marquee progress display and starts a
 * worker thread. The worker queries the printer, retrying at the user's choice, limits the
 * selectable paper types by model, then reads the current paper setting and selects it in the
 * view.
 */
using System;
using System.Linq;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using System.Windows.Forms;
using MivaDex.Helpers.ProgressDisplay;
using System.Drawing;
using MivaDex.StarConfigurationFormatHelpers;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    internal class PaperTypePresenter
    {
        IPaperTypeView view;

        IPrinterConnection printerConnection;

        public PaperTypePresenter(IPaperTypeView _view, IPrinterConnection _printerConnection)
        {
            view = _view;

            printerConnection = _printerConnection;
            // Resetting here keeps a paper type from an earlier display from carrying over; a type
            // appears only after the load or a selection sets one.
            printerConnection.MediaSettingResult = MediaSettingResult.Unchanged;
            printerConnection.PaperType = PaperType.Unspecified;

            view.SubscribeMediaTypeSelectedEvent(this.WhenMediaTypeSelected);
            view.SubscribeMediaTypeLoadEvent(this.WhenMediaTypeLoad);
            view.SubscribeSkipSettingsEvent(this.WhenClickedSkipSetting);
        }

        void WhenClickedSkipSetting()
        {
            DialogResult dialogResult;
            printerConnection.SetMediaInitState(view.View, true, out dialogResult);

            // Any dialog result other than Cancel, None included, is recorded as Succeeded.
            if (dialogResult == DialogResult.Cancel)
            {
                printerConnection.MediaSettingResult = MediaSettingResult.UserCanceled;
            }
            else
            {
                printerConnection.MediaSettingResult = MediaSettingResult.Succeeded;
            }
        }

        void WhenMediaTypeLoad()
        {
            // Subscribing to Paint defers the load until the view is first painted rather than
            // when the event fires.
            view.View.Paint += Shown;
        }

        void Shown(object sender, EventArgs e)
        {
            // Unsubscribing first makes the load run once; later repaints do not start another
            // thread.
            view.View.Paint -= Shown;

            var progressDisplay = MivaDex.Helpers.ProgressDisplay.Factory.I.New_ProgressDisplay();
            progressDisplay.Title = Properties.Resources.String_Communicating;
            progressDisplay.Size = new Size(200, 60);
            progressDisplay.Style = ProgressBarStyle.Marquee;
            progressDisplay.MarqueeAnimationSpeed = 20;

            // The printer communication runs on another thread while the progress display is shown.
            Helpers.Threading.Factory.I.New_Thread(LoadMediaInitStateWorker).Start(progressDisplay);

            // The view is passed as owner of the progress display; the worker closes it when the
            // user cancels or when loading finishes.
            progressDisplay.Show(view.View);
        }

        async void LoadMediaInitStateWorker(object parameter)
        {
            var progressDisplay = (IProgressDisplay)parameter;

            MivaDex.StarCommandManager.CommandParser.PrinterInformationParser parser = new MivaDex.StarCommandManager.CommandParser.PrinterInformationParser();
            // The query repeats until it returns without throwing or the user chooses Cancel in
            // the error box; Retry starts another attempt with the same 10000 argument.
            while (true)
            {
                // Retrieve printer information.
                try
                {
                    // The same parser instance is passed in, and the result is cast back with as,
                    // which yields null if another type comes back.
                    parser = await VelvoRiaHelpers.StarPrinterWrapper.Factory.I.New_StarPrinterWrapper(this.printerConnection.PortName).GetStarCommandParserAsync(parser, 10000) as StarCommandManager.CommandParser.PrinterInformationParser;
                    break;
                }
                catch (Exception)
                {
                    DialogResult dialogResult = DialogResult.None;
                    // Control.Invoke runs the message box on the view's thread and waits for it,
                    // so dialogResult is set before it is tested below.
                    view.View.Invoke(
                        (MethodInvoker)delegate ()
                        {
                            dialogResult = MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(Properties.Resources.String_PrinterDataSend_Failed, Properties.Resources.String_MessageBoxCaption_Error, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                        }
                    );
                    if (dialogResult == DialogResult.Cancel)
                    {
                        // Cancelling here skips the model check and the paper setting read
                        // entirely.
                        printerConnection.MediaSettingResult = MediaSettingResult.UserCanceled;
                        progressDisplay.Close();
                        return;
                    }
                }
            }

            string detailModelName;
            // If the response lacks a model entry, PrinterDetailModel becomes null, and the else
            // branch below then offers all four types.
            if (parser.Informations.TryGetValue(MivaDex.StarCommandManager.Command.PrinterInformation.PrinterModel, out detailModelName) == true)
            {
                printerConnection.PrinterDetailModel = PrinterDetailModel.GetByDetailModelName(detailModelName);
            }
            else
            {
                printerConnection.PrinterDetailModel = null;
            }

            // The selectable paper types depend on the printer model.
            if (
                printerConnection.PrinterDetailModel == PrinterDetailModel.MCL21CI_LBL ||
                    printerConnection.PrinterDetailModel == PrinterDetailModel.MCL21CWBI_LBL)
            {
                // Only these two models get a reduced set of flags; a null or any other model gets
                // all four set true.
                view.SetSupportPaperType(false, true, false, true);
            }
            else
            {
                view.SetSupportPaperType(true, true, true, true);
            }


            string mediaSetting = string.Empty;
            string starConfigJsonPath = new JsonUtil().GetJsonPath(JSON_KEY.PAPER_TYPE);
            DialogResult getResult;
            // The paper setting is read from the configuration entry found by JSON_KEY.PAPER_TYPE.
            printerConnection.GetStarConfigurationValue(view.View, starConfigJsonPath, out mediaSetting, out getResult);
            // A cancelled read leaves the view's selection and the paper type as they were.
            if (getResult == DialogResult.Cancel)
            {
                printerConnection.MediaSettingResult = MediaSettingResult.UserCanceled;
                progressDisplay.Close();
                return;
            }

            // The raw setting string is passed to the view before mapping, so the view receives
            // values like "receipt" unchanged.
            view.ChangeSelectedMediaType(mediaSetting);
            switch (mediaSetting)
            {
                case "die_cut_label":
                    printerConnection.PaperType = PaperType.DieCutLabel;
                    break;

                case "continuous_label":
                    printerConnection.PaperType = PaperType.ContinuousLabel;
                    break;

                case "receipt":
                    printerConnection.PaperType = PaperType.ThermalPaper;
                    break;

                // Any unrecognised value, an empty one included, is treated as Linerless.
                case "linerless_label":
                default:
                    printerConnection.PaperType = PaperType.Linerless;
                    break;
            }

            progressDisplay.Close();
            return;
        }

        void WhenMediaTypeSelected(string name)
        {

            // The checks are not exclusive and the last match wins: a name containing both
            // "linerless" and "thermal" ends as ThermalPaper. A name with none of the four
            // substrings leaves PaperType unchanged.
            if (name.Contains("linerless"))
            {
                printerConnection.PaperType = PaperType.Linerless;
            }

            if (name.Contains("deicut"))
            {
                printerConnection.PaperType = PaperType.DieCutLabel;
            }

            if (name.Contains("continuous"))
            {
                printerConnection.PaperType = PaperType.ContinuousLabel;
            }

            if (name.Contains("thermal"))
            {
                printerConnection.PaperType = PaperType.ThermalPaper;
            }
        }
    }
}

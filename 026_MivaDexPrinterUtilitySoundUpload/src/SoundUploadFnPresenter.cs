/*
 * Connects the upload window's requests to the sound list, the PC player and the printer. The
 * constructor creates the printer and player through the factory, copies the printer's limits into
 * the list and subscribes one handler to each view request. Printer jobs go through Run, which
 * executes them on a progress box's worker thread and passes the outcome back through the volatile
 * jobResult field. Handlers that need the printer's limits query them first and copy them into the
 * list with ApplySpec. After each list change, ShowList redraws the list, the remaining play time
 * and the selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.SoundUploadFn.Properties;

namespace MivaDex.PrinterUtility.SoundUploadFn {
    /// <summary>
    /// Handles the view's requests with the sound list, the PC's player and the printer.
    /// </summary>
    internal class SoundUploadFnPresenter {
        private ISoundUploadFnView view;
        private ISoundList model;
        private IPrinter printer;
        private IAudition audition;
        /// <summary>
        /// Turns a RESULT into the text shown beside a file that could not be added.
        /// </summary>
        private ErrorMessageDictionary errorMessages = new ErrorMessageDictionary();
        /// <summary>
        /// Set by the progress box's worker thread.
        /// </summary>
        private volatile bool jobResult;
        /// <summary>
        /// Set through the out argument of the spec query and of the upload job. After a failed
        /// job, callers read it to choose between the queue-name-changed message and the generic
        /// error.
        /// </summary>
        private bool isChangedPrinterQueueName;

        internal SoundUploadFnPresenter(ISoundUploadFnView view, IPrinterConnection printerConnection, ISoundList model) {
            this.view = view;
            this.model = model;
            this.printer = Factory.I.New_Printer(printerConnection);
            this.audition = Factory.I.New_Audition();
            // Copies the printer's limits before any query, so the list already has bounds before
            // Load reads the printer.
            ApplySpec();

            view.loadMainFormReq += Load;
            view.leaveMainFormReq += audition.Stop;
            view.upItemReq += () => Move(-1);
            view.downItemReq += () => Move(1);
            // Accepts a drag, shown as a copy, only when it carries files; anything else is
            // refused.
            view.dragEnterReq += e => e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
            view.dragDropReq += e => AddFiles((string[])e.Data.GetData(DataFormats.FileDrop));
            view.keyDownReq += RemoveItems;
            view.addItemReq += AddItems;
            view.removeItemReq += RemoveItems;
            view.playOnHostReq += PlayPreview;
            view.stopPreStoredSoundReq += audition.Stop;
            view.exportReq += Export;
            view.importReq += Import;
            view.playStoredSoundReq += PlayStoredSound;
            view.stopStoredSoundReq += printer.StopSound;
            view.deleteAllSoundsReq += DeleteAllSounds;
            view.uploadReq += Upload;
        }

        /// <summary>
        /// Runs a printer job behind a progress box (each is shown once) and returns its result.
        /// </summary>
        private bool Run(Func<bool> job) {
            IProgressBox progressBox = Factory.I.New_ProgressBox(view);
            // The handler runs on the box's worker thread and writes jobResult. If the job throws,
            // the box swallows the exception and jobResult keeps the false set below.
            progressBox.ClientRequest += () => { jobResult = job(); };
            // Reset before Show, so that a job that throws, or is not run, reads as false rather
            // than as the previous job's result.
            this.jobResult = false;
            progressBox.Show();
            return this.jobResult;
        }

        private bool QuerySpec(params PRINTER_INFO_TYPE[] types) {
            // All stops at the first type whose query fails. For example, with three types and the
            // second failing, the third is not queried and the result is false. Each query may set
            // isChangedPrinterQueueName.
            return Run(() => types.All(t => printer.QueryAudioSpec(2000, t, out isChangedPrinterQueueName)));
        }

        private void ApplySpec() {
            model.MaxADPCMSize = printer.MaxADPCMSize;
            model.MaxADPCMNum = printer.MaxADPCMNum;
        }

        /// <summary>
        /// Load and Import pass -1 here after rebuilding the list.
        /// </summary>
        private void ShowList(int selectedIndex) {
            view.RefreshList(model.ToArray());
            view.SetRestTime(model.GetRemainsSec());
            view.SelectedIndex = selectedIndex;
        }

        private void ShowError(string message) {
            view.ShowMessage(message, Resources.titleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Reads the printer's capacity, sound number and stored sounds; on Cancel, the defaults.
        /// </summary>
        private void Load() {
            // The form stays disabled while the printer is queried and is enabled again at the
            // end.
            view.IsFormEnable = false;
            view.SetNumericUpDownValidationEvent();
            // Repeats the query while it fails. Retry loops again. Cancel, or a changed queue name
            // (which shows its error without offering Retry), falls through to the printer's
            // default spec and a warning, then leaves the loop. On success the body never runs.
            while (!QuerySpec(PRINTER_INFO_TYPE.USER_AREA_SOUND_CAPACITY, PRINTER_INFO_TYPE.USER_AREA_SOUND_NUMBER, PRINTER_INFO_TYPE.USER_AREA_POST_UPLOAD_SOUND_NUMBER)) {
                if (isChangedPrinterQueueName) {
                    ShowError(Resources.msgPrinterQueueNameChangedError);
                } else if (DialogResult.Retry == view.ShowMessage(Resources.msgErrorGetPrinterSetting, Resources.titleError, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error)) {
                    continue;
                }
                printer.SetDefaultSpec();
                view.ShowMessage(Resources.msgApplyDefaultValue, Resources.titleWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                break;
            }
            // Copies into the list whichever limits the printer now holds, read or default.
            ApplySpec();
            view.MaxPostUploadSoundNum = printer.PostUploadSoundNum;
            ShowList(-1);
            view.IsFormEnable = true;
        }

        private void Move(int step) {
            int index = view.SelectedIndex;
            // Up is step -1 and down is +1, swapping with the neighbour. For example, item 0 moved
            // up asks Replace(0, -1), which the list refuses, so nothing is redrawn.
            if (model.Replace(index, index + step)) {
                ShowList(index + step);
            }
        }

        private void AddItems() {
            List<string> files;
            if (view.ShowAddFileDialog(out files)) {
                AddFiles(files.ToArray());
            }
        }

        /// <summary>
        /// Adds each file; those that cannot be added are listed with their error.
        /// </summary>
        private void AddFiles(string[] files) {
            List<ErrorInfo> errors = new List<ErrorInfo>();
            foreach (string file in files) {
                RESULT result = model.Add(file);
                if (result != RESULT.OK) {
                    errors.Add(new ErrorInfo(file, errorMessages.GetErrorMessage(result)));
                }
            }
            // Selects the last item whether or not any file was added. The error list is passed to
            // the view even when it is empty.
            ShowList(model.ToArray().Length - 1);
            view.ShowAddItemErrorDialog(errors);
        }

        private void RemoveItems() {
            List<int> indices = view.GetSelectedIndices();
            // Removes from the highest index down so that earlier removals do not shift the
            // indices still to be removed. For example, with 1 and 3 selected, removing 1 first
            // would move the old item 3 to index 2.
            foreach (int index in indices.OrderByDescending(i => i)) {
                model.Remove(index);
            }
            if (indices.Count > 0) {
                // Selects the position of the lowest removed item, which now holds the next
                // remaining item, if any.
                ShowList(indices.Min());
            }
        }

        /// <summary>
        /// Plays the selected sound on the printer's speaker or on the PC.
        /// </summary>
        private void PlayPreview() {
            int index = view.SelectedIndex;
            if (index < 0) {
                return;
            }
            if (!view.IsPrinterSpeaker) {
                audition.Play(model.GetSource(index));
                return;
            }
            printer.StopSound();
            // The printer plays the item's encoded ADPCM data; the PC plays the source WAV
            // instead.
            if (!printer.PlaySound(model.ToArray()[index].ADPCM_Data)) {
                ShowError(Resources.msgErrorPlayingSound);
            }
        }

        private void PlayStoredSound() {
            printer.StopSound();
            // Plays a sound already stored on the printer, by the number chosen in the view.
            if (!printer.PlaySound((uint)view.SelectedPostUploadSoundNum)) {
                ShowError(Resources.msgErrorPlayingSound);
            }
        }

        /// <summary>
        /// Filter 1 writes the list as XML, filter 2 the printer's upload command.
        /// </summary>
        private void Export() {
            string path;
            int filterIndex;
            if (!view.ShowExportFileDialog(out path, out filterIndex)) {
                return;
            }
            SoundData[] sounds = model.ToArray();
            string source;
            // Any filter index other than the XML one writes the bytes of the printer's upload
            // command for the current list.
            RESULT result = (EXPORT_FILE_TYPE)filterIndex == EXPORT_FILE_TYPE.XML
                ? model.ExportSetting(sounds.Select(s => s.SourceWavPath).ToArray(), path, out source)
                : model.ExportCommand(path, printer.CreateUploadingSoundCommand(sounds.ToList()));
            if (result == RESULT.DIRECTORY_NOT_FOUND) {
                ShowError(Resources.msgErrorDirNotFound);
            } else if (result != RESULT.OK) {
                ShowError(Resources.msgErrorExport);
            }
        }

        private void Import() {
            string path;
            int filterIndex;
            if (!view.ShowImportFileDialog(out path, out filterIndex)) {
                return;
            }
            string source;
            RESULT result = model.ImportSetting(path, out source);
            // Redrawn before the error check, because a failed import may already have replaced
            // part of the list.
            ShowList(-1);
            // ImportSetting leaves source equal to path when the file itself failed; otherwise
            // source names the WAV that could not be added, which is reported like an add error.
            if (result != RESULT.OK && source == path) {
                ShowError(Resources.msgErrorImport);
            } else if (result != RESULT.OK) {
                view.ShowAddItemErrorDialog(new List<ErrorInfo> { new ErrorInfo(source, errorMessages.GetErrorMessage(result)) });
            }
        }

        private void DeleteAllSounds() {
            if (DialogResult.Yes != view.ShowMessage(Resources.msgConfirmReset, Resources.titleConfirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {
                return;
            }
            // Clearing runs behind the progress box. Only on success are the stored-sound count
            // and the view's maximum set to 0.
            if (!Run(printer.ClearSounds)) {
                ShowError(Resources.msgErrorUploading);
                return;
            }
            printer.PostUploadSoundNum = 0;
            view.MaxPostUploadSoundNum = 0;
            view.ShowMessage(Resources.msgWaitRebootReqClear, Resources.titleComplete, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Reads the printer's capacity, checks the list against it, asks to go on with the
        /// expected time, then sends the sounds.
        /// </summary>
        private void Upload() {
            // Reads the printer's current capacity and sound number first, so the checks below use
            // live limits.
            if (!QuerySpec(PRINTER_INFO_TYPE.USER_AREA_SOUND_CAPACITY, PRINTER_INFO_TYPE.USER_AREA_SOUND_NUMBER)) {
                ShowError(isChangedPrinterQueueName ? Resources.msgPrinterQueueNameChangedError : Resources.msgErrorGetPrinterSetting);
                return;
            }
            ApplySpec();
            view.SetRestTime(model.GetRemainsSec());
            List<SoundData> sounds = model.ToArray().ToList();
            // Rechecks the count and size against the freshly read limits, since the list was
            // filled under the earlier ones.
            if (sounds.Count > printer.MaxADPCMNum) {
                ShowError(Resources.msgErrorOverMaxItem);
                return;
            }
            if (model.GetAllAdpcmSize() > printer.MaxADPCMSize) {
                ShowError(Resources.msgErrorOverPrinterCapacity);
                return;
            }
            // Builds the command before the confirmation, which then reads UploadTimeMin and
            // Baudrate from the printer.
            printer.CreateUploadingSoundCommand(sounds);
            string confirm = Resources.msgConfirm + Environment.NewLine + Resources.msgExpectedUploadTime + " " + printer.UploadTimeMin + " min (" + printer.Baudrate + ")";
            if (DialogResult.Yes != view.ShowMessage(confirm, Resources.titleConfirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {
                return;
            }
            if (!Run(() => printer.UploadSounds(sounds, out isChangedPrinterQueueName))) {
                ShowError(isChangedPrinterQueueName ? Resources.msgPrinterQueueNameChangedError : Resources.msgErrorUploading);
                return;
            }
            // Records, for both printer and view, how many sounds the printer now holds.
            printer.PostUploadSoundNum = sounds.Count;
            view.MaxPostUploadSoundNum = sounds.Count;
            view.ShowMessage(Resources.msgWaitRebootReq, Resources.titleComplete, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}

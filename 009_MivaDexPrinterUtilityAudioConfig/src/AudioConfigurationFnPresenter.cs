/*
 * Drives the audio configuration screen by routing view events to handlers that move per-event
 * SoundParameters between the view, the printer and export files. Loading runs on the worker
 * thread that the progress box starts, which fills the shared dictionary and the loading flag. The
 * UI thread reads these after Show returns and retries at the user's request. Test play, stop,
 * reset and upload send commands through IPrinter, while export and import go through
 * AudioConfigurationData as XML or as a raw command file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MivaDex.Helpers.ProgressDisplay;
using MivaDex.PrinterUtility.AudioSettingPanel;
using MivaDex.PrinterUtility.PrinterUtilityFn;


namespace MivaDex.PrinterUtility.AudioConfigurationFn
{
    #region AudioConfigurationFnPresenter

    /// <summary>
    /// Created by the factory and held only through the delegates it subscribes on the view and the
    /// progress box.
    /// </summary>
    internal class AudioConfigurationFnPresenter
    {
        private IAudioConfigurationFnView   view;
        private IPrinterConnection          printerConnection;
        private IPrinter                    printer;
        private IProgressBox                progressBox;
        /// <summary>
        /// Filled only by LoadAudioSetting. LoadSettings reads it only when IsLoadingResult is
        /// true, which is set only after every PRINTER_EVENT value got a non-null entry.
        /// </summary>
        private Dictionary<PRINTER_EVENT, SoundParameters> dic;
        /// <summary>
        /// Written through the out parameter on each LoadAudioSettings call, so it holds the value
        /// from the last event queried.
        /// </summary>
        private bool isChangedPrinterQueueName;
        private object locker = new object();
        private bool _IsLoadingResult;
        /// <summary>
        /// Guarded by locker because LoadAudioSetting sets it on the progress box's worker thread
        /// while LoadSettings reads it on the UI thread.
        /// </summary>
        private bool IsLoadingResult
        {
            get
            {
                lock (this.locker)
                {
                    return this._IsLoadingResult;
                }
            }
            set
            {
                lock (this.locker)
                {
                    this._IsLoadingResult = value;
                }
            }
        }


        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="view">The view to be controlled.</param>
        /// <param name="printerConnection">A printer connection setting.</param>
        internal AudioConfigurationFnPresenter(IAudioConfigurationFnView view, IPrinterConnection printerConnection)
        {
            this.view = view;
            this.printerConnection = printerConnection;
            this.printer = Factory.I.New_Printer(printerConnection);
            this.progressBox = Factory.I.New_ProgressBox(view);

            this.dic = new Dictionary<PRINTER_EVENT, SoundParameters>();


            // event handler registration
            this.view.loadMainFormReq += LoadSettings;
            this.view.exportReq += ExportSettings;
            this.view.importReq += ImportSettings;
            this.view.resetReq += ResetDefaults;
            this.view.storeReq += Upload;
            this.view.stopReq += StopSound;
            // Each per-event play request is bound to a wrapper that forwards its fixed
            // PRINTER_EVENT to testPlay; the wrapper for PRINT_READY is named testPlayIDLE.
            this.view.SetPlayReqEvent(PRINTER_EVENT.BM_ERROR, testPlayBM_ERROR);
            this.view.SetPlayReqEvent(PRINTER_EVENT.COVER_OPEN_ERROR, testPlayCOVER_OPEN_ERROR);
            this.view.SetPlayReqEvent(PRINTER_EVENT.CUTTER_ERROR, testPlayCUTTER_ERROR);
            this.view.SetPlayReqEvent(PRINTER_EVENT.EEPROM_ERROR, testPlayEEPROM_ERROR);
            this.view.SetPlayReqEvent(PRINTER_EVENT.FLASH_ROM_ERROR, testPlayFLASH_ROM_ERROR);
            this.view.SetPlayReqEvent(PRINTER_EVENT.HEAD_THERMISTOR_ERROR, testPlayHEAD_THERMISTOR_ERROR);
            this.view.SetPlayReqEvent(PRINTER_EVENT.HIGH_TEMPERATURE_HEAD, testPlayHIGH_TEMPERATURE_HEAD);
            this.view.SetPlayReqEvent(PRINTER_EVENT.PRINT_READY, testPlayIDLE);
            this.view.SetPlayReqEvent(PRINTER_EVENT.NE_ERROR, testPlayNE_ERROR);
            this.view.SetPlayReqEvent(PRINTER_EVENT.PE_ERROR, testPlayPE_ERROR);
            this.view.SetPlayReqEvent(PRINTER_EVENT.POWER_VOLTAGE_ERROR, testPlayPOWER_VOLTAGE_ERROR);
            this.view.SetPlayReqEvent(PRINTER_EVENT.SRAM_ERROR, testPlaySRAM_ERROR);

            // LoadAudioSetting runs on the thread that ProgressBox.Show starts, not on the
            // caller's thread.
            this.progressBox.ClientRequest += LoadAudioSetting;
        }

        /// <summary>
        /// These wrappers fit the parameterless delegate that SetPlayReqEvent takes and add only
        /// the fixed event.
        /// </summary>
        public void testPlayBM_ERROR()
        {
            this.testPlay(PRINTER_EVENT.BM_ERROR);
        }
        public void testPlayCOVER_OPEN_ERROR()
        {
            this.testPlay(PRINTER_EVENT.COVER_OPEN_ERROR);
        }
        public void testPlayCUTTER_ERROR()
        {
            this.testPlay(PRINTER_EVENT.CUTTER_ERROR);
        }
        public void testPlayEEPROM_ERROR()
        {
            this.testPlay(PRINTER_EVENT.EEPROM_ERROR);
        }
        public void testPlayFLASH_ROM_ERROR()
        {
            this.testPlay(PRINTER_EVENT.FLASH_ROM_ERROR);
        }
        public void testPlayHEAD_THERMISTOR_ERROR()
        {
            this.testPlay(PRINTER_EVENT.HEAD_THERMISTOR_ERROR);
        }
        public void testPlayHIGH_TEMPERATURE_HEAD()
        {
            this.testPlay(PRINTER_EVENT.HIGH_TEMPERATURE_HEAD);
        }
        public void testPlayIDLE()
        {
            this.testPlay(PRINTER_EVENT.PRINT_READY);
        }
        public void testPlayNE_ERROR()
        {
            this.testPlay(PRINTER_EVENT.NE_ERROR);
        }
        public void testPlayPE_ERROR()
        {
            this.testPlay(PRINTER_EVENT.PE_ERROR);
        }
        public void testPlayPOWER_VOLTAGE_ERROR()
        {
            this.testPlay(PRINTER_EVENT.POWER_VOLTAGE_ERROR);
        }
        public void testPlaySRAM_ERROR()
        {
            this.testPlay(PRINTER_EVENT.SRAM_ERROR);
        }

        /// <summary>
        /// play the setting sound.
        /// </summary>
        /// <param name="printerEvent">the event type the selected setting corresponds to.</param>
        internal void testPlay(PRINTER_EVENT printerEvent)
        {
            // Only one event can be processed at the time.
            // Thus if failure to stop the last test sound, than can not start the beep.
            if (false == this.printer.StopSound())
            {
                return;
            }
            

            // Parameters come from the view's current, possibly unsaved, values rather than from
            // the printer; the PlaySound result is ignored.
            SoundParameters playSoundParameters = this.view.GetParameters(printerEvent);

            this.printer.PlaySound(playSoundParameters);
        }


        /// <summary>
        /// stop playing sound.
        /// </summary>
        internal void StopSound()
        {
            // The result is discarded, so a failed stop gives no feedback here.
            this.printer.StopSound();
        }


        /// <summary>
        /// load audio settings from printer.
        /// </summary>
        private void LoadSettings()
        {
            // The form stays disabled for the whole load-and-retry loop and is re-enabled only at
            // the end, on success or failure.
            this.view.IsFormEnable = false;

            DialogResult answer = DialogResult.None;
            do
            {
                this.progressBox.Show();

                // A successful load ends the loop at once. Otherwise a queue-name change shows a
                // plain error and stops, and any other failure asks Retry or Cancel, where Retry
                // runs Show and the load again.
                if (this.IsLoadingResult == true)
                {
                    break;
                }

                if (this.isChangedPrinterQueueName == true)
                {
                    // Printer queue name has been changed before load audio setting.
                    this.view.ShowMessage(Properties.Resources.msgPrinterQueueNameChangedError,
                                         Properties.Resources.titleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                }

                answer = this.view.ShowMessage(Properties.Resources.msgErrorGetPrinterSetting,
                                     Properties.Resources.titleError, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);

            }while(answer == DialogResult.Retry);
            

            // On failure the view falls back to defaults rather than keeping whatever it showed
            // before.
            if (this.IsLoadingResult == true)
            {
                foreach (PRINTER_EVENT index in Enum.GetValues(typeof(PRINTER_EVENT)))
                {
                    this.view.SetParameters(index, this.dic[index]);
                }
            }
            else
            {
                view.SetDefaultSetting();
            }

            this.view.IsFormEnable = true;
        }

        private void ResetDefaults()
        {
            // The printer reset result is ignored; the view switches to defaults either way.
            this.printer.ResetDefaults();
            this.view.SetDefaultSetting();
        }

        private void Upload()
        {
            Dictionary<PRINTER_EVENT, SoundParameters> soundParameterDic =
                new Dictionary<PRINTER_EVENT, SoundParameters>();

            // The upload always sends one entry per PRINTER_EVENT value, taken from the view,
            // because CreateAudioSettingCommand looks up each value by key.
            foreach (PRINTER_EVENT index in Enum.GetValues(typeof(PRINTER_EVENT)))
            {
                SoundParameters parameters = this.view.GetParameters(index);
                soundParameterDic.Add(index, parameters);
            }

            // Only success is reported; a false result from StoreSettings returns without a
            // message.
            if (this.printer.StoreSettings(soundParameterDic))
            {
                this.view.ShowMessage(Properties.Resources.msgSuccess,
                     Properties.Resources.titleSuccess, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void LoadAudioSetting()
        {
            // Clearing first keeps entries from an earlier attempt from surviving into a retry
            // that stops early.
            this.dic.Clear();

            foreach (PRINTER_EVENT index in Enum.GetValues(typeof(PRINTER_EVENT)))
            {
                // The first null result stops the loop and marks the load as failed, so later
                // events are never queried.
                this.dic[index] = printer.LoadAudioSettings(index, 2000, out this.isChangedPrinterQueueName);
                if (null == this.dic[index])
                {
                    this.IsLoadingResult = false;
                    return;
                }
            }

            // Reached only when every event returned parameters.
            this.IsLoadingResult = true;
        }

        /// <summary>
        /// export the audio setting to XML or command file.
        /// </summary>
        private void ExportSettings()
        {
            string path;
            int type;
            
            // Cancelling the dialog writes nothing and shows no message.
            if (!this.view.ShowExportDialog(out path, out type))
            {
                return;
            }


            // type selects the format: 1 writes the XML settings file, and any other value writes
            // the printer's store-settings command bytes.
            if (type == 1)
            {
                Dictionary<PRINTER_EVENT, SoundParameters> dic =
                    new Dictionary<PRINTER_EVENT, SoundParameters>();

                foreach (PRINTER_EVENT index in Enum.GetValues(typeof(PRINTER_EVENT)))
                {
                    SoundParameters parameters = this.view.GetParameters(index);
                    dic.Add(index, parameters);
                }

                RESULT result = AudioConfigurationData.ExportXmlSetting(path, dic);
                if (result != RESULT.OK)
                {
                    this.view.ShowMessage(Properties.Resources.msgErrorExport,
                        Properties.Resources.titleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                Dictionary<PRINTER_EVENT, SoundParameters> dic =
                    new Dictionary<PRINTER_EVENT, SoundParameters>();

                foreach (PRINTER_EVENT index in Enum.GetValues(typeof(PRINTER_EVENT)))
                {
                    SoundParameters parameters = this.view.GetParameters(index);
                    dic.Add(index, parameters);
                }

                // These bytes match what Upload sends through StoreSettings: a five-byte header,
                // nine bytes per event and a closing 0xFF.
                byte[] command = this.printer.GetStoreSettingsCommand(dic);

                RESULT result = AudioConfigurationData.ExportCommand(path, command);
                if (result != RESULT.OK)
                {
                    this.view.ShowMessage(Properties.Resources.msgErrorExport,
                        Properties.Resources.titleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// import the audio setting from XML file exported before.
        /// </summary>
        private void ImportSettings()
        {
            string path = string.Empty;

            // get a path of the exported data.
            if (false == this.view.ShowImportDialog(out path))
            {
                return;
            }

            // Import the setting data.
            Dictionary<PRINTER_EVENT, SoundParameters> data = null;
            {
                // On failure ImportSetting hands back a null dictionary, so the early return keeps
                // the loop below from using it and leaves the view unchanged.
                RESULT result = AudioConfigurationData.ImportSetting(path, out data);
                if (result != RESULT.OK)
                {
                    this.view.ShowMessage(Properties.Resources.msgErrorImport,
                        Properties.Resources.titleError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Apply imported setting to UI.
            foreach (PRINTER_EVENT index in Enum.GetValues(typeof(PRINTER_EVENT)))
            {
                // Each lookup relies on ImportSetting having added an entry per PRINTER_EVENT
                // value before returning OK.
                view.SetParameters(index, data[index]);
            }
        }
    }
    #endregion
}

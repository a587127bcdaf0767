/*
 * Printer-side audio operations that load, store, reset and play per-event sound parameters, or
 * build the store command as raw bytes.
 */
using MivaDex.PrinterUtility.AudioSettingPanel;
using System.Collections.Generic;

namespace MivaDex.PrinterUtility.AudioConfigurationFn
{
    interface IPrinter
    {
        /// <summary>
        /// Besides the loaded parameters, it reports through an out flag whether the printer queue
        /// name changed.
        /// </summary>
        SoundParameters LoadAudioSettings(PRINTER_EVENT printerEvent, int timeout_msec, out bool isChangedPrinterQueueName);

        bool StoreSettings(Dictionary<PRINTER_EVENT, SoundParameters> soundParametersDic);
        void ResetDefaults();

        bool PlaySound(SoundParameters soundParameters);
        bool StopSound();

        byte[] GetStoreSettingsCommand(Dictionary<PRINTER_EVENT, SoundParameters> soundParametersDic);
    }
}

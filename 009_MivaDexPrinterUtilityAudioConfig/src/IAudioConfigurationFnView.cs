/*
 * Declares the contract between the audio-configuration view and the code that drives it. Sound
 * parameters are read and written per PRINTER_EVENT. User actions reach the driving code as
 * parameterless events: load main form, reset, store, export, import and stop. Message and file
 * dialogs return the user's choice to the caller.
 */
using System.Windows.Forms;
using MivaDex.PrinterUtility.AudioSettingPanel;

namespace MivaDex.PrinterUtility.AudioConfigurationFn
{
    /// <summary>
    /// Byte-backed with explicit codes, so each member has a fixed one-byte value; the codes fall
    /// in bands 0x0_, 0x1_, 0x2_ and 0x30.
    /// </summary>
    enum PRINTER_EVENT : byte
    {
        CUTTER_ERROR = 0x00,
        FLASH_ROM_ERROR = 0x01,
        EEPROM_ERROR = 0x02,
        SRAM_ERROR = 0x03,
        HEAD_THERMISTOR_ERROR = 0x04,
        POWER_VOLTAGE_ERROR = 0x05,
        BM_ERROR = 0x10,
        PE_ERROR = 0x11,
        COVER_OPEN_ERROR = 0x12,
        NE_ERROR = 0x13,
        HIGH_TEMPERATURE_HEAD = 0x20,
        PRINT_READY = 0x30,
    }

    delegate void LoadMainFormRequested();
    delegate void ResetRequested();
    delegate void StoreRequested();
    delegate void ExportRequested();
    delegate void ImportRequested();
    delegate void StopRequested();

    interface IAudioConfigurationFnView
    {
        Control View { get; }
        
        void SetParameters(PRINTER_EVENT printerEvent, MivaDex.PrinterUtility.AudioSettingPanel.SoundParameters soundParameters);
        MivaDex.PrinterUtility.AudioSettingPanel.SoundParameters GetParameters(PRINTER_EVENT printerEvent);
        void SetParametersAsDefault();

        event LoadMainFormRequested loadMainFormReq;

        event ResetRequested resetReq;
        event StoreRequested storeReq;
        event ExportRequested exportReq;
        event ImportRequested importReq;
 
        /// <summary>
        /// Write-only, so callers can enable or disable the form but cannot read its state back.
        /// </summary>
        bool IsFormEnable { set; }
        event StopRequested stopReq;

        System.Windows.Forms.DialogResult ShowMessage(string Message, string Title,
                                                        MessageBoxButtons Buttons, MessageBoxIcon Icon);
        /// <summary>
        /// Both out values must be assigned by any implementation, even when it returns false.
        /// </summary>
        bool ShowExportDialog(out string path, out int FilterIndex);
        bool ShowImportDialog(out string path);

        void SetPlayReqEvent(PRINTER_EVENT printerEvent, AudioSettingPanel.AudioSettingPanel.PlayRequested playReq);

        void SetDefaultSetting();
    }
}

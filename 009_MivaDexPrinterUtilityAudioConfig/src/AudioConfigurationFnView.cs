/*
 * Builds one AudioSettingPanel per PRINTER_EVENT value, stacked under the column headers. The
 * panels are kept in a dictionary by event, so the interface methods can read and write each
 * event's sound parameters. The buttons and the first load raise parameterless request events that
 * outside handlers subscribe to through the explicit interface. The view itself only turns clicks
 * into those events and shows dialogs and messages. Every panel gets the same default in the
 * constructor. SetParametersAsDefault replaces each default with the panel's current values, and
 * SetDefaultSetting calls each panel's ResetParameters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MivaDex.PrinterUtility.AudioSettingPanel;
using MivaDex.PrinterUtility.AudioConfigurationFn.Properties;


namespace MivaDex.PrinterUtility.AudioConfigurationFn
{
    #region AudioConfigurationFnView
    /// <summary>
    /// The "Audio Configuration" screen: one sound setting row per printer event, and the buttons
    /// that store, reset, stop, export and import the settings. Loading the page asks for the
    /// printer's settings.
    /// </summary>
    internal class AudioConfigurationFnView : UserControl, IAudioConfigurationFnView
    {
        #region Private Valuable

            /// <summary>
            /// Filled once in the constructor with a key for every PRINTER_EVENT value. The
            /// interface methods index it directly, so a value outside the enum throws
            /// KeyNotFoundException.
            /// </summary>
            private Dictionary<PRINTER_EVENT, AudioSettingPanel.AudioSettingPanel> panels = new Dictionary<PRINTER_EVENT, AudioSettingPanel.AudioSettingPanel>();
            private Label labelColumnEvent;
            private Label labelColumnSound;
            private Label labelColumnCount;
            private Label labelColumnInterval;
            private Label labelColumnDelay;
            private Button buttonStore;
            private Button buttonReset;
            private Button buttonStop;
            private Button buttonExport;
            private Button buttonImport;

            /// <summary>
            /// The load request is raised from OnLoad; the others come from the button clicks wired
            /// in InitializeComponent. Each is null until a handler is added through the interface.
            /// </summary>
            private event LoadMainFormRequested _loadMainFormReq;
            private event ResetRequested _resetReq;
            private event StoreRequested _storeReq;
            private event ExportRequested _exportReq;
            private event ImportRequested _importReq;
            private event StopRequested _stopReq;
        #endregion


        internal AudioConfigurationFnView()
        {
            InitializeComponent();

            // The first panel starts 3 pixels below the Event header. Each next panel starts at
            // the previous panel's Bottom, so they stack with no gap. For example, a header bottom
            // of 40 and panels 30 high give tops of 43, 73 and 103.
            int top = this.labelColumnEvent.Bottom + 3;
            // Enum.GetValues returns the values sorted by numeric value, and that order sets the
            // row order on screen.
            foreach (PRINTER_EVENT printerEvent in Enum.GetValues(typeof(PRINTER_EVENT)))
            {
                AudioSettingPanel.AudioSettingPanel panel = new AudioSettingPanel.AudioSettingPanel();
                // The enum value name makes each panel's Name distinct.
                panel.Name = "audioSettingPanel_" + printerEvent;
                panel.EventName = EventName(printerEvent);
                // Each panel lines up with the Event header's left edge.
                panel.Location = new System.Drawing.Point(this.labelColumnEvent.Left, top);
                // The panel reads its defaults on every combo Leave, so they are set at once.
                panel.DefaultParameters = DefaultParameters();
                // Panels are added after the headers and buttons added in InitializeComponent.
                this.Controls.Add(panel);
                this.panels.Add(printerEvent, panel);
                top = panel.Bottom;
            }
        }

        /// <summary>
        /// The values a new panel shows: the default sound, once, no interval, 1 s delay.
        /// </summary>
        private static SoundParameters DefaultParameters()
        {
            // Each call builds a new SoundParameters for its panel.
            return new SoundParameters(SOUND_AREA.DEFAULT_AREA, 1, 1, 1, 0);
        }

        private static string EventName(PRINTER_EVENT printerEvent)
        {
            // Maps each event to its own resource text for the row label.
            switch (printerEvent)
            {
                case PRINTER_EVENT.CUTTER_ERROR:            return Resources.labelEventCutterError;
                case PRINTER_EVENT.FLASH_ROM_ERROR:         return Resources.labelEventFLASHROMError;
                case PRINTER_EVENT.EEPROM_ERROR:            return Resources.labelEventEEPROMError;
                case PRINTER_EVENT.SRAM_ERROR:              return Resources.labelEventSRAMError;
                case PRINTER_EVENT.HEAD_THERMISTOR_ERROR:   return Resources.labelEventHeadThermistorError;
                case PRINTER_EVENT.POWER_VOLTAGE_ERROR:     return Resources.labelEventPowerVoltageError;
                case PRINTER_EVENT.BM_ERROR:                return Resources.labelEventBlackMarkError;
                case PRINTER_EVENT.PE_ERROR:                return Resources.labelEventPaperEnd;
                case PRINTER_EVENT.COVER_OPEN_ERROR:        return Resources.labelEventCoverOpen;
                case PRINTER_EVENT.NE_ERROR:                return Resources.labelEventNearEnd;
                case PRINTER_EVENT.HIGH_TEMPERATURE_HEAD:   return Resources.labelEventDetectionOfHighTemperatureHead;
                // Any value not listed above falls to the print-ready label.
                default:                                    return Resources.labelEventPrintReady;
            }
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AudioConfigurationFnView));
            this.labelColumnEvent = new Label();
            this.labelColumnSound = new Label();
            this.labelColumnCount = new Label();
            this.labelColumnInterval = new Label();
            this.labelColumnDelay = new Label();
            this.buttonStore = new Button();
            this.buttonReset = new Button();
            this.buttonStop = new Button();
            this.buttonExport = new Button();
            this.buttonImport = new Button();
            this.SuspendLayout();
            resources.ApplyResources(this.labelColumnEvent, "labelColumnEvent");
            this.labelColumnEvent.Name = "labelColumnEvent";
            resources.ApplyResources(this.labelColumnSound, "labelColumnSound");
            this.labelColumnSound.Name = "labelColumnSound";
            resources.ApplyResources(this.labelColumnCount, "labelColumnCount");
            this.labelColumnCount.Name = "labelColumnCount";
            resources.ApplyResources(this.labelColumnInterval, "labelColumnInterval");
            this.labelColumnInterval.Name = "labelColumnInterval";
            resources.ApplyResources(this.labelColumnDelay, "labelColumnDelay");
            this.labelColumnDelay.Name = "labelColumnDelay";
            resources.ApplyResources(this.buttonStore, "buttonStore");
            this.buttonStore.Name = "buttonStore";
            this.buttonStore.Click += (s, e) => { if (this._storeReq != null) this._storeReq(); };
            resources.ApplyResources(this.buttonReset, "buttonReset");
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Click += (s, e) => { if (this._resetReq != null) this._resetReq(); };
            resources.ApplyResources(this.buttonStop, "buttonStop");
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Click += (s, e) => { if (this._stopReq != null) this._stopReq(); };
            resources.ApplyResources(this.buttonExport, "buttonExport");
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Click += (s, e) => { if (this._exportReq != null) this._exportReq(); };
            resources.ApplyResources(this.buttonImport, "buttonImport");
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Click += (s, e) => { if (this._importReq != null) this._importReq(); };
            resources.ApplyResources(this, "$this");
            this.Controls.AddRange(new Control[] { this.labelColumnEvent, this.labelColumnSound, this.labelColumnCount, this.labelColumnInterval, this.labelColumnDelay,
                                                   this.buttonStore, this.buttonReset, this.buttonStop, this.buttonExport, this.buttonImport });
            this.Name = "AudioConfigurationFnView";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// A UserControl raises Load when it is first shown. Calling base first lets the Load
        /// event's own handlers run before the load request.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (this._loadMainFormReq != null)
            {
                this._loadMainFormReq();
            }
        }

        #region IAudioConfigurationFnView

            Control IAudioConfigurationFnView.View
            {
                get { return this; }
            }

            void IAudioConfigurationFnView.SetParameters(PRINTER_EVENT printerEvent, SoundParameters soundParameters)
            {
                this.panels[printerEvent].SetParameters(soundParameters);
            }

            SoundParameters IAudioConfigurationFnView.GetParameters(PRINTER_EVENT printerEvent)
            {
                return this.panels[printerEvent].GetParameters();
            }

            void IAudioConfigurationFnView.SetParametersAsDefault()
            {
                foreach (AudioSettingPanel.AudioSettingPanel panel in this.panels.Values)
                {
                    // Replaces the default given at construction with whatever each panel shows
                    // now.
                    panel.DefaultParameters = panel.GetParameters();
                }
            }

            void IAudioConfigurationFnView.SetDefaultSetting()
            {
                foreach (AudioSettingPanel.AudioSettingPanel panel in this.panels.Values)
                {
                    // The loop reaches every panel; how each one resets is up to its
                    // ResetParameters.
                    panel.ResetParameters();
                }
            }

            event LoadMainFormRequested IAudioConfigurationFnView.loadMainFormReq
            {
                add { this._loadMainFormReq += value; }
                remove { this._loadMainFormReq -= value; }
            }

            event ResetRequested IAudioConfigurationFnView.resetReq
            {
                add { this._resetReq += value; }
                remove { this._resetReq -= value; }
            }

            event StoreRequested IAudioConfigurationFnView.storeReq
            {
                add { this._storeReq += value; }
                remove { this._storeReq -= value; }
            }

            event ExportRequested IAudioConfigurationFnView.exportReq
            {
                add { this._exportReq += value; }
                remove { this._exportReq -= value; }
            }

            event ImportRequested IAudioConfigurationFnView.importReq
            {
                add { this._importReq += value; }
                remove { this._importReq -= value; }
            }

            event StopRequested IAudioConfigurationFnView.stopReq
            {
                add { this._stopReq += value; }
                remove { this._stopReq -= value; }
            }

            bool IAudioConfigurationFnView.IsFormEnable
            {
                // Disabling this control also disables every panel and button inside it.
                set { this.Enabled = value; }
            }

            DialogResult IAudioConfigurationFnView.ShowMessage(string Message, string Title, MessageBoxButtons Buttons, MessageBoxIcon Icon)
            {
                // Shown through the shared message box provider, and the user's choice is passed
                // back to the caller.
                return MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(Message, Title, Buttons, Icon);
            }

            bool IAudioConfigurationFnView.ShowExportDialog(out string path, out int FilterIndex)
            {
                // The dialog is disposed when the block ends, so the file name and filter index
                // are copied out first. Both out values are set even when the user cancels, so
                // check the result before using them.
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.Filter = Resources.dialogFilterXml + "|" + Resources.dialogFilterCmd;
                    // FilterIndex is 1-based, so 1 selects the XML filter and 2 the command
                    // filter. The chosen index is returned so the caller can pick the export
                    // format.
                    dialog.FilterIndex = 1;
                    bool ok = dialog.ShowDialog(this) == DialogResult.OK;
                    path = dialog.FileName;
                    FilterIndex = dialog.FilterIndex;
                    return ok;
                }
            }

            bool IAudioConfigurationFnView.ShowImportDialog(out string path)
            {
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    dialog.Filter = Resources.dialogFilterXml;
                    // The dialog refuses a name that does not exist, so a returned path named an
                    // existing file when it was chosen.
                    dialog.CheckFileExists = true;
                    bool ok = dialog.ShowDialog(this) == DialogResult.OK;
                    path = dialog.FileName;
                    return ok;
                }
            }

            void IAudioConfigurationFnView.SetPlayReqEvent(PRINTER_EVENT printerEvent, AudioSettingPanel.AudioSettingPanel.PlayRequested playReq)
            {
                // Adds to the panel's PlayReq. Calling this twice for one event attaches the
                // handler twice.
                this.panels[printerEvent].PlayReq += playReq;
            }
        #endregion
    }
    #endregion
}

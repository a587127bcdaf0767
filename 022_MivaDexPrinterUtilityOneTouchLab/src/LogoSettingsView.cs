/*
 * Lets the user pick one logo stored in the printer and a cut type for it, and hands them back
 * through KeyCode, Logo and CutLogoType after OK. When the form is shown, reloaded or returns from
 * the store dialog, ReadingNVLogosInfo opens a progress display and starts a thread whose only job
 * is to post LoadImageList back to the UI thread. LoadImageList reads every key code from the
 * printer, builds one KeyCodeLogoControl per readable logo, and closes the progress display.
 * Clicking a tile records the selection and enables OK, which is disabled again each time the list
 * is rebuilt.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using STR = MivaDex.PrinterUtility.OneTouchLabelFn.Properties.Resources;
using SP = MivaDex.PrinterUtility.PrinterUtilityFn;
using SC = MivaDex.StarCommandManager;

namespace MivaDex.PrinterUtility.OneTouchLabelFn
{
    public partial class LogoSettingsView : Form
    {
        private SP.IPrinterConnection printerConnection = null;

        private SP.PrinterDetailModel detailModel;

        public string KeyCode { get; private set; }

        public Bitmap Logo { get; private set; }

        public CutType CutLogoType { get; private set; }

        /// <summary>
        /// For the two label models only the tear bar option is offered, and checking CheckTearBar
        /// here raises its CheckedChanged handler, so CutLogoType starts as TearBar.
        /// </summary>
        public LogoSettingsView(SP.IPrinterConnection _printerConnection, SP.PrinterDetailModel _detailModel)
        {
            InitializeComponent();
            this.printerConnection = _printerConnection;
            this.detailModel = _detailModel;
            if (this.detailModel == SP.PrinterDetailModel.MCL21CI_LBL ||
                this.detailModel == SP.PrinterDetailModel.MCL21CWBI_LBL)
            {
                this.CheckTearBar.Checked = true;
                this.CheckNoCut.Visible = false;
                this.checkPartiaicut.Visible = false;
                this.checkFullcut.Visible = false;
            }

        }
        /// <summary>
        /// parameter must be the progress display opened by ReadingNVLogosInfo; it is closed in
        /// finally whether loading succeeds or fails.
        /// </summary>
        private async void LoadImageList(Object parameter)
        {
            var progressDisplay = (Helpers.ProgressDisplay.IProgressDisplay)parameter;

            this.SuspendLayout();
            this.flowLayoutPanel1.Controls.Clear();
            // OK stays disabled until a tile in the rebuilt list is clicked.
            this.EnabledOKButtton(false);
            try
            {
                var printer = VelvoRiaHelpers.StarPrinterWrapper.Factory.I.New_StarPrinterWrapper(this.printerConnection.PortName);

                // A status error jumps to the outer catch, which shows the failure message in
                // place of the list.
                if ((await printer.GetStatusAsync()).HasError)
                {
                    throw new Exception();
                }
                var ketcodeListParser = new SC.CommandParser.NVGraphicsDataAllKeycodeParser();

                await printer.GetStarCommandParserAsync(ketcodeListParser, 10000);

                var strings = ketcodeListParser.KeyCodeList;

                foreach (var keycode in strings)
                {
                    var keycodeLogoControl = new KeyCodeLogoControl();

                    var nvLogoImageParser = new SC.CommandParser.NVGraphicsDataLogoImageParser();

                    nvLogoImageParser.KeyCode = keycode;

                    keycodeLogoControl.KeycodeNumber = keycode;

                    keycodeLogoControl.ClickedEvent += new EventHandler(keycodeLogoControl_ClickedEvent);

                    var util = new Util();
                    try
                    {
                        // Connections of the StarPrinterWrapper type read the logo with the
                        // awaited call, and all others use the direct call.
                        if (this.printerConnection.InterfaceType == SP.InterfaceType.StarPrinterWrapper)
                        {
                            var nvKeyCodelogo = await util.GetRegisteredLogoImageAsync(this.printerConnection, keycode);
                            keycodeLogoControl.KeyCodeBitmap = nvKeyCodelogo;
                        }
                        else
                        {
                            var nvKeyCodelogo = util.GetRegisteredLogoImage(this.printerConnection, keycode);
                            keycodeLogoControl.KeyCodeBitmap = nvKeyCodelogo;
                        }
                    }
                    catch (Exception)
                    {
                        // A logo that fails to load is skipped, so its key code gets no tile while
                        // the rest of the list still loads.
                        continue;
                    }
                    this.flowLayoutPanel1.Controls.Add(keycodeLogoControl);
                }
            }
            catch (Exception)
            {
                Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(
                    this,
                    STR.String_PrintSettings_Result_Failure_Message,
                    STR.String_Failure_Title,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
            }
            finally
            {
                // Runs after success or failure, resuming the layout suspended at the start.
                this.flowLayoutPanel1.Focus();
                this.ResumeLayout();
                progressDisplay.Close();
            }
        }
		private void EnabledOKButtton(bool isEnabled)
		{
			this.btn_logosettings_OK.Enabled = isEnabled;
		}
		private void keycodeLogoControl_ClickedEvent(object sender, EventArgs e)
        {
            // The sender is the inner Button because KeyCodeLogoControl passes its button's click
            // on unchanged, and its Tag carries the key code set through KeycodeNumber.
            var button = (sender as Button);

            this.Logo = new Bitmap(button.BackgroundImage);

            this.KeyCode = button.Tag as string;

            // The chosen tile turns light cyan and every other tile goes back to ControlDark, the
            // designer's default, so only tiles with the chosen key code look selected.
            foreach (KeyCodeLogoControl control in this.flowLayoutPanel1.Controls)
            {
                if (control.KeycodeNumber == this.KeyCode)
                {
                    control.TableLayoutBackColor = Color.LightCyan;
                }
                else
                {
                    control.TableLayoutBackColor = SystemColors.ControlDark;
                }
            }
            this.EnabledOKButtton(true);
        }
        private void btn_logosettings_OK_Click(object sender, EventArgs e)
        {
            // Reads the radio buttons again so CutLogoType matches the one checked when OK is
            // pressed.
            this.CheckRadioButton();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// The buttons share one group box, so at most one is checked. If none is checked,
        /// CutLogoType keeps its previous value.
        /// </summary>
        private void CheckRadioButton()
        {
            if (CheckNoCut.Checked)
            {
                this.CutLogoType = CutType.NoCut;
            }
            if (checkPartiaicut.Checked)
            {
                this.CutLogoType = CutType.PartialCut;
            }
            if (checkFullcut.Checked)
            {
                this.CutLogoType = CutType.FullCut;
            }
            if (this.CheckTearBar.Checked)
            {
                this.CutLogoType = CutType.TearBar;
            }
        }

        private void btn_logosettings_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void LogoSettingsView_Shown(object sender, EventArgs e)
        {
            ReadingNVLogosInfo();
        }

        private void btn_logosettings_reload_Click(object sender, EventArgs e)
        {
            ReadingNVLogosInfo();
        }

        private void ReadingNVLogosInfo()
        {
            var progressDisplay = Helpers.ProgressDisplay.Factory.I.New_ProgressDisplay();
            progressDisplay.Title = STR.String_Communicating;
            progressDisplay.Size = new Size(200, 60);
            progressDisplay.Style = ProgressBarStyle.Marquee;
            progressDisplay.MarqueeAnimationSpeed = 20;
            // The worker only calls BeginInvoke, so LoadImageList runs on the UI thread and cannot
            // start until that thread is free, after Show below has been called.
            Helpers.Threading.Factory.I.New_Thread(ReadingNVLogoInfoWorker).Start(progressDisplay);
            progressDisplay.Show(this);
        }
        private void ReadingNVLogoInfoWorker(object parameter)
        {
            this.BeginInvoke(
                new UpdateLayoutDelegate(LoadImageList),
                new object[] { parameter });
        }
        /// <summary>
        /// Signature used to post LoadImageList through BeginInvoke.
        /// </summary>
        private delegate void UpdateLayoutDelegate(object parameter);

        private void btn_logosettings_StoreLogo_Click(object sender, EventArgs e)
        {
            var dialogResult = DialogResult.None;
            // The store dialog is disposed before its result is checked. An OK result, which its
            // close button always returns, reloads the list so newly stored logos appear.
            using (var logoStoreView = new LogoStoreView(printerConnection))
            {
                dialogResult = logoStoreView.ShowDialog();
            }
            if (dialogResult == DialogResult.OK)
            {
                this.ReadingNVLogosInfo();
            }
        }

        private void LogoSettingsView_Load(object sender, EventArgs e)
        {
            try
            {
                // The store button is enabled only when the LogoStoreFn2 library file sits beside
                // the executable, and any file system error disables it.
                var folder = System.IO.Directory.GetParent(Application.ExecutablePath).FullName;

                var logosandLogoStoreFn = System.IO.Directory.
                    GetFiles(
                    folder,
                    "MivaDex.PrinterUtility.LogoStoreFn2.dll");
                if (logosandLogoStoreFn.Length == 0) this.btn_logosettings_StoreLogo.Enabled = false; else this.btn_logosettings_StoreLogo.Enabled = true;
            }
            catch (Exception)
            {
                this.btn_logosettings_StoreLogo.Enabled = false;
            }
        }

        /// <summary>
        /// CheckedChanged fires on both checking and unchecking, so these handlers may record the
        /// button just cleared. CheckRadioButton on OK sets the final value.
        /// </summary>
        private void CheckNoCut_CheckedChanged(object sender, EventArgs e)
        {
            this.CutLogoType = CutType.NoCut;
        }

        private void checkPartiaicut_CheckedChanged(object sender, EventArgs e)
        {
            this.CutLogoType = CutType.PartialCut;
        }

        private void checkFullcut_CheckedChanged(object sender, EventArgs e)
        {
            this.CutLogoType = CutType.FullCut;
        }

        private void CheckTearBar_CheckedChanged(object sender, EventArgs e)
        {
            this.CutLogoType = CutType.TearBar;
        }
    }
}

/*
 * A WinForms user control that acts as a passive view behind ILogoStoreView: button, list and load
 * events are turned into parameterless request events that outside handlers subscribe to, and
 * those handlers call back into the explicit interface methods to fill the queued-logo list, the
 * preview, the capacity labels and the tiles for logos already stored in the printer. The control
 * keeps three pieces of state: the list view rows (the queue), the flow panel tiles (stored logos)
 * and the key code of the last clicked tile. RefreshUIButtonVisible derives every button's enabled
 * state from those three, so it is rerun after each change. Handlers must be subscribed before
 * Load, because Load raises the load-last-setting and reload requests.
 */
using MivaDex.StarCommandManager.CommandParser;
using MivaDex.VelvoRiaHelpers;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.LogoStoreFn2
{
    internal partial class LogoStoreView : UserControl, ILogoStoreView
    {
        /// <summary>
        /// Matches ShowProgressbar and CloseProgressbar so they can be queued with BeginInvoke,
        /// with the progress display object as the single argument.
        /// </summary>
        private delegate void ProgressBarDelegate(object parameter);

        public LogoStoreView()
        {
            InitializeComponent();
        }

        Control ILogoStoreView.View
        {
            get { return this; }
        }
        /// <summary>
        /// Set only when a stored-logo tile is clicked and null until then; the stored-memory
        /// buttons check it together with the tile count.
        /// </summary>
        private string SelectedStoredLogoKeyCode { get; set; }
        #region Show Method
        DialogResult ILogoStoreView.ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // When called off the UI thread, Invoke runs the box synchronously on the UI thread,
            // so result holds the user's answer by the time it is returned; Ignore is only the
            // initial value before that.
            if (this.InvokeRequired)
            {
                DialogResult result = DialogResult.Ignore;
                this.Invoke((MethodInvoker)delegate {
                    result = Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(text, caption, buttons, icon);
                });

                return result;
            }
            else
            {
                return Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(text, caption, buttons, icon);
            }
        }

        /// <summary>
        /// Runs on the UI thread through BeginInvoke; the parameter must be an IProgressDisplay,
        /// since the as-cast result is used without a null check.
        /// </summary>
        private void ShowProgressbar(object parameter)
        {
            Helpers.ProgressDisplay.IProgressDisplay progressForm = parameter as Helpers.ProgressDisplay.IProgressDisplay;
            progressForm.Title = Properties.Resources.String_Working;
            progressForm.Size = new Size(200, 60);
            progressForm.Style = ProgressBarStyle.Marquee;
            progressForm.MarqueeAnimationSpeed = 20;
            progressForm.Show();
        }
        private void CloseProgressbar(object parameter)
        {
            Helpers.ProgressDisplay.IProgressDisplay progressForm = parameter as Helpers.ProgressDisplay.IProgressDisplay;
            progressForm.Close();
        }
        /// <summary>
        /// Rebuilds the stored-logo tiles: lists every key code in the printer, then for each
        /// builds a tile with its size and an image, and adds it to the panel. The method is async
        /// void, so callers cannot await it and do not see its exceptions; failures are handled in
        /// the catch below. A failure on any single logo propagates to that catch, which wipes all
        /// tiles, including ones already added, and resets the capacity labels to unknown.
        /// </summary>
        async void ILogoStoreView.ShowStoredKeyCodeImage(PrinterUtilityFn.IPrinterConnection printerConnection)
        {
            // Old tiles go first so a failed reload never leaves stale tiles beside new ones.
            flowLayoutPanel_StoredKeyCode.Controls.Clear();

            Helpers.ProgressDisplay.IProgressDisplay progressDisplayProvider = Helpers.ProgressDisplay.Factory.I.New_ProgressDisplay();
            // BeginInvoke only queues the progress window; it is shown once the UI thread
            // processes its message queue.
            this.BeginInvoke(new ProgressBarDelegate(ShowProgressbar), new object[] { progressDisplayProvider });

            // This blocks the calling thread for 100 ms before the printer is queried.
            System.Threading.Thread.Sleep(100);

            try
            {

            var keyCodeList = await GetAllKeyCodeAsync(printerConnection);
            foreach (var keyCode in keyCodeList)
            {
                var keyCodeLogoControl = new KeyCodeLogoImageControl();
                try
                {
                    // GetStoredLogoSize never throws; a failed query yields 0, so a tile can show
                    // a size of 0.
                    var logoSize = GetStoredLogoSize(printerConnection, keyCode);
                    keyCodeLogoControl.KeycodeLogoSize = logoSize.ToString();
                    keyCodeLogoControl.KeycodeNumber = keyCode;
                    keyCodeLogoControl.ClickedEvent += KeyCodeLogoControl_ClickedEvent;

                    // Models without the image-read command get a fixed placeholder image instead
                    // of the stored bitmap.
                    if (IsSupportedNVGraphicsDataLogoImageCommand(printerConnection))
                    {
                        // Network connections fetch the image through the async VelvoRia wrapper.
                        // Other interfaces use the blocking printer driver, which opens and closes
                        // a connection for every logo.
                        if (printerConnection.InterfaceType == PrinterUtilityFn.InterfaceType.Net)
                        {
                            Bitmap bitmap = await GetRegisteredLogoImageAsync(printerConnection, keyCode);
                            keyCodeLogoControl.KeyCodeBitmap = bitmap;
                        }
                        else
                        {
                            Bitmap bitmap = GetRegisteredLogoImage(printerConnection, keyCode);
                            keyCodeLogoControl.KeyCodeBitmap = bitmap;
                        }
                    }
                    else
                    {
                        keyCodeLogoControl.KeyCodeBitmap = GetNotSupportedLogoPreviewBitmap();
                    }
                }
                finally
                {
                    // Runs even when the image fetch throws, so the tile is added before the
                    // exception reaches the outer catch, which then clears the panel anyway.
                    flowLayoutPanel_StoredKeyCode.Controls.Add(keyCodeLogoControl);
                }
            }

            }
            catch
            {
                ((ILogoStoreView)this).ClearStoredKeyCodeImage();
                ((ILogoStoreView)this).SetPrinterCapacity(null, null, null, null);
                // The warning text is a resource with the placeholder XXXXX swapped for the
                // localized name of the reload action.
                string text = Properties.Resources.String_GettingPrinterInfoFailed.Replace("XXXXX", Properties.Resources.String_Reload);
                ((ILogoStoreView)this).ShowMessageBox(text, Properties.Resources.String_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Runs on success and failure alike, so the buttons always match whatever tiles
                // remain, and the progress window is always queued for closing.
                RefreshUIButtonVisible();
                this.BeginInvoke(new ProgressBarDelegate(CloseProgressbar), new object[] { progressDisplayProvider });
            }

        }
        /// <summary>
        /// The choice is by substring on the UI culture name, so "ja" and "ja-JP" both select the
        /// Japanese image and every other culture gets the English one.
        /// </summary>
        private Bitmap GetNotSupportedLogoPreviewBitmap()
        {
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.Contains("ja"))
            {
                return Properties.Resources.Image_NoSupportedLogoPreview_ja;
            }
            else
            {
                return Properties.Resources.Image_NoSupportedLogoPreview_en;
            }
        }
        /// <summary>
        /// Creates a fresh printer wrapper for the port, lets it fill the parser for one key code
        /// and returns the bitmap the parser holds afterwards; 10000 is passed to the wrapper as
        /// its limit argument.
        /// </summary>
        private async Task<Bitmap> GetRegisteredLogoImageAsync(PrinterUtilityFn.IPrinterConnection printerConnection, string keycode)
        {
            var printer = VelvoRiaHelpers.StarPrinterWrapper.Factory.I.New_StarPrinterWrapper(printerConnection.PortName);
            var keyCodeLogoDataParser = new NVGraphicsDataLogoImageParser();
            keyCodeLogoDataParser.KeyCode = keycode;

            await printer.GetStarCommandParserAsync(keyCodeLogoDataParser, 10000);
            return keyCodeLogoDataParser.Bitmap;
        }
        /// <summary>
        /// Same pattern as the image fetch, with a parser that collects all stored key codes; its
        /// KeyCodeList is returned as-is, so the tile loop sees whatever order the parser produced.
        /// </summary>
        private async Task<List<string>> GetAllKeyCodeAsync(PrinterUtilityFn.IPrinterConnection printerConnection)
        {
            var printer = VelvoRiaHelpers.StarPrinterWrapper.Factory.I.New_StarPrinterWrapper(printerConnection.PortName);
            var allKeycodeParser = new NVGraphicsDataAllKeycodeParser();

            await printer.GetStarCommandParserAsync(allKeycodeParser, 10000);
            return allKeycodeParser.KeyCodeList;
        }

        /// <summary>
        /// Opens the driver only if it is not already open and always closes it in finally. Any
        /// exception from Open or GetLogoSize is swallowed, so the result is 0 on failure rather
        /// than an error.
        /// </summary>
        private int GetStoredLogoSize(PrinterUtilityFn.IPrinterConnection printerConnection, string keycode)
        {
            var printerDriver = Factory.I.New_Printer(printerConnection, this);
            int logoSize = 0;
            try
            {
                if (!printerDriver.IsOpened)
                {
                    printerDriver.Open();
                }
                logoSize = printerDriver.GetLogoSize(keycode);

            }
            catch (Exception)
            {
            }
            finally
            {
                printerDriver.Close();
            }
            return logoSize;
        }
        /// <summary>
        /// Blocking counterpart of the async image fetch. Unlike GetStoredLogoSize it has no catch,
        /// so a failure closes the driver and then propagates to ShowStoredKeyCodeImage, which
        /// clears all tiles.
        /// </summary>
        private Bitmap GetRegisteredLogoImage(PrinterUtilityFn.IPrinterConnection printerConnection, string keycode)
        {
            var printerDriver = Factory.I.New_Printer(printerConnection, this);

            Bitmap logoImage = null;
            try
            {
                if (!printerDriver.IsOpened)
                {
                    printerDriver.Open();
                }
                logoImage = printerDriver.GetStoredLogoData(keycode);

            }
            finally
            {
                printerDriver.Close();
            }
            return logoImage;
        }
        /// <summary>
        /// BSC10Old and SP700 return false; every other model value returns true.
        /// </summary>
        private bool IsSupportedNVGraphicsDataLogoImageCommand(PrinterUtilityFn.IPrinterConnection printerConnection)
        {
            if (printerConnection.PrinterModel == PrinterUtilityFn.PrinterModel.BSC10Old ||
                printerConnection.PrinterModel == PrinterUtilityFn.PrinterModel.SP700)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// The tile raises this with a Button as sender whose Tag carries the key code; only one
        /// key code is remembered, so clicking another tile replaces the selection.
        /// </summary>
        private void KeyCodeLogoControl_ClickedEvent(object sender, EventArgs e)
        {
            var keyCodeControl = sender as System.Windows.Forms.Button;
            SelectedStoredLogoKeyCode = keyCodeControl.Tag as string;
            RefreshUIButtonVisible();
        }

        /// <summary>
        /// Allows several files at once and returns null on cancel, unlike the import dialog, which
        /// returns an empty string.
        /// </summary>
        string[] ILogoStoreView.ShowAddLogoFileDialog()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = true;
            openFileDialog.Title = Properties.Resources.String_OpenLogo;
            openFileDialog.Filter = Properties.Resources.String_FileFilter;
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return null;
            }
            return openFileDialog.FileNames;
        }

        bool ILogoStoreView.ShowExportFileDialog(out string filename, out int filterIndex)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = Properties.Resources.String_ExportLogoSaveDialog;
            saveFileDialog.Filter = Properties.Resources.String_filterSet + "|" + Properties.Resources.String_filterPrn;

            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                filename = string.Empty;
                filterIndex = 0;
                return false;
            }
            filename = saveFileDialog.FileName;
            filterIndex = saveFileDialog.FilterIndex;
            return true;
        }

        string ILogoStoreView.ShowImportFileDialog()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = Properties.Resources.String_ImportLogoOpenDialog;
            openFileDialog.Filter = Properties.Resources.String_filterSet;
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return string.Empty;
            }
            return openFileDialog.FileName;
        }
        #endregion

        #region Set Method
        /// <summary>
        /// Derives every button's enabled state from the queue selection, the queue size, the tile
        /// count and the selected stored key code. For example, two selected rows enable delete and
        /// test print but not edit, since editing needs exactly one row.
        /// </summary>
        private void RefreshUIButtonVisible()
        {
            //------------------------
            // Logo Queue
            switch (listViewLogoList.SelectedItems.Count)
            {
                case 0:
                    button_DeleteLogo.Enabled = false;
                    button_TestPrintLogo.Enabled = false;
                    button_EditLogo.Enabled = false;
                    break;
                case 1:
                    button_DeleteLogo.Enabled = true;
                    button_TestPrintLogo.Enabled = true;
                    button_EditLogo.Enabled = true;
                    break;
                default:
                    button_DeleteLogo.Enabled = true;
                    button_TestPrintLogo.Enabled = true;
                    button_EditLogo.Enabled = false;
                    break;
            }
            if (listViewLogoList.Items.Count == 0)
            {
                button_StoreLogos.Enabled = false;
                button_Export.Enabled = false;
            }
            else
            {
                button_StoreLogos.Enabled = true;
                button_Export.Enabled = true;
            }
            // The limit counts stored tiles and queued rows together: with 500 tiles and 12 rows
            // the sum is 512 and adding is disabled, with 11 rows it stays enabled.
            if (flowLayoutPanel_StoredKeyCode.Controls.Count + listViewLogoList.Items.Count >= 512)
            {
                button_AddLogo.Enabled = false;
            }
            else
            {
                button_AddLogo.Enabled = true;
            }

            //------------------------
            // Printer Logo Memory
            string[] keycode = GetSelectedStoredLogoKeyCode2();

            if (flowLayoutPanel_StoredKeyCode.Controls.Count > 0 &&
                (!string.IsNullOrEmpty(keycode[0])))
            {
                button_TestPrintStoredLogo.Enabled = true;
                button_DeleteStoredLogo.Enabled = true;
            }
            else
            {
                button_TestPrintStoredLogo.Enabled = false;
                button_DeleteStoredLogo.Enabled = false;
            }
        }
        void ILogoStoreView.RefreshUIButtonVisible()
        {
            RefreshUIButtonVisible();
        }
        /// <summary>
        /// Rebuilds the queue rows from the dictionary, one row per entry: the key as key code, the
        /// file name, and a size figure. Because the list view sorts ascending on its first column,
        /// row order follows the key text, not the dictionary order, and any row index used later
        /// refers to that sorted order.
        /// </summary>
        void ILogoStoreView.RefreshLogoList(Dictionary<string, ILogo> logoList, PrinterUtilityFn.IPrinterConnection printerConnection)
        {
            listViewLogoList.Items.Clear();
            var keys = logoList.Keys;
            int logoTotalSize = 0;
            foreach (var key in keys)
            {
                var logo = logoList[key];
                // Pixel count plus 14, divided by 8 with integer division, then by 1024 for the
                // shown figure. Example: a 100 x 50 bitmap gives (5000 + 14) / 8 = 626, and 626 /
                // 1024 = 0.
                int storedLogoSize = ((logo.ScaledAndDitheredBitmap.Size.Width * logo.ScaledAndDitheredBitmap.Size.Height) + 14) / 8;
                logoTotalSize += storedLogoSize;
                int storedLogoIndex = storedLogoSize / 1024;

                switch (printerConnection.PrinterModel)
                {
                    case PrinterUtilityFn.PrinterModel.PP7:
                        // For PP7 this always adds 8 minus the remainder, moving the value to the
                        // next multiple of 8 strictly above it: 0 becomes 8, 3 becomes 8, 8
                        // becomes 16.
                        switch (storedLogoIndex % 8)
                        {
                            case 0:
                                storedLogoIndex += 8;
                                break;
                            case 1:
                                storedLogoIndex += 7;
                                break;
                            case 2:
                                storedLogoIndex += 6;
                                break;
                            case 3:
                                storedLogoIndex += 5;
                                break;
                            case 4:
                                storedLogoIndex += 4;
                                break;
                            case 5:
                                storedLogoIndex += 3;
                                break;
                            case 6:
                                storedLogoIndex += 2;
                                break;
                            case 7:
                                storedLogoIndex += 1;
                                break;
                            default:
                                break;
                        }

                        break;
                    default:
                        break;
                }

                ListViewItem item = new ListViewItem(new string[] {
                    key,
                    logo.Filename,
                    storedLogoIndex.ToString(),
                });
                listViewLogoList.Items.Add(item);
            }
        }
        void ILogoStoreView.ClearLogoList()
        {
            listViewLogoList.Items.Clear();
        }
        void ILogoStoreView.ClearStoredKeyCodeImage()
        {
            flowLayoutPanel_StoredKeyCode.Controls.Clear();
        }
        int ILogoStoreView.GetLogoListItemCount()
        {
            return this.listViewLogoList.Items.Count;
        }
        int ILogoStoreView.GetStoredLogoListItemCount()
        {
            return this.flowLayoutPanel_StoredKeyCode.Controls.Count;
        }
        int[] ILogoStoreView.GetSelectedLogoListIndices()
        {
            return GetSelectedLogoListIndices2();
        }
        string[] ILogoStoreView.GetSelectedStoredLogoKeyCodes()
        {
            return GetSelectedStoredLogoKeyCode2();
        }
        /// <summary>
        /// Wraps the single remembered key code in a one-element array so callers can treat
        /// stored-logo selection like a multi-selection; the element is null when nothing has been
        /// clicked.
        /// </summary>
        private string[] GetSelectedStoredLogoKeyCode2()
        {
            var selectedKeyCodes = new List<string>();
            selectedKeyCodes.Add(this.SelectedStoredLogoKeyCode);
            return selectedKeyCodes.ToArray();
        }
        /// <summary>
        /// Indices are positions in the sorted list view, matching the order set up in
        /// RefreshLogoList, not any dictionary order.
        /// </summary>
        private int[] GetSelectedLogoListIndices2()
        {
            var result = new List<int>();
            foreach (ListViewItem item in this.listViewLogoList.SelectedItems)
                result.Add(item.Index);

            return result.ToArray();
        }
        /// <summary>
        /// Reads column 0, the key code, of the row at index n in the sorted list; an index outside
        /// the list throws.
        /// </summary>
        string ILogoStoreView.GetEditingKeyCode(int n)
        {
            return listViewLogoList.Items[n].SubItems[0].Text;
        }
        string[] ILogoStoreView.GetSelectedKeyCode()
        {
            // item.Text is the first column, so this returns the key codes of all selected rows.
            var result = new List<string>();
            foreach (ListViewItem item in this.listViewLogoList.SelectedItems)
                result.Add(item.Text);

            return result.ToArray();
        }
        void ILogoStoreView.SetPreviewImage(Helpers.Imaging.IBitmap bitmap)
        {
            SetPreviewImage2(bitmap);
        }
        /// <summary>
        /// Each null value shows the unknown-size text, others are shown in whole KB using integer
        /// division, for example 2048 gives "2 [KB]" and 1500 gives "1 [KB]". A negative rest
        /// disables storing and turns its label red; since C# integer division truncates toward
        /// zero, a rest of -500 still reads "0 [KB]" in red.
        /// </summary>
        void ILogoStoreView.SetPrinterCapacity(int? total, int? free, int? stored, int? rest)
        {
            this.label_TotalCapacity.Text = total.HasValue ? $"{total / 1024} [KB]" : Properties.Resources.String_UnknownSize;
            this.label_FreeArea.Text = free.HasValue ? $"{free / 1024} [KB]" : Properties.Resources.String_UnknownSize;
            this.label_StoredArea.Text = stored.HasValue ? $"{stored / 1024} [KB]" : Properties.Resources.String_UnknownSize;
            this.label_Rest.Text = rest.HasValue ? $"{rest / 1024} [KB]" : Properties.Resources.String_UnknownSize;

            if (!rest.HasValue)
            {
                // An unknown rest does not block storing; only a known negative value does.
                button_StoreLogos.Enabled = true;
                label_Rest.ForeColor = SystemColors.ControlText;
            }
            else if (rest >= 0)
            {
                button_StoreLogos.Enabled = true;
                label_Rest.ForeColor = SystemColors.ControlText;
            }
            else
            {
                button_StoreLogos.Enabled = false;
                label_Rest.ForeColor = Color.Red;
            }
        }
        void ILogoStoreView.SetFocusToLogoList()
        {
            listViewLogoList.Focus();
        }
        /// <summary>
        /// A null bitmap clears both the preview and the size label. Wider images are resized to
        /// the picture box width before display, but the label always shows the original size: a
        /// 600 x 200 image in a 400-wide box is shown resized yet labelled "600 x 200".
        /// </summary>
        private void SetPreviewImage2(Helpers.Imaging.IBitmap bitmap)
        {
            if (bitmap == null)
            {
                pictureBox_Preview.Image = null;
                label_PreviewSize.Text = string.Empty;
                return;
            }


            Helpers.Imaging.IBitmap bitmapResized;
            if (bitmap.Size.Width > pictureBox_Preview.Size.Width)
            {
                bitmapResized = bitmap.Resize(pictureBox_Preview.Size.Width);
            }
            else
            {
                bitmapResized = bitmap;
            }
            pictureBox_Preview.Image = bitmapResized.Bitmap;
            label_PreviewSize.Text = bitmap.Size.Width.ToString() + " x " + bitmap.Size.Height.ToString() + " [" + Properties.Resources.String_Pixels + "]";
        }

        /// <summary>
        /// Throws NotSupportedException on every call from this view.
        /// </summary>
        void ILogoStoreView.SetSpecifyKeyCodeGroupBoxVisible(bool isVisible)
        {
            throw new NotSupportedException("Only for BSC10 old F/W");
        }

        #endregion

        #region Subscribe Event Method

        /// <summary>
        /// Each private event below is filled only through its Subscribe method, and each is raised
        /// with ?.Invoke, so an event nobody subscribed to does nothing.
        /// </summary>
        private event AddLogoRequestedEventHandler addLogoRequestEvent;
        void ILogoStoreView.SubscribeAddLogoRequestedEvent(AddLogoRequestedEventHandler handler)
        {
            this.addLogoRequestEvent += handler;
        }
        private event DeleteLogoRequestedEventHandler deleteLogoRequestedEvent;
        void ILogoStoreView.SubscribeDeleteLogoRequestedEvent(DeleteLogoRequestedEventHandler handler)
        {
            this.deleteLogoRequestedEvent += handler;
        }
        private event TestPrintLogoRequestedEventHandler testPrintLogoRequestedEvent;
        void ILogoStoreView.SubscribeTestPrintRequestedEvent(TestPrintLogoRequestedEventHandler handler)
        {
            this.testPrintLogoRequestedEvent += handler;
        }
        private event ExportRequestedEventHandler exportRequestedEvent;
        void ILogoStoreView.SubscribeExportRequestedEvent(ExportRequestedEventHandler handler)
        {
            this.exportRequestedEvent += handler;
        }
        private event ImportRequestedEventHandler importRequestedEvent;
        void ILogoStoreView.SubscribeImportRequestedEvent(ImportRequestedEventHandler handler)
        {
            this.importRequestedEvent += handler;
        }
        private event EditLogoRequestedEventHandler editLogoRequestedEvent;
        void ILogoStoreView.SubscribeEditLogoRequestedEventHandler(EditLogoRequestedEventHandler handler)
        {
            this.editLogoRequestedEvent += handler;
        }
        private event StoreLogoRequestedEventHandler storeLogoRequestedEvent;
        void ILogoStoreView.SubscribeStoreLogoRequestedEventHandler(StoreLogoRequestedEventHandler handler)
        {
            this.storeLogoRequestedEvent += handler;
        }
        private event ChangeSelectedLogoRequestedEventHandler changeSelectedLogoRequestedEvent;
        void ILogoStoreView.SubscribeChangeSelectedLogoRequestedEvent(ChangeSelectedLogoRequestedEventHandler handler)
        {
            this.changeSelectedLogoRequestedEvent += handler;
        }
        private event EditKeyCodeRequestedEventHandler editKeyCodeRequestedEvent;
        void ILogoStoreView.SubscribeEditKeyCodeRequestedEvent(EditKeyCodeRequestedEventHandler handler)
        {
            this.editKeyCodeRequestedEvent += handler;
        }
        private event TestPrintStoredLogoRequestedEventHandler testPrintStoredLogoRequestedEvent;
        void ILogoStoreView.SubscribeTestPrintStoredLogoRequestedEvent(TestPrintStoredLogoRequestedEventHandler handler)
        {
            this.testPrintStoredLogoRequestedEvent += handler;
        }
        private event DeleteStoredLogoRequestedEventHandler deleteStoredLogoRequestedEvent;
        void ILogoStoreView.SubscribeDeleteStoredLogoRequestedEvent(DeleteStoredLogoRequestedEventHandler handler)
        {
            this.deleteStoredLogoRequestedEvent += handler;
        }
        private event TestPrintAllStoredLogoRequestedEventHandler testPrintAllStoredLogoRequestedEvent;
        void ILogoStoreView.SubscribeTestPrintAllStoredLogoRequestedEvent(TestPrintAllStoredLogoRequestedEventHandler handler)
        {
            this.testPrintAllStoredLogoRequestedEvent += handler;
        }
        private event DeleteAllStoredLogoRequestedEventHandler deleteAllStoredLogoRequestedEvent;
        void ILogoStoreView.SubscribeDeleteAllStoredLogoRequestedEvent(DeleteAllStoredLogoRequestedEventHandler handler)
        {
            this.deleteAllStoredLogoRequestedEvent += handler;
        }
        private event ReloadStoredLogoRequestedEventHandler reloadStoredLogoRequestedEvent;
        void ILogoStoreView.SubscribeReloadStoredLogoRequestedEvent(ReloadStoredLogoRequestedEventHandler handler)
        {
            this.reloadStoredLogoRequestedEvent += handler;
        }
        private event LoadLastSettingRequestedEventHandler loadLastSettingRequestedEvent;
        void ILogoStoreView.SubscribeLoadLastSettingRequestedEvent(LoadLastSettingRequestedEventHandler handler)
        {
            this.loadLastSettingRequestedEvent += handler;
        }
        private event LeaveLogoStoreFnRequestedEventHandler leaveLogoStoreFnRequestedEvent;
        void ILogoStoreView.SubscribeLeaveLogoStoreFnRequestedEvent(LeaveLogoStoreFnRequestedEventHandler handler)
        {
            this.leaveLogoStoreFnRequestedEvent += handler;
        }

        #endregion

        #region Event Handler
        /// <summary>
        /// Hooking the leave handler to Disposed makes the leave request fire on disposal as well
        /// as when focus leaves the control. The order matters: saved settings are loaded first,
        /// the control repaints, the printer's stored logos are reloaded, and the buttons are set
        /// last to reflect the result.
        /// </summary>
        private void LogoStoreView_Load(object sender, EventArgs e)
        {
            Disposed += this.LogoStoreView_Leave;

            loadLastSettingRequestedEvent?.Invoke();
            Refresh();
            reloadStoredLogoRequestedEvent?.Invoke();
            RefreshUIButtonVisible();
        }
        private void listViewLogoList_SelectedIndexChanged(object sender, EventArgs e)
        {
            changeSelectedLogoRequestedEvent?.Invoke();
        }
        /// <summary>
        /// Passes the raw edit arguments on, so the handler sees the new label text and can cancel
        /// the edit through them.
        /// </summary>
        private void listViewLogoList_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            editKeyCodeRequestedEvent?.Invoke(e);
        }
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            addLogoRequestEvent?.Invoke();
        }
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            deleteLogoRequestedEvent?.Invoke();
        }
        private void buttonTestPrint_Click(object sender, EventArgs e)
        {
            testPrintLogoRequestedEvent?.Invoke();
        }
        private void buttonExport_Click(object sender, EventArgs e)
        {
            exportRequestedEvent?.Invoke();
        }
        private void buttonImport_Click(object sender, EventArgs e)
        {
            importRequestedEvent?.Invoke();
        }
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            editLogoRequestedEvent?.Invoke();
        }
        private void buttonStoreLogo_Click(object sender, EventArgs e)
        {
            storeLogoRequestedEvent?.Invoke();
        }
        private void buttonTestPrintStoredLogo_Click(object sender, EventArgs e)
        {
            testPrintStoredLogoRequestedEvent?.Invoke();
        }
        private void buttonDeleteStoredLogo_Click(object sender, EventArgs e)
        {
            deleteStoredLogoRequestedEvent?.Invoke();
        }
        private void buttonTestPrintAllStoredLogo_Click(object sender, EventArgs e)
        {
            testPrintAllStoredLogoRequestedEvent?.Invoke();
        }
        private void buttonDeleteAllStoredLogo_Click(object sender, EventArgs e)
        {
            deleteAllStoredLogoRequestedEvent?.Invoke();
        }
        private void buttonReloadStoredKeycode_Click(object sender, EventArgs e)
        {
            reloadStoredLogoRequestedEvent?.Invoke();
        }
        /// <summary>
        /// Starts in-place editing of column 0 of the first selected row, which LabelEdit in the
        /// designer permits; finishing the edit raises AfterLabelEdit and with it the key-code edit
        /// request.
        /// </summary>
        private void listViewLogoList_DoubleClick(object sender, EventArgs e)
        {
            listViewLogoList.SelectedItems[0].BeginEdit();
        }
        /// <summary>
        /// The Delete key acts like the delete button, but only when at least one queue row is
        /// selected.
        /// </summary>
        private void listViewLogoList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Delete)
                return;

            if (this.listViewLogoList.SelectedItems.Count == 0)
                return;

            if (this.deleteLogoRequestedEvent != null)
                this.deleteLogoRequestedEvent();
        }
        private void LogoStoreView_Leave(object sender, EventArgs e)
        {
            leaveLogoStoreFnRequestedEvent?.Invoke();
        }
        private void listView_StoredKeyCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshUIButtonVisible();
        }

        /// <summary>
        /// Column 1 takes whatever width the other two columns leave, minus 25 pixels. Example: a
        /// 500-pixel list with columns of 80 and 60 gives column 1 a width of 335.
        /// </summary>
        private void listViewLogoList_SizeChanged(object sender, EventArgs e)
        {
            listViewLogoList.Columns[1].Width = listViewLogoList.Width - listViewLogoList.Columns[0].Width
                - listViewLogoList.Columns[2].Width - 25;
        }

        #endregion
    }
}

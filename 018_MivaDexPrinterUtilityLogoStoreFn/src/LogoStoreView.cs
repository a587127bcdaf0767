/*
 * Acts as a passive view for a logo list and printer logo memory. Presenter-side code attaches
 * handlers through the Subscribe methods, and user actions come back as private events that carry
 * the selected list index, dialog file paths or print settings. The presenter drives the display
 * through UpdateLogoList, PreviewLogo, ClearLogoPreview, the button-enable properties and
 * ShowMessageBox. ClearLogoPreview, UpdateLogoList and ShowMessageBox marshal onto the UI thread
 * with Invoke; the other members touch controls directly, so they must be called on that thread.
 * The shared updatingUI flag wraps programmatic changes so that control events raised during them
 * are not forwarded back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MivaDex.Helpers.MsgBox;
using MivaDex.PrinterUtility.LogoStoreFn.Properties;

namespace MivaDex.PrinterUtility.LogoStoreFn
{
    /// <summary>
    ///     Logo Store GUI.
    /// </summary>
    internal partial class LogoStoreView : UserControl, ILogoStoreView
    {
        /// <summary>
        /// True only while presenter-driven code is changing controls. Every UI handler returns
        /// early while it is set, so changes the view makes to itself, such as setting
        /// SelectedIndex in UpdateLogoList, do not echo back as requests.
        /// </summary>
        private bool updatingUI;

        public LogoStoreView()
        {
            // InitializeComponent wires Load, Leave and Disposed to the handlers below, so the
            // load event reaches only handlers subscribed before the control first loads.
            InitializeComponent();
        }

        #region ILogoStoreView

        /// <summary>
        /// Each Subscribe method only adds the handler to a private event, and none removes one.
        /// Subscribing the same handler twice makes it run twice per raise.
        /// </summary>
        void ILogoStoreView.SubscribeAddLogoRequestedEvent(AddLogoRequestedEventHandler handler)
        {
            addLogoRequestedEvent += handler;
        }

        void ILogoStoreView.SubscribePreviewLogoRequestedEvent(PreviewLogoRequestedEventHandler handler)
        {
            previewLogoRequestedEvent += handler;
        }

        void ILogoStoreView.SubscribeEditLogoRequestedEvent(EditLogoRequestedEventHandler handler)
        {
            editLogoRequestedEvent += handler;
        }

        void ILogoStoreView.SubscribeTestPrintLogoRequestedEvent(TestPrintLogoRequestedEventHandler handler)
        {
            testPrintLogoRequestedEvent += handler;
        }

        void ILogoStoreView.SubscribeDeleteLogoRequestedEvent(DeleteLogoRequestedEventHandler handler)
        {
            deleteLogoRequestedEvent += handler;
        }

        void ILogoStoreView.SubscribeStoreLogosRequestedEvent(StoreLogosRequestedEventHandler handler)
        {
            storeLogosRequestedEvent += handler;
        }

        void ILogoStoreView.SubscribePrintAllLogosRequestedEvent(PrintLogosRequestedEventHandler handler)
        {
            printAllLogosRequestedEvent += handler;
        }

        void ILogoStoreView.SubscribeClearAllLogosRequestedEvent(ClearAllLogosRequestedEventHandler handler)
        {
            clearAllLogosRequestedEvent += handler;
        }

        void ILogoStoreView.SubscribeMoveLogoUpRequestedEvent(MoveLogoUpRequestedEventHandler handler)
        {
            moveLogoUpRequestedEvent += handler;
        }

        void ILogoStoreView.SubscribeMoveLogoDownRequestedEvent(MoveLogoDownRequestedEventHandler handler)
        {
            moveLogoDownRequestedEvent += handler;
        }

        void ILogoStoreView.SubscribeImportListOfLogosRequestedEvent(ImportListOfLogosRequestedEventHandler handler)
        {
            importListOfLogosRequestedEvent += handler;
        }

        void ILogoStoreView.SubscribeExportListOfLogosRequestedEvent(ExportListOfLogosRequestedEventHandler handler)
        {
            exportListOfLogosRequestedEvent += handler;
        }

        void ILogoStoreView.SubscribeLoadFormRequestedEvent(LoadFormRequestedEventHandler handler)
        {
            loadFormEvent += handler;
        }

        /// <summary>
        /// Subscribers here are raised both when focus leaves the control and when it is disposed,
        /// so they can run more than once.
        /// </summary>
        void ILogoStoreView.SubscribeLeaveFormRequestedEvent(LeaveFormRequestedEventHandler handler)
        {
            leaveFormEvent += handler;
        }

        /// <summary>
        /// Invoke blocks until the delegate finishes, so on either path updatingUI is cleared only
        /// after the labels and picture are emptied.
        /// </summary>
        void ILogoStoreView.ClearLogoPreview()
        {
            updatingUI = true;

            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    label_LogoName.Text = "";
                    label_LogoSize.Text = "";
                    pictureBox_Preview.Image = null;
                }));
            }
            else
            {
                label_LogoName.Text = "";
                label_LogoSize.Text = "";
                pictureBox_Preview.Image = null;
            }

            updatingUI = false;
        }

        /// <summary>
        /// Replaces every item, then selects selectedIndex. That index must be -1 or lie within the
        /// new array, or ListBox throws. Because updatingUI is set, the resulting
        /// SelectedIndexChanged does not request a preview, so the caller must call PreviewLogo
        /// itself if it wants one.
        /// </summary>
        void ILogoStoreView.UpdateLogoList(string[] identifiers, int selectedIndex)
        {
            updatingUI = true;

            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    listBox_Logos.Items.Clear();
                    listBox_Logos.Items.AddRange(identifiers);
                    listBox_Logos.SelectedIndex = selectedIndex;
                }));
            }
            else
            {
                listBox_Logos.Items.Clear();
                listBox_Logos.Items.AddRange(identifiers);
                listBox_Logos.SelectedIndex = selectedIndex;
            }

            updatingUI = false;
        }

        /// <summary>
        /// Fills the height combo with one entry per pixel value, in array order, so the combo
        /// index sent by button_PrintLogos matches the array index. Integer division truncates: 800
        /// gives 800/8=100, then 100/10=10, shown as "10cm"; 479 gives 59, then 5, shown as "5cm".
        /// An empty array makes SelectedIndex = 0 throw. Entries are appended without clearing the
        /// combo.
        /// </summary>
        void ILogoStoreView.SetAsStarPageModeView(int[] printLogosHeightPixel)
        {
            label1.Text = Resources.String_LogoNo;
            label2.Text = Resources.String_Size;
            numericUpDown_PrintLogosUpTo.Value = 1;

            foreach (int line in printLogosHeightPixel)
            {
                int cm = line / 8 / 10;
                comboBox_PrintLogosHeightCm.Items.Add(cm + "cm");
            }
            comboBox_PrintLogosHeightCm.SelectedIndex = 0;
            comboBox_PrintLogosHeightCm.Visible = true;
        }

        /// <summary>
        /// Has no InvokeRequired check, so it must be called on the UI thread. The size label
        /// reads, for example, "512 x 200" followed by the resource word. The picture box displays
        /// the caller's bitmap directly, so that bitmap must stay undisposed while shown.
        /// </summary>
        void ILogoStoreView.PreviewLogo(string name, Size size, Bitmap logoImage)
        {
            updatingUI = true;
            label_LogoName.Text = name;
            label_LogoSize.Text = size.Width + " x " + size.Height + " " + Resources.String_Pixels;
            pictureBox_Preview.Image = logoImage;
            updatingUI = false;
        }

        /// <summary>
        /// The getters read the button's current Enabled state. The setters wrap the change in
        /// updatingUI and, like the other enable properties below, do not marshal threads.
        /// </summary>
        bool ILogoStoreView.AddLogo_ButtonEnabled
        {
            get { return button_AddLogo.Enabled; }
            set
            {
                updatingUI = true;
                button_AddLogo.Enabled = value;
                updatingUI = false;
            }
        }

        bool ILogoStoreView.DeleteLogo_ButtonEnabled
        {
            get { return button_DeleteLogo.Enabled; }
            set
            {
                updatingUI = true;
                button_DeleteLogo.Enabled = value;
                updatingUI = false;
            }
        }

        bool ILogoStoreView.MoveLogoUp_ButtonEnabled
        {
            get { return button_MoveUp.Enabled; }
            set
            {
                updatingUI = true;
                button_MoveUp.Enabled = value;
                updatingUI = false;
            }
        }

        bool ILogoStoreView.MoveLogoDown_ButtonEnabled
        {
            get { return button_MoveDown.Enabled; }
            set
            {
                updatingUI = true;
                button_MoveDown.Enabled = value;
                updatingUI = false;
            }
        }

        bool ILogoStoreView.StoreLogos_ButtonEnabled
        {
            get { return button_StoreLogos.Enabled; }
            set
            {
                updatingUI = true;
                button_StoreLogos.Enabled = value;
                updatingUI = false;
            }
        }

        bool ILogoStoreView.EditLogo_ButtonEnabled
        {
            get { return button_EditLogo.Enabled; }
            set
            {
                updatingUI = true;
                button_EditLogo.Enabled = value;
                updatingUI = false;
            }
        }

        bool ILogoStoreView.TestPrintLogo_ButtonEnabled
        {
            get { return button_TestPrint.Enabled; }
            set
            {
                updatingUI = true;
                button_TestPrint.Enabled = value;
                updatingUI = false;
            }
        }

        bool ILogoStoreView.ExportLogo_ButtonEnabled
        {
            get { return button_Export.Enabled; }
            set
            {
                updatingUI = true;
                button_Export.Enabled = value;
                updatingUI = false;
            }
        }

        /// <summary>
        /// Returns the control itself so the host can place it in a container.
        /// </summary>
        Control ILogoStoreView.View
        {
            get { return this; }
        }

        /// <summary>
        /// Off the UI thread, the message box is shown on the UI thread and its result is captured
        /// through the closure. Ignore is only the starting value; once the synchronous Invoke
        /// returns, the result holds what the provider's Show returned.
        /// </summary>
        DialogResult ILogoStoreView.ShowMessageBox(string text,
                                                   string caption,
                                                   MessageBoxButtons buttons,
                                                   MessageBoxIcon icon)
        {
            if (InvokeRequired)
            {
                var result = DialogResult.Ignore;
                Invoke(new MethodInvoker(() =>
                    result =
                        MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(text,
                                                            caption,
                                                            buttons,
                                                            icon)));
                return result;
            }
            return MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(text,
                                                       caption,
                                                       buttons,
                                                       icon);
        }

        #endregion ILogoStoreView

        #region Event Handling

        /// <summary>
        /// These events are null until something subscribes, which is why every raise below is
        /// null-checked. They are raised only from the UI handlers in this class.
        /// </summary>
        private event AddLogoRequestedEventHandler addLogoRequestedEvent;
        private event PreviewLogoRequestedEventHandler previewLogoRequestedEvent;
        private event EditLogoRequestedEventHandler editLogoRequestedEvent;
        private event TestPrintLogoRequestedEventHandler testPrintLogoRequestedEvent;
        private event DeleteLogoRequestedEventHandler deleteLogoRequestedEvent;
        private event StoreLogosRequestedEventHandler storeLogosRequestedEvent;
        private event PrintLogosRequestedEventHandler printAllLogosRequestedEvent;
        private event ClearAllLogosRequestedEventHandler clearAllLogosRequestedEvent;
        private event MoveLogoUpRequestedEventHandler moveLogoUpRequestedEvent;
        private event MoveLogoDownRequestedEventHandler moveLogoDownRequestedEvent;
        private event ImportListOfLogosRequestedEventHandler importListOfLogosRequestedEvent;
        private event ExportListOfLogosRequestedEventHandler exportListOfLogosRequestedEvent;
        private event LoadFormRequestedEventHandler loadFormEvent;
        private event LeaveFormRequestedEventHandler leaveFormEvent;

        #endregion Event Handling

        #region UI Events

        private void button_StoreLogos_Click(object sender, EventArgs e)
        {
            if (updatingUI)
            {
                return;
            }

            if (storeLogosRequestedEvent != null)
            {
                storeLogosRequestedEvent();
            }
        }

        /// <summary>
        /// The filter is reset on each click. Cancel ends without any event; otherwise one
        /// addLogoRequestedEvent is raised per selected file (multi-select is enabled), in the
        /// order FileNames returns them.
        /// </summary>
        private void button_AddLogo_Click(object sender, EventArgs e)
        {
            if (updatingUI)
            {
                return;
            }

            openFileDialog_Picture.Filter = Resources.String_FileFilter;
            if (openFileDialog_Picture.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            foreach (string path in openFileDialog_Picture.FileNames)
            {
                if (addLogoRequestedEvent != null)
                {
                    addLogoRequestedEvent(path);
                }
            }
        }

        /// <summary>
        /// SelectedIndex is -1 when nothing is selected, and no event is raised then. Otherwise the
        /// index is the position in the identifiers array last passed to UpdateLogoList.
        /// </summary>
        private void button_DeleteLogo_Click(object sender, EventArgs e)
        {
            if (updatingUI)
            {
                return;
            }

            if (listBox_Logos.SelectedIndex == -1)
            {
                return;
            }

            if (deleteLogoRequestedEvent != null)
            {
                deleteLogoRequestedEvent(listBox_Logos.SelectedIndex);
            }
        }

        private void button_EditLogo_Click(object sender, EventArgs e)
        {
            if (updatingUI)
            {
                return;
            }

            if (listBox_Logos.SelectedIndex == -1)
            {
                return;
            }

            if (editLogoRequestedEvent != null)
            {
                editLogoRequestedEvent(listBox_Logos.SelectedIndex);
            }
        }

        /// <summary>
        /// Reacts only to user selection changes, because repopulation runs with updatingUI set.
        /// Selections of -1, such as after items are cleared, request no preview.
        /// </summary>
        private void listBox_Logos_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (updatingUI)
            {
                return;
            }

            if (listBox_Logos.SelectedIndex == -1)
            {
                return;
            }

            if (previewLogoRequestedEvent != null)
            {
                previewLogoRequestedEvent(listBox_Logos.SelectedIndex);
            }
        }

        /// <summary>
        /// The count is the up-down value, kept within 1 to 255 by the designer bounds. The second
        /// argument is the combo's SelectedIndex, which is -1 if SetAsStarPageModeView never filled
        /// and selected an entry.
        /// </summary>
        private void button_PrintLogos_Click(object sender, EventArgs e)
        {
            if (updatingUI)
            {
                return;
            }

            if (printAllLogosRequestedEvent != null)
            {
                printAllLogosRequestedEvent((int)numericUpDown_PrintLogosUpTo.Value, comboBox_PrintLogosHeightCm.SelectedIndex);
            }
        }

        private void button_ClearAllLogos_Click(object sender, EventArgs e)
        {
            if (updatingUI)
            {
                return;
            }

            if (clearAllLogosRequestedEvent != null)
            {
                clearAllLogosRequestedEvent();
            }
        }

        /// <summary>
        /// Unlike delete and edit, this handler, like the move handlers below, passes SelectedIndex
        /// without a -1 check, so subscribers can receive -1 when nothing is selected.
        /// </summary>
        private void button_TestPrint_Click(object sender, EventArgs e)
        {
            if (updatingUI)
            {
                return;
            }

            if (testPrintLogoRequestedEvent != null)
            {
                testPrintLogoRequestedEvent(listBox_Logos.SelectedIndex);
            }
        }

        private void button_MoveUp_Click(object sender, EventArgs e)
        {
            if (updatingUI)
            {
                return;
            }

            if (moveLogoUpRequestedEvent != null)
            {
                moveLogoUpRequestedEvent(listBox_Logos.SelectedIndex);
            }
        }

        private void button_MoveDown_Click(object sender, EventArgs e)
        {
            if (updatingUI)
            {
                return;
            }

            if (moveLogoDownRequestedEvent != null)
            {
                moveLogoDownRequestedEvent(listBox_Logos.SelectedIndex);
            }
        }

        /// <summary>
        /// Raised with no arguments; the view itself opens no dialog and supplies no path for
        /// import or export.
        /// </summary>
        private void button_Import_Click(object sender, EventArgs e)
        {
            if (updatingUI)
            {
                return;
            }

            if (importListOfLogosRequestedEvent != null)
            {
                importListOfLogosRequestedEvent();
            }
        }

        private void button_Export_Click(object sender, EventArgs e)
        {
            if (updatingUI)
            {
                return;
            }

            if (exportListOfLogosRequestedEvent != null)
            {
                exportListOfLogosRequestedEvent();
            }
        }

        /// <summary>
        /// Load fires when the control is first loaded; handlers subscribed after that point never
        /// receive this event.
        /// </summary>
        private void LogoStoreView_Load(object sender, EventArgs e)
        {
            if (updatingUI)
            {
                return;
            }

            if (loadFormEvent != null)
            {
                loadFormEvent();
            }
        }

        /// <summary>
        /// Bound to both Leave and Disposed, so the leave event is raised when focus moves out of
        /// the control and again when it is disposed, unless updatingUI is set at that moment.
        /// </summary>
        private void LogoStoreView_Leave(object sender, EventArgs e)
        {
            if (updatingUI)
            {
                return;
            }

            if (leaveFormEvent != null)
            {
                leaveFormEvent();
            }
        }

        #endregion UI Events
    }
}

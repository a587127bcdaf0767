/*
 * A WinForms user control that implements IFirmwareUpdateView. Its three button clicks raise
 * private parameterless events, and handlers can be added to those events only through the
 * interface's Subscribe methods, so callers never touch the controls directly. While the interface
 * sets the start-update button's Enabled state, a flag is raised, and each click handler returns
 * without raising anything while it is set. The chosen file name lives in a read-only textbox,
 * which is reached through SetTextboxFileText and GetTextboxFileText. Message boxes are marshalled
 * onto the UI thread when they are requested from another thread.
 */
using System;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.PrinterUtilityFn
{
    internal partial class FirmwareUpdateView : UserControl, IFirmwareUpdateView
    {
        /// <summary>
        /// This is true only inside the StartUpdate_ButtonEnabled setter, and every click handler
        /// checks it first.
        /// </summary>
        private bool updatingUI;

        public FirmwareUpdateView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handlers are combined with +=, so subscribing the same delegate twice makes it run twice
        /// per click.
        /// </summary>
        void IFirmwareUpdateView.SubscribeSelectFileRequestedEvent(SelectFileRequestedEventHandler handler)
        {
            this.selectFileRequestedEvent += handler;
        }

        void IFirmwareUpdateView.SubscribeGetFromCloudRequestedEvent(GetFromCloudRequestedEventHandler handler)
        {
            this.getFromCloudRequestedEvent += handler;
        }

        void IFirmwareUpdateView.SubscribeStartUpdateRequestedEvent(StartUpdateRequestedEventHandler handler)
        {
            this.startUpdateRequestedEvent += handler;
        }

        /// <summary>
        /// These stay null until a Subscribe method adds a handler, which is why each click handler
        /// checks for null before raising one.
        /// </summary>
        private event SelectFileRequestedEventHandler selectFileRequestedEvent;
        private event GetFromCloudRequestedEventHandler getFromCloudRequestedEvent;
        private event StartUpdateRequestedEventHandler startUpdateRequestedEvent;

        bool IFirmwareUpdateView.StartUpdate_ButtonEnabled
        {
            get { return this.button_StartUpdate.Enabled; }
            set
            {
                this.updatingUI = true;
                this.button_StartUpdate.Enabled = value;
                this.updatingUI = false;
            }
        }

        /// <summary>HideCaret method</summary>
        /// <param name="hWnd">handle</param>
        /// <returns>不明</returns>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int HideCaret(IntPtr hWnd);

        /// <summary>
        /// 自身の View（UserControl）を呼び出し元に返します。
        /// </summary>
        Control IFirmwareUpdateView.View
        {
            // This returns the control itself, so the caller can host it as a plain Control
            // without knowing the concrete type.
            get { return this; }
        }

        /// <summary>
        /// メッセージボックスを表示
        /// </summary>
        /// <param name="text">表示文字列</param>
        /// <param name="caption">タイトル文字列</param>
        /// <param name="buttons">ボタン</param>
        /// <param name="icon">アイコンタイプ</param>
        /// <returns>結果</returns>
        DialogResult IFirmwareUpdateView.ShowMessageBox(string text, string caption, MessageBoxButtons buttons,
                                                          MessageBoxIcon icon)
        {
            //Viewをデザインモードでドラッグドロップすると、UserControl.InvokeRequiredはfalseになってしまう
            if (base.InvokeRequired == true)
            {
                // Invoke is synchronous, so the UI thread assigns the captured result before this
                // method returns it.
                DialogResult result = DialogResult.Ignore;
                base.Invoke(new MethodInvoker(delegate ()
                {
                    result = MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(text, caption, buttons, icon);
                }));
                return result;
            }
            else
            {
                // When already on the UI thread, or when no handle exists yet, the box is shown
                // directly.
                return MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(text, caption, buttons, icon);
            }
        }

        private void button_SelectFile_Click(object sender, EventArgs e)
        {
            if (this.updatingUI)
            {
                return;
            }

            // The event carries no arguments, so a subscriber must pull state such as the file
            // text itself.
            if (this.selectFileRequestedEvent != null)
            {
                this.selectFileRequestedEvent();
            }
        }
        private void button_GetFromCloud_Click(object sender, EventArgs e)
        {
            if (this.updatingUI)
            {
                return;
            }

            if (this.getFromCloudRequestedEvent != null)
            {
                this.getFromCloudRequestedEvent();
            }
        }

        private void button_StartUpdate_Click(object sender, EventArgs e)
        {
            if (this.updatingUI)
            {
                return;
            }

            if (this.startUpdateRequestedEvent != null)
            {
                this.startUpdateRequestedEvent();
            }
        }

        /// <summary>
        /// This only writes the read-only textbox and does not check that the file exists.
        /// </summary>
        public void SetTextboxFileText(string filename)
        {
            this.textBox_File.Text = filename;
        }
        public string GetTextboxFileText()
        {
            return this.textBox_File.Text;
        }

        private void textBox_File_Click(object sender, EventArgs e)
        {
            // A read-only textbox still shows a caret when clicked, and hiding it on the box's
            // window handle removes that caret.
            HideCaret(this.textBox_File.Handle);
        }

    }
}

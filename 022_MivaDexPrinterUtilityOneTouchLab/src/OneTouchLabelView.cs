/*
 * Presents three numbered logo slots and a choice between feed mode and one-touch label mode, and
 * forwards user actions to subscribers through six private events. A presenter attaches handlers
 * with the IOneTouchLabelView Subscribe methods and drives the display through explicit interface
 * properties that wrap the designer's controls. Setting and remove buttons raise events tagged
 * with slot numbers 1 to 3, and remove resets that slot on screen first. A radio change shows or
 * hides the slot table before notifying, and ShowMessageBox moves to the UI thread when it is
 * called from another thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.OneTouchLabelFn
{
    public partial class OneTouchLabelView : UserControl, IOneTouchLabelView
    {
        /// <summary>
        /// Raised on Load, after the slot table has been laid out.
        /// </summary>
        private event OneTouchLabelViewLoadEventHandler oneTouchLabelViewLoadEvent;

        private event OneTouchLabelViewReloadEventHandler oneTouchLabelViewReloadEvent;

        /// <summary>
        /// Carries the current mode flag when Apply is clicked: true for one-touch label, false
        /// otherwise.
        /// </summary>
        private event OneTouchLabelApplyClickEventHandler oneTouchLabelApplyClickEvent;

        /// <summary>
        /// Carries true when the one-touch label button became checked, and false when the feed
        /// button did.
        /// </summary>
        private event OneTouchLabelSelectedRadioButtonEventHandler oneTouchLabelSelectedRadioButtonEvent;

        /// <summary>
        /// Carries an OneTouchLabelInfo for a slot the user has just cleared with its remove
        /// button.
        /// </summary>
        private event OneTouchLabelUpdateDictionaryEventHandler oneTouchLabelUpdateDictionaryEvent;

        /// <summary>
        /// Carries the slot number, 1 to 3, of the setting button that was clicked.
        /// </summary>
        private event OneTouchLabelSettingButtonClickedEventHandler oneTouchLabelSettingButtonClickedEvent;

        public OneTouchLabelView()
        {
            InitializeComponent();
        }

        void IOneTouchLabelView.SubscribeOneTouchLabelViewLoadEvent(OneTouchLabelViewLoadEventHandler handler)
        {
            // Removing before adding leaves a handler attached only once, however often it is
            // subscribed, so it runs once per event; removing a handler that is not attached does
            // nothing. The other Subscribe methods follow the same pattern.
            oneTouchLabelViewLoadEvent -= handler;
            oneTouchLabelViewLoadEvent += handler;
        }

        void IOneTouchLabelView.SubscribeOneTouchLabelViewReloadEventHandler(OneTouchLabelViewReloadEventHandler handler)
        {
            oneTouchLabelViewReloadEvent -= handler;
            oneTouchLabelViewReloadEvent += handler;
        }

        void IOneTouchLabelView.SubscribeOneTouchLabelApplyClickEvent(OneTouchLabelApplyClickEventHandler handler)
        {
            oneTouchLabelApplyClickEvent -= handler;
            oneTouchLabelApplyClickEvent += handler;
        }

        void IOneTouchLabelView.SubscribeOneTouchLabelSelectedRadioButtonEvent(OneTouchLabelSelectedRadioButtonEventHandler handler)
        {
            oneTouchLabelSelectedRadioButtonEvent -= handler;
            oneTouchLabelSelectedRadioButtonEvent += handler;
        }

        void IOneTouchLabelView.SubscribeOneTouchLabelUpdateDictionaryEvent(OneTouchLabelUpdateDictionaryEventHandler handler)
        {
            oneTouchLabelUpdateDictionaryEvent -= handler;
            oneTouchLabelUpdateDictionaryEvent += handler;
        }

        void IOneTouchLabelView.SubscribeOneTouchLabelSettingButtonClickedEvent(OneTouchLabelSettingButtonClickedEventHandler handler)
        {
            oneTouchLabelSettingButtonClickedEvent -= handler;
            oneTouchLabelSettingButtonClickedEvent += handler;
        }

        /// <summary>
        /// Returns the control itself so a host can place it in its own container.
        /// </summary>
        Control IOneTouchLabelView.View
        {
            get { return this; }
        }
        /// <summary>
        /// Hands out the designer's picture box for slot 1, so a caller can set its Image directly;
        /// slots 2 and 3 work the same way.
        /// </summary>
        PictureBox IOneTouchLabelView.PictureBox_Number1
        {
            get
            {
                return pictureBox1;
            }
            set
            {
                pictureBox1 = value;
            }
        }

        PictureBox IOneTouchLabelView.PictureBox_Number2
        {
            get
            {
                return pictureBox2;
            }
            set
            {
                pictureBox2 = value;
            }
        }

        PictureBox IOneTouchLabelView.PictureBox_Number3
        {
            get
            {
                return pictureBox3;
            }
            set
            {
                pictureBox3 = value;
            }
        }

        /// <summary>
        /// Reads and writes the label's text directly; Clear puts it back to the resource default.
        /// </summary>
        string IOneTouchLabelView.KeyCode_Number1
        {
            get
            {
                return label_KeyCode_Nunber1.Text;
            }
            set
            {
                label_KeyCode_Nunber1.Text = value;
            }
        }

        string IOneTouchLabelView.KeyCode_Number2
        {
            get
            {
                return label_KeyCode_Nunber2.Text;
            }
            set
            {
                label_KeyCode_Nunber2.Text = value;
            }
        }

        string IOneTouchLabelView.KeyCode_Number3
        {
            get
            {
                return label_KeyCode_Nunber3.Text;
            }
            set
            {
                label_KeyCode_Nunber3.Text = value;
            }
        }

        string IOneTouchLabelView.CutType_Number1
        {
            get
            {
                return label_CutType_Nunber1.Text;
            }
            set
            {
                label_CutType_Nunber1.Text = value;
            }
        }

        string IOneTouchLabelView.CutType_Number2
        {
            get
            {
                return label_CutType_Nunber2.Text;
            }
            set
            {
                label_CutType_Nunber2.Text = value;
            }
        }

        string IOneTouchLabelView.CutType_Number3
        {
            get
            {
                return label_CutType_Nunber3.Text;
            }
            set
            {
                label_CutType_Nunber3.Text = value;
            }
        }

        /// <summary>
        /// True shows the placeholder label for the slot, and Clear sets it to true when the slot
        /// is emptied.
        /// </summary>
        bool IOneTouchLabelView.EnabledPictureRegistered_Number1
        {
            get
            {
                return register_1_no_image.Visible;
            }
            set
            {
                register_1_no_image.Visible = value;
            }
        }

        bool IOneTouchLabelView.EnabledPictureRegistered_Number2
        {
            get
            {
                return register_2_no_image.Visible;
            }
            set
            {
                register_2_no_image.Visible = value;
            }
        }

        bool IOneTouchLabelView.EnabledPictureRegistered_Number3
        {
            get
            {
                return register_3_no_image.Visible;
            }
            set
            {
                register_3_no_image.Visible = value;
            }
        }

        /// <summary>
        /// The setter writes both radio buttons so that exactly one of them is checked. When a
        /// button actually changes state, its CheckedChanged handler fires, and the handler for the
        /// newly checked button notifies subscribers if any are attached.
        /// </summary>
        bool IOneTouchLabelView.EnabledOneTouchLabelRadioButton
        {
            get
            {
                return radioBtn_OneTouchLabel.Checked;
            }
            set
            {
                radioBtn_OneTouchLabel.Checked = value;
                radioBtn_Feed.Checked = !value;
            }
        }

        bool IOneTouchLabelView.EnableRemoveButtons
        {
            get
            {
                return btn_setting_1.Enabled;
            }
            set
            {
                // Enables or disables all three remove buttons together.
                btn_remove_1.Enabled = value;
                btn_remove_2.Enabled = value;
                btn_remove_3.Enabled = value;
            }
        }

        bool IOneTouchLabelView.EnableSettingButtons
        {
            get
            {
                return btn_setting_1.Enabled;
            }
            set
            {
                // Enables or disables all three setting buttons together.
                btn_setting_1.Enabled = value;
                btn_setting_2.Enabled = value;
                btn_setting_3.Enabled = value;
            }
        }

        bool IOneTouchLabelView.EnableApplyButton
        {
            get
            {
                return btn_Apply.Enabled;
            }
            set
            {
                btn_Apply.Enabled = value;
            }
        }

        /// <summary>
        /// Off the UI thread, Invoke runs the dialog on the UI thread and blocks until it closes. f
        /// starts as Ignore and is then overwritten with the dialog's result.
        /// </summary>
        DialogResult IOneTouchLabelView.ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            if (this.InvokeRequired)
            {
                DialogResult f = DialogResult.Ignore;
                this.Invoke(new MethodInvoker(() => f = Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(this, text, caption, buttons, icon)));
                return f;
            }
            else
            {
                return Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(this, text, caption, buttons, icon);
            }
        }

        /// <summary>
        /// Only raises the event with slot 1; nothing in this control changes.
        /// </summary>
        private void btn_register_1_Click(object sender, EventArgs e)
        {
            oneTouchLabelSettingButtonClickedEvent?.Invoke(1);
        }

        private void btn_register_2_Click(object sender, EventArgs e)
        {
            oneTouchLabelSettingButtonClickedEvent?.Invoke(2);
        }

        private void btn_register_3_Click(object sender, EventArgs e)
        {
            oneTouchLabelSettingButtonClickedEvent?.Invoke(3);
        }

        /// <summary>
        /// Resets slot 1 on screen before reporting it, so the view is already empty when the
        /// subscriber gets the update.
        /// </summary>
        private void btn_delete_1_Click(object sender, EventArgs e)
        {
            Clear(pictureBox1, register_1_no_image, label_CutType_Nunber1, label_KeyCode_Nunber1);
            // Sends slot number 1 with "none" in each of the other three fields; slots 2 and 3 do
            // the same with their own numbers.
            oneTouchLabelUpdateDictionaryEvent(new OneTouchLabelInfo(1, "none", "none", "none"));
        }

        private void btn_delete_2_Click(object sender, EventArgs e)
        {
            Clear(pictureBox2, register_2_no_image, label_CutType_Nunber2, label_KeyCode_Nunber2);
            oneTouchLabelUpdateDictionaryEvent(new OneTouchLabelInfo(2, "none", "none", "none"));
        }

        private void btn_delete_3_Click(object sender, EventArgs e)
        {
            Clear(pictureBox3, register_3_no_image, label_CutType_Nunber3, label_KeyCode_Nunber3);
            oneTouchLabelUpdateDictionaryEvent(new OneTouchLabelInfo(3, "none", "none", "none"));
        }

        /// <summary>
        /// Returns one slot to its empty look: the image is removed, the placeholder is shown, and
        /// the cut type and key code labels go back to their resource strings.
        /// </summary>
        private void Clear(PictureBox pictureBox, Label no_image, Label cuttype, Label keycode)
        {
            pictureBox.Image = null;
            no_image.Visible = true;
            cuttype.Text = global::MivaDex.PrinterUtility.OneTouchLabelFn.Properties.Resources.String_CutType;
            keycode.Text = global::MivaDex.PrinterUtility.OneTouchLabelFn.Properties.Resources.String_KeyCode;
        }

        private void OneTouchLabelView_Load(object sender, EventArgs e)
        {
            // Mono lays out the slot table only when asked: a page that a window shows after
            // it is open would keep the three slots on top of each other.
            tableLayoutPanel_oneTouchLabel.PerformLayout();
            oneTouchLabelViewLoadEvent?.Invoke();
        }

        /// <summary>
        /// Passes the mode flag as it stands when Apply is pressed, so subscribers learn which
        /// radio button is checked at that moment.
        /// </summary>
        private void btn_Apply_Click(object sender, EventArgs e)
        {
            if (oneTouchLabelApplyClickEvent != null)
            {
                bool b = IsEnabledOneTouchLabelSelectedRadioButton();
                oneTouchLabelApplyClickEvent(b);
            }
        }

        /// <summary>
        /// The result is true only when the one-touch label button is checked. It is false when
        /// only feed is checked, and also when neither button is checked.
        /// </summary>
        private bool IsEnabledOneTouchLabelSelectedRadioButton()
        {
            bool isOneTouchLabel = false;
            if (radioBtn_Feed.Checked)
            {
                isOneTouchLabel = false;
            }
            if (radioBtn_OneTouchLabel.Checked)
            {
                isOneTouchLabel = true;
            }

            return isOneTouchLabel;
        }

        private void btn_Reload_Click(object sender, EventArgs e)
        {
            oneTouchLabelViewReloadEvent?.Invoke();
        }

        /// <summary>
        /// Hides the slot table in feed mode and shows it in one-touch mode, then forwards the same
        /// flag. Both callers check for a subscriber before calling.
        /// </summary>
        private void RunSelectedRadioButtonEvent()
        {
            bool b = IsEnabledOneTouchLabelSelectedRadioButton();
            if (b)
            {
                tableLayoutPanel_oneTouchLabel.Visible = true;
            }
            else
            {
                tableLayoutPanel_oneTouchLabel.Visible = false;
            }
            oneTouchLabelSelectedRadioButtonEvent(b);
        }

        /// <summary>
        /// When the choice switches, CheckedChanged fires on both buttons. Testing Checked lets
        /// only the newly checked button's handler run, so each switch gives one notification.
        /// </summary>
        private void radioBtn_use_as_feed_button(object sender, EventArgs e)
        {
            if (oneTouchLabelSelectedRadioButtonEvent != null && radioBtn_Feed.Checked)
            {
                RunSelectedRadioButtonEvent();
            }
        }

        /// <summary>
        /// Uses the same guard as the feed handler: it runs only when this button became checked
        /// and a subscriber exists.
        /// </summary>
        private void radioBtn_use_onetouchlabel_function(object sender, EventArgs e)
        {
            if (oneTouchLabelSelectedRadioButtonEvent != null && radioBtn_OneTouchLabel.Checked)
            {
                RunSelectedRadioButtonEvent();
            }
        }
    }
}

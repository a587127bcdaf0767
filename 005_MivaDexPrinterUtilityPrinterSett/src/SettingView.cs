/*
 * Builds one settings row: a title label with a help cursor and a drop-down list of options. Two
 * user actions go to the subscribed handlers. A selection change passes the new index, and a title
 * click passes the label. ShowSettingOptions fills the list and sets the starting selection with a
 * guard flag raised, so filling the list from code does not reach the commit handlers; only
 * selections made after it returns do.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// One row of the settings page: the title (click it for the help text) and the option list.
    /// The control is its own ISettingView, as SelectableSettingFactory casts it back.
    /// </summary>
    internal class SettingView : UserControl, ISettingView
    {
        private readonly Label titleLabel = new Label { Location = new Point(0, 4), Size = new Size(260, 20), Cursor = Cursors.Help };
        private readonly ComboBox optionBox = new ComboBox { Location = new Point(265, 0), Size = new Size(260, 21), DropDownStyle = ComboBoxStyle.DropDownList };
        private SettingOptionChangeCommittedEventHandler settingOptionChangeCommitted;
        private ClickOnSettingTitleEventHandler clickOnSettingTitle;
        /// <summary>
        /// True only while ShowSettingOptions rebuilds the list. Setting SelectedIndex raises
        /// SelectedIndexChanged, and the constructor's handler ignores that event while this flag
        /// is set.
        /// </summary>
        private bool showingOptions;

        public SettingView()
        {
            Size = new Size(530, 26);
            Controls.Add(titleLabel);
            Controls.Add(optionBox);
            // Handlers get the index, not the text, so they map it back to the option array they
            // passed to ShowSettingOptions.
            optionBox.SelectedIndexChanged += (s, e) => { if (!showingOptions) settingOptionChangeCommitted?.Invoke(optionBox.SelectedIndex); };
            titleLabel.Click += (s, e) => clickOnSettingTitle?.Invoke(titleLabel);
        }

        public Control View { get { return this; } }

        /// <summary>
        /// Disabling the row also disables the label and the combo box, since WinForms child
        /// controls follow their parent's Enabled.
        /// </summary>
        bool ISettingView.Enable { set { Enabled = value; } }

        public string Title
        {
            get { return titleLabel.Text; }
            set { titleLabel.Text = value; }
        }

        /// <summary>
        /// Only stored; nothing in this control displays it.
        /// </summary>
        public string Description { get; set; }

        public void ShowSettingOptions(string[] settingOptions, int initiallySelectedOption)
        {
            showingOptions = true;
            optionBox.Items.Clear();
            optionBox.Items.AddRange(settingOptions);
            // An index past the end leaves the box with no selection instead of throwing. For
            // example, three options with initiallySelectedOption 3 give -1.
            optionBox.SelectedIndex = initiallySelectedOption < settingOptions.Length ? initiallySelectedOption : -1;
            showingOptions = false;
        }

        public void SubscribeSettingOptionChangeCommittedEvent(SettingOptionChangeCommittedEventHandler handler)
        {
            // Handlers add up with +=, and there is no matching unsubscribe method.
            settingOptionChangeCommitted += handler;
        }

        public void SubscribeClickOnSettingTitleEvent(ClickOnSettingTitleEventHandler handler)
        {
            clickOnSettingTitle += handler;
        }
    }
}

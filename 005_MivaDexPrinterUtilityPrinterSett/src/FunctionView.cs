/*
 * Builds the settings page as a WinForms control: a category list docked left, a scrolling
 * single-column panel for the chosen category's settings, and a bottom row of action buttons. The
 * list's selection change, each button and the control's Load event only raise one of the delegate
 * fields, which a presenter fills through the Subscribe methods. The view stores nothing but those
 * delegates and one guard flag. Data comes back in through ShowCategories, PopulateCategory and
 * EnableStoreFeature, and GetCurrentCategory reads the selection. Export and Import first ask for
 * a file name and raise their request only when the dialog returns OK.
 */
using System.Drawing;
using System.Windows.Forms;
using MivaDex.Helpers.CommandBuilders;
using MivaDex.PrinterUtility.PrinterSettingsFn.Properties;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// The settings page: the categories on the left, the settings of the chosen one on the right,
    /// and the buttons for the page's jobs below.
    /// </summary>
    internal class FunctionView : UserControl, IFunctionView
    {
        /// <summary>
        /// IntegralHeight false lets the list fill the full docked height instead of shrinking to a
        /// whole number of rows.
        /// </summary>
        private readonly ListBox categoryList = new ListBox { Dock = DockStyle.Left, Width = 190, IntegralHeight = false };
        /// <summary>
        /// TopDown with WrapContents false keeps every setting control in one column, and
        /// AutoScroll adds a vertical scroll bar when they overflow instead of starting a second
        /// column.
        /// </summary>
        private readonly FlowLayoutPanel settingPanel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
        private readonly FlowLayoutPanel buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 64 };
        private readonly Button loadButton = new Button { Text = "Load", AutoSize = true };
        private readonly Button storeButton = new Button { Text = "Store", AutoSize = true };
        /// <summary>
        /// The doubled ampersand shows one literal ampersand; a single one would mark the next
        /// letter as a keyboard mnemonic.
        /// </summary>
        private readonly Button storeAndPrintButton = new Button { Text = "Store && Print", AutoSize = true };
        private readonly Button printButton = new Button { Text = "Print Settings", AutoSize = true };
        private readonly Button exportButton = new Button { Text = "Export...", AutoSize = true };
        private readonly Button importButton = new Button { Text = "Import...", AutoSize = true };
        private readonly Button defaultsButton = new Button { Text = "Restore Defaults...", AutoSize = true };

        /// <summary>
        /// Each delegate stays null until something subscribes, and every raise uses ?.Invoke, so
        /// an unsubscribed event does nothing. Subscribing the same handler twice adds it twice,
        /// and it then runs twice per raise.
        /// </summary>
        private CategorySelectedEventHandler categorySelected;
        private PrintSettingsRequestedEventHandler printSettingsRequested;
        private StoreSettingsRequestedEventHandler storeSettingsRequested;
        private LoadSettingsRequestedEventHandler loadSettingsRequested;
        private SerializeSettingsRequestedEventHandler serializeSettingsRequested;
        private DeserializeSettingsRequestedEventHandler deserializeSettingsRequested;
        private LoadViewRequestedEventHandler loadViewRequested;
        private SetDefaultsEventHandler setDefaults;
        /// <summary>
        /// True only while ShowCategories refills the list. The Clear, AddRange and SelectedItem
        /// steps there change the selection, and this flag keeps those changes from being reported
        /// back as a user choice.
        /// </summary>
        private bool showingCategories;

        public FunctionView()
        {
            Size = new Size(760, 520);
            buttonPanel.Controls.AddRange(new Control[] { loadButton, storeButton, storeAndPrintButton, printButton, exportButton, importButton, defaultsButton });
            // The fill panel is added first because WinForms docks controls from the end of the
            // collection. The button row takes the bottom strip first, then the list takes the
            // left of what remains, and the fill panel gets the rest. In another order the list
            // could run down beside the buttons.
            Controls.Add(settingPanel);
            Controls.Add(categoryList);
            Controls.Add(buttonPanel);

            categoryList.SelectedIndexChanged += (s, e) =>
            {
                // The cast holds because the list only ever contains the strings passed to
                // ShowCategories.
                if (!showingCategories && categoryList.SelectedItem != null) categorySelected?.Invoke((string)categoryList.SelectedItem);
            };
            loadButton.Click += (s, e) => loadSettingsRequested?.Invoke();
            // Store goes through StoreSettingRequest so that the button and outside callers send
            // the same Store command type. Store & Print passes StoreAndSelfPrint directly.
            storeButton.Click += (s, e) => StoreSettingRequest();
            storeAndPrintButton.Click += (s, e) => storeSettingsRequested?.Invoke(StarCommandBuilder.MswCmdType.StoreAndSelfPrint);
            printButton.Click += (s, e) => printSettingsRequested?.Invoke();
            exportButton.Click += (s, e) =>
            {
                // The using block disposes the dialog after each click. A cancelled dialog raises
                // nothing.
                using (var dialog = new SaveFileDialog { Filter = Resources.ExportDialog_Filter, Title = Resources.ExportDialog_Title })
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK) serializeSettingsRequested?.Invoke(dialog.FileName);
                }
            };
            importButton.Click += (s, e) =>
            {
                using (var dialog = new OpenFileDialog { Filter = Resources.ImportDialog_Filter, Title = Resources.ImportDialog_Title })
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK) deserializeSettingsRequested?.Invoke(dialog.FileName);
                }
            };
            defaultsButton.Click += (s, e) => setDefaults?.Invoke();
            // Load runs when the control is first shown, after construction, so handlers
            // subscribed after the constructor still receive the initial request.
            Load += (s, e) => loadViewRequested?.Invoke();
        }

        public Control View { get { return this; } }

        public void SubscribeCategorySelectedEvent(CategorySelectedEventHandler handler) { categorySelected += handler; }
        public void SubscribePrintSettingsRequestedEvent(PrintSettingsRequestedEventHandler handler) { printSettingsRequested += handler; }
        public void SubscribeStoreSettingsRequestedEvent(StoreSettingsRequestedEventHandler handler) { storeSettingsRequested += handler; }
        public void SubscribeLoadSettingsRequestedEvent(LoadSettingsRequestedEventHandler handler) { loadSettingsRequested += handler; }
        public void SubscribeSerializeSettingsRequestedEvent(SerializeSettingsRequestedEventHandler handler) { serializeSettingsRequested += handler; }
        public void SubscribeDeserializeSettingsRequestedEvent(DeserializeSettingsRequestedEventHandler handler) { deserializeSettingsRequested += handler; }
        public void SubscribeLoadViewRequestedEvent(LoadViewRequestedEventHandler handler) { loadViewRequested += handler; }
        public void SubscribeSetDefaultsEvent(SetDefaultsEventHandler handler) { setDefaults += handler; }

        public void ShowCategories(string[] categories, string selectedCategory)
        {
            showingCategories = true;
            categoryList.Items.Clear();
            categoryList.Items.AddRange(categories);
            categoryList.SelectedItem = selectedCategory;
            showingCategories = false;
        }

        public void PopulateCategory(Control[] settings)
        {
            // Controls.Clear removes the previous category's controls without disposing them, so
            // whoever supplied them still owns them.
            settingPanel.Controls.Clear();
            settingPanel.Controls.AddRange(settings);
        }

        public void EnableStoreFeature(bool enable)
        {
            // One flag drives both store buttons. Load, Print, Export, Import and Restore Defaults
            // are left as they are.
            storeButton.Enabled = storeAndPrintButton.Enabled = enable;
        }

        public string GetCurrentCategory()
        {
            // Returns null when no item is selected.
            return (string)categoryList.SelectedItem;
        }

        /// <summary>
        /// Public so that code outside the view can send the same Store request as the Store
        /// button.
        /// </summary>
        public void StoreSettingRequest()
        {
            storeSettingsRequested?.Invoke(StarCommandBuilder.MswCmdType.Store);
        }

        public DialogResult ShowMessageBox(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }
}

/*
 * Provides the maintenance screen as a user control with a cleaning tab, a replacement tab, a
 * completion check box that gates the apply button, and a detail link. It raises a parameterless
 * load event, plus an apply event carrying the lamp type taken from the selected tab. When the tab
 * changes, through the user or ChangeMaintenanceView, the check box is cleared and the link, check
 * box text and tab image are reloaded for the printer model and current UI culture. Members that
 * touch controls marshal onto the UI thread when called from another thread.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.PrinterUtilityFn
{
    /// <summary>
    /// Raised from the control's Load event with no arguments.
    /// </summary>
    internal delegate void MaintenanceViewLoadEventHandler();

    /// <summary>
    /// Carries the lamp type chosen from the tab that is selected at click time.
    /// </summary>
    internal delegate void ApplyButtonClickedEventHandler(StarCommandManager.Command.TurnOffMaintenanceLedType type);

    public partial class MaintenanceView : UserControl, IMaintenanceView
    {
        /// <summary>
        /// Read in ChangeResources to choose per-model texts, links and images.
        /// </summary>
        private IPrinterConnection printerConnection;

        private event MaintenanceViewLoadEventHandler maintenanceViewLoadEvent;

        private event ApplyButtonClickedEventHandler applyButtonClickedEvent;

        /// <summary>
        /// Refreshed on every ChangeResources call, so a UI culture changed after construction is
        /// picked up at the next tab switch.
        /// </summary>
        System.Globalization.CultureInfo culture = Thread.CurrentThread.CurrentUICulture;

        public MaintenanceView(IPrinterConnection printerConnection)
        {
            InitializeComponent();
            this.printerConnection = printerConnection;
        }

        Control IMaintenanceView.View
        {
            get { return this; }
        }

        void IMaintenanceView.SubscribeMaintenanceViewLoadEvent(MaintenanceViewLoadEventHandler handler)
        {
            // Removing before adding keeps a single copy of a handler, so subscribing the same
            // handler twice still invokes it once per event.
            maintenanceViewLoadEvent -= handler;
            maintenanceViewLoadEvent += handler;
        }

        void IMaintenanceView.SubscribeApplyButtonClickedEvent(ApplyButtonClickedEventHandler handler)
        {
            applyButtonClickedEvent -= handler;
            applyButtonClickedEvent += handler;
        }

        /// <summary>
        /// Called from the presenter's status worker thread, which is why the Invoke below is
        /// needed.
        /// </summary>
        void IMaintenanceView.ChangeMaintenanceView(bool isShowReplacemantView)
        {
            MethodInvoker action = new MethodInvoker(
                () =>
                {
                    // Setting SelectedIndex raises SelectedIndexChanged only when the index
                    // actually changes, and that handler also clears the check box.
                    if (isShowReplacemantView)
                    {
                        tabControl1.SelectedIndex = 1;
                    }
                    else
                    {
                        tabControl1.SelectedIndex = 0;
                    }

                    // Called directly because the index may already equal the target, for example
                    // 0 on first load; no change event fires then to load the texts and image.
                    ChangeResources(tabControl1.SelectedIndex);
                });

            if (this.InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Starts the status-read path, because the presenter hooks Paint from this event.
        /// </summary>
        private void MaintenanceView_Load(object sender, EventArgs e)
        {
            if (maintenanceViewLoadEvent != null)
            {
                maintenanceViewLoadEvent();
            }
        }

        /// <summary>
        /// The apply button is enabled exactly while the completion box is checked, so clearing a
        /// checked box through UnCheckedBox also disables it.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            MethodInvoker action = new MethodInvoker(
                () =>
                {
                    if (checkBox_Complete.Checked == true)
                    {
                        btn_Apply.Enabled = true;
                    }
                    else
                    {
                        btn_Apply.Enabled = false;
                    }
                });

            if (this.InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action();
            }
        }

        private void btn_Apply_Click(object sender, EventArgs e)
        {
            if (applyButtonClickedEvent != null)
            {
                StarCommandManager.Command.TurnOffMaintenanceLedType type = StarCommandManager.Command.TurnOffMaintenanceLedType.Cleaning;

                // Only index 0 maps to Cleaning and any other index maps to Replacement, matching
                // ChangeMaintenanceView, which sets 0 or 1.
                if (tabControl1.SelectedIndex == 0)
                {
                    type = StarCommandManager.Command.TurnOffMaintenanceLedType.Cleaning;
                }
                else
                {
                    type = StarCommandManager.Command.TurnOffMaintenanceLedType.Replacement;
                }

                applyButtonClickedEvent(type);
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            MethodInvoker action = new MethodInvoker(
                () =>
                {
                    // Switching tabs forces the user to confirm completion again before applying.
                    UnCheckedBox();

                    ChangeResources(tabControl1.SelectedIndex);
                });

            if (this.InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action();
            }
        }

        private void ChangeResources(int tabControlIndex)
        {
            culture = Thread.CurrentThread.CurrentUICulture;

            // Cleared first so the label carries only the one link region that SetLink adds.
            linkLabel_detail_url.Links.Clear();

            // Tab 0 loads the cleaning texts and image, any other index the replacement ones.
            // Within each branch, one model gets the first link and image set and every other
            // model gets the second.
            if (tabControlIndex == 0)
            {
                if (printerConnection.PrinterModel == PrinterModel.JK205A)
                {
                    linkLabel_detail_url.Text = MivaDex.PrinterUtility.MaintenanceFn.Properties.Resources.String_Description_cleaning;

                    SetLink(MivaDex.PrinterUtility.MaintenanceFn.Properties.Resources.String_Description_cleaning, MivaDex.PrinterUtility.MaintenanceFn.Properties.Resources.String_LinkLabelArea, "https://www.vendor.example/mclabel3-cle.html?=a8");

                    checkBox_Complete.Text = MivaDex.PrinterUtility.MaintenanceFn.Properties.Resources.String_Completed_parts_cleaning;
                    // A culture name that contains EN once upper-cased selects the English image:
                    // en-US becomes EN-US and matches, while ja-JP falls to the other image.
                    pictureBox_Cleaning.Image = culture.Name.ToUpper().Contains("EN") ? MivaDex.PrinterUtility.MaintenanceFn.Properties.Resources.Image_Cleaning_mcl3_en : MivaDex.PrinterUtility.MaintenanceFn.Properties.Resources.Image_Cleaning_mcl3_jp;
                }
                else
                {
                    linkLabel_detail_url.Text = MivaDex.PrinterUtility.MaintenanceFn.Properties.Resources.String_Description_cleaning;

                    SetLink(MivaDex.PrinterUtility.MaintenanceFn.Properties.Resources.String_Description_cleaning, MivaDex.PrinterUtility.MaintenanceFn.Properties.Resources.String_LinkLabelArea, "https://www.vendor.example/mclabel2-cle.html?p=a6");

                    checkBox_Complete.Text = MivaDex.PrinterUtility.MaintenanceFn.Properties.Resources.String_Completed_parts_cleaning;
                    pictureBox_Cleaning.Image = culture.Name.ToUpper().Contains("EN") ? MivaDex.PrinterUtility.MaintenanceFn.Properties.Resources.Image_Cleaning_mcl2_en : MivaDex.PrinterUtility.MaintenanceFn.Properties.Resources.Image_Cleaning_mcl2_jp;
                }
            }
            else
            {
                if (printerConnection.PrinterModel == PrinterModel.JK205A)
                {
                    linkLabel_detail_url.Text = MivaDex.PrinterUtility.MaintenanceFn.Properties.Resources.String_Description_replacemant;

                    SetLink(MivaDex.PrinterUtility.MaintenanceFn.Properties.Resources.String_Description_replacemant, MivaDex.PrinterUtility.MaintenanceFn.Properties.Resources.String_LinkLabelArea, "https://www.vendor.example/mclabel3-rep.html?=a8");

                    checkBox_Complete.Text = MivaDex.PrinterUtility.MaintenanceFn.Properties.Resources.String_Completed_parts_replacement;
                    // Only the picture box on the selected tab is updated; the other tab keeps
                    // whatever image it last had.
                    pictureBox_Replacement.Image = culture.Name.ToUpper().Contains("EN") ? MivaDex.PrinterUtility.MaintenanceFn.Properties.Resources.Image_Replacement_mcl3_en : MivaDex.PrinterUtility.MaintenanceFn.Properties.Resources.Image_Replacement_mcl3_jp;
                }
                else
                {
                    linkLabel_detail_url.Text = MivaDex.PrinterUtility.MaintenanceFn.Properties.Resources.String_Description_replacemant;

                    SetLink(MivaDex.PrinterUtility.MaintenanceFn.Properties.Resources.String_Description_replacemant, MivaDex.PrinterUtility.MaintenanceFn.Properties.Resources.String_LinkLabelArea, "https://www.vendor.example/mclabel2-rep.html?p=a6");

                    checkBox_Complete.Text = MivaDex.PrinterUtility.MaintenanceFn.Properties.Resources.String_Completed_parts_replacement;
                    pictureBox_Replacement.Image = culture.Name.ToUpper().Contains("EN") ? MivaDex.PrinterUtility.MaintenanceFn.Properties.Resources.Image_Replacement_mcl2_en : MivaDex.PrinterUtility.MaintenanceFn.Properties.Resources.Image_Replacement_mcl2_jp;
                }
            }
        }

        /// <summary>
        /// Marks linkString inside srcString as a clickable region whose data is link. The start
        /// comes from IndexOf, so linkString must occur in srcString; a two-character word found at
        /// position 10 gives start 10 and length 2.
        /// </summary>
        private void SetLink(string srcString, string linkString, string link)
        {
            //リンクを設定する文字列の開始位置を取得
            int indx = srcString.IndexOf(linkString);

            //リンクを設定する文字列の文字数を取得
            int leng = linkString.Length;

            //リンクを設定する
            linkLabel_detail_url.Links.Add(indx, leng, link);
        }

        /// <summary>
        /// Opens the target that SetLink stored as the clicked link's data by starting it as a
        /// process.
        /// </summary>
        private void linkLabel_detail_url_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //リンク先を取得
            string linkData = e.Link.LinkData as string;

            //実行するファイル名とURI（など）を指定
            ProcessStartInfo pInfo = new ProcessStartInfo(linkData);

            //起動
            Process pro = Process.Start(pInfo);
        }

        /// <summary>
        /// Leaving the control clears the completion box, so Apply is disabled again when the user
        /// returns.
        /// </summary>
        private void MaintenanceView_Leave(object sender, EventArgs e)
        {
            UnCheckedBox();
        }

        /// <summary>
        /// Clears the completion box on the UI thread, going through Invoke when called from
        /// another thread.
        /// </summary>
        private void UnCheckedBox()
        {
            MethodInvoker action = new MethodInvoker(
                () =>
                {
                    checkBox_Complete.Checked = false;
                });

            if (this.InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action();
            }
        }
    }
}

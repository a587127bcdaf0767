/*
 * Shows the Windows printer queue as a grid of printer names with default and shared marks. Most
 * button presses and edits become events that carry the selected printer's name. The control holds
 * no printer logic: the subscriber to IPrinterListView fills the grid through AddPrinter,
 * ClearAllPrinters and SetDefaultPrinter, and switches buttons through the boolean properties.
 * Renaming and refreshing both restart the Windows print spooler on a thread-pool task behind a
 * marquee progress display, then return to the UI thread through Invoke to close it. Names are
 * read from PrinterNameColumn of the first selected row, so the grid's single full-row selection
 * ties the handlers together.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MivaDex.PrinterUtility.WindowsPrinterQueueFn;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.Helpers.ProgressDisplay;
using System.Threading.Tasks;

namespace MivaDex.PrinterUtility.WindowsPrinterQueueFn
{
    public partial class PrinterListView : UserControl, IPrinterListView
    {
        public PrinterListView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The owner calls this after construction to reveal model-specific controls. It shows the
        /// red read-only text box only for the two listed models on USB, and the label setup button
        /// for the MCL models. Nothing is hidden again here, so a later call can only add controls.
        /// </summary>
        void IPrinterListView.Initialize(PrinterModel model, InterfaceType interfacetype)
        {
            if (interfacetype == InterfaceType.USB)
            {
                if (model == PrinterModel.SM_S210I || model == PrinterModel.SM_S220I)
                {
                    textBox1.Visible = true;
                }
            }
            // Label setup is offered for the MCL models (their enum names contain "MCL"; the
            // aliases make ToString's pick among the names arbitrary, so the values are compared).
            if (model == PrinterModel.MCL32 || model == PrinterModel.MCL21)
            {
                this.button_LabelSetup.Visible = true;
            }
        }

        /// <summary>
        /// Each interface event is backed by a private field and forwarded with explicit
        /// add/remove. Only code holding the control as IPrinterListView can subscribe, while the
        /// handlers below raise the field directly.
        /// </summary>
        private event SelectedPrinterEventHandler selectedPrinterEvent;
        event SelectedPrinterEventHandler IPrinterListView.selectedPrinterEvent
        {
            add { selectedPrinterEvent += value; }
            remove { selectedPrinterEvent -= value; }
        }

        /// <summary>
        /// Reports the new selection by name, or an empty string when no row is selected.
        /// </summary>
        private void dataGridView_PrinterQueue_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridView_PrinterQueue.SelectedRows.Count > 0)
            {
                selectedPrinterEvent(dataGridView_PrinterQueue.SelectedRows[0].Cells[PrinterNameColumn.Index].Value.ToString());
            }
            else
            {
                selectedPrinterEvent("");
            }
        }

        private event BeforeEditInformationEventHandler beforeEditInformationEvent;
        event BeforeEditInformationEventHandler IPrinterListView.beforeEditInformationEvent
        {
            add { beforeEditInformationEvent += value; }
            remove { beforeEditInformationEvent -= value; }
        }

        /// <summary>
        /// Fires before the name cell enters edit mode. It gives the subscriber the name and row
        /// index as they were, so it can compare them with the edited value or write a name back
        /// through RenamePrinterAtIndex.
        /// </summary>
        private void dataGridView_PrinterQueue_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            string oldPrinterName = dataGridView_PrinterQueue.SelectedRows[0].Cells[PrinterNameColumn.Index].Value.ToString();
            int index = dataGridView_PrinterQueue.SelectedRows[0].Index;

            beforeEditInformationEvent(oldPrinterName, index);
        }

        private event RenamePrinterOnWindowsPrinterQueueEventHandler renamePrinterOnWindowsPrinterQueueEvent;
        event RenamePrinterOnWindowsPrinterQueueEventHandler IPrinterListView.renamePrinterOnWindowsPrinterQueueEvent
        {
            add { renamePrinterOnWindowsPrinterQueueEvent += value; }
            remove { renamePrinterOnWindowsPrinterQueueEvent -= value; }
        }

        private void dataGridView_PrinterQueue_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only edits of the name column trigger a rename; edits reported for the image columns
            // are ignored.
            if (e.ColumnIndex == PrinterNameColumn.Index)
            {
                // When the edited cell holds no value, the subscriber receives an empty string as
                // the new name.
                string newPrinterName = "";
                if (dataGridView_PrinterQueue.SelectedRows[0].Cells[PrinterNameColumn.Index].Value != null)
                {
                    newPrinterName = dataGridView_PrinterQueue.Rows[e.RowIndex].Cells[PrinterNameColumn.Index].Value.ToString();
                }

                // A marquee bar only shows activity, because the rename and the spooler restart
                // report no progress.
                IProgressDisplay progressDisplay = Helpers.ProgressDisplay.Factory.I.New_ProgressDisplay();
                progressDisplay.Title = Resources1.CHANGING;
                progressDisplay.Size = new Size(200, 60);
                progressDisplay.Style = ProgressBarStyle.Marquee;
                progressDisplay.MarqueeAnimationSpeed = 20;

                // The rename and the spooler restart run off the UI thread so the form stays
                // responsive. The rename event is raised on this worker thread, so its subscriber
                // cannot touch controls directly.
                Task.Run(async () => {
                    try
                    {
                        renamePrinterOnWindowsPrinterQueueEvent(newPrinterName);

                        // The restart follows the rename inside the same try, so a rename that
                        // throws skips the restart but still reaches the finally.
                        await RestartPrinterQueue();
                    }
                    finally
                    {
                        // Invoke marshals the cleanup to the UI thread, which owns the progress
                        // window and this control. Because this runs in the finally, the control
                        // is re-enabled whether the rename or the restart threw.
                        this.Invoke((Action)(() => {
                            progressDisplay.Close();
                            this.Enabled = true;
                        }));
                    }
                });

                // Disabling the control blocks further edits and clicks until the worker's finally
                // re-enables it.
                this.Enabled = false;
                progressDisplay.Show();
            }
        }

        private event AddPrinterToWindowsPrinterQueueEventHandler addPrinterToWindowsPrinterQueueEvent;
        event AddPrinterToWindowsPrinterQueueEventHandler IPrinterListView.addPrinterToWindowsPrinterQueueEvent
        {
            add { addPrinterToWindowsPrinterQueueEvent += value; }
            remove { addPrinterToWindowsPrinterQueueEvent -= value; }
        }

        private void button_AddPrinter_Click(object sender, EventArgs e)
        {
            // Adding needs no selected row, so no name is passed.
            addPrinterToWindowsPrinterQueueEvent();
        }

        private event DeletePrinterFromWindowsPrinterQueueEventHandler deletePrinterFromWindowsPrinterQueueEvent;
        event DeletePrinterFromWindowsPrinterQueueEventHandler IPrinterListView.deletePrinterFromWindowsPrinterQueueEvent
        {
            add { deletePrinterFromWindowsPrinterQueueEvent += value; }
            remove { deletePrinterFromWindowsPrinterQueueEvent -= value; }
        }

        private void button_Delete_Click(object sender, EventArgs e)
        {
            // This handler and the ones below read SelectedRows[0], so they need a selected row.
            // The ButtonEnabled properties let the subscriber grey the buttons out while none is
            // selected.
            deletePrinterFromWindowsPrinterQueueEvent(dataGridView_PrinterQueue.SelectedRows[0].Cells[PrinterNameColumn.Index].Value.ToString());
        }

        private event TestPrintForPrinterEventHandler testPrintForPrinterEvent;
        event TestPrintForPrinterEventHandler IPrinterListView.testPrintForPrinterEvent
        {
            add { testPrintForPrinterEvent += value; }
            remove { testPrintForPrinterEvent -= value; }
        }

        private void button_TestPrint_Click(object sender, EventArgs e)
        {
            testPrintForPrinterEvent(dataGridView_PrinterQueue.SelectedRows[0].Cells[PrinterNameColumn.Index].Value.ToString());
        }

        private event OpenQueueForPrinterEventHandler openQueueForPrinterEvent;
        event OpenQueueForPrinterEventHandler IPrinterListView.openQueueForPrinterEvent
        {
            add { openQueueForPrinterEvent += value; }
            remove { openQueueForPrinterEvent -= value; }
        }

        private void button_Queue_Click(object sender, EventArgs e)
        {
            openQueueForPrinterEvent(dataGridView_PrinterQueue.SelectedRows[0].Cells[PrinterNameColumn.Index].Value.ToString());
        }

        private event PropertiesForPrinterQueueEventHandler propertiesForPrinterQueueEvent;
        event PropertiesForPrinterQueueEventHandler IPrinterListView.propertiesForPrinterQueueEvent
        {
            add { propertiesForPrinterQueueEvent += value; }
            remove { propertiesForPrinterQueueEvent -= value; }
        }

        private void button_Properties_Click(object sender, EventArgs e)
        {
            propertiesForPrinterQueueEvent(dataGridView_PrinterQueue.SelectedRows[0].Cells[PrinterNameColumn.Index].Value.ToString());
        }

        private event SetDefaultPrinterEventHandler setDefaultPrinterEvent;
        event SetDefaultPrinterEventHandler IPrinterListView.setDefaultPrinterEvent
        {
            add { setDefaultPrinterEvent += value; }
            remove { setDefaultPrinterEvent -= value; }
        }

        private void button_SetAsDefault_Click(object sender, EventArgs e)
        {
            string selectedPrinterName = dataGridView_PrinterQueue.SelectedRows[0].Cells[PrinterNameColumn.Index].Value.ToString();
            setDefaultPrinterEvent(selectedPrinterName);
        }

        private event OpenLabelSetupEventHandler openLabelSetupEvent;
        event OpenLabelSetupEventHandler IPrinterListView.openLabelSetupEvent
        {
            add { openLabelSetupEvent += value; }
            remove { openLabelSetupEvent -= value; }
        }

        private void button_LabelSetup_Click(object sender, EventArgs e)
        {
            string selectedPrinterName = dataGridView_PrinterQueue.SelectedRows[0].Cells[PrinterNameColumn.Index].Value.ToString();
            openLabelSetupEvent(selectedPrinterName);
        }

        private event OpenPaperSizeEventHandler openPaperSizesEvent;
        event OpenPaperSizeEventHandler IPrinterListView.openPaperSizesEvent
        {
            add { openPaperSizesEvent += value; }
            remove { openPaperSizesEvent -= value; }
        }

        private void button_PaperSize_Click(object sender, EventArgs e)
        {
            openPaperSizesEvent(dataGridView_PrinterQueue.SelectedRows[0].Cells[PrinterNameColumn.Index].Value.ToString());
        }

        private event UpdateWindowsPrinterQueueEventHandler updateWindowsPrinterQueueEvent;
        event UpdateWindowsPrinterQueueEventHandler IPrinterListView.updateWindowsPrinterQueueEvent
        {
            add { updateWindowsPrinterQueueEvent += value; }
            remove { updateWindowsPrinterQueueEvent -= value; }
        }

        private void button_RefreshQueue_Click(object sender, EventArgs e)
        {
            // Refresh restarts the spooler first and only then asks the subscriber to reload the
            // list. Unlike rename, it leaves the control enabled while the restart runs.
            IProgressDisplay progressDisplay = Helpers.ProgressDisplay.Factory.I.New_ProgressDisplay();
            progressDisplay.Title = Resources1.UPDATING;
            progressDisplay.Size = new Size(200, 60);
            progressDisplay.Style = ProgressBarStyle.Marquee;
            progressDisplay.MarqueeAnimationSpeed = 20;

            Task.Run(async () => {
                try
                {
                    await RestartPrinterQueue();
                }
                finally
                {
                    this.Invoke((Action)(() => {
                        // Raised inside Invoke because the subscriber repopulates the grid, which
                        // must happen on the UI thread.
                        updateWindowsPrinterQueueEvent();
                        progressDisplay.Close();
                        // Switching the tooltip off and on again hides any tooltip that was
                        // showing and lets tooltips appear again on the next hover.
                        toolTip1.Active = false;
                        toolTip1.Active = true;
                    }));
                }
            });
            progressDisplay.Show();
        }

        private event SharePrinterEventHandler sharePrinterEvent;
        event SharePrinterEventHandler IPrinterListView.sharePrinterEvent
        {
            add { sharePrinterEvent += value; }
            remove { sharePrinterEvent -= value; }
        }

        bool IPrinterListView.AddButtonEnabled
        {
            // Hides or shows the add button instead of greying it out, unlike the other button
            // properties.
            get { return button_AddPrinter.Visible; }
            set { button_AddPrinter.Visible = value; }
        }

        bool IPrinterListView.TestPrintButtonEnabled
        {
            get { return button_TestPrint.Enabled; }
            set { button_TestPrint.Enabled = value; }
        }

        bool IPrinterListView.PropertiesButtonEnabled
        {
            get { return button_Properties.Enabled; }
            set { button_Properties.Enabled = value; }
        }

        bool IPrinterListView.QueueButtonEnabled
        {
            get { return button_Queue.Enabled; }
            set { button_Queue.Enabled = value; }
        }

        bool IPrinterListView.DeleteButtonEnabled
        {
            get { return button_Delete.Enabled; }
            set { button_Delete.Enabled = value; }
        }

        bool IPrinterListView.PaperSizeButtonEnabled
        {
            get { return button_PaperSize.Enabled; }
            set { button_PaperSize.Enabled = value; }
        }

        bool IPrinterListView.SetDefaultButtonEnabled
        {
            get { return button_SetAsDefault.Enabled; }
            set { button_SetAsDefault.Enabled = value; }
        }

        bool IPrinterListView.LabelSetupButtonEnabled
        {
            get { return button_LabelSetup.Enabled; }
            set { button_LabelSetup.Enabled = value; }
        }

        void IPrinterListView.SetDefaultPrinter(string defaultPrinter)
        {
            // Marks only the rows whose name equals defaultPrinter, using an ordinal,
            // case-sensitive comparison. Every other row gets a new empty 10×10 bitmap, which
            // clears any earlier mark, so an unknown name clears all marks.
            foreach (DataGridViewRow row in dataGridView_PrinterQueue.Rows)
            {
                if (row.Cells[PrinterNameColumn.Index].Value.ToString() == defaultPrinter)
                {
                    ((DataGridViewImageCell)row.Cells[DefaultColumn.Index]).Value = Resources1.Default;
                }
                else
                {
                    ((DataGridViewImageCell)row.Cells[DefaultColumn.Index]).Value = new Bitmap(10, 10);
                }
            }
        }

        void IPrinterListView.AddPrinter(string printerName, bool isShared, bool isDefault)
        {
            // When a mark is off, an empty 10×10 bitmap fills the image cell, the same as in
            // SetDefaultPrinter.
            Bitmap defaultImage;
            if (isDefault)
            {
                defaultImage = Resources1.Default;
            }
            else
            {
                defaultImage = new Bitmap(10, 10);
            }

            Bitmap sharedImage;
            if (isShared)
            {
                sharedImage = Resources1.shared;
            }
            else
            {
                sharedImage = new Bitmap(10, 10);
            }

            // The value order must match the column order: name, default mark, shared mark.
            // The row gets its values before it is added: Mono's Rows.Add(values) selects a first row
            // while its cells are still empty, and the selection handler reads the name.
            DataGridViewRow row = new DataGridViewRow();
            row.CreateCells(dataGridView_PrinterQueue, new Object[] { printerName, defaultImage, sharedImage });
            dataGridView_PrinterQueue.Rows.Add(row);
        }

        void IPrinterListView.ClearAllPrinters()
        {
            // Removes every row; the name-based members below then find nothing until AddPrinter
            // runs again.
            dataGridView_PrinterQueue.Rows.Clear();
        }

        string IPrinterListView.SelectedPrinter
        {
            // Returns the first selected row's name, or an empty string when no row is selected or
            // the grid is empty.
            get 
            {
                foreach (DataGridViewRow row in dataGridView_PrinterQueue.Rows)
                {
                    if (row.Selected)
                    {
                        return row.Cells[PrinterNameColumn.Index].Value.ToString();
                    }
                }
                return "";
            }
            // Selects each row with a matching name; with MultiSelect off, the grid keeps only one
            // row selected. A name that matches no row leaves the current selection as it is.
            set
            {
                foreach (DataGridViewRow row in dataGridView_PrinterQueue.Rows)
                {
                    if (row.Cells[PrinterNameColumn.Index].Value.ToString() == value)
                    {
                        row.Selected = true;
                    }
                }
            }
        }

        void IPrinterListView.DeletePrinter(string name)
        {
            // Removes only the first row with that name and stops there; a name that matches no
            // row changes nothing.
            foreach (DataGridViewRow row in dataGridView_PrinterQueue.Rows)
            {
                if (row.Cells[PrinterNameColumn.Index].Value.ToString() == name)
                {
                    dataGridView_PrinterQueue.Rows.Remove(row);
                    break;
                }
            }
        }

        void IPrinterListView.RenamePrinterAtIndex(string name, int index)
        {
            // The index is a row position such as the one reported by beforeEditInformationEvent;
            // rows removed or inserted since then shift it.
            dataGridView_PrinterQueue.Rows[index].Cells[PrinterNameColumn.Index].Value = name;
        }

        System.Windows.Forms.Control IPrinterListView.View
        {
            // Hands out the control itself so the owner can place it in its own layout.
            get { return this; }
        }

        /// <summary>
        /// Sets a tooltip only when the name is wider than its column. An autosized Label measures
        /// the text: with a 150-pixel column, a name measuring 180 pixels gets its full text as
        /// tooltip, while one measuring 120 pixels has its tooltip cleared. RowIndex -1 is the
        /// header row, which is skipped.
        /// </summary>
        private void dataGridView_PrinterQueue_CellMouseEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex == PrinterNameColumn.Index)
            {
                DataGridViewCell cell = dataGridView_PrinterQueue.Rows[e.RowIndex].Cells[PrinterNameColumn.Index];
                string text = cell.Value.ToString();

                using (Label label = new Label() { AutoSize = true, Text = text })
                {
                    if (label.Width > PrinterNameColumn.Width)
                    {
                        cell.ToolTipText = text;
                    }
                    else
                    {
                        cell.ToolTipText = "";
                    }
                }
            }
        }

        /// <summary>
        /// Stops and restarts the Windows print spooler through the command interpreter named by
        /// ComSpec, with no window and with output redirected. The stop runs synchronously and
        /// blocks the worker thread until net stop exits. The start is awaited through a
        /// TaskCompletionSource that the Exited event completes, and Exited is raised because
        /// EnableRaisingEvents is set before Start.
        /// </summary>
        private async Task RestartPrinterQueue()
        {
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = Environment.GetEnvironmentVariable("ComSpec");
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardInput = false;
            p.StartInfo.CreateNoWindow = true;

            p.StartInfo.Arguments = "/c net stop spooler";
            p.Start();
            p.WaitForExit();
            p.Close();
            // After Close, the same Process object is started again with the start arguments.
            p.StartInfo.Arguments = "/c net start spooler";

            TaskCompletionSource<bool> tcs = new TaskCompletionSource<bool>();
            p.EnableRaisingEvents = true;

            // Completes the task and releases the process, so the awaiting caller resumes once net
            // start has exited, whatever its exit code.
            p.Exited += (s, ev) =>
            {
                tcs.SetResult(true);
                p.Close();
            };
            p.Start();
            await tcs.Task;
        }
    }
}

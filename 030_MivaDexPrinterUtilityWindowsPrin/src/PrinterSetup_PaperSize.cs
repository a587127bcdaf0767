/*
 * Lets the user list, add, resize and delete custom paper forms on one named printer.
 * PaperSizePresenter holds the printer name and a cached FormInfo array, and talks to
 * PrinterControl.I; PaperSizeView only raises events and shows rows. Control goes from grid and
 * text-box edits in the view, through its private events, to the presenter's handlers, which call
 * the printer and then update the view. Sizes move between the grid's float values and FormInfo's
 * integer sizes by multiplying or dividing by 1000.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using MivaDex.UACHelper;
using System.ComponentModel;

namespace MivaDex.PrinterUtility.WindowsPrinterQueueFn
{
    internal class PaperSizePresenter
    {
        readonly IPaperSizesView view;
        readonly string printerName;
        /// <summary>
        /// Cache of every form on the printer, not only the rows shown; WhenPaperSizeSave searches
        /// it by name, so it is reloaded after each add and delete.
        /// </summary>
        FormInfo[] paperSizes;

        public PaperSizePresenter(string _printerName, IWin32Window parent)
        {
            try
            {
                this.printerName = _printerName;
                view = Factory.I.New_PaperSizeView();

                // Fills the grid before the handlers are attached; Show below opens a modal
                // dialog, so the handlers must already be attached when it is reached.
                RefreashPaperSizes();

                view.savePaperSizeEvent += WhenPaperSizeSave;
                view.addPaperSizeEvent += WhenAddPaperSize;
                view.deletePaperSizeEvent += WhenDeletePaperSize;
                view.paperSizeChangedEvent += WhenNewPaperSizeChanged;

                // Starts disabled because all three entry boxes are empty; WhenNewPaperSizeChanged
                // turns it on later.
                view.AddPaperSizeEnabled = false;
                view.Show(parent);
            }
            catch (Exception)
            {
                view.ShowMessageBox(Resources1.CANT_OPEN_PAPERSIZES, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void WhenPaperSizeSave(string paperSizeName, float height, float width)
        {
            FormInfo frminfo = new FormInfo();

            // Finds the cached form with the edited row's name so its other fields are kept and
            // only size changes.
            foreach (FormInfo x in paperSizes)
                if (x.name == paperSizeName)
                {
                    frminfo = x;
                    break;
                }
            // Width and height are scaled by 1000 and truncated to integers, e.g. 21.5 becomes
            // 21500.
            frminfo.size = new Size((int)(width * 1000), (int)(height * 1000));
            //Save it
            try
            {
                PrinterControl.I.SetForm(printerName, frminfo);
            }
            catch (Exception)
            {
                view.ShowMessageBox(Resources1.CANT_CHANGE_PAPERSIZE, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        private void WhenAddPaperSize(string name, float height, float width)
        {
            // An empty size box reaches here as 0, because button_Add_Click writes "0" into it
            // before raising the event.
            if (height == 0 || width == 0)
            {
                view.ShowMessageBox(Resources1.NOT_VALID_PAPER_SIZE, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            FormInfo frminfo = new FormInfo();

            frminfo.name = name;
            frminfo.size = new Size((int)(width * 1000), (int)(height * 1000));

            try
            {
                PrinterControl.I.AddForm(printerName, frminfo);

                //Update the gridview and reset the states of the form
                view.AddForm(frminfo.name, frminfo.size.Height / 1000f, frminfo.size.Width / 1000f);
                view.ClearAddPaperSizes();       //clean text boxes after adding paper size

                // Reloaded so a later edit of the new row can find it by name in
                // WhenPaperSizeSave.
                paperSizes = PrinterControl.I.GetFormInfo(printerName);     //update paper sizes
            }
            catch (Exception)
            {
                view.ShowMessageBox(Resources1.CANT_ADD_PAPERSIZE, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void WhenDeletePaperSize(string name)
        {
            try
            {
                PrinterControl.I.DeleteForm(printerName, name);
                // Rebuilds both the grid and the cache, so the deleted row disappears only once
                // DeleteForm has succeeded.
                RefreashPaperSizes();
            }
            catch (Exception)
            {
                view.ShowMessageBox(Resources1.CANT_DELETE_PAPERSIZE, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        private void RefreashPaperSizes()
        {
            view.Clear();
            paperSizes = PrinterControl.I.GetFormInfo(printerName);
            // Only forms with CanBeModified set become rows, so built-in forms can't be edited or
            // deleted from the grid.
            foreach (FormInfo i in paperSizes)
            { if (i.CanBeModified) view.AddForm(i.name, i.size.Height / 1000f, i.size.Width / 1000f); }
        }

        private void WhenNewPaperSizeChanged(string paperSizeName, string paperSizeWidth, string paperSizeHeight)
        {
            // Add is enabled only while name, width and height are all non-empty; parameter order
            // is width then height, matching the view's calls.
            if (paperSizeName != "" && paperSizeWidth != "" && paperSizeHeight != "")
                view.AddPaperSizeEnabled = true;
            else
                view.AddPaperSizeEnabled = false;
        }


    }

    public partial class PaperSizeView : Form, IPaperSizesView
    {
        /// <summary>
        /// Cell text captured in CellBeginEdit and written back when an edit doesn't parse as a
        /// float.
        /// </summary>
        private string prevousValue;

        public PaperSizeView()
        {
            InitializeComponent();
        }


        #region IPaperSizesView Members

        void IPaperSizesView.AddForm(string formName, float height, float width)
        {
            // Column order is name, height, width; CellEndEdit reads the cells back at indexes 0,
            // 1 and 2.
            dataGridView_PaperSizes.Rows.Add(formName, height.ToString(), width.ToString());

            //Sort the lisview
            dataGridView_PaperSizes.Sort(dataGridView_PaperSizes.Columns[0], ListSortDirection.Ascending);
        }

        void IPaperSizesView.Show(IWin32Window parent)
        {
            // Modal, so this call, and the presenter's constructor, return only when the dialog
            // closes.
            this.ShowDialog(parent);
        }

        void IPaperSizesView.Clear()
        {
            this.dataGridView_PaperSizes.Rows.Clear();
        }


        void IPaperSizesView.ClearAddPaperSizes()
        {
            textBox_Name.Clear();
            numberBox_Width.Text = "";
            numberBox_Height.Text = "";
        }


        void IPaperSizesView.ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            MessageBox.Show(text, caption, buttons, icon);
        }


        /// <summary>
        /// The interface events forward to private events, which the control handlers below raise
        /// after their null checks.
        /// </summary>
        event SavePaperSizeEventHandler IPaperSizesView.savePaperSizeEvent
        {
            add { this.savePaperSizeEvent += value; }
            remove { this.savePaperSizeEvent -= value; }
        }

        event AddPaperSizeEventHandler IPaperSizesView.addPaperSizeEvent
        {
            add { this.addPaperSizeEvent += value; }
            remove { this.addPaperSizeEvent -= value; }
        }

        event DeletePaperSizeEventHandler IPaperSizesView.deletePaperSizeEvent
        {
            add { this.deletePaperSizeEvent += value; }
            remove { this.deletePaperSizeEvent -= value; }
        }

        event paperSizeChangedEventHandler IPaperSizesView.paperSizeChangedEvent
        {
            // The interface's paperSizeChangedEvent maps to paperSizeEnteredChangedEvent.
            add { this.paperSizeEnteredChangedEvent += value; }
            remove { this.paperSizeEnteredChangedEvent -= value; }
        }

        bool IPaperSizesView.AddPaperSizeEnabled
        {
            get { return this.button_Add.Enabled; }
            set { this.button_Add.Enabled = value; }
        }


        #endregion

        private void SelectRow()
        {
        }

        private event SavePaperSizeEventHandler savePaperSizeEvent;
        private event AddPaperSizeEventHandler addPaperSizeEvent;
        private event DeletePaperSizeEventHandler deletePaperSizeEvent;
        private event paperSizeChangedEventHandler paperSizeEnteredChangedEvent;

        private void button_Add_Click(object sender, EventArgs e)
        {
            // An empty name raises nothing, though Add is normally disabled in that case anyway.
            if (textBox_Name.Text == "")
                return;
            // Writing "0" fires the TextChanged handler, and the presenter rejects a zero size.
            if (numberBox_Height.Text == "")
                numberBox_Height.Text = "0";
            if (numberBox_Width.Text == "")
                numberBox_Width.Text = "0";
            if (addPaperSizeEvent != null)
                addPaperSizeEvent(textBox_Name.Text, float.Parse(numberBox_Height.Text), float.Parse(numberBox_Width.Text));
        }

        private void button_Delete_Click(object sender, EventArgs e)
        {
            Helper_DeleteSelectedItem();
        }

       

        private void dataGridView_PaperSizes_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            float result;
            // Name column is read-only, so only height or width cells reach here; an unparsable
            // value is reverted and nothing is saved.
            if (!float.TryParse((string)dataGridView_PaperSizes[e.ColumnIndex, e.RowIndex].Value, out result))
            {
                MessageBox.Show(this, Resources1.VALID_NUMBER, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                dataGridView_PaperSizes[e.ColumnIndex, e.RowIndex].Value = prevousValue;
                return;
            }
            // Sends the whole row, so the printer gets both dimensions even when only one cell was
            // edited.
            if (savePaperSizeEvent != null)
                savePaperSizeEvent((string)dataGridView_PaperSizes[0, e.RowIndex].Value, float.Parse((string)dataGridView_PaperSizes[1, e.RowIndex].Value), float.Parse((string)dataGridView_PaperSizes[2, e.RowIndex].Value));
        }

        private void dataGridView_PaperSizes_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            prevousValue = (string)dataGridView_PaperSizes[e.ColumnIndex, e.RowIndex].Value;
        }

        private void dataGridView_PaperSizes_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Any added row makes deletion possible again.
            button_Delete.Enabled = true;
        }

        private void dataGridView_PaperSizes_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Disabled only once the last row is gone.
            if (dataGridView_PaperSizes.Rows.Count == 0)
                button_Delete.Enabled = false;
        }

        private void dataGridView_PaperSizes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                Helper_DeleteSelectedItem();
            }

        }

        private void Helper_DeleteSelectedItem()
        {
            // With MultiSelect off and full-row selection there is at most one selected row; its
            // name cell identifies the form to delete.
            if (this.deletePaperSizeEvent != null)

                if (this.dataGridView_PaperSizes.SelectedRows.Count != 0)
                    this.deletePaperSizeEvent((string)this.dataGridView_PaperSizes.SelectedRows[0].Cells[0].Value);
        }


        private void numberBox_Height_TextChanged(object sender, EventArgs e)
        {
            // All three entry boxes raise the same event with the current texts, so the Add button
            // state follows every keystroke.
            if (paperSizeEnteredChangedEvent != null)
                paperSizeEnteredChangedEvent(textBox_Name.Text, numberBox_Width.Text, numberBox_Height.Text);
        }

        private void numberBox_Width_TextChanged(object sender, EventArgs e)
        {
            if (paperSizeEnteredChangedEvent != null)
                paperSizeEnteredChangedEvent(textBox_Name.Text, numberBox_Width.Text, numberBox_Height.Text);
        }


        private void textBox_Name_TextChanged(object sender, EventArgs e)
        {
            if (paperSizeEnteredChangedEvent != null)
                paperSizeEnteredChangedEvent(textBox_Name.Text, numberBox_Width.Text, numberBox_Height.Text);
        }



    }

}

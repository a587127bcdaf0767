/*
 * Implements the device-list dialog behind IAllDeviceListView. A presenter fills the list box,
 * sets the title and opens the dialog modally; Delete raises the delete event with the selected
 * entry's text. Delete stays enabled only while an item is selected. Key presses on each child
 * control are passed to the form, so Escape closes it from anywhere.
 */
using System;
using System.Windows.Forms;
using MivaDex.Helpers.MsgBox;

namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
    public partial class AllDeviceListView : Form, IAllDeviceListView
    {
        event DeletePOSDeviceEventHandler deletePOSDeviceEvent;
        /// <summary>
        /// Explicit interface event that forwards to the private field, so subscribers reach it
        /// only through IAllDeviceListView.
        /// </summary>
        event DeletePOSDeviceEventHandler IAllDeviceListView.DeletePOSDevieceEvent
        {
            add    { deletePOSDeviceEvent += value; }
            remove { deletePOSDeviceEvent -= value; }
        }

        public AllDeviceListView()
        {
            InitializeComponent();
            // The list is still empty here, so Delete starts disabled.
            button_Delete_Enable_Helper();
            Icon = Properties.Resources.AppIcon;
            msgBoxProvider = MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider();
        }

        void IAllDeviceListView.ListPOSDevices(string[] deviceList)
        {
            listBox_POSDevices.Items.Clear();
            listBox_POSDevices.Items.AddRange(deviceList);

            // Selecting the first entry keeps Delete usable after each refill; an empty array
            // leaves the index at -1.
            if (listBox_POSDevices.Items.Count > 0)
                listBox_POSDevices.SelectedIndex = 0;
        }

        void IAllDeviceListView.ShowDialog(IWin32Window parent)
        {
            // Inside the explicit implementation this binds to Form.ShowDialog, not back to
            // itself.
            ShowDialog(parent);
        }

        string IAllDeviceListView.Title
        {
            get => Text;
            set => Text = value;
        }

        DialogResult IAllDeviceListView.ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return msgBoxProvider.Show(text, caption, buttons, icon);
        }

        private void button_Delete_Click(object sender, EventArgs e)
        {
            if (deletePOSDeviceEvent != null)
                deletePOSDeviceEvent((String)listBox_POSDevices.SelectedItem);
           
            // Rechecks the selection, since the handler may have refilled or emptied the list.
            button_Delete_Enable_Helper();
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void listBox_POSDevices_KeyDown(object sender, KeyEventArgs e)
        {
            // Re-raises the key on the form so AllDeviceListView_KeyDown sees Escape while the
            // list has focus.
            OnKeyDown(e);
        }

        private void button_Delete_KeyDown(object sender, KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        private void button_Close_KeyDown(object sender, KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        private void AllDeviceListView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        private void listBox_POSDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            button_Delete_Enable_Helper();
        }

        private void button_Delete_Enable_Helper()
        {
            /*
             * Disable button if no item selected (i.e. index is -1) 
             */
            if (listBox_POSDevices.SelectedIndex < 0)
            {
                button_Delete.Enabled = false;
                return;
            }

            button_Delete.Enabled = true;
        }
    }
}

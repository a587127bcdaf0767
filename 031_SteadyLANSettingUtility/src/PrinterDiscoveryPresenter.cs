/*
 * Lists the printers found by a search and lets the user open a settings dialog for the one
 * selected. A form shown or reload event clears state as needed and runs UpdatePrinterList. That
 * method starts the search on a worker thread and shows a progress display that the worker closes.
 * It then filters and renames the results and adds each kept printer to the view. Two parallel
 * lists, discoveredPrinterList and discoveredModelNameList, are filled in the same order as the
 * view rows, so a view row index selects the same entry in both lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using MivaDex.StarIO;
using MivaDex.Helpers.ProgressDisplay;
using MivaDex.Helpers.Threading;

namespace SteadyLANSettingUtility
{
    class PrinterDiscoveryPresenter
    {
        /// <summary>
        /// Set once in the constructor; every handler reads the focused row and button state
        /// through it.
        /// </summary>
        private IPrinterDiscoveryForm view;
        /// <summary>
        /// Assigned by DiscoverPrinters on the worker thread and read by UpdatePrinterList once the
        /// progress display returns.
        /// </summary>
        private List<PortInfo> portInfoList;

        /// <summary>
        /// Both lists and the view rows are appended together, so entry i in either list belongs to
        /// row i.
        /// </summary>
        private List<PortInfo> discoveredPrinterList = new List<PortInfo>();
        private List<string> discoveredModelNameList = new List<string>();

        public PrinterDiscoveryPresenter(IPrinterDiscoveryForm _view)
        {
            this.view = _view;

            view.SubscribePrinterDiscoveryFormShownEvent(new PrinterDiscoveryFormShownEventHandler(WhenPrinterDiscoveryFormShown));
            view.SubscribeSteadyLANSettingButtonClickedEvent(new SteadyLANSettingButtonClickedEventHandler(WhenSteadyLANSettingButtonClicked));
            view.SubscribeReloadButtonClickedEvent(new ReloadButtonClickedEventHandler(WhenReloadButtonClicked));
            view.SubscribeSelectedIndexChangedEvent(new SelectedIndexChangedEventHandler(WhenSelectedIndexChanged));
        }

        void WhenPrinterDiscoveryFormShown()
        {
            UpdatePrinterList();
        }

        void UpdatePrinterList()
        {
            var loadingScrLayer = MivaDex.Helpers.ProgressDisplay.Factory.I.New_ProgressDisplay();
            loadingScrLayer.Title = Properties.Resources.Msg_SearchingPrinter_Message;

            loadingScrLayer.Size = new Size(200, 60);
            loadingScrLayer.Style = ProgressBarStyle.Marquee;
            loadingScrLayer.MarqueeAnimationSpeed = 20;

            MivaDex.Helpers.Threading.Factory.I.New_Thread(new ParameterizedThreadStart(DiscoverPrinters)).Start(loadingScrLayer);

            loadingScrLayer.Show();

            // Reading portInfoList here depends on the worker having assigned it before it closed
            // the display; null entries and ports that fail the model filter are dropped.
            foreach (PortInfo item in portInfoList)
            {
                if (item != null && ismCollectionPrinter(item))
                {
                    string printerModelName = ArrangeModelName(item);
                    view.AddDiscoverdPrinter(item, printerModelName);
                    discoveredPrinterList.Add(item);
                    discoveredModelNameList.Add(printerModelName);
                }
            }
        }

        private void DiscoverPrinters(object parameter)
        {
            // The progress display comes in as the thread parameter so the worker can close it
            // when the search ends, which lets Show return.
            var form = (IProgressDisplay)parameter;
            portInfoList = MivaDex.StarIO.Factory.I.SearchPrinter();
            form.Close();
        }

        private void WhenSteadyLANSettingButtonClicked()
        {
            // The index check is needed because a focused item alone does not ensure an index
            // usable with the parallel lists.
            if ((view.ListView_FocusedItem != null) && (view.ListView_FocusedItem_Index != -1))
            {
                PortInfo selectedPrinter = discoveredPrinterList[view.ListView_FocusedItem_Index];
                string printerModelName = discoveredModelNameList[view.ListView_FocusedItem_Index];

                SteadyLANSettingForm steadyLANSettingForm = new SteadyLANSettingForm(selectedPrinter, printerModelName);
                var steadyLANSettingPresenter = new SteadyLANSettingPresenter(steadyLANSettingForm);
                // ShowDialog blocks this handler until the settings dialog closes.
                steadyLANSettingForm.ShowDialog();
            }
        }

        private void WhenReloadButtonClicked()
        {
            // New lists and a cleared view keep row indices and list indices aligned before the
            // search refills them.
            discoveredPrinterList = new List<PortInfo>();
            discoveredModelNameList = new List<string>();
            view.ClearListViewItems();
            UpdatePrinterList();
        }

        private void WhenSelectedIndexChanged()
        {
            if (view.ListView_FocusedItem_Index != -1)
            {
                string printerModelName = discoveredModelNameList[view.ListView_FocusedItem_Index];
                // Compares against normalized names from ArrangeModelName; for the one excluded
                // model and for Unknown the focus is dropped and the button is disabled.
                if (printerModelName.Equals("Star MCP30") || printerModelName.Equals("Unknown"))
                {
                    view.ListView_FocusedItem.Focused = false;
                    view.SteadyLANSettingButton_Enabled = false;
                }
                else
                {
                    view.SteadyLANSettingButton_Enabled = true;
                }
            }
        }

        private bool ismCollectionPrinter(PortInfo printer)
        {
            // Bluetooth ports are decided only by their MAC prefix, and their model name is not
            // checked.
            if (printer.PortName.StartsWith("BT:"))
            {
                return FilteredBluetoothDevice(printer.MacAddress);
            }
            // Nine accepted raw names cover four models, each in a plain form and a (STR-001)
            // suffixed form, with two suffixed forms for the combined 21/20 model.
            if ((printer.ModelName.Equals("Star MCP21/20")) || (printer.ModelName.Equals("MCP21 (STR-001)")) || (printer.ModelName.Equals("MCP20 (STR-001)")) || (printer.ModelName.Equals("Star MCP30")) || (printer.ModelName.Equals("MCP30 (STR-001)")) || (printer.ModelName.Equals("Star MCP31")) || (printer.ModelName.Equals("MCP31 (STR-001)")) || (printer.ModelName.Equals("Star MCL32")) || (printer.ModelName.Equals("MCL32 (STR-001)")))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private bool FilteredBluetoothDevice(string macAddress)
        {
            bool result = false;
            // Only a fixed MAC prefix is accepted; the comparison is case and format sensitive, so
            // a lowercase or dash-separated address does not match.
            if(macAddress.StartsWith("00:11:62"))
            {
                result = true;
            }

            return result;
        }

        private long MacAddressToLong(string macAddress)
        {
            // Strips the colons and parses the rest as hex, so 01:02:03:04:05:06 becomes
            // 0x010203040506 = 1108152157446; any parse failure returns 0.
            string hexStr = macAddress.Replace(":", "");
            long v = 0;
            try
            {
                v = long.Parse(hexStr, System.Globalization.NumberStyles.HexNumber);
            }
            catch
            {
                return 0;
            }
            return v;
        }

        private string ArrangeModelName(PortInfo printer)
        {
            // Bluetooth names are shown as reported, without normalization.
            if (printer.PortName.StartsWith("BT:"))
            {
                return printer.ModelName;
            }

            string modelName = printer.ModelName;

            // Raw names map to one display name per model, so a (STR-001) suffixed name and its
            // plain form produce the same display name.
            if ((modelName.Equals("Star MCP21/20")) || (modelName.Equals("MCP21 (STR-001)")) || (modelName.Equals("MCP20 (STR-001)")))
            {
                return "Star MCP21/20";
            }
            if ((modelName.Equals("Star MCP30")) || (modelName.Equals("MCP30 (STR-001)")))
            {
                return "Star MCP30";
            }
            if ((modelName.Equals("Star MCP31")) || (modelName.Equals("MCP31 (STR-001)")))
            {
                return "Star MCP31";
            }
            if ((modelName.Equals("Star MCL32")) || (modelName.Equals("MCL32 (STR-001)")))
            {
                return "Star MCL32";
            }
            return "Unknown";
        }
    }
}

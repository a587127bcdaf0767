/*
 * Runs the network-port step of a printer connection wizard, turning view events into changes to
 * the shared printer connection's port name ("TCP:" plus a dotted address, or empty when no usable
 * address is chosen). A search runs discovery on a worker thread and filters the results by the
 * connection's emulation and model device IDs. The matches are then listed as text identifiers,
 * and one is preselected. Selecting a listed identifier, or typing an address, parses or matches
 * those identifiers and updates the port name and the displayed address. When a search finds
 * nothing usable, a temporary-IP dialog may open, and an OK or Retry result from it reruns the
 * search recursively.
 */
namespace MivaDex.PrinterUtility.PrinterConnectionWizard;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;

using MivaDex.Helpers.IPAddress;
using MivaDex.Helpers.ProgressDisplay;
using MivaDex.Helpers.Process;
using MivaDex.Helpers.Threading;
using MivaDex.PrinterUtility.NetworkPrinterDiscovery;
using MivaDex.PrinterUtility.PrinterConnectionWizard.Properties;
using MivaDex.PrinterUtility.PrinterUtilityFn;

internal class NetworkPortPresenter
{
    private INetworkPortView view;
    private IPrinterConnection printerConnection;
    /// <summary>
    /// Identifiers currently shown in the view's list, built by MakeIdentifier.
    /// WhenNetworkPortConfigured parses them back to match a typed address, so they must keep that
    /// format.
    /// </summary>
    private string[] currentlyListedPrinters;
    /// <summary>
    /// Set to null before each search and filled by SearchWorker. It stays null when discovery
    /// throws, which is how WhenSearchRequested detects failure.
    /// </summary>
    private INetworkPrinterData[] discoveredPrinters;
    private INetworkPrinterData printer;
    /// <summary>
    /// Chosen by printer model in the constructor and passed unchanged to every temporary IP
    /// address dialog this presenter opens.
    /// </summary>
    private byte[] macAddressVendorId;

    public NetworkPortPresenter(INetworkPortView _view, IPrinterConnection _printerConnection)
    {
        this.view = _view;
        this.printerConnection = _printerConnection;
        this.view.SubscribeNetworkPortAddressChangedEvent(this.WhenNetworkPortConfigured);
        this.view.SubscribeNetworkPortSearchRequestedEvent(this.WhenSearchRequested);
        this.view.SubscribeNetworkPortPrinterSelectedEvent(this.WhenPrinterSelected);
        this.view.SubscribeNetworkPortNotFoundHelpRequestedEvent(this.WhenTemporaryIPAddressMappingRequested);
        this.view.SubscribeNetworkPortSetPrinterIPAddress(this.WhenSetIPAdressRequested);

        string portName = printerConnection.PortName;

        if ((portName.StartsWith("tcp:") == false) && (portName.StartsWith("TCP:") == false))
        {
            printerConnection.PortName = string.Empty;
        }
        else
        {
            byte field1;
            byte field2;
            byte field3;
            byte field4;

            // Substring(4) drops the four-character prefix in either case, so a kept lowercase
            // "tcp:" name still parses later in WhenSearchRequested, which strips "TCP:".Length
            // characters.
            string[] ipField = portName.Substring(4).Split(new char[] { '.' });

            if ((ipField.Length != 4)
             || (byte.TryParse(ipField[0], out field1) == false)
             || (byte.TryParse(ipField[1], out field2) == false)
             || (byte.TryParse(ipField[2], out field3) == false)
             || (byte.TryParse(ipField[3], out field4) == false))
            {
                printerConnection.PortName = string.Empty;
            }
            else if ((field1 == 0) && (field2 == 0) && (field3 == 0) && (field4 == 0))
            {
                printerConnection.PortName = string.Empty;
            }
            else
            {
                view.DisplayAddress(field1, field2, field3, field4);
            }
        }

        // Replaces any existing port settings rather than adding to them, then appends the second
        // segment.
        printerConnection.PortSettings = ",,,,,np";
        printerConnection.PortSettings += ";printerutility";

        if (printerConnection.PrinterModel == PrinterModel.TSP100)
        {
            macAddressVendorId = new byte[] { 0x00, 0x12, 0x2F };
        }
        else
        {
            macAddressVendorId = new byte[] { 0x00, 0x11, 0x62 };
        }

        // Starts with an empty list and no selection, so nothing is listed until a search runs.
        this.currentlyListedPrinters = new string[0];
        this.view.PopulatePrinterList(this.currentlyListedPrinters);
        this.view.SelectPrinter(string.Empty);
    }

    private void WhenNetworkPortConfigured(byte addressField1, byte addressField2, byte addressField3, byte addressField4)
    {
        // Clears any earlier error first, so an error stays visible only if this call raises it
        // again.
        view.ShowIPAddressSettingError(false, "");

        // An all-zero address empties the port name and returns early, leaving the list selection
        // untouched.
        if ((addressField1 == 0) && (addressField2 == 0) && (addressField3 == 0) && (addressField4 == 0))
        {
            this.printerConnection.PortName = string.Empty;
            return;
        }

        IPAddress ipAddress = new IPAddress(new byte[] { addressField1, addressField2, addressField3, addressField4 });
        this.printerConnection.PortName = "TCP:" + AddressConverter.StringifyIPAddress(ipAddress);

        string selectedIdentifier = string.Empty;

        // Looks for the first listed identifier whose parsed address equals the typed one. If
        // there is none, selectedIdentifier stays empty and the view's selection is cleared.
        for (int i = 0; i < this.currentlyListedPrinters.Length; i++)
        {
            IPAddress identifierIPAddress = null;
            PhysicalAddress identifierPhysicalAddress = null;
            IPProtocol identifierIPProtocol = IPProtocol.Other;

            this.ParseIdentifier(this.currentlyListedPrinters[i], ref identifierIPAddress, ref identifierPhysicalAddress, ref identifierIPProtocol);

            if (identifierIPAddress.Equals(ipAddress) == false)
            {
                continue;
            }

            selectedIdentifier = this.currentlyListedPrinters[i];

            // An identifier ending in " *" is rejected even though its address matches: an error
            // is shown and the port name just set is cleared.
            if (identifierIPProtocol == IPProtocol.Icmp)
            {
                this.view.ShowIPAddressSettingError(true, Resources.String_GettingIPAddressFailure);
                this.printerConnection.PortName = string.Empty;
            }

            break;
        }

        this.view.SelectPrinter(selectedIdentifier);
    }

    private void WhenPrinterSelected(string identifier)
    {
        IPAddress ipAddress = null;
        PhysicalAddress physicalAddress = null;
        IPProtocol ipProtocol = IPProtocol.Other;

        // The identifier comes from the view's list, so it is expected in MakeIdentifier's format
        // for ParseIdentifier to succeed.
        this.ParseIdentifier(identifier, ref ipAddress, ref physicalAddress, ref ipProtocol);

        // An identifier marked as ICMP leaves no port name. Its address is still displayed, and
        // the set-IP button is still enabled, in both cases.
        if (ipProtocol == IPProtocol.Icmp)
        {
            this.printerConnection.PortName = "";
        }
        else
        {
            this.printerConnection.PortName = "TCP:" + AddressConverter.StringifyIPAddress(ipAddress);
        }

        byte[] addressField = ipAddress.GetAddressBytes();

        this.view.DisplayAddress(addressField[0], addressField[1], addressField[2], addressField[3]);
        this.view.ButtonSetIPAdressEnabled = true;

        if ((ipProtocol == IPProtocol.Icmp))
        {
            this.view.ShowIPAddressSettingError(true, Resources.String_GettingIPAddressFailure);
        }
        else
        {
            this.view.ShowIPAddressSettingError(false, string.Empty);
        }
    }

    private void WhenSearchRequested()
    {
        // Resetting to null lets a failed or thrown discovery be told apart from one that found
        // nothing, which gives an empty array.
        this.discoveredPrinters = null;

        IProgressDisplay searchProgress = MivaDex.Helpers.ProgressDisplay.Factory.I.New_ProgressDisplay();

        searchProgress.Title = Resources.String_Network_Search_Title;
        searchProgress.Size = new System.Drawing.Size(200, 60);

        searchProgress.Style = ProgressBarStyle.Marquee;
        searchProgress.MarqueeAnimationSpeed = 20;

        // The worker receives the progress display so it can close it when discovery ends. The
        // results are read only after Show returns.
        MivaDex.Helpers.Threading.Factory.I.New_Thread(this.SearchWorker).Start(searchProgress);

        searchProgress.Show(this.view.View);

        // Stays Cancel unless a temporary IP dialog is shown. Only a Retry result triggers the
        // rerun at the end of this method.
        DialogResult dialogResult = DialogResult.Cancel;

        if (this.discoveredPrinters == null)
        {
            this.currentlyListedPrinters = new string[0];
            this.view.PopulatePrinterList(this.currentlyListedPrinters);

            this.view.ShowMessageBox(this.view.View, Resources.String_Network_Search_Failure, Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }

        IPAddress selectedIPAddress;
        if (this.printerConnection.PortName == "")
        {
            selectedIPAddress = new IPAddress(0);
        }
        else
        {
            selectedIPAddress = AddressConverter.ParseIPAddress(this.printerConnection.PortName.Substring("TCP:".Length));
        }

        string[] deviceIds = PrinterModelEnumMapper.GetDeviceIds(this.printerConnection.PrinterModel, PrinterEmulation.Default);

        List<IPAddress> ipAddresses = new List<IPAddress>();
        List<string> listedPrinters = new List<string>();

        int selectPrintersIndex = -1;

        // Keeps only printers whose emulation matches the connection's and whose model equals one
        // of the device IDs. The break after a match adds each printer at most once. ipAddresses
        // and listedPrinters grow in step, so an index into one also fits the other.
        for (int i = 0; i < this.discoveredPrinters.Length; i++)
        {
            this.printer = this.discoveredPrinters[i];

            IPAddress ipAddress = this.printer.IPAddress;
            string model = this.printer.Model;
            IPProtocol ipProtocol = this.printer.IPProtocol;
            PhysicalAddress physicalAddress = this.printer.PhysicalAddress;
            string uniqueId = this.printer.IdentificationName;

            if (this.printer.Emulation != PrinterEmulationEnumMapper.GetDeviceIdEmulation(this.printerConnection.PrinterEmulation))
            {
                continue;
            }

            foreach (string modelSpecifier in deviceIds)
            {
                if (model != modelSpecifier)
                {
                    continue;
                }

                ipAddresses.Add(ipAddress);
                listedPrinters.Add(this.MakeIdentifier(ipAddress, physicalAddress, ipProtocol, uniqueId));

                if (ipAddress.Equals(selectedIPAddress) == false)
                {
                    break;
                }

                // Records the last match whose address equals the current port address, so that
                // entry is preselected below.
                selectPrintersIndex = listedPrinters.Count - 1;
                break;
            }
        }

        this.currentlyListedPrinters = listedPrinters.ToArray();

        this.view.PopulatePrinterList(this.currentlyListedPrinters);

        if (this.currentlyListedPrinters.Length == 0)
        {
            // When the list is empty, BSC10 and SP700 show only a not-found warning, and SM_L200
            // shows a device-not-found warning. Any other model opens the temporary IP dialog with
            // the not-found message and disables the set-IP button.
            if ((this.printerConnection.PrinterModel == PrinterModel.BSC10)
             || (this.printerConnection.PrinterModel == PrinterModel.SP700))
            {
                string capMessage = string.Format(Resources.String_PrinterNotFounded_Format, PrinterModelEnumMapper.MapValue(this.printerConnection.PrinterModel));
                this.view.ShowMessageBox(this.view.View, capMessage, Resources.String_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (this.printerConnection.PrinterModel == PrinterModel.SM_L200)
            {
                string deviceMessage = string.Format(Resources.String_DeviceNotFounded_Format, PrinterModelEnumMapper.MapValue(this.printerConnection.PrinterModel));
                this.view.ShowMessageBox(this.view.View, deviceMessage, Resources.String_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                string message = string.Format(Resources.String_PrinterNotFounded_Format, PrinterModelEnumMapper.MapValue(this.printerConnection.PrinterModel));
                ITemporaryIPAddressInput temporaryIPAddressInput;

                temporaryIPAddressInput = InternalFactory.I.New_TemporaryIPAddressInput(true, message, this.discoveredPrinters, this.view, this.macAddressVendorId);
                InternalFactory.I.New_TemporaryIPAddressInputPresenter(this.view.View, temporaryIPAddressInput, this.printerConnection.PrinterModel);

                dialogResult = temporaryIPAddressInput.dialogResult;
                this.view.ButtonSetIPAdressEnabled = false;

                // OK from the dialog reruns the whole search recursively, and every rerun repeats
                // the dialog logic, so the method can recurse as long as the dialog keeps
                // returning OK.
                if (dialogResult == DialogResult.OK)
                {
                    this.WhenSearchRequested();
                }
            }
        }
        else if ((this.currentlyListedPrinters.Length == 1)
         && (this.currentlyListedPrinters[0].EndsWith(" *") == true))
        {
            this.view.SelectPrinter(this.currentlyListedPrinters[0]);

            ITemporaryIPAddressInput temporaryIPAddressInput;

            temporaryIPAddressInput = InternalFactory.I.New_TemporaryIPAddressInput(false, string.Empty, this.discoveredPrinters, this.view, this.macAddressVendorId);
            InternalFactory.I.New_TemporaryIPAddressInputPresenter(this.view.View, temporaryIPAddressInput, this.printerConnection.PrinterModel);

            dialogResult = temporaryIPAddressInput.dialogResult;

            if (dialogResult == DialogResult.OK)
            {
                this.WhenSearchRequested();
            }
        }
        else
        {
            // Without a match for the current address, the first entry's address becomes the port
            // name and is displayed before it is selected.
            if (selectPrintersIndex != -1)
            {
                this.view.SelectPrinter(this.currentlyListedPrinters[selectPrintersIndex]);
            }
            else
            {
                IPAddress ipAddress = ipAddresses[0];
                printerConnection.PortName = "TCP:" + AddressConverter.StringifyIPAddress(ipAddress);

                byte[] addressField = ipAddress.GetAddressBytes();
                view.DisplayAddress(addressField[0], addressField[1], addressField[2], addressField[3]);

                view.SelectPrinter(this.currentlyListedPrinters[0]);
            }

            this.view.ButtonSetIPAdressEnabled = true;
        }

        // Runs after every branch that reaches it, so an address error left from earlier is
        // cleared after a search.
        this.view.ShowIPAddressSettingError(false, "");

        if (dialogResult == DialogResult.Retry)
        {
            this.WhenSearchRequested();
        }
    }

    private void WhenTemporaryIPAddressMappingRequested()
    {
        ITemporaryIPAddressInput temporaryIPAddressInput;

        temporaryIPAddressInput = InternalFactory.I.New_TemporaryIPAddressInput(false, string.Empty, this.discoveredPrinters, this.view, this.macAddressVendorId);
        InternalFactory.I.New_TemporaryIPAddressInputPresenter(this.view.View, temporaryIPAddressInput, this.printerConnection.PrinterModel);

        if (temporaryIPAddressInput.dialogResult == DialogResult.OK)
        {
            this.WhenSearchRequested();
        }
    }

    private void WhenSetIPAdressRequested(byte addressField1, byte addressField2, byte addressField3, byte addressField4)
    {
        // BSC10 opens the bare address in the default handler right away. Other models first show
        // a login notice and open the "/lindex.htm" page only if that notice returns OK.
        if (this.printerConnection.PrinterModel == PrinterModel.BSC10)
        {
            string address = string.Concat("http://",
                                            addressField1.ToString(), ".",
                                            addressField2.ToString(), ".",
                                            addressField3.ToString(), ".",
                                            addressField4.ToString());

            // The empty using block disposes the returned process object as soon as the open verb
            // has been issued.
            using (IProcess process = MivaDex.Helpers.Process.Factory.I.New_ProcessStarter().DoFileVerb(address, "open", ""))
            {
            }
        }
        else
        {
            if (this.view.ShowMessageBox(this.view.View, Resources.String_PrinterWebPageLoginInfo, Resources.String_Title_Set_IP, MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
            {
                string address = string.Concat("http://",
                                               addressField1.ToString(), ".",
                                               addressField2.ToString(), ".",
                                               addressField3.ToString(), ".",
                                               addressField4.ToString(),
                                               "/lindex.htm");

                using (IProcess process = MivaDex.Helpers.Process.Factory.I.New_ProcessStarter().DoFileVerb(address, "open", ""))
                {
                }
            }
        }
    }

    /// <summary>
    /// Runs on the thread started in WhenSearchRequested. Both the normal and the exception path
    /// close the progress display, which is what lets WhenSearchRequested go on.
    /// </summary>
    private void SearchWorker(object parameter)
    {
        IProgressDisplay searchProgress = (IProgressDisplay) parameter;

        try
        {
            INetworkPrinterExplorer printerExplorer = MivaDex.PrinterUtility.NetworkPrinterDiscovery.Factory.I.New_NetworkPrinterExplorer();

            this.discoveredPrinters = printerExplorer.Discover(1000);
        }
        catch
        {
            // On any exception, discoveredPrinters keeps the null set before the thread started,
            // and the caller reports the failure.
            searchProgress.Close();

            return;
        }

        searchProgress.Close();
    }

    private string MakeIdentifier(IPAddress ipAddress, PhysicalAddress physicalAddress, IPProtocol ipProtocol, string uniqueId)
    {
        string str = string.Empty;

        str = AddressConverter.StringifyIPAddress(ipAddress) + " (" + AddressConverter.StringifyPhysicalAddress(physicalAddress) + ")";
        str = str.Replace('-', ':');

        if (string.IsNullOrEmpty(uniqueId) == false)
        {
            str += "(" + uniqueId + ")";
        }

        if (ipProtocol == IPProtocol.Icmp)
        {
            str += " *";
        }

        return str;
    }

    private void ParseIdentifier(string identifier, ref IPAddress ipAddress, ref PhysicalAddress physicalAddress, ref IPProtocol ipProtocol)
    {
        identifier = identifier.Replace(':', '-');
        string ipAddressString = identifier.Substring(0, identifier.IndexOf('(') - 1);
        string physicalAddressString = identifier.Substring(identifier.IndexOf('(') + 1, 17);

        ipAddress = AddressConverter.ParseIPAddress(ipAddressString);
        physicalAddress = AddressConverter.ParsePhysicalAddress(physicalAddressString);

        // Only the trailing " *" marker decides the protocol. Every other identifier is treated as
        // Other.
        if (identifier.EndsWith(" *") == true)
        {
            ipProtocol = IPProtocol.Icmp;
        }
        else
        {
            ipProtocol = IPProtocol.Other;
        }
    }
}

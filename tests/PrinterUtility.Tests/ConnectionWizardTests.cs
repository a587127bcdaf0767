/*
 * Drives the printer connection wizard's presenters against their real WinForms views, each hosted
 * in a shown window, and checks what the panes write onto a PrinterConnection. Each test builds a
 * connection and a view, hosts the view through Host, creates the presenter, then works named
 * controls reached with Find and asserts on the connection and on control state. Modal dialogs are
 * answered from code that runs inside their message loop: MessageBoxAnswer for message boxes,
 * inline WinForms timers for the not-found and temporary address dialogs, and RunConnectionWizard
 * for the whole wizard. PortPane tells which port view the interface type pane is showing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using MivaDex.Helpers.IPAddress;
using MivaDex.Helpers.WizardControl;
using MivaDex.PrinterUtility.PrinterConnectionWizard;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.PrinterUtilityFn.App;
using Xunit;
using Resources = MivaDex.PrinterUtility.PrinterConnectionWizard.Properties.Resources;

namespace PrinterUtility.Tests
{
    /// <summary>
    /// The printer connection wizard (024): each job through its presenters with their real views,
    /// shown in a window, and the rules its panes enforce.
    /// </summary>
    public class ConnectionWizardTests
    {
        [Fact]
        public void PrinterModel_PickModelAndEmulation_SetsThemOnTheConnection()
        {
            var connection = new PrinterConnection();
            IPrinterModelView view = new PrinterModelView();
            using (Host(view.View))
            {
                // The presenter object is not kept: once it is built, changing the view's
                // selections changes the connection, as the asserts below show.
                new PrinterModelPresenter(view, connection);
                var models = Find<ListBox>(view.View, "listBox_PrinterModels");
                var emulations = Find<ComboBox>(view.View, "comboBox_Emulations");
                // One list entry per supported model, so the item count equals
                // SupportedPrinterModels.Length.
                Assert.Equal(connection.SupportedPrinterModels.Length, models.Items.Count);

                // Items are display strings, so selection goes by the mapped text of the enum
                // value, not by the enum itself.
                models.SelectedItem = PrinterModelEnumMapper.MapValue(PrinterModel.TUP942);
                Assert.Equal(PrinterModel.TUP942, connection.PrinterModel);
                // Assert.Equal compares the two sequences item by item, so the order line mode,
                // page mode, ESC/POS is checked as well as the contents.
                Assert.Equal(new[] { PrinterEmulation.StarLineMode, PrinterEmulation.StarPageMode, PrinterEmulation.ESCPOS }.Select(PrinterEmulationEnumMapper.MapValue), emulations.Items.Cast<string>());

                emulations.SelectedItem = PrinterEmulationEnumMapper.MapValue(PrinterEmulation.StarPageMode);
                Assert.Equal(PrinterEmulation.StarPageMode, connection.PrinterEmulation);

                // TSP700II has no page mode: the list shrinks and the emulation falls back to the first.
                models.SelectedItem = PrinterModelEnumMapper.MapValue(PrinterModel.TSP700II);
                Assert.Equal(PrinterModel.TSP700II, connection.PrinterModel);
                Assert.Equal(new[] { PrinterEmulation.StarLineMode, PrinterEmulation.ESCPOS }.Select(PrinterEmulationEnumMapper.MapValue), emulations.Items.Cast<string>());
                // StarPageMode was chosen before the switch and is not in the new list, so the
                // connection now carries StarLineMode.
                Assert.Equal(PrinterEmulation.StarLineMode, connection.PrinterEmulation);

                // A pick made after the list was rebuilt still reaches the connection.
                emulations.SelectedItem = PrinterEmulationEnumMapper.MapValue(PrinterEmulation.ESCPOS);
                Assert.Equal(PrinterEmulation.ESCPOS, connection.PrinterEmulation);
            }
        }

        [Fact]
        public void InterfaceType_EachSupportedType_ShowsItsPortPane()
        {
            // With TSP700II every interface type in the table below is offered; Single in the loop
            // would fail for a missing one.
            var connection = new PrinterConnection { PrinterModel = PrinterModel.TSP700II };
            IInterfaceTypeView view = new InterfaceTypeView();
            using (Host(view.View))
            {
                new InterfaceTypePresenter(view, connection);
                // Each interface type mapped to the port view type it shows; WiFi's null means no
                // view from the wizard's assembly sits in the port panel.
                var expected = new Dictionary<InterfaceType, Type>
                {
                    { InterfaceType.Serial, typeof(SerialPortView) },
                    { InterfaceType.Parallel, typeof(ParallelPortView) },
                    { InterfaceType.USB, typeof(USBPortView) },
                    { InterfaceType.Ethernet, typeof(NetworkPortView) },
                    { InterfaceType.WiFi, null },
                    { InterfaceType.Bluetooth, typeof(BluetoothPortView) },
                    { InterfaceType.USB_CDC, typeof(USBCDCPortView) },
                };
                // Cast throws on any child that is not a RadioButton, so the flow panel must hold
                // only the choices.
                var choices = Find<FlowLayoutPanel>(view.View, "flowLayoutPanel_InterfaceTypes").Controls.Cast<RadioButton>().ToList();
                // Captions, in order, equal the display names of SupportedInterfaceTypes, so the
                // pane keeps the connection's order.
                Assert.Equal(connection.SupportedInterfaceTypes.Select(InterfaceTypeEnumMapper.MapDisplayValue), choices.Select(c => c.Text));

                foreach (var entry in expected)
                {
                    // Single fails the test if no button, or more than one, carries the type's
                    // display name.
                    RadioButton choice = choices.Single(c => c.Text == InterfaceTypeEnumMapper.MapDisplayValue(entry.Key));
                    // The USB pane lists Windows print queues, which are not here: it says so in a box.
                    MessageBoxAnswer.Run(DialogResult.OK, () => choice.Checked = true);

                    Assert.Equal(entry.Key, connection.InterfaceType);
                    Control portPane = PortPane(view.View);
                    // PortPane returns null when no port view is shown, so the comparison also
                    // covers WiFi's null entry.
                    Assert.Equal(entry.Value, portPane == null ? null : portPane.GetType());
                }
            }
        }

        [Fact]
        public void SerialPort_ListsTheMachinesSerialPorts()
        {
            var connection = new PrinterConnection();
            ISerialPortView view = new SerialPortView();
            using (Host(view.View))
            {
                new SerialPortPresenter(view, connection);
                // Sorted ordinally to compare with the combo box's order; on a machine with no
                // serial ports both lists are empty.
                string[] ports = System.IO.Ports.SerialPort.GetPortNames().OrderBy(p => p, StringComparer.Ordinal).ToArray();
                var portList = Find<ComboBox>(view.View, "comboBox_Port");

                Assert.Equal(ports, portList.Items.Cast<string>());
                // With no ports the port name is the empty string, not null, hence the fallback.
                Assert.Equal(ports.FirstOrDefault() ?? "", connection.PortName);
                // The presenter has already written default settings before any choice, matching
                // the Parity box's initial None.
                Assert.Equal("9600,n,8,1,h,np;printerutility", connection.PortSettings);
                Assert.Equal("None", Find<ComboBox>(view.View, "comboBox_Parity").SelectedItem);

                Find<ComboBox>(view.View, "comboBox_BaudRate").SelectedItem = "38400";
                Find<ComboBox>(view.View, "comboBox_Parity").SelectedItem = "Even";
                // The baud choice replaces the first comma field and the parity choice the second,
                // as a lowercase letter (Even gives e); every other field stays as before.
                Assert.Equal("38400,e,8,1,h,np;printerutility", connection.PortSettings);
            }
        }

        [Fact]
        public void USBPort_WithoutWindowsQueues_ShowsTheCodesOwnErrorMessage()
        {
            // A USB port name is preset so the test can see the presenter clear it when no print
            // queue is found.
            var connection = new PrinterConnection { PrinterModel = PrinterModel.TSP700II, PrinterEmulation = PrinterEmulation.StarLineMode, PortName = "USBPRN:Star TSP700II" };
            IUSBPortView view = new USBPortView();
            using (Host(view.View))
            {
                // The message box appears while the presenter is being constructed, so
                // construction runs inside MessageBoxAnswer.Run, which answers OK and returns the
                // texts shown.
                List<string> shown = MessageBoxAnswer.Run(DialogResult.OK, () => new USBPortPresenter(view, connection));

                Assert.Contains(shown, text => text.Contains(Resources.String_Cant_Refresh_UsbList));
                Assert.Equal("", connection.PortName);
                Assert.True(Find<Label>(view.View, "label_NoPorts").Visible);
                // With nothing to list, the no-ports label replaces the port list.
                Assert.False(Find<ListBox>(view.View, "listBox_Ports").Visible);
            }
        }

        [Theory]
        [InlineData(PrinterModel.TSP700II)]
        [InlineData(PrinterModel.Line80WithKanji)]
        public void NetworkPort_SearchInALoopbackOnlyNetwork_FindsNothingAndSaysSo(PrinterModel model)
        {
            // The search broadcasts from every address but loopback, so it runs only where there
            // is none (./test.sh runs the tests in such a namespace).
            var outside = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .SelectMany(n => n.GetIPProperties().UnicastAddresses)
                .Where(a => a.Address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a.Address))
                .ToList();
            // Asserts rather than skips, so a run on a machine with an outside IPv4 address fails
            // with this message instead of searching a real network.
            Assert.True(outside.Count == 0, "This test searches the network: run it in a network namespace with loopback only (unshare -rn, as ./test.sh does).");

            var connection = new PrinterConnection { PrinterModel = model };
            INetworkPortView view = new NetworkPortView(connection);
            using (Host(view.View))
            {
                new NetworkPortPresenter(view, connection);
                string notFoundText = null;
                // The timer is started before the click because the dialog the click opens is
                // modal; its ticks then run inside that dialog's message loop.
                using (var timer = new Timer { Interval = 100 })
                {
                    // The not-found dialog is modal; read what it says, then cancel it.
                    timer.Tick += (s, e) =>
                    {
                        // Ticks before the dialog is visible return at once; polling continues
                        // every 100 ms.
                        Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is TemporaryIPAddressInput && f.Visible);
                        if (dialog == null) return;
                        // Stopped first so the handler acts only once, on this one dialog.
                        timer.Stop();
                        notFoundText = Find<Label>(dialog, "label_PrinterNotFoundOnLAN").Text;
                        Find<Button>(dialog, "button_Cancel").PerformClick();
                    };
                    timer.Start();
                    Find<Button>(view.View, "button_SearchNetwork").PerformClick();
                }

                // The expected text is the not-found format filled with the model's display name,
                // e.g. MapValue(TSP700II) for the first row.
                Assert.Equal(string.Format(Resources.String_PrinterNotFounded_Format, PrinterModelEnumMapper.MapValue(model)), notFoundText);
                Assert.Empty(view.listboxprinters.Items);
                Assert.Equal("", connection.PortName);
                // Cancel has closed the dialog by the time the click returns.
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is TemporaryIPAddressInput && f.Visible);
            }
        }

        [Fact]
        public void Wizard_TypeAnIPAddressAndFinish_ThePluginListOpensForThatPrinter()
        {
            var connection = new PrinterConnection();
            bool done = RunConnectionWizard(connection,
                wizard => Find<ListBox>(wizard, "listBox_PrinterModels").SelectedItem = PrinterModelEnumMapper.MapValue(PrinterModel.BSC10II),
                wizard => Find<Button>(wizard, "button_next").PerformClick(),
                wizard => Find<FlowLayoutPanel>(wizard, "flowLayoutPanel_InterfaceTypes").Controls.Cast<RadioButton>()
                    .Single(c => c.Text == InterfaceTypeEnumMapper.MapDisplayValue(InterfaceType.Ethernet)).Checked = true,
                wizard => Find<IPAddressInputBox>(wizard, "ipAddressInputBox").IPAddress = IPAddress.Parse("127.0.0.1"),
                wizard => Find<Button>(wizard, "button_next").PerformClick());

            Assert.True(done);
            Assert.Equal(PrinterModel.BSC10II, connection.PrinterModel);
            Assert.Equal(InterfaceType.Ethernet, connection.InterfaceType);
            Assert.Equal("TCP:127.0.0.1", connection.PortName);
            // The network pane writes TCP: plus the address, and leaves empty the first five comma
            // fields that the serial pane fills.
            Assert.Equal(",,,,,np;printerutility", connection.PortSettings);

            // The main window's list is built for this connection.
            string folder = Path.Combine(Path.GetTempPath(), "pu-wizard-fn-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The folder holds only this test assembly, copied as Fake.dll, so the list is built
            // from its plug-ins alone; the two titles are asserted in that order.
            File.Copy(typeof(FakeFunction).Assembly.Location, Path.Combine(folder, "Fake.dll"));
            Assert.Equal(new[] { "FakeFunctionFirst", "FakeFunctionLast" }, MainWindow.LoadFunctions(folder, connection).Select(f => f.Title));
        }

        [Fact]
        public void Wizard_Cancel_EndsTheWizardWithoutDone()
        {
            var connection = new PrinterConnection();
            // Moves to the second pane, then cancels; ShowConnectionWizard then returns false.
            bool done = RunConnectionWizard(connection,
                wizard => Find<Button>(wizard, "button_next").PerformClick(),
                wizard => Find<Button>(wizard, "button_cancel").PerformClick());

            Assert.False(done);
        }

        [Fact]
        public void InterfaceTypePane_NextIsDisabledUntilAPortIsSet()
        {
            // InterfaceType is preset to Ethernet so the interface pane opens on the network port
            // view.
            var connection = new PrinterConnection { PrinterModel = PrinterModel.TSP700II, InterfaceType = InterfaceType.Ethernet };
            // Built through the factory and hosted in a plain form rather than shown modally, so
            // the next button can be read between steps.
            IWizard wizard = Factory.I.New_PrinterConnectionWizard(false, true, connection);
            using (Host(wizard.View))
            {
                var next = Find<Button>(wizard.View, "button_next");
                // One next moves from the model pane to the interface type pane.
                next.PerformClick();
                Assert.IsType<NetworkPortView>(PortPane(wizard.View));
                Assert.False(next.Enabled);

                var address = Find<IPAddressInputBox>(wizard.View, "ipAddressInputBox");
                address.IPAddress = IPAddress.Parse("127.0.0.1");
                // DoEvents processes pending messages before Enabled is read.
                Application.DoEvents();
                Assert.True(next.Enabled);

                address.IPAddress = IPAddress.Any;
                Application.DoEvents();
                Assert.Equal("", connection.PortName);
                Assert.False(next.Enabled);
            }
        }

        [Fact]
        public void NetworkPort_AnEntryMarkedStar_IsRefused()
        {
            var connection = new PrinterConnection { PrinterModel = PrinterModel.TSP700II };
            INetworkPortView view = new NetworkPortView(connection);
            using (Host(view.View))
            {
                new NetworkPortPresenter(view, connection);
                // A search lists a printer that did not obtain its address with " *".
                view.PopulatePrinterList(new[] { "127.0.0.2 (00:11:62:00:00:02)", "127.0.0.3 (00:11:62:00:00:03) *" });

                view.listboxprinters.SelectedIndex = 0;
                // The port name is TCP: plus the address in front of the parenthesis.
                Assert.Equal("TCP:127.0.0.2", connection.PortName);

                view.listboxprinters.SelectedIndex = 1;
                Assert.Equal("", connection.PortName);
                // The error provider is a private field of the view, so it is read by reflection.
                var errors = (ErrorProvider)typeof(NetworkPortView).GetField("IPAddressSettingErrorProvider", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(view);
                Assert.Equal(Resources.String_GettingIPAddressFailure, errors.GetError(Find<IPAddressInputBox>(view.View, "ipAddressInputBox")));
            }
        }

        [Fact]
        public void TemporaryIPAddressInput_RetryAndCancel_CloseTheDialogWithTheirResult()
        {
            var connection = new PrinterConnection { PrinterModel = PrinterModel.TSP700II };
            INetworkPortView portView = new NetworkPortView(connection);
            using (Host(portView.View))
            {
                foreach (var button in new[] { "button_Retry", "button_Cancel" })
                {
                    // A new dialog is made for each button, since each press must close its own
                    // dialog with its own result.
                    ITemporaryIPAddressInput dialog = InternalFactory.I.New_TemporaryIPAddressInput(true, "not found", new MivaDex.PrinterUtility.NetworkPrinterDiscovery.INetworkPrinterData[0], portView, new byte[] { 0x00, 0x11, 0x62 });
                    string description = null;
                    using (var timer = new Timer { Interval = 100 })
                    {
                        timer.Tick += (s, e) =>
                        {
                            var form = (Form)dialog;
                            if (!form.Visible) return;
                            timer.Stop();
                            // Read while the dialog is open, so it shows what the presenter set
                            // before showing it.
                            description = dialog.OperationDescription;
                            Find<Button>(form, button).PerformClick();
                        };
                        timer.Start();
                        // Creating the presenter shows the dialog modally, so this returns only
                        // after the timer's click has closed it.
                        InternalFactory.I.New_TemporaryIPAddressInputPresenter(portView.View, dialog, connection.PrinterModel);
                    }
                    Assert.Equal(Resources.String_TemporaryIPAddressInput, description);
                    // Retry maps to DialogResult.Retry and Cancel to DialogResult.Cancel.
                    Assert.Equal(button == "button_Retry" ? DialogResult.Retry : DialogResult.Cancel, dialog.dialogResult);
                    Assert.False(((Form)dialog).Visible);
                }
            }
        }

        /// <summary>
        /// Shows the connection wizard as the main program does, and performs the steps one at a
        /// time on the wizard while its dialog is open. True when the wizard ended with Done.
        /// </summary>
        private static bool RunConnectionWizard(IPrinterConnection connection, params Action<Control>[] steps)
        {
            // Steps run one per tick, in the order given.
            var pending = new Queue<Action<Control>>(steps);
            using (var timer = new Timer { Interval = 150 })
            {
                timer.Tick += (s, e) =>
                {
                    // The wizard is found by its caption, so a change to that title would leave
                    // every step unrun.
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Printer Connection" && f.Visible);
                    // Ticks before the wizard is visible, or after the last step, do nothing.
                    if (dialog == null || pending.Count == 0) return;
                    pending.Dequeue()(dialog);
                };
                timer.Start();
                // ShowConnectionWizard blocks in the wizard's modal loop, where the ticks run; the
                // timer is disposed once it returns.
                return MainWindow.ShowConnectionWizard(connection);
            }
        }

        /// <summary>
        /// The port view shown on the interface type pane (the panel also holds the error
        /// provider's window once an error was shown).
        /// </summary>
        private static Control PortPane(Control root)
        {
            // Only controls whose type comes from the wizard's assembly count, which leaves out
            // the error provider's window; null when no port view is shown, and an exception if
            // two are.
            return Find<Panel>(root, "panel_PortConfiguration").Controls.Cast<Control>()
                .SingleOrDefault(c => c.GetType().Assembly == typeof(NetworkPortView).Assembly);
        }

        private static Form Host(Control view)
        {
            // Fill docking gives the view the whole client area; Show and DoEvents let it be
            // created and laid out before the test touches it. Callers dispose the form through
            // using.
            var form = new Form { ClientSize = new System.Drawing.Size(600, 440) };
            view.Dock = DockStyle.Fill;
            form.Controls.Add(view);
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static T Find<T>(Control root, string name) where T : Control
        {
            // Searches all descendants by name and requires exactly one control of type T.
            return root.Controls.Find(name, true).OfType<T>().Single();
        }
    }
}

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using MivaDex.PrinterUtility.NetworkSettingsFn.UserCtrl;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.PrinterUtilityFn.App;
using Xunit;

namespace PrinterUtility.Tests
{
    /// <summary>
    /// The network settings page (021) on the host's printer connection and the loopback printer,
    /// which answers the settings queries (the query, its data, LF NUL).
    /// </summary>
    public class NetworkSettingsFnTests : IDisposable
    {
        /// <summary>
        /// These are the target bytes of the settings queries: 1 for the wired interface and 2 for
        /// the wireless one.
        /// </summary>
        private const byte Lan = 1, WLan = 2;
        /// <summary>
        /// This is the block that ends a successful store, the last one in the Store test's
        /// expected sequences; a failed store must not send it.
        /// </summary>
        private static readonly byte[] WriteCommand = { 0x1B, 0x1D, 0x29, 0x4E, 0x03, 0x00, 0x70, 0x01, 0x00 };

        private readonly LoopbackPrinter printer = new LoopbackPrinter();
        private Form form;

        public void Dispose()
        {
            form?.Dispose();
            printer.Dispose();
        }

        private void Answer(byte function, byte target, params byte[] data)
        {
            // The query is the fixed prefix plus function and target, and the reply echoes it,
            // then the data, then LF NUL. For example, function 'A', target Lan and data
            // 192,168,1,50 give a query ending 0x41 0x01, answered by those eight bytes, the four
            // address bytes, 0x0A and 0x00.
            byte[] query = { 0x1B, 0x1D, 0x29, 0x4E, 0x02, 0x00, function, target };
            printer.Answer(query, query.Concat(data).Concat(new byte[] { 0x0A, 0x00 }).ToArray());
        }

        /// <summary>LAN: DHCP off, 192.168.1.50/255.255.255.0 via 192.168.1.1; DHCP timeout on; the given 9100 timeout.</summary>
        private void AnswerSettings(int timeout = 300, byte dhcp = 1)
        {
            // Answer byte 1 is expected to leave a DHCP box unchecked and 0 to check it, as the
            // Load test asserts for LAN (1) and WLAN (0).
            Answer((byte)'@', Lan, dhcp);
            Answer((byte)'A', Lan, 192, 168, 1, 50);
            Answer((byte)'B', Lan, 255, 255, 255, 0);
            Answer((byte)'C', Lan, 192, 168, 1, 1);
            Answer((byte)'@', WLan, 0);
            Answer((byte)'A', WLan, 10, 0, 0, 5);
            Answer((byte)'B', WLan, 255, 0, 0, 0);
            Answer((byte)'C', WLan, 10, 0, 0, 1);
            Answer((byte)'D', Lan, 1);
            // The timeout goes low byte first: 300 gives 0x2C, then 0x01.
            Answer((byte)'F', Lan, (byte)(timeout & 0xFF), (byte)(timeout >> 8));
        }

        /// <summary>The plug-in's page, initialized on the host's connection and shown; returns the message box texts of the load.</summary>
        private List<string> Open(PrinterModel model)
        {
            IPrinterUtilityFn fn = new NetworkSettingsFn();
            fn.Initialize(new PrinterConnection { PrinterModel = model, InterfaceType = InterfaceType.Ethernet, PortName = "TCP:127.0.0.1", PortSettings = "" });
            form = new Form { Width = 620, Height = 760 };
            fn.Display.Dock = DockStyle.Fill;
            form.Controls.Add(fn.Display);
            // Each message box is answered OK so the load never blocks. WaitForProgress runs
            // inside Run, so boxes raised while the load is in progress are caught.
            return MessageBoxAnswer.Run(DialogResult.OK, () => { form.Show(); WaitForProgress(); });
        }

        private T Find<T>(string name) where T : Control
        {
            // Unlike the wizard test's Find, the cast throws if the single match is not a T.
            return (T)form.Controls.Find(name, true).Single();
        }

        private static void WaitForProgress()
        {
            // The loop runs for at least 300 ms and then until no visible progress window is left;
            // past 20 s, the assertion fails the test.
            Stopwatch watch = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
                Assert.True(watch.ElapsedMilliseconds < 20000, "timed out");
            }
            while (watch.ElapsedMilliseconds < 300 || Application.OpenForms.Cast<Form>().Any(f => f.Visible && f.GetType().Name == "ProgressDisplayView"));
        }

        private List<string> Click(string button)
        {
            return MessageBoxAnswer.Run(DialogResult.OK, () => { Find<Button>(button).PerformClick(); WaitForProgress(); });
        }

        [Theory]
        [InlineData(PrinterModel.UC5, false)]
        [InlineData(PrinterModel.DC5, true)]
        public void Load_ShowsThePrintersSettingsInTheModelsRows(PrinterModel model, bool wireless)
        {
            AnswerSettings();
            // A clean load raises no message box.
            Assert.Empty(Open(model));

            // The wireless section and its rows show only for DC5, and the DNS row is hidden for
            // both models.
            Assert.Equal(wireless, Find<SectionCell>("WLansectionCell").Visible);
            Assert.Equal(wireless, Find<TextBoxCell>("textBoxCellNicDeviceName").Visible);
            Assert.Equal(wireless, Find<CheckCell>("checkCelll_Protocol_Lan").Visible);
            Assert.False(Find<CheckCell>("checkCellDNSSettings").Visible);
            Assert.False(Find<CheckCell>("checkCellDhcp").Checked);
            Assert.Equal(new byte[] { 192, 168, 1, 50 }, Find<IpAddressCell>("ipAddressCell").Address);
            Assert.Equal(new byte[] { 192, 168, 1, 1 }, Find<IpAddressCell>("defaultGatewayCell").Address);
            Assert.True(Find<CheckCell>("checkCellDhcpTimeout").Checked);
            // The combo box holds the timeouts as strings, and the answered 300 appears selected.
            Assert.Equal("300", Find<ComboBoxCell>("comboBoxCellTcp9100Timeout").comboBox.SelectedItem);
            Assert.True(Find<Button>("buttonStore").Enabled);
            if (wireless)
            {
                Assert.True(Find<CheckCell>("checkCellDhcpWlan").Checked);
                Assert.Equal(new byte[] { 10, 0, 0, 5 }, Find<IpAddressCell>("ipAddressWlanCell").Address);
            }
        }

        [Fact]
        public void Initialize_RefusesOtherModels()
        {
            IPrinterUtilityFn fn = new NetworkSettingsFn();
            // MCL21 is refused at Initialize, before anything is shown.
            Assert.Throws<FunctionNotSupportedException>(() => fn.Initialize(new PrinterConnection { PrinterModel = PrinterModel.MCL21, PortName = "TCP:127.0.0.1" }));
        }

        [Theory]
        [InlineData(25)]   // no entry of the timeout list
        [InlineData(-1)]   // the printer does not answer the timeout query
        public void Load_ABadOrMissingAnswer_ShowsTheFailureAndKeepsStoreOff(int timeout)
        {
            // For -1, only the LAN queries '@' to 'D' are answered, so the 'F' timeout query and
            // the WLAN queries get no reply.
            if (timeout < 0)
            {
                Answer((byte)'@', Lan, 1);
                Answer((byte)'A', Lan, 1, 2, 3, 4);
                Answer((byte)'B', Lan, 1, 2, 3, 4);
                Answer((byte)'C', Lan, 1, 2, 3, 4);
                Answer((byte)'D', Lan, 1);
            }
            else
            {
                AnswerSettings(timeout);
            }

            List<string> messages = Open(PrinterModel.UC5);

            // Either way, exactly one failure box appears and Store stays disabled.
            Assert.Single(messages);
            Assert.Contains("Communication with the printer failed.", messages[0]);
            Assert.False(Find<Button>("buttonStore").Enabled);
        }

        [Fact]
        public void DhcpToggle_DisablesAndEnablesTheAddressCells()
        {
            AnswerSettings();
            Open(PrinterModel.DC5);
            Assert.True(Find<IpAddressCell>("ipAddressCell").Enabled);
            // The WLAN address cells start disabled because the WLAN answer checks its DHCP box.
            Assert.False(Find<IpAddressCell>("subnetMaskWlanCell").Enabled);

            // Setting Checked in code is expected to update the cells at once, without a click or
            // message pump.
            Find<CheckCell>("checkCellDhcp").Checked = true;
            Find<CheckCell>("checkCellDhcpWlan").Checked = false;

            Assert.False(Find<IpAddressCell>("ipAddressCell").Enabled);
            Assert.False(Find<IpAddressCell>("defaultGatewayCell").Enabled);
            Assert.True(Find<IpAddressCell>("subnetMaskWlanCell").Enabled);
        }

        [Theory]
        [InlineData(false, 0, "1B1D294E03003001 01 1B1D294E06003101C0A8014D 1B1D294E06003201FFFFFF00 1B1D294E06003301C0A80101 1B1D294E03003401 01 1B1D294E040036012C01 1B1D294E03007001 00")]
        [InlineData(true, 1, "1B1D294E03003001 00 1B1D294E06003101C0A8014D 1B1D294E06003201FFFFFF00 1B1D294E06003301C0A80101 1B1D294E03003401 01 1B1D294E040036011E00 1B1D294E03007001 00")]
        public void Store_SendsTheSetBlocksThenTheWriteCommand(bool dhcp, int timeoutIndex, string expected)
        {
            AnswerSettings();
            Open(PrinterModel.UC5);
            Find<IpAddressCell>("ipAddressCell").Address = new byte[] { 192, 168, 1, 77 };
            Find<CheckCell>("checkCellDhcp").Checked = dhcp;
            if (timeoutIndex > 0) Find<ComboBoxCell>("comboBoxCellTcp9100Timeout").comboBox.SelectedIndex = timeoutIndex;
            // Only bytes received after the load are compared.
            int before = printer.Received.Length;

            List<string> messages = Click("buttonStore");

            Assert.Contains("The settings were stored in the printer.", Assert.Single(messages));
            // BitConverter.ToString joins bytes with dashes, so those are removed, as are the
            // expected string's spaces, before the compare.
            Assert.Equal(expected.Replace(" ", ""), BitConverter.ToString(printer.Received.Skip(before).ToArray()).Replace("-", ""));
        }

        [Fact]
        public void ResetDefaults_SendsTheResetCommand()
        {
            AnswerSettings();
            Open(PrinterModel.UC5);
            int before = printer.Received.Length;

            List<string> messages = Click("buttonResetDefaults");

            Assert.Contains("The settings were stored in the printer.", Assert.Single(messages));
            // Reset sends this one command and nothing else.
            Assert.Equal(new byte[] { 0x1B, 0x1D, 0x29, 0x4E, 0x03, 0x00, 0x71, 0x01, 0x00 }, printer.Received.Skip(before).ToArray());
        }

        [Fact]
        public void Store_WithoutAPrinter_ShowsTheFailure()
        {
            AnswerSettings();
            Open(PrinterModel.UC5);
            // The port variable is set to 1 after the load, so the store is expected to find no
            // printer there and report the failure.
            Environment.SetEnvironmentVariable("STARIO_TCP_PORT", "1");

            List<string> messages = Click("buttonStore");

            Assert.Contains("Communication with the printer failed.", Assert.Single(messages));
            // The write command must not appear anywhere among the received bytes, from the load
            // or the store.
            Assert.False(printer.ReceivedContains(WriteCommand));
        }

        [Fact]
        public void Warnings_LanProtocolOffAndLongDeviceName()
        {
            AnswerSettings();
            Open(PrinterModel.DC5);
            // Both warnings start hidden on a fresh load with the LAN protocol on.
            Label protocol = Find<Label>("label_warning_lan_protocol_disabled");
            Label name = Find<Label>("label_warning_deviceName_input_over");
            Assert.False(protocol.Visible);
            Assert.False(name.Visible);

            // Turning the LAN protocol off and entering a 25-character name show both warnings;
            // turning the protocol back on and entering a 9-character name hide them again, with
            // no event pump in between.
            Find<CheckCell>("checkCelll_Protocol_Lan").Checked = false;
            Find<TextBoxCell>("textBoxCellNicDeviceName").Text = "printer-at-the-front-desk";
            Assert.True(protocol.Visible);
            Assert.True(name.Visible);

            Find<CheckCell>("checkCelll_Protocol_Lan").Checked = true;
            Find<TextBoxCell>("textBoxCellNicDeviceName").Text = "frontdesk";
            Assert.False(protocol.Visible);
            Assert.False(name.Visible);
        }
    }
}

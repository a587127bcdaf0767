/*
 * Tests the maintenance and network-settings plug-ins as the host runs them: each builds the
 * plug-in's Display in a factory passed to UiHost, then drives it only through UiHost's Do, Get,
 * Later, WaitFor and dialog helpers. Maintenance tests aim the plug-in at a LoopbackPrinter, or at
 * a closed loopback port, through the STARIO_TCP_PORT environment variable. That variable must be
 * set before Initialize, and the retry test changes it between attempts. Expected texts come from
 * the plug-ins' own resource tables.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.PrinterUtilityFn.App;
using Xunit;

namespace PrinterUtility.Tests
{
    /// <summary>
    /// 020 MaintenanceFn and 003 ConnectPrinterNetworkUtilityFn, joined as the host joins them: the
    /// plug-in is initialized with a real PrinterConnection and its Display shown in a window. The
    /// printer is a loopback TcpListener.
    /// </summary>
    public class MaintenanceAndNetworkUtilityFnTests
    {
        /// <summary>
        /// What the replacement page sends once Completed is ticked and applied; the cleaning
        /// page's command in the retry test differs only in its last byte.
        /// </summary>
        private static readonly byte[] LedOffReplacement = { 0x1B, 0x1D, 0x29, 0x4D, 0x02, 0x00, 0x30, 0x01 };

        /// <summary>
        /// Resource tables read by name from each plug-in's assembly, so checkbox texts, captions,
        /// titles and descriptions are compared with the strings the plug-ins show.
        /// </summary>
        private static readonly ResourceManager Maintenance = new ResourceManager("MivaDex.PrinterUtility.MaintenanceFn.Properties.Resources", typeof(MaintenanceFn).Assembly);
        private static readonly ResourceManager CloudSettings = new ResourceManager("MivaDex.PrinterUtility.ConnectPrinterNetworkUtilityFn.Properties.Resource", typeof(ConnectPrinterNetworkUtilityFn).Assembly);

        /// <summary>
        /// Flags 0x04 open the replacement tab (index 1) and 0x02 the cleaning tab (index 0), each
        /// with its own detail link and completion text.
        /// </summary>
        [Theory]
        [InlineData(PrinterModel.JK205A, 0x04, 1, "https://www.vendor.example/mclabel3-rep.html?=a8", "String_Completed_parts_replacement")]
        [InlineData(PrinterModel.MCLabel2, 0x02, 0, "https://www.vendor.example/mclabel2-cle.html?p=a6", "String_Completed_parts_cleaning")]
        public void Maintenance_OpensThePageTheNotificationFlagsSelect(PrinterModel model, byte flags, int tab, string url, string checkBoxText)
        {
            using (var printer = Printer(flags))
            using (var ui = new UiHost(MaintenancePage(model, printer.Port)))
            {
                // Waits for the tab, the checkbox text and a hidden progress indicator together,
                // since these settle only after the status read.
                ui.WaitFor(() => ui.Find<TabControl>("tabControl1").SelectedIndex == tab && ui.Find<CheckBox>("checkBox_Complete").Text == Maintenance.GetString(checkBoxText) && !ui.ProgressShown());
                Assert.Equal(url, ui.Get(() => ui.Find<LinkLabel>("linkLabel_detail_url").Links[0].LinkData));
                // Apply stays disabled until Completed is ticked.
                Assert.False(ui.Get(() => ui.Find<Button>("btn_Apply").Enabled));
                // Shows the page asked the printer for its status to get the flags.
                Assert.True(printer.ReceivedContains(new byte[] { 0x1B, 0x06, 0x01 }));
                ui.AssertNoErrors();
            }
        }

        [Fact]
        public void Maintenance_TickCompletedAndApply_SendsTheLedOffCommand()
        {
            using (var printer = Printer(0x04))
            using (var ui = new UiHost(MaintenancePage(PrinterModel.JK205A, printer.Port)))
            {
                ui.WaitFor(() => ui.Find<TabControl>("tabControl1").SelectedIndex == 1 && !ui.ProgressShown());
                ui.Do(() => ui.Find<CheckBox>("checkBox_Complete").Checked = true);
                Assert.True(ui.Get(() => ui.Find<Button>("btn_Apply").Enabled));

                // Started with Later, after which the test waits for the success box; the command
                // must have arrived by the time that box shows.
                ui.Later(() => ui.Find<Button>("btn_Apply").PerformClick());
                Form success = ui.WaitForDialog(Maintenance.GetString("String_MessageBoxCaption_Success"));
                Assert.True(printer.ReceivedContains(LedOffReplacement));
                ui.Click(success, "OK");
                ui.WaitFor(() => !ui.ProgressShown());
                ui.AssertNoErrors();
            }
        }

        [Fact]
        public void Maintenance_PrinterNotAnswering_OffersRetryOrCancel()
        {
            // The printer listens on its own port, but the page is first aimed at a closed one.
            using (var printer = Printer(0x04))
            using (var ui = new UiHost(MaintenancePage(PrinterModel.JK205A, DeadPort())))
            {
                // Reading the status: the host's Retry/Cancel box; Cancel leaves the cleaning page.
                ui.Click(ui.WaitForDialogWith("Retry"), "Cancel");
                ui.WaitFor(() => !ui.ProgressShown() && ui.Find<CheckBox>("checkBox_Complete").Text == Maintenance.GetString("String_Completed_parts_cleaning"));

                // Apply: the plug-in's own box; Retry once the printer answers sends the command.
                ui.Do(() => ui.Find<CheckBox>("checkBox_Complete").Checked = true);
                ui.Later(() => ui.Find<Button>("btn_Apply").PerformClick());
                Form failure = ui.WaitForDialog(Maintenance.GetString("String_MessageBoxCaption_Failure"));
                // Aiming the variable at the live printer before Retry lets the retried Apply
                // reach it; the test relies on the variable being read again for each attempt.
                Environment.SetEnvironmentVariable("STARIO_TCP_PORT", printer.Port.ToString());
                ui.Click(failure, "Retry");
                ui.Click(ui.WaitForDialog(Maintenance.GetString("String_MessageBoxCaption_Success")), "OK");
                ui.WaitFor(() => !ui.ProgressShown());
                // The cleaning page's command, ending in 0x00.
                Assert.True(printer.ReceivedContains(new byte[] { 0x1B, 0x1D, 0x29, 0x4D, 0x02, 0x00, 0x30, 0x00 }));

                // Apply again without a printer: Cancel ends it and nothing more is sent.
                int sent = printer.Received.Length;
                Environment.SetEnvironmentVariable("STARIO_TCP_PORT", DeadPort().ToString());
                ui.Later(() => ui.Find<Button>("btn_Apply").PerformClick());
                ui.Click(ui.WaitForDialog(Maintenance.GetString("String_MessageBoxCaption_Failure")), "Cancel");
                ui.WaitFor(() => !ui.ProgressShown());
                Assert.Equal(sent, printer.Received.Length);
                ui.AssertNoErrors();
            }
        }

        [Fact]
        public void ConnectPrinterNetwork_BSC10IIOnLan_OpensWithItsDescription()
        {
            IPrinterUtilityFn other = new ConnectPrinterNetworkUtilityFn();
            // MCL32 on Ethernet is refused at Initialize, which drops the page from the host's
            // list.
            Assert.Throws<FunctionNotSupportedException>(() => other.Initialize(Connection(PrinterModel.MCL32, InterfaceType.Ethernet, "TCP:127.0.0.1")));

            IPrinterUtilityFn fn = new ConnectPrinterNetworkUtilityFn();
            using (var ui = new UiHost(() => { fn.Initialize(Connection(PrinterModel.BSC10II, InterfaceType.Ethernet, "TCP:127.0.0.1")); return fn.Display; }))
            {
                Assert.Equal(CloudSettings.GetString("CloudSettingsFn_Title"), fn.Title);
                Assert.Equal(CloudSettings.GetString("CloudSettingsFn_Description_BSC10II"), fn.Description);
                Assert.NotNull(fn.Icon);
                // Rank 190 sets where the page sits among the host's functions, lower ranks
                // listing first.
                Assert.Equal(190, fn.DisplayOrderRank);
                Assert.Equal(CloudSettings.GetString("WebConfigurationLinkLabelText"), ui.Get(() => ui.Find<LinkLabel>("webConfigLinkLabel").Text));
                ui.AssertNoErrors();
            }
        }

        [Fact]
        public void ConnectPrinterNetwork_NonLanPort_ShowsTheWarning()
        {
            IPrinterUtilityFn fn = new ConnectPrinterNetworkUtilityFn();
            using (var ui = new UiHost(() => { fn.Initialize(Connection(PrinterModel.BSC10II, InterfaceType.USB, "USBPRN:Star BSC10II")); return fn.Display; }))
            {
                // With a USB port name, clicking the web configuration link raises the warning box
                // instead.
                ui.Later(() => ClickLink(ui.Find<LinkLabel>("webConfigLinkLabel")));
                ui.Click(ui.WaitForDialog(CloudSettings.GetString("Msg_Warning_Title")), "OK");
                ui.AssertNoErrors();
            }
        }

        /// <summary>The printer answers ESC ACK SOH with a 10-byte ASB whose tenth byte holds the maintenance flags.</summary>
        private static LoopbackPrinter Printer(byte flags)
        {
            return new LoopbackPrinter().Answer(new byte[] { 0x1B, 0x06, 0x01 }, new byte[] { 0x25, 0, 0, 0, 0, 0, 0, 0, 0, flags });
        }

        private static Func<Control> MaintenancePage(PrinterModel model, int printerPort)
        {
            // Set when the factory is made, before UiHost calls it, so Initialize already sees the
            // port; the value stays set for the rest of the process.
            Environment.SetEnvironmentVariable("STARIO_TCP_PORT", printerPort.ToString());
            IPrinterUtilityFn fn = new MaintenanceFn();
            return () =>
            {
                var connection = Connection(model, InterfaceType.Ethernet, "TCP:127.0.0.1");
                // Connection leaves the emulation unset, so the maintenance page gets StarPRNT
                // here.
                connection.PrinterEmulation = PrinterEmulation.StarPRNT;
                fn.Initialize(connection);
                return fn.Display;
            };
        }

        private static PrinterConnection Connection(PrinterModel model, InterfaceType interfaceType, string portName)
        {
            return new PrinterConnection { PrinterModel = model, InterfaceType = interfaceType, PortName = portName };
        }

        private static int DeadPort()
        {
            // Port 0 lets the OS pick a free port; once the listener stops nothing listens there,
            // so connections are refused unless another socket takes the port meanwhile.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static void ClickLink(LinkLabel label)
        {
            // OnLinkClicked is protected, so it is invoked by reflection with the first link,
            // raising LinkClicked as a mouse click would.
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(label, new object[] { new LinkLabelLinkClickedEventArgs(label.Links[0]) });
        }
    }
}

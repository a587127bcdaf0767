/*
 * Drives the troubleshooting plug-in through its view against a loopback printer. Open builds the
 * plug-in for a connection and shows its view in the window kept in form. Select picks a test
 * class or a test in the tree, and Answering runs a button click while a timer answers the dialogs
 * it opens. Tests then check the tree, the title and description controls, the bytes that reached
 * the printer, or the messages shown. Other tests need no window: they check which model,
 * emulation and interface combinations an entry accepts, and that each factory test belongs to a
 * group.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.PrinterUtilityFn.App;
using MivaDex.PrinterUtility.TroubleshootingFn;
using Xunit;
using static PrinterUtility.Tests.ControlTree;

namespace PrinterUtility.Tests
{
    /// <summary>
    /// The troubleshooting page (029) on the host's printer connection and the loopback printer:
    /// the tests work its tree and buttons and look at what reaches the printer.
    /// </summary>
    public class TroubleshootingFnTests : IDisposable
    {
        private static readonly byte[] StatusRequest = { 0x1B, 0x06, 0x01 };
        private static readonly byte[] OnlineStatus = { 0x23, 0x00, 0x86, 0, 0, 0, 0, 0, 0 };

        /// <summary>
        /// Created without answers; tests that need an online printer add one, so any other test
        /// runs against a printer that never replies.
        /// </summary>
        private readonly LoopbackPrinter printer = new LoopbackPrinter();
        private readonly List<string> messages = new List<string>();
        /// <summary>
        /// The one window a test opens; Dispose closes it.
        /// </summary>
        private Form form;

        public void Dispose()
        {
            if (form != null) form.Dispose();
            printer.Dispose();
        }

        private static PrinterConnection Connection(PrinterModel model, PrinterEmulation emulation = PrinterEmulation.StarLineMode)
        {
            return new PrinterConnection { PrinterModel = model, PrinterEmulation = emulation, InterfaceType = InterfaceType.Ethernet, PortName = "TCP:127.0.0.1", PortSettings = "" };
        }

        private PrimaryView Open(PrinterConnection connection)
        {
            IPrinterUtilityFn fn = new TroubleshootingFn();
            fn.Initialize(connection);
            form = new Form { Width = 680, Height = 460 };
            form.Controls.Add(fn.Display);
            form.Show();
            Application.DoEvents();
            return (PrimaryView)fn.Display;
        }

        private static T Get<T>(Control view, string name)
        {
            // Reads a non-public instance field of the view by name. A wrong name makes GetField
            // return null, and the read then throws.
            return (T)view.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
        }

        private static void Select(PrimaryView view, string className, string testName = null)
        {
            TreeView tree = Get<TreeView>(view, "treeView_TestNames");
            // Tree nodes are looked up by key: class nodes at the top level, with their tests
            // beneath them.
            tree.SelectedNode = testName == null ? tree.Nodes[className] : tree.Nodes[className].Nodes[testName];
        }

        /// <summary>Runs an action, answering message boxes with OK and file dialogs with the path.</summary>
        private void Answering(Action action, string path = null)
        {
            // Every file dialog gets the same path, which is null when none is given. Every
            // message box is answered OK, and the texts of its direct controls are kept.
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!open.Visible) continue;
                        object dialog = Fields(open.GetType()).Select(f => f.GetValue(open)).OfType<FileDialog>().FirstOrDefault();
                        if (dialog != null)
                        {
                            ControlTree.ChooseFile(dialog, path);
                        }
                        else if (open.GetType().Name == "MsgBox" || open.GetType().Name == "MessageBoxForm")
                        {
                            messages.Add(string.Join("|", open.Controls.Cast<Control>().Select(c => c.Text)));
                            open.DialogResult = DialogResult.OK;
                        }
                    }
                };
                timer.Start();
                action();
            }
        }

        private bool Received(byte[] data)
        {
            // Polls for up to five seconds until the bytes appear anywhere in the received stream.
            return SpinWait.SpinUntil(() => printer.ReceivedContains(data), 5000);
        }

        [Theory]
        [InlineData(PrinterModel.TSP100IV, PrinterEmulation.StarLineMode, "Print Density", "Speaker")]
        [InlineData(PrinterModel.TSP100IV, PrinterEmulation.ESCPOS, "Character Pitch", "Two-Color Printing")]
        [InlineData(PrinterModel.MCP31, PrinterEmulation.StarPageMode, "Cut", "Character Pitch")]
        [InlineData(PrinterModel.SP700_Cutter_18w, PrinterEmulation.StarLineMode, "Two-Color Printing", "Print Density")]
        [InlineData(PrinterModel.MCL21, PrinterEmulation.StarLineMode, null, null)]
        public void PluginList_OffersTheTestsOfTheConnectedPrinter(PrinterModel model, PrinterEmulation emulation, string listed, string notListed)
        {
            // Copying only this assembly into a new folder means LoadFunctions can find at most
            // this one plug-in.
            var folder = Path.Combine(Path.GetTempPath(), "pu-troubleshooting-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.Copy(typeof(TroubleshootingFn).Assembly.Location, Path.Combine(folder, "Troubleshooting.dll"));

            IPrinterUtilityFn fn = MainWindow.LoadFunctions(folder, Connection(model, emulation)).SingleOrDefault();

            // A null expectation marks a model for which the plug-in is not offered.
            if (listed == null)
            {
                Assert.Null(fn);
                return;
            }
            using (fn.Display)
            {
                // Flattens the tree's second level, where the tests sit under their classes.
                string[] tests = Get<TreeView>(fn.Display, "treeView_TestNames").Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Select(n => n.Text).ToArray();
                Assert.Contains(listed, tests);
                Assert.DoesNotContain(notListed, tests);
            }
        }

        [Fact]
        public void SelectingATest_ShowsItsDescription_AndTheRunButton()
        {
            PrimaryView view = Open(Connection(PrinterModel.TSP100IV));

            Select(view, "Cutter");
            Assert.Equal("Tests of the auto cutter.", Get<TextBox>(view, "textBox_Description").Text);
            // A class node shows its description but no run button.
            Assert.False(Get<Button>(view, "button_RunTest").Visible);

            Select(view, "Cutter", "Full Cut");
            Assert.Equal("Full Cut", Get<Label>(view, "label_Title").Text);
            Assert.Equal("Feeds the paper and makes a full cut.", Get<TextBox>(view, "textBox_Description").Text);
            Assert.True(Get<Button>(view, "button_RunTest").Visible);
        }

        [Theory]
        [InlineData(PrinterEmulation.StarLineMode)]
        [InlineData(PrinterEmulation.ESCPOS)]
        [InlineData(PrinterEmulation.StarPageMode)]
        public void RunTest_SendsTheTestCommandsOfTheEmulation(PrinterEmulation emulation)
        {
            // The online answer is set up first so that the test is actually sent.
            printer.Answer(StatusRequest, OnlineStatus);
            PrimaryView view = Open(Connection(PrinterModel.TSP100IV, emulation));

            Select(view, "Cutter", "Full Cut");
            Answering(() => Get<Button>(view, "button_RunTest").PerformClick());

            // The expected bytes come from TestFactory for the same emulation.
            Assert.True(Received(TestFactory.I.FullCut.GetCommand(emulation)));
            Assert.Empty(messages);
        }

        [Fact]
        public void RunTest_BarcodesInEscPos_SendTheCode93DataItsLengthAnnounces()
        {
            printer.Answer(StatusRequest, OnlineStatus);
            PrimaryView view = Open(Connection(PrinterModel.TSP100IV, PrinterEmulation.ESCPOS));

            Select(view, "Print Head", "Barcodes");
            Answering(() => Get<Button>(view, "button_RunTest").PerformClick());

            // Code93 with its 10 announced characters, then the line feed that follows it.
            Assert.True(Received(new byte[] { 0x1D, 0x6B, 0x48, 0x0A }.Concat(System.Text.Encoding.ASCII.GetBytes("ABCD123456")).Concat(new byte[] { 0x1B, 0x64, 0x01 }).ToArray()));
            Assert.Empty(messages);
        }

        [Fact]
        public void PrintFromFile_SendsTheFileBytes()
        {
            printer.Answer(StatusRequest, OnlineStatus);
            var file = Path.Combine(Path.GetTempPath(), "pu-troubleshooting-" + Guid.NewGuid().ToString("N") + ".bin");
            byte[] data = { 0x1B, 0x40, 0x41, 0x42, 0x43, 0x0A, 0x1B, 0x64, 0x02 };
            File.WriteAllBytes(file, data);
            PrimaryView view = Open(Connection(PrinterModel.TSP100IV));

            Answering(() => Get<Button>(view, "button_PrintFromFile").PerformClick(), file);

            Assert.True(Received(data));
            File.Delete(file);
        }

        [Fact]
        public void RunTest_OnAPrinterThatDoesNotAnswer_ShowsTheSendError()
        {
            // No answer is set up here, so nothing may follow the status request, and a message
            // box must report the failure.
            PrimaryView view = Open(Connection(PrinterModel.TSP100IV));

            Select(view, "Cutter", "Full Cut");
            Answering(() => Get<Button>(view, "button_RunTest").PerformClick());

            Assert.Contains(messages, m => m.Contains("The printer could not be reached."));
            Assert.True(printer.Received.SequenceEqual(StatusRequest));
        }

        [Theory]
        [InlineData(PrinterModel.TSP100IV, PrinterEmulation.ESCPOS, InterfaceType.USB, true)]
        [InlineData(PrinterModel.TSP800II, PrinterEmulation.ESCPOS, InterfaceType.USB, false)]
        [InlineData(PrinterModel.TSP100IV, PrinterEmulation.StarPageMode, InterfaceType.USB, false)]
        [InlineData(PrinterModel.TSP100IV, PrinterEmulation.ESCPOS, InterfaceType.Serial, false)]
        [InlineData(PrinterModel.TSP100IV, PrinterEmulation.ESCPOS, InterfaceType.Ethernet, true)]
        public void Matcher_NeedsModelEmulationAndInterface(PrinterModel model, PrinterEmulation emulation, InterfaceType interfaceType, bool expected)
        {
            // The entry accepts TSP100IV in ESC/POS over USB or Ethernet. The rows vary the model,
            // the emulation and the interface one at a time, and only rows matching all three
            // expect true.
            var entry = new AcceptableModelEmulationInterface(PrinterModel.TSP100IV, PrinterEmulation.EscPos, InterfaceType.USB, InterfaceType.Ethernet);

            Assert.Equal(expected, entry.DoesContain(model, emulation, interfaceType));
        }

        [Theory]
        [InlineData(PrinterEmulation.StarLineMode)]
        [InlineData(PrinterEmulation.ESCPOS)]
        [InlineData(PrinterEmulation.StarPageMode)]
        public void Matcher_StandardAcceptsTheModelInAnyEmulation(PrinterEmulation emulation)
        {
            // An entry with the Standard emulation is given the model and USB only, and every
            // emulation row must pass.
            var entry = new AcceptableModelEmulationInterface(PrinterModel.TSP100IV, PrinterEmulation.Standard, InterfaceType.USB);

            Assert.True(entry.DoesContain(PrinterModel.TSP100IV, emulation, InterfaceType.USB));
        }

        [Fact]
        public void EveryTest_ButResetPINCode_StandsInAGroup()
        {
            // A test's identity is its name, its description and its command bytes in three
            // emulations, so equal tests match even when reached through different properties.
            string Key(ITest t) => t.Name + "|" + t.Description + "|" + string.Join("|", new[] { PrinterEmulation.StarLine, PrinterEmulation.EscPos, PrinterEmulation.PageMode }.Select(e => BitConverter.ToString(t.GetCommand(e))));
            // All tests of the seven groups, reduced to their keys.
            var grouped = new[] { TestClassFactory.I.Peripherals, TestClassFactory.I.Cutter, TestClassFactory.I.PrintHead, TestClassFactory.I.Feed, TestClassFactory.I.PrinterSettings, TestClassFactory.I.Presenter, TestClassFactory.I.LED }
                .SelectMany(c => c.Tests).Select(Key).ToList();

            // Names each factory property whose test key appears in no group.
            var outside = typeof(ITestFactory).GetProperties().Where(p => !grouped.Contains(Key((ITest)p.GetValue(TestFactory.I)))).Select(p => p.Name);

            Assert.Equal(new[] { "ResetPINCode" }, outside);
        }
    }
}

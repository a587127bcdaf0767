/*
 * Checks two host pieces: that MainWindow.LoadFunctions builds its list from function types in a
 * folder, dropping any whose Initialize throws FunctionNotSupportedException and ordering the rest
 * by DisplayOrderRank, and that PrinterConnection reports property changes to its subscribers.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.PrinterUtilityFn.App;
using Xunit;

namespace PrinterUtility.Tests
{
    public abstract class FakeFunction : IPrinterUtilityFn
    {
        /// <summary>
        /// Does nothing by default; FakeFunctionUnsupported overrides it to throw.
        /// </summary>
        public virtual void Initialize(IPrinterConnection printerConnection) { }
        public Image Icon => null;
        /// <summary>
        /// The class name serves as the title, so the assertion can list type names.
        /// </summary>
        public string Title => GetType().Name;
        public string Description => "";
        public Control Display => null;
        public string Help => "";
        public Version Version => new Version(1, 0);
        public abstract int DisplayOrderRank { get; }
    }
    public class FakeFunctionLast : FakeFunction { public override int DisplayOrderRank => 30; }
    public class FakeFunctionFirst : FakeFunction { public override int DisplayOrderRank => 10; }
    public class FakeFunctionUnsupported : FakeFunction
    {
        public override int DisplayOrderRank => 20;
        /// <summary>
        /// Rank 20 would fall between the other two, so its absence shows that the refusal removed
        /// it, not the ordering.
        /// </summary>
        public override void Initialize(IPrinterConnection printerConnection) { throw new FunctionNotSupportedException(); }
    }

    public class MainProgramTests
    {
        [Fact]
        public void FunctionList_LeavesOutUnsupported_AndOrdersByRank()
        {
            var folder = Path.Combine(Path.GetTempPath(), "pu-fn-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The whole test assembly is copied, so the fakes are found in it as in any plug-in
            // file.
            File.Copy(typeof(FakeFunction).Assembly.Location, Path.Combine(folder, "Fake.dll"));

            var functions = MainWindow.LoadFunctions(folder, new PrinterConnection());

            Assert.Equal(new[] { "FakeFunctionFirst", "FakeFunctionLast" }, functions.Select(f => f.Title));
        }

        [Fact]
        public void PrinterConnection_RaisesChangedEventOnPropertySet()
        {
            var connection = new PrinterConnection();
            IPrinterConnection raisedBy = null;
            connection.SubscribePrinterConnectionChangedEvent(c => raisedBy = c);

            // A single property set is enough to raise the event, passing the connection itself.
            connection.PortName = "TCP:127.0.0.1";

            Assert.Same(connection, raisedBy);
        }
    }
}

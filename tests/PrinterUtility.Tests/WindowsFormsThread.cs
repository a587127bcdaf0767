using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace PrinterUtility.Tests
{
    /// <summary>
    /// Mono's WindowsFormsSynchronizationContext posts every callback through one control, made on
    /// the first thread of the process that uses Windows Forms. The program has one window thread;
    /// the tests have many, and a test's thread that has ended would take every later post with
    /// it. So, before any test runs, that control is made on a thread of its own that pumps its
    /// messages for the whole run.
    /// </summary>
    internal static class WindowsFormsThread
    {
        [ModuleInitializer]
        internal static void Start()
        {
            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
        }
    }
}

using System.Reflection;
using System.Windows.Forms;

namespace PrinterUtility.Tests
{
    /// <summary>
    /// Mono's WindowsFormsSynchronizationContext posts every callback through one control, made on
    /// the first thread of the process that uses Windows Forms, and only that thread runs them.
    /// The program has one window thread. A test helper that runs a window on a thread of its own
    /// has the control made on the test's thread first, points the posts at its own thread while
    /// its window runs, and points them back when it ends: a thread that has ended would take
    /// every later post with it.
    /// </summary>
    internal static class WindowsFormsThread
    {
        private static readonly FieldInfo InvokeControl = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static);

        /// <summary>The control the posts go through now; made on the calling thread if there is none yet.</summary>
        internal static Control Posts
        {
            get
            {
                bool made = WindowsFormsSynchronizationContext.AutoInstall;
                return (Control)InvokeControl.GetValue(null);
            }
            set { InvokeControl.SetValue(null, value); }
        }

        /// <summary>Points the posts at the calling thread.</summary>
        internal static void PostToThisThread()
        {
            var control = new Control();
            control.CreateControl();
            Posts = control;
        }
    }
}

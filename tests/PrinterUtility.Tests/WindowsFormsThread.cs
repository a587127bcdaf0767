using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit.Sdk;

[assembly: PrinterUtility.Tests.PostsToTheTestThread]

namespace PrinterUtility.Tests
{
    /// <summary>
    /// Mono's WindowsFormsSynchronizationContext posts every callback through one control, made on
    /// the first thread of the process that uses Windows Forms, and only that thread runs them.
    /// The program has one window thread; the tests run on several. So before each test the posts
    /// are pointed at the test's thread, and a test helper that runs a window on a thread of its
    /// own points them at that thread while its window runs, and back when it ends: a thread that
    /// is not running windows, or has ended, would take every post with it.
    /// </summary>
    internal static class WindowsFormsThread
    {
        private static readonly FieldInfo InvokeControl = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static);

        [ThreadStatic]
        private static Control thisThreads;

        /// <summary>The control the posts go through now.</summary>
        internal static Control Posts
        {
            get { return (Control)InvokeControl.GetValue(null); }
            set { InvokeControl.SetValue(null, value); }
        }

        /// <summary>Points the posts at the calling thread.</summary>
        internal static void PostToThisThread()
        {
            if (thisThreads == null)
            {
                // A new control installs Mono's context on its thread; the thread keeps its own.
                SynchronizationContext context = SynchronizationContext.Current;
                thisThreads = new Control();
                thisThreads.CreateControl();
                SynchronizationContext.SetSynchronizationContext(context);
            }
            Posts = thisThreads;
        }
    }

    [AttributeUsage(AttributeTargets.Assembly)]
    internal sealed class PostsToTheTestThreadAttribute : BeforeAfterTestAttribute
    {
        public override void Before(MethodInfo methodUnderTest)
        {
            WindowsFormsThread.PostToThisThread();
        }
    }
}

/*
 * Runs a form on its own STA thread with its own message loop and lets test code on another thread
 * act on it through Invoke and BeginInvoke. The constructor blocks until the form has been shown
 * or the display factory has thrown. Errors raised on the window thread, by the factory, through
 * ThreadException or in Later, go into one locked list that AssertNoErrors and WaitFor report.
 * Dispose must be the last call: it closes the other open forms, ends the loop, joins the thread
 * and restores the post target saved at construction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PrinterUtility.Tests
{
    /// <summary>A window on its own UI thread showing the plug-in's Display, as the host's main window does.</summary>
    internal class UiHost : IDisposable
    {
        /// <summary>
        /// Milliseconds. It bounds the opening of the window, every WaitFor and each phase of
        /// Dispose.
        /// </summary>
        private readonly int wait;
        private readonly Thread thread;
        /// <summary>
        /// Written on the window thread and read on the test thread, so every access is under
        /// lock(errors).
        /// </summary>
        private readonly List<Exception> errors = new List<Exception>();
        /// <summary>
        /// The post target as it was before the window thread took the posts over; Dispose puts it
        /// back.
        /// </summary>
        private readonly Control posts = WindowsFormsThread.Posts;
        private Form form;
        /// <summary>
        /// Volatile, so the window thread's loop sees the write from Dispose on the test thread.
        /// </summary>
        private volatile bool ending;

        public UiHost(Func<Control> display, int wait = 20000)
        {
            this.wait = wait;
            var ready = new ManualResetEventSlim();
            thread = new Thread(() =>
            {
                // Runs first on the new thread, so posts made while the display is built go to
                // this thread.
                WindowsFormsThread.PostToThisThread();
                Application.ThreadException += (s, e) => { lock (errors) errors.Add(e.Exception); };
                form = new Form { ClientSize = new Size(700, 520), Text = "Printer Utility test" };
                // ready is set when the form is shown, or in the catch below, so a failing display
                // does not make the constructor wait the full time.
                form.Shown += (s, e) => ready.Set();
                try
                {
                    Control control = display();
                    control.Dock = DockStyle.Fill;
                    form.Controls.Add(control);
                    // The thread's own message loop, which Dispose ends: Application.Run at times
                    // went on after its window was closed.
                    form.Show();
                    while (!ending)
                    {
                        // Pumps messages every 10 ms; the sleep keeps the loop from spinning.
                        Application.DoEvents();
                        Thread.Sleep(10);
                    }
                    // The form is disposed on the thread that created it.
                    form.Dispose();
                }
                catch (Exception e)
                {
                    lock (errors) errors.Add(e);
                    ready.Set();
                }
            });
            // Windows Forms controls need an STA thread. IsBackground keeps a stuck window thread
            // from holding the process open.
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            // AssertNoErrors then reports a display factory that threw, since that path sets ready
            // too.
            Assert.True(ready.Wait(wait), "the window did not open");
            AssertNoErrors();
        }

        /// <summary>
        /// Invoke blocks until the delegate has run on the window thread and passes on what it
        /// throws. Later is the form that does not wait.
        /// </summary>
        public T Get<T>(Func<T> read) { return (T)form.Invoke(read); }

        public void Do(Action action) { form.Invoke(action); }

        /// <summary>
        /// Queued on the UI thread without waiting: for a click that opens a modal dialog. What
        /// the click throws is recorded, as the host's message loop would report it.
        /// </summary>
        public void Later(Action action)
        {
            form.BeginInvoke(new Action(() =>
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    // Unwraps TargetInvocationException so the recorded error is the one the
                    // action raised.
                    lock (errors) errors.Add(e is TargetInvocationException ? e.InnerException : e);
                }
            }));
        }

        public T Find<T>(string name) where T : Control
        {
            // Single throws if no control, or more than one, anywhere under the form has that
            // name.
            return (T)form.Controls.Find(name, true).Single();
        }

        public bool ProgressShown()
        {
            // Matches the progress window by type name only, and only while it is visible.
            return Get(() => Application.OpenForms.Cast<Form>().Any(f => f.Visible && f.GetType().Name == "ProgressDisplayView"));
        }

        public void WaitFor(Func<bool> condition)
        {
            var watch = System.Diagnostics.Stopwatch.StartNew();
            // The condition runs on the window thread. Between polls, collected errors fail the
            // test at once instead of after the timeout.
            while (!Get(condition))
            {
                AssertNoErrors();
                Assert.True(watch.ElapsedMilliseconds < wait, "timed out waiting");
                Thread.Sleep(100);
            }
        }

        public Form WaitForDialog(string caption)
        {
            return WaitForForm(f => f.Text == caption);
        }

        public Form WaitForDialogWith(string buttonText)
        {
            return WaitForForm(f => Buttons(f).Any(b => b.Text == buttonText));
        }

        public void Click(Form dialog, string buttonText)
        {
            Do(() => Buttons(dialog).Single(b => b.Text == buttonText).PerformClick());
        }

        public void AssertNoErrors()
        {
            lock (errors) Assert.True(errors.Count == 0, string.Join("\n", errors));
        }

        private Form WaitForForm(Func<Form, bool> match)
        {
            Form found = null;
            // Only visible forms other than the host's own window count, and the first match found
            // at poll time is returned.
            WaitFor(() => (found = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Visible && match(f))) != null);
            return found;
        }

        private static IEnumerable<Button> Buttons(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                // Recurses into every child, so buttons inside panels and group boxes are found
                // too.
                if (child is Button button) yield return button;
                foreach (Button inner in Buttons(child)) yield return inner;
            }
        }

        /// <summary>
        /// Ends the dialogs still open on the window thread, the innermost first, then its message
        /// loop, and waits for the thread to end: a window thread left running would use the X
        /// display beside the later tests.
        /// </summary>
        public void Dispose()
        {
            var watch = System.Diagnostics.Stopwatch.StartNew();
            bool closed = false;
            string open = "";
            while (!closed && thread.IsAlive && watch.ElapsedMilliseconds < wait)
            {
                closed = Get(() =>
                {
                    // This runs on the window thread, so !InvokeRequired keeps only the forms that
                    // this thread owns.
                    List<Form> dialogs = Application.OpenForms.Cast<Form>().Where(f => f != form && !f.InvokeRequired).ToList();
                    open = string.Join(", ", dialogs.Select(f => f.GetType().Name + " " + f.Text));
                    if (dialogs.Count == 0) return true;
                    // Only the last form is ended on each pass. A modal one is ended by setting
                    // DialogResult, which lets its ShowDialog return. The loop polls every 50 ms
                    // until no form remains.
                    if (dialogs.Last().Modal) dialogs.Last().DialogResult = DialogResult.Cancel;
                    else dialogs.Last().Close();
                    return false;
                });
                if (!closed) Thread.Sleep(50);
            }
            // Set even when some dialogs stayed open, so the thread is still told to end.
            ending = true;
            bool ended = thread.Join(wait);
            // Restored before the assertion, so a failed join still leaves the posts at their
            // earlier target.
            WindowsFormsThread.Posts = posts;
            Assert.True(ended, "the window thread did not end; still open: " + open);
        }
    }
}

/*
 * Starts the printer discovery window, allowing one instance at a time through a named mutex.
 * IsAppAlreadyRunning creates the mutex and tries to take it without waiting. If another instance
 * holds it, the method looks for that process by name and executable path and brings its main
 * window forward, or shows a message when no window is found. When the mutex is taken, Main runs
 * the form with its presenter and releases the mutex after the message loop ends.
 */
using System;
using System.Threading;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SteadyLANSettingUtility
{
    static class Program
    {
        /// <summary>
        /// Set by IsAppAlreadyRunning and later released and closed by Main.
        /// </summary>
        private static Mutex mutex;
        private const int SW_RESTORE = 9;

        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("user32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);
        [DllImport("user32.dll")]
        private static extern bool IsIconic(IntPtr hWnd);
        
        
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Any exception ends Main without a message.
            try
            {
                if (!IsAppAlreadyRunning())
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);

                    var form = new PrinterDiscoveryForm();
                    var presenter = new PrinterDiscoveryPresenter(form);
                    Application.Run(form);
                    
                    // Release only on this path, because only a successful WaitOne gives this
                    // thread ownership.
                    mutex.ReleaseMutex();
                }
                mutex.Close();
            }
            catch (Exception)
            {
            }
        }

        public static void WakeupWindow(IntPtr hWnd)
        {
            // Only a minimized window is restored first; SetForegroundWindow then runs in every
            // case.
            if (IsIconic(hWnd))
            {
                ShowWindowAsync(hWnd, SW_RESTORE);
            }
            SetForegroundWindow(hWnd);
        }

        public static Process GetPreviousProcess()
        {            
            Process[] procList = null;
            Process cur = Process.GetCurrentProcess();

            procList = Process.GetProcessesByName(cur.ProcessName);
            foreach (Process p in procList)
            {
                // Skips the current process and matches by executable path case-insensitively, so
                // a same-named program in another folder is not chosen.
                if (p.Id != cur.Id)
                {
                   if (string.Compare(p.MainModule.FileName, cur.MainModule.FileName, true) == 0)
                        return p;
                }
            }
            return null;
        }

        public static bool IsAppAlreadyRunning()
        {
            MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider();

            // The Global prefix makes the mutex visible across all sessions, so a second instance
            // is caught even in another user session.
            string namedMutxName = @"Global\MivaDex.RemoteConfigSetting.Star mPOP.Program.IsAppAlreadyRunning.NamedMutex";

            try
            {
                mutex = new Mutex(false, namedMutxName);
            }
            catch
            {
                MessageBox.Show(Properties.Resources.String_AlreadyRunningUseExisting, Properties.Resources.String_MessageBoxCaption_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }

            // A zero timeout only tests the mutex and returns at once instead of blocking.
            if (mutex.WaitOne(0, false) == false)
            {
                Process previous = GetPreviousProcess();
                if (previous != null)
                {
                    if (previous.MainWindowHandle != IntPtr.Zero)
                    {
                        WakeupWindow(previous.MainWindowHandle);
                    }
                    else
                    {
                        MessageBox.Show(Properties.Resources.String_AlreadyRunningUseExisting, Properties.Resources.String_MessageBoxCaption_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show(Properties.Resources.String_AlreadyRunningUseExisting, Properties.Resources.String_MessageBoxCaption_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Every branch that fails to take the mutex reports the application as already
                // running, so Main skips the form.
                return true;
            }
            return false;
        }
    }
}

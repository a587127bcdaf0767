/*
 * Shows a marquee progress window over the view while the subscribed client request runs on a
 * separate thread, then closes the window once that request returns or throws. Callers subscribe
 * to ClientRequest before calling Show, because the worker reads the event as soon as it starts.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using MivaDex.PrinterUtility.LogoStoreFn2.Properties;
using MivaDex.Helpers.ProgressDisplay;
using MivaDex.Helpers.Threading;

namespace MivaDex.PrinterUtility.LogoStoreFn2
{
    internal interface IProgressBox
    {
        event clientRequested ClientRequest;
        void Show();
    }
    internal delegate bool clientRequested();

    internal class ProgressBox : IProgressBox
    {
        private event clientRequested _clientRequest;
        private IProgressDisplay progressDisplay;
        private IThread thread;
        private ILogoStoreView view;

        internal ProgressBox(ILogoStoreView view)
        {
            this.view = view;
            progressDisplay = MivaDex.Helpers.ProgressDisplay.Factory.I.New_ProgressDisplay();
            progressDisplay.Title = Resources.String_Working;
            progressDisplay.Size = new Size(200, 60);
            progressDisplay.Style = ProgressBarStyle.Marquee;
            progressDisplay.MarqueeAnimationSpeed = 20;
        }

        void IProgressBox.Show()
        {
            // The worker is started before the window is shown, so the request runs while the
            // window is displayed; ExecUserRequest ignores its parameter.
            thread = MivaDex.Helpers.Threading.Factory.I.New_Thread(new ParameterizedThreadStart(ExecUserRequest));
            thread.Start();
            progressDisplay.Show(view.View);
        }
        event clientRequested IProgressBox.ClientRequest
        {
            add
            {
                _clientRequest += value;
            }
            remove
            {
                _clientRequest -= value;
            }
        }

        private void Close()
        {
            progressDisplay.Close();
        }

        private void ExecUserRequest(object parameter)
        {
            try
            {
                // Any exception from the handlers is swallowed, and their bool results are
                // discarded.
                try
                {
                    // With no subscriber, nothing runs and the window is closed at once.
                    if (_clientRequest != null)
                    {
                        _clientRequest();
                    }
                }
                catch
                {
                }
            }
            finally
            {
                // Runs whether the request returned or threw.
                progressDisplay.Close();
            }
        }
    }
}

/*
 * Runs the handlers of the ClientRequest event on a separate thread while a marquee progress
 * display, owned by the view's window, is shown. The display is closed once the handlers return or
 * throw. The constructor prepares the display's title, size and animation; Show creates and starts
 * the thread, then shows the display. Exceptions from the handlers are swallowed, so a caller
 * learns the outcome only through state its own handler sets.
 */
using System;
using System.Threading;
using MivaDex.Helpers.ProgressDisplay;
using MivaDex.Helpers.Threading;


namespace MivaDex.PrinterUtility.SoundUploadFn
{
    #region ProgressBox
    /// <summary>
    /// Progress box.
    /// </summary>
    internal class ProgressBox : IProgressBox
    {
        #region Private

            private IProgressDisplay        progressDisplay;
            private IThread                 thread;
            private ISoundUploadFnView view;
            /// <summary>
            /// Backing field for the explicit ClientRequest event; ExecUserRequest invokes it on
            /// the worker thread.
            /// </summary>
            private event clientRequested   _clientRequest;

        #endregion

        #region Internal
            /// <summary>
            /// Constructor.
            /// </summary>
            internal ProgressBox(ISoundUploadFnView view)
            {
                this.view = view;
                this.progressDisplay = Helpers.ProgressDisplay.Factory.I.New_ProgressDisplay();
                this.progressDisplay.Title = Properties.Resources.titleProgress;
                this.progressDisplay.Size = new System.Drawing.Size(200, 60);
                this.progressDisplay.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
                this.progressDisplay.MarqueeAnimationSpeed = 20;
            }
        #endregion

        #region IProgressBox

            void IProgressBox.Show()
            {
                // The thread runs ExecUserRequest, which calls whatever handlers are subscribed
                // when it invokes the event.
                this.thread = Helpers.Threading.Factory.I.New_Thread(new ParameterizedThreadStart(ExecUserRequest));
                this.thread.Start();
                this.progressDisplay.Show(this.view.View);
            }

            /// <summary>
            /// ClientRequest evnet.
            /// </summary>
            event clientRequested IProgressBox.ClientRequest
            {
                add
                {
                    this._clientRequest += value;
                }
                remove
                {
                    this._clientRequest -= value;
                }
            }
        #endregion

        #region Private

            /// <summary>
            /// Execute the user request.
            /// </summary>
            /// <param name="parameter"></param>
            private void ExecUserRequest(object parameter)
            {
                // An exception from a handler ends the call without being rethrown, and the
                // finally block still closes the display, so the display closes on success and on
                // failure alike.
                try
                {
                    // With no subscriber, nothing runs and the display is simply closed.
                    if (this._clientRequest != null)
                    {
                        this._clientRequest();
                    }

                }
                catch
                {
                    return;
                }
                finally
                {
                    this.progressDisplay.Close();
                }
            }
        #endregion
    }
    #endregion
}

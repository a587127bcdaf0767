/*
 * View contract for a parallel port: the presenter lists the ports and shows the current one by
 * name, the view reports the chosen port back, and message boxes go through the view.
 */
using System;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    internal delegate void ParallelPortConfiguredEventHandler(String port);

    internal interface IParallelPortView
    {
        Control View { get; }

        void AddAvailablePorts(String[] ports);

        void SubscribeParallelPortConfiguredEvent(ParallelPortConfiguredEventHandler handler);
        
        void DisplayConfiguration(String port);

        DialogResult ShowMessageBox(String text, String caption, MessageBoxButtons buttons, MessageBoxIcon icon);
    }
}

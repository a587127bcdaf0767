namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// Release switches of the connection wizard. As static readonly fields they are fixed once
    /// the type initializes.
    /// </summary>
    static class Definitions
    {
        /// <summary>
        /// Set to TRUE for a single model release: the wizard then starts on the interface type
        /// pane and offers no printer model choice.
        /// </summary>
        internal static readonly bool SINGLE_Exists = false;

        /// <summary>
        /// Set to TRUE when ESC/POS dot impact printers are supported: the USB pane then also lists
        /// the Windows printer queues for Star_Dot_Impact.
        /// </summary>
        internal static readonly bool ESCPOS_Exists = false;
    }
}

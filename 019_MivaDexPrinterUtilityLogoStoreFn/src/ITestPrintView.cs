/*
 * Declares the test print dialog a presenter drives: it takes print and load request handlers,
 * gives back the copy count and both cut settings, and receives the preview image and display
 * flags.
 */
using System.Drawing;

namespace MivaDex.PrinterUtility.LogoStoreFn2
{
    internal interface ITestPrintView
    {
        // Subscribe to the PrintLogo event.
        void SubscribePrintLogoRequestedEvent( PrintLogoRequestedEventHandler handler );
        void SubscribeLoadPrintLogoViewRequestedEvent( LoadPrintLogoViewRequestedEventHandler handler );

        System.Windows.Forms.Control View { get; }
        System.Windows.Forms.DialogResult ShowDialog();
        void CloseView();
        int PrintCount { get; }
        CutLogoAction PageCutAction { get; }
        CutLogoAction EndCutAction { get; }
        /// <summary>
        /// These members are setters only, so a caller can write them but never read them back
        /// through this interface.
        /// </summary>
        System.Drawing.Bitmap LogoImage { set; }
        bool IsVisibleNoPreviewImageMessage { set; }
        bool IsSupportedFullCut { set; }

        System.Windows.Forms.DialogResult ShowMessageBox( string text, string caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon );
    }
}

using System.Drawing;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// Editor dialog; the presenter subscribes to its events and pushes previews back through
    /// UpdateLogoPreview.
    /// </summary>
    internal interface ILogoEditorView
    {
        // Subscribe to the ChangeBrightness event.
        void SubscribeChangeBrightnessRequestedEvent( ChangeBrightnessRequestedHandler handler );

        // Subscribe to the ChangeWidth event.
        void SubscribeChangeSizeRequestedEvent( ChangeSizeRequestedHandler handler );

        // Subscribe to the ChangeDitheringMethod event.
        void SubscribeChangeDitheringMethodRequestedEvent( ChangeDitheringMethodRequestedHandler handler );

        // Subscribe to the RestoreOriginal event.
        void SubscribeRestoreOriginalLogoRequestedEvent( RestoreOriginalLogoRequestedEventHandler handler );

        // Subscribe to the TestPrint event.
        void SubscribeEditedLogoTestPrintRequestedEvent( EditedLogoTestPrintRequestedEventHandler handler );

        // Subscribe to the Export event.
        void SubscribeEditedLogoExportRequestedEvent( EditedLogoExportRequestedEventHandler handler );

        // Subscribe to the view closing event.
        void SubscribeClosingLogoEditorWindowRequestedEvent( ClosingLogoEditorWindowRequestedEventHandler handler );

        // Show this view and set the image.
        DialogResult ShowDialog( ILogo logo );

        // Update the logo preview.
        void UpdateLogoPreview( Bitmap bitmap, DitheringMethod ditheringMethod, int brightness );

        // Initialize.
        void Initialize( string logoName, int maxWidth );

        // Gets the implementation object of the View.
        System.Windows.Forms.Control View { get; }

        /// <summary>
        /// Message boxes go through the view so the presenter stays free of Windows Forms calls and
        /// can be tested.
        /// </summary>
        DialogResult ShowMessageBox( string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon );
    }
}

/*
 * Editor window that a presenter drives. The presenter subscribes to six requests: size change,
 * dithering change, restore original, test print, export and close. It pushes state back through
 * Initialize, UpdateLogoPreview and TestPrintEnabled. Initialize takes a maximum width, matching
 * maxPrintableWidth in IFactory.New_LogoEditorPresenter. View exposes the underlying control, and
 * ShowMessageBox returns the user's DialogResult choice.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.LogoStoreFn
{
    internal interface ILogoEditorView
    {
        void SubscribeLogoSizeChangeRequestedEvent(LogoSizeChangeRequestedEventHandler handler);
        void SubscribeLogoDitheringChangeRequestedEvent(LogoDitheringChangeRequestedEventHandler handler);
        void SubscribeRestoreOriginalLogoRequestedEvent(RestoreOriginalLogoRequestedEventHandler handler);
        void SubscribeLogoTestPrintRequestedEvent(LogoTestPrintRequestedEventHandler handler);
        void SubscribeLogoExportRequestedEvent(LogoExportRequestedEventHandler handler);
        void SubscribeClosingLogoEditorWindowReqestedEvent(ClosingLogoEditorWindowReqestedEventHandler handler);
        void Show();
        void Initialize(string logoName, int maxWidth);
        void UpdateLogoPreview(Image image, DitheringMethod ditheringMethod, float brightness);
        bool TestPrintEnabled { get; set; }
        Control View { get; }
        DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);
    }
}

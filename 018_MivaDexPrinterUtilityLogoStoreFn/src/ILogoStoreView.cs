/*
 * Logo store window that a presenter drives. The presenter registers handlers for fourteen user
 * requests. Six carry a list index: preview, edit, test print, delete, move up and move down. Add
 * carries a file path, print-all carries two integers, and the rest (store, clear, import, export,
 * load, leave) take no arguments. The presenter answers by refreshing the list, showing or
 * clearing the preview, and toggling the eight button-enabled flags.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.LogoStoreFn
{
    internal interface ILogoStoreView
    {
        void SubscribeAddLogoRequestedEvent(AddLogoRequestedEventHandler handler);
        void SubscribePreviewLogoRequestedEvent(PreviewLogoRequestedEventHandler handler);
        void SubscribeEditLogoRequestedEvent(EditLogoRequestedEventHandler handler);
        void SubscribeTestPrintLogoRequestedEvent(TestPrintLogoRequestedEventHandler handler);
        void SubscribeDeleteLogoRequestedEvent(DeleteLogoRequestedEventHandler handler);
        void SubscribeStoreLogosRequestedEvent(StoreLogosRequestedEventHandler handler);
        void SubscribePrintAllLogosRequestedEvent(PrintLogosRequestedEventHandler handler);
        void SubscribeClearAllLogosRequestedEvent(ClearAllLogosRequestedEventHandler handler);
        void SubscribeMoveLogoUpRequestedEvent(MoveLogoUpRequestedEventHandler handler);
        void SubscribeMoveLogoDownRequestedEvent(MoveLogoDownRequestedEventHandler handler);
        void SubscribeImportListOfLogosRequestedEvent(ImportListOfLogosRequestedEventHandler handler);
        void SubscribeExportListOfLogosRequestedEvent(ExportListOfLogosRequestedEventHandler handler);
        void SubscribeLoadFormRequestedEvent(LoadFormRequestedEventHandler handler);
        void SubscribeLeaveFormRequestedEvent(LeaveFormRequestedEventHandler handler);
        /// <summary>
        /// Receives the whole identifier list together with the index to select in a single call.
        /// </summary>
        void UpdateLogoList(string[] identifiers, int selectedIndex);
        void ClearLogoPreview();
        /// <summary>
        /// Takes the logo's name and size alongside the bitmap, matching ILogo's Name, Size and
        /// Image members.
        /// </summary>
        void PreviewLogo(string name, Size size, Bitmap logoImage);
        bool AddLogo_ButtonEnabled { get; set; }
        bool DeleteLogo_ButtonEnabled { get; set; }
        bool MoveLogoUp_ButtonEnabled { get; set; }
        bool MoveLogoDown_ButtonEnabled { get; set; }
        bool StoreLogos_ButtonEnabled { get; set; }
        bool EditLogo_ButtonEnabled { get; set; }
        bool TestPrintLogo_ButtonEnabled { get; set; }
        bool ExportLogo_ButtonEnabled { get; set; }

        /// <summary>
        /// Takes an array of pixel heights; the print-all handler likewise passes a selected height
        /// with an up-to count.
        /// </summary>
        void SetAsStarPageModeView(int[] printLogosHeightPixel);
        Control View { get; }
        DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);
    }
}

using System.Collections.Generic;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// Main logo store screen, split into a working logo list and a list of logos already stored in
    /// the printer.
    /// </summary>
    internal interface ILogoStoreView
    {
        // Subscribe to the AddLogo event.
        void SubscribeAddLogoRequestedEvent( AddLogoRequestedEventHandler handler );

        // Subscribe to the DeleteLogo event.
        void SubscribeDeleteLogoRequestedEvent( DeleteLogoRequestedEventHandler handler );

        // Subscribe to the TestPrint event.
        void SubscribeTestPrintRequestedEvent( TestPrintLogoRequestedEventHandler handler );

        // Subscribe to the Export event.
        void SubscribeExportRequestedEvent( ExportRequestedEventHandler handler );

        // Subscribe to the Import event.
        void SubscribeImportRequestedEvent( ImportRequestedEventHandler handler );

        // Subscribe to the EditLogo event.
        void SubscribeEditLogoRequestedEventHandler( EditLogoRequestedEventHandler handler );

        // Subscribe to the StoreLogo event.
        void SubscribeStoreLogoRequestedEventHandler( StoreLogoRequestedEventHandler handler );

        // Subscribe to the ChangeSelectedLogo event.
        void SubscribeChangeSelectedLogoRequestedEvent( ChangeSelectedLogoRequestedEventHandler handler );

        // Subscribe to the EditKeyCode event.
        void SubscribeEditKeyCodeRequestedEvent( EditKeyCodeRequestedEventHandler handler );

        // Subscribe to the TestPrintStoredLogo event.
        void SubscribeTestPrintStoredLogoRequestedEvent( TestPrintStoredLogoRequestedEventHandler handler );

        // Subscribe to the DeleteStoredLogo event.
        void SubscribeDeleteStoredLogoRequestedEvent( DeleteStoredLogoRequestedEventHandler handler );

        // Subscribe to the TestPrintAllStoredLogo event.
        void SubscribeTestPrintAllStoredLogoRequestedEvent( TestPrintAllStoredLogoRequestedEventHandler handler );

        // Subscribe to the DeleteAllStoredLogo event.
        void SubscribeDeleteAllStoredLogoRequestedEvent( DeleteAllStoredLogoRequestedEventHandler handler );

        // Subscribe to the ReloadStoredLogo event.
        void SubscribeReloadStoredLogoRequestedEvent( ReloadStoredLogoRequestedEventHandler handler );

        // Subscribe to the LoadLastSetting event.
        void SubscribeLoadLastSettingRequestedEvent( LoadLastSettingRequestedEventHandler handler );

        // Subscribe to the LeaveLogoStoreFn event.
        void SubscribeLeaveLogoStoreFnRequestedEvent( LeaveLogoStoreFnRequestedEventHandler handler );

        // Gets the implementation object of the View.
        System.Windows.Forms.Control View { get; }

        // Refresh the logo list view.
        void RefreshLogoList( Dictionary<string, ILogo> logoList, PrinterUtilityFn.IPrinterConnection printerConnection );
        /// <summary>
        /// Recomputes which buttons are shown, for example after the list contents or selection
        /// change.
        /// </summary>
        void RefreshUIButtonVisible();

        // Show image file select dialog.
        string[] ShowAddLogoFileDialog();

        // Show export file select dialog.
        bool ShowExportFileDialog(out string filename, out int filterIndex);

        // Show import file selection dialog.
        string ShowImportFileDialog();

        //  Gets the number of items in the logo list.
        int GetLogoListItemCount();

        // Gets the number of stored logo entries.
        int GetStoredLogoListItemCount();

        // Gets the index of the item selected in the logo list.
        int[] GetSelectedLogoListIndices();

        // Gets the keycode of the item selected in the stored logo list.
        string[] GetSelectedStoredLogoKeyCodes();

        // Set preview image.
        void SetPreviewImage( MivaDex.Helpers.Imaging.IBitmap bitmap );

        // Set the total, RAM, number of logos stored, and remaining number of logos.
        void SetPrinterCapacity( int? total, int? free, int? stored, int? rest );

        // Shows the Group Box for keycode designation.
        void SetSpecifyKeyCodeGroupBoxVisible( bool isVisible );

        // Display image with the specified key code.
        void ShowStoredKeyCodeImage( PrinterUtilityFn.IPrinterConnection printerConnection );

        // Clear the logolist.
        void ClearLogoList();

        // Clear the image of the stored key code.
        void ClearStoredKeyCodeImage();

        // Gets the key code selected in the logo list.
        string[] GetSelectedKeyCode();

        /// <summary>
        /// Returns the key code typed for the nth item of the logo list, which can differ from the
        /// one already applied.
        /// </summary>
        string GetEditingKeyCode( int n );

        // Focus set in the logo list.
        void SetFocusToLogoList();

        /// <summary>
        /// Message boxes go through the view so the presenter never shows dialogs itself.
        /// </summary>
        DialogResult ShowMessageBox( string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon );
}
}

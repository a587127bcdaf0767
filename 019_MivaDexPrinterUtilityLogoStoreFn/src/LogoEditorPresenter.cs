using System;
using System.IO;
using System.Windows.Forms;
using MivaDex.Helpers.CommandBuilders;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.LogoStoreFn2.Properties;

namespace MivaDex.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// Presenter for the modal logo editor. It records the logo's width, brightness and dithering
    /// on entry so they can be put back when the user cancels or saves a logo that is too tall.
    /// </summary>
    class LogoEditorPresenter
    {
        private ILogoEditorView view;
        private ILogo logo;
        /// <summary>
        /// Height limit in dots. It is set again in the constructor from the printer model, so this
        /// initial value is only the default case.
        /// </summary>
        private int maxLogoHeightDot = 2304;
        private int maxPrintableWidth;
        private int defPrintableWidth;
        private bool warnOnOversizeRequest;
        private int preEditWidth;
        private float preEditBrightness;
        private DitheringMethod preEditDitheringMethod;
        private IPrinterConnection printerConnection;

        internal LogoEditorPresenter(ILogoEditorView _view, int _maxPrintableWidth, int _defPrintableWidth, ILogo _logo,
            IPrinterConnection _printerConnection)
        {
            // Assign parameters to class variables for future ref.

            view = _view;
            logo = _logo;
            printerConnection = _printerConnection;
            // These snapshots are taken before any view events are subscribed, so they always hold
            // the state from before editing began.
            preEditWidth = logo.ScaledAndDitheredBitmap.Size.Width;
            preEditBrightness = logo.Brightness;
            preEditDitheringMethod = logo.DitheringMethod;
            maxPrintableWidth = _maxPrintableWidth;
            defPrintableWidth = _defPrintableWidth;

            // set max logo height
            if (printerConnection.PrinterModel == PrinterModel.FVPOS)
            {
                // The FVPOS model accepts taller logos than every other model. Test print, export
                // and save all check against this limit.
                maxLogoHeightDot = 3408;
            }
            else
            {
                maxLogoHeightDot = 2304;
            }

            // Set warning flag.

            warnOnOversizeRequest = (logo.Size.Width > defPrintableWidth) ? false : true;

            // Subscribe to View events.

            view.SubscribeChangeBrightnessRequestedEvent(WhenChangeBrightnessRequested);
            view.SubscribeChangeSizeRequestedEvent(WhenChangeLogoSizeRequested);
            view.SubscribeChangeDitheringMethodRequestedEvent(WhenChangeDitheringMethodRequested);
            view.SubscribeRestoreOriginalLogoRequestedEvent(WhenRestoreOriginalLogoRequested);
            view.SubscribeEditedLogoTestPrintRequestedEvent(WhenEditedLogoTestPrintRequested);
            view.SubscribeEditedLogoExportRequestedEvent(WhenEditedLogoExportRequested);
            view.SubscribeClosingLogoEditorWindowRequestedEvent(WhenClosingLogoEditorRequested);

            // Initialize the view.

            string title = Path.GetFileName(logo.Filename);
            // The view is initialised before ShowDialog because ShowDialog blocks until the editor
            // closes. All later work happens in the event handlers subscribed above.
            view.Initialize(title, maxPrintableWidth);

            // Display the editor.

            view.ShowDialog(logo);
        }

        private void WhenChangeBrightnessRequested(int newBrightness)
        {
            // A negative value from the view is ignored, which leaves the logo and the preview
            // unchanged.
            if (newBrightness < 0)
            {
                return;
            }

            // Tell the logo to change its brightness.

            logo.ApplyDithering(logo.DitheringMethod, newBrightness / 100.0f);

            // Update editor with edited logo.

            view.UpdateLogoPreview(logo.ScaledAndDitheredBitmap.Bitmap, logo.DitheringMethod, newBrightness);
        }

        private void WhenChangeLogoSizeRequested(int newWidth)
        {
            // Give warning on oversized requests.

            if (warnOnOversizeRequest && (newWidth > defPrintableWidth))
            {
                view.ShowMessageBox(Resources.String_WarnOnResizeOverDefPrintableWidth,
                    Resources.String_Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // The flag is cleared after the first warning so that later resizes past the limit
                // do not show it again.
                warnOnOversizeRequest = false;
            }

            // Tell the logo that the width has changed.

            logo.Resize(newWidth);

            // Update the editor with the edited logo.

            view.UpdateLogoPreview(logo.ScaledAndDitheredBitmap.Bitmap, logo.DitheringMethod, (int)((decimal)logo.Brightness * 100.0m));
        }

        private void WhenChangeDitheringMethodRequested(DitheringMethod ditheringMethod)
        {
            // Tell the logo to change its dithering method.

            logo.ApplyDithering(ditheringMethod, logo.Brightness);

            // Update editor with edited logo.

            view.UpdateLogoPreview(logo.ScaledAndDitheredBitmap.Bitmap, logo.DitheringMethod, (int)((decimal)logo.Brightness * 100.0m));
        }

        private void WhenRestoreOriginalLogoRequested()
        {
            // Tell logo to restore its original filestate

            logo.RestoreOriginal(defPrintableWidth);

            // Update the display.

            view.UpdateLogoPreview(logo.ScaledAndDitheredBitmap.Bitmap, logo.DitheringMethod, (int)((decimal)logo.Brightness * 100.0m));
        }

        private void WhenEditedLogoExportRequested(string filePath)
        {
            // Check logo height.

            if (logo.Size.Height > maxLogoHeightDot)
            {
                view.ShowMessageBox(Resources.String_LogoTooTall, logo.Filename,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Try to save the logo bitmap to disk.

            try
            {
                logo.ScaledAndDitheredBitmap.Bitmap.Save(filePath);
            }
            catch
            {
                view.ShowMessageBox(Resources.String_FileCouldNotBeSaved,
                    Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void WhenEditedLogoTestPrintRequested()
        {
            // Check logo height.

            if (logo.Size.Height > maxLogoHeightDot)
            {
                view.ShowMessageBox(Resources.String_LogoTooTall, logo.Filename,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            byte[] printDataCommand = null;
            byte[] cutDataCommand = null;

            if (printerConnection.PrinterEmulation == PrinterEmulation.StarLine)
            {
                // Build print command.

                printDataCommand = StarCommandBuilder.BuildThermalLineModeImagePrintCommand(
                    logo.ScaledAndDitheredBitmap.Bitmap);

                // Build cut command.

                cutDataCommand = StarCommandBuilder.BuildCutCommand(StarCommandBuilder.CutType.SemiCutWithFeed);
            }
            else if (printerConnection.PrinterEmulation == PrinterEmulation.Escpos)
            {
                // Build print command.

                printDataCommand = ESCPOSCommandBuilder.BuildThermalImagePrintCommand(
                    logo.ScaledAndDitheredBitmap.Bitmap);

                // Build cut command.

                cutDataCommand = ESCPOSCommandBuilder.BuildCutCommand(ESCPOSCommandBuilder.CutType.SemiCutWithFeed);
            }
            else
            {
                // Only StarLine and ESC/POS emulations have command builders here. Any other
                // emulation leaves the command buffers unset, so an exception is thrown before
                // anything is sent.
                throw new NotSupportedException(); // unsupported emulation
            }

            // Build packet.

            byte[][] packet = new byte[2][] { printDataCommand, cutDataCommand };
            // There is one entry per packet block, in the same order as the print and cut
            // commands. A value of 0 is given for both blocks.
            int[] lengthOfNoDelayBlock = new int[2] { 0, 0 };

            // Send print packet.

            printerConnection.SendDataToPrinter(view.View, packet, lengthOfNoDelayBlock,
                5000, 30000, ProgressBarStyle.Continuous,
                Resources.String_ProgressBarTitle_PrintingLogo, true);
        }

        private void WhenClosingLogoEditorRequested(bool saveChangeToLogo)
        {
            // If the user wishes to save the edited logo, but it's too tall...
            // revert back to pre-edit logo.

            if (saveChangeToLogo)
            {
                // When a save is requested but the logo is too tall, the logo is reverted and the
                // handler returns. The logo never leaves the editor taller than the limit.
                if (logo.Size.Height > maxLogoHeightDot)
                {
                    view.ShowMessageBox(Resources.String_LogoTooTall, logo.Filename,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The logo is resized before dithering is reapplied, so the pre-edit dithering
                    // and brightness act on the pre-edit width.
                    logo.Resize(preEditWidth);
                    logo.ApplyDithering(preEditDitheringMethod, preEditBrightness);
                    return;
                }
            }

            // If the user doesn't want to save the logo, revert back to the pre-edit logo.

            if (!saveChangeToLogo)
            {
                // Tell the logo to revert back to pre-edit logo.

                logo.Resize(preEditWidth);
                logo.ApplyDithering(preEditDitheringMethod, preEditBrightness);
            }
        }
    } // class: LogoEditorPresenter
}

using System.Drawing;
using System.Windows.Forms;

using MivaDex.Helpers.Imaging;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// One editable logo; the scaled and dithered bitmaps are derived from the original after each
    /// resize or dithering change.
    /// </summary>
    internal interface ILogo
    {
        // Gets the original bitmap.
        IBitmap OriginalBitmap { get; }

        // Gets the scaled bitmap.
        IBitmap ScaledBitmap { get; }

        // Gets the scaled and dithered bitmap.
        IBitmap ScaledAndDitheredBitmap { get; }

        // Gets the bitmap for image of ImageDataManager.SendLogo(bitmap, bitmapWidth, bitmapHeight, offsetX ) format.
         Bitmap ExportBitmap { get; }

        // Gets the file name.
        string Filename { get; }

        // Gets file bytes size.
        int FileSize { get; }

        // Gets the brightness.
        float Brightness { get; }

        // Gets the dither method.
        DitheringMethod DitheringMethod { get; }

        // Gets the dimensions of the original bitmap.
        Size Size { get; }

        // The original image, replaces the image replaced by the Resize function.
        void RestoreOriginal( int maxWidth );

        // Resize the original image.
        void Resize( int newWidth );

        // Dither the original image.
        void ApplyDithering( DitheringMethod ditheringMethod, float brightness );

        // Reload the image for printing.
        void ReloadBitmap();
    }

}

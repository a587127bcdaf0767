/*
 * One logo image with its source path and name, current bitmap and size, and current dithering
 * method and brightness. Resize, ApplyDithering and RestoreOriginal operate on the image, and
 * ExportLogo returns it as a SavedLogo.
 */
using System.Drawing;

namespace MivaDex.PrinterUtility.LogoStoreFn
{
    internal interface ILogo
    {
        string Path { get; }
        string Name { get; }
        Size Size  { get; }
        Bitmap Image { get; }
        void RestoreOriginal();
        void Resize(int newWidth);
        DitheringMethod DitheringMethod { get; }
        float Brightness { get; }
        void ApplyDithering(DitheringMethod ditheringMethod, float brightness);
        SavedLogo ExportLogo();
    }
}

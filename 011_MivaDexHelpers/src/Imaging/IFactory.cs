/*
 * Creates IBitmap wrappers either from an image file path or from an existing Bitmap.
 */
using System;
using System.Drawing;

namespace MivaDex.Helpers.Imaging
{
    public interface IFactory
    {
        IBitmap New_Bitmap(String path);

        IBitmap New_Bitmap(Bitmap bitmap);
    }
}

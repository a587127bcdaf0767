/*
 * Wraps a Bitmap with its size, resizing by a new width, and two dithering methods that take an
 * intensity. Each of these returns an IBitmap, so calls can be chained.
 */
using System.Drawing;

namespace MivaDex.Helpers.Imaging
{
    public interface IBitmap
    {
        Bitmap Bitmap { get; }
        Size Size { get; }
        IBitmap Resize(int newWidth);
        IBitmap DoFloydSteinbergDithering(float intensity);
        IBitmap DoStraightToMonochromeDithering(float intensity);
    }
}

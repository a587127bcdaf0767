/*
 * A single shared IFactory, reached through I, whose New_Bitmap overloads wrap a file path or a
 * Bitmap in a WrappedBitmap.
 */
using System.Drawing;

namespace MivaDex.Helpers.Imaging
{
    public class Factory : IFactory
    {
        private Factory() { }

        public static MivaDex.Helpers.Imaging.IFactory I = new Factory();

        IBitmap IFactory.New_Bitmap(string path)
        {
            return new WrappedBitmap(path);
        }

        IBitmap IFactory.New_Bitmap(Bitmap bitmap)
        {
            return new WrappedBitmap(bitmap);
        }
    }
}

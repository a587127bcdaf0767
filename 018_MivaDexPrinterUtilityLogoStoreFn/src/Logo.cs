/*
 * Holds one logo loaded from a file and keeps three bitmaps in step: the image as loaded, a copy
 * scaled to a chosen width, and that copy after dithering with the current method and brightness.
 * Every change of width or dithering rebuilds the dithered bitmap from the scaled one, so the size
 * and image reported outward are those of the dithered result. Settings travel as text: the
 * four-argument constructor reads them in and ExportLogo writes them back out.
 * DitheringMethodTypeMapper converts between the enum and its stored name in both directions.
 */
using System;
using System.Drawing;
using System.IO;
using MivaDex.Helpers.Imaging;

namespace MivaDex.PrinterUtility.LogoStoreFn
{
    internal class Logo : ILogo
    {
        private string path;
        /// <summary>
        /// Only Resize reads this bitmap, so every new width is scaled from the image as loaded
        /// rather than from an earlier resize.
        /// </summary>
        private IBitmap originalBitmap;
        private IBitmap scaledBitmap;
        private IBitmap scaledAndDitheredBitmap;
        private DitheringMethod ditheringMethod;
        private float brightness;

        public Logo(string _path, string _ditheringMethod, string _brightness, string _size)
        {
            FileInfo fileInfo = new FileInfo(_path);
            path = fileInfo.FullName;
            
            try
            {
                // MapValue throws for any name other than the two it knows, and also for null
                // text. The catch turns either case into Floyd-Steinberg.
                ditheringMethod = DitheringMethodTypeMapper.MapValue(_ditheringMethod);
            }
            catch (Exception)
            {
                ditheringMethod = DitheringMethod.FloydSteignberg;
            }

            originalBitmap = MivaDex.Helpers.Imaging.Factory.I.New_Bitmap(path);
               
            brightness = 1.0f;
            float.TryParse(_brightness, out brightness);
            
            int size = originalBitmap.Size.Width;
            int.TryParse(_size, out size);
            // The parsed width is the target width for the scaled copy that the dithered image is
            // built from.
            scaledBitmap = originalBitmap.Resize(size);

            if (ditheringMethod == DitheringMethod.FloydSteignberg)
            {
                scaledAndDitheredBitmap = scaledBitmap.DoFloydSteinbergDithering(brightness);
            }
            else
            {
                scaledAndDitheredBitmap = scaledBitmap.DoStraightToMonochromeDithering(brightness);
            }
        }

        /// <summary>
        /// Opens a logo with default settings. The scaled copy is a second load of the file at its
        /// own width, not a resize, and dithering is Floyd-Steinberg at brightness 1.
        /// </summary>
        public Logo(string _path)
        {  
            FileInfo fileInfo = new FileInfo(_path);
            path = fileInfo.FullName;

            originalBitmap = MivaDex.Helpers.Imaging.Factory.I.New_Bitmap(path);
            scaledBitmap = MivaDex.Helpers.Imaging.Factory.I.New_Bitmap(path);
            
            ditheringMethod = DitheringMethod.FloydSteignberg;
            brightness = 1.0f;

            scaledAndDitheredBitmap = scaledBitmap.DoFloydSteinbergDithering(1.0f);
        }

        string ILogo.Path
        {
            get { return path; }
        }

        string ILogo.Name
        {
            get
            {
                // The file name without its folder.
                return System.IO.Path.GetFileName(path);
            }
        }

        Size ILogo.Size
        {
            // Taken from the dithered bitmap, so it reflects the latest resize.
            get {return scaledAndDitheredBitmap.Size; }
        }

        Bitmap ILogo.Image
        {
            get { return scaledAndDitheredBitmap.Bitmap; }
        }

        /// <summary>
        /// Reloads the scaled copy from the file instead of resizing originalBitmap, so the width
        /// returns to the file's own width. Dithering and brightness go back to Floyd-Steinberg and
        /// 1.
        /// </summary>
        void ILogo.RestoreOriginal()
        {
            scaledBitmap = MivaDex.Helpers.Imaging.Factory.I.New_Bitmap(path);

            ditheringMethod = DitheringMethod.FloydSteignberg;
            brightness = 1;

            scaledAndDitheredBitmap = scaledBitmap.DoFloydSteinbergDithering(brightness);
        }

        /// <summary>
        /// The current dithering method and brightness are reapplied to the new scaled copy, so a
        /// resize keeps the look chosen earlier.
        /// </summary>
        void ILogo.Resize(int newWidth)
        {
            scaledBitmap = originalBitmap.Resize(newWidth);

            if (ditheringMethod == DitheringMethod.FloydSteignberg)
            {
                scaledAndDitheredBitmap = scaledBitmap.DoFloydSteinbergDithering(brightness);
            }
            else
            {
                scaledAndDitheredBitmap = scaledBitmap.DoStraightToMonochromeDithering(brightness);
            }
        }

        DitheringMethod ILogo.DitheringMethod
        {
            get { return ditheringMethod; }
        }

        float ILogo.Brightness
        {
            get { return brightness; }
        }

        /// <summary>
        /// Redithers the current scaled copy and leaves the width unchanged. Any method other than
        /// FloydSteignberg takes the straight-to-monochrome path.
        /// </summary>
        void ILogo.ApplyDithering(DitheringMethod newDitheringMethod, float newBrightness)
        {
            ditheringMethod = newDitheringMethod;
            brightness = newBrightness;
           
            if (ditheringMethod == DitheringMethod.FloydSteignberg)
            {
                scaledAndDitheredBitmap = scaledBitmap.DoFloydSteinbergDithering(brightness);
            }
            else
            {
                scaledAndDitheredBitmap = scaledBitmap.DoStraightToMonochromeDithering(brightness);
            }
        }

        /// <summary>
        /// The width comes from scaledBitmap, matching the width used for dithering. Brightness is
        /// written with float.ToString and read back with float.TryParse, and both use the current
        /// culture's number format.
        /// </summary>
        SavedLogo ILogo.ExportLogo()
        {
            Size size = scaledBitmap.Size;
            return new SavedLogo(path, DitheringMethodTypeMapper.MapValue(ditheringMethod), brightness.ToString(), size.Width.ToString()); 
        }
    }

    internal class DitheringMethodTypeMapper
    {
        private static string FloydSteignberg = "FloydSteignberg";
        private static string Straight = "Straight";

        /// <summary>
        /// Compares case-insensitively with the invariant culture, so "straight" yields Straight.
        /// Any other text throws.
        /// </summary>
        public static DitheringMethod MapValue(string _ditheringMethod)
        {
            if (_ditheringMethod.Equals(FloydSteignberg, StringComparison.InvariantCultureIgnoreCase))
            {
                return DitheringMethod.FloydSteignberg;
            }
            else if (_ditheringMethod.Equals(Straight, StringComparison.InvariantCultureIgnoreCase))
            {
                return DitheringMethod.Straight;
            }
            else
            {
                throw new Exception("Invalid value: " + _ditheringMethod + " as a dithering method");
            }
        }

        /// <summary>
        /// Returns the exact stored spellings. An enum value other than the two throws.
        /// </summary>
        public static string MapValue(DitheringMethod _ditheringMethod)
        {
            if(_ditheringMethod == DitheringMethod.FloydSteignberg)
            {
                return FloydSteignberg;
            }
            else if (_ditheringMethod == DitheringMethod.Straight)
            {
                return Straight;
            }
            else 
            {
                throw new Exception("invalid dithering method");
            }
        }
    }
}

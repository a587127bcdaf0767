using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace MivaDex.Helpers.Imaging
{
    /// <summary>
    /// Holds its own 32-bit ARGB copy of the image, so the file or bitmap it came from is neither
    /// locked nor changed. Every operation returns a new instance and leaves this one as it is.
    /// </summary>
    internal class WrappedBitmap : IBitmap
    {
        private const int Black = unchecked((int)0xFF000000);
        private const int White = unchecked((int)0xFFFFFFFF);

        private Bitmap bitmap;

        public WrappedBitmap(string path)
        {
            using (Bitmap fromFile = new Bitmap(path))
            {
                bitmap = CopyToArgb(fromFile, fromFile.Width, fromFile.Height);
            }
        }

        public WrappedBitmap(Bitmap source)
        {
            bitmap = CopyToArgb(source, source.Width, source.Height);
        }

        private WrappedBitmap(Bitmap argbBitmap, bool owned)
        {
            bitmap = argbBitmap;
        }

        #region "IBitmap"

        Bitmap IBitmap.Bitmap
        {
            get { return bitmap; }
        }

        Size IBitmap.Size
        {
            get { return bitmap.Size; }
        }

        /// <summary>
        /// Scales to the given width and keeps the aspect ratio; neither side goes below one pixel.
        /// </summary>
        IBitmap IBitmap.Resize(int newWidth)
        {
            int width = Math.Max(1, newWidth);
            int height = Math.Max(1, (int)Math.Round((double)bitmap.Height * width / bitmap.Width));

            return new WrappedBitmap(CopyToArgb(bitmap, width, height), true);
        }

        /// <summary>
        /// Error diffusion to pure black and white. The intensity scales the brightness of each
        /// pixel first: 1.0 keeps it, less darkens, more lightens.
        /// </summary>
        IBitmap IBitmap.DoFloydSteinbergDithering(float intensity)
        {
            int width = bitmap.Width;
            int height = bitmap.Height;
            float[] gray = ReadGray(intensity);
            int[] result = new int[width * height];

            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    int i = y * width + x;
                    float old = gray[i];
                    float chosen = old < 128f ? 0f : 255f;
                    float error = old - chosen;

                    result[i] = chosen == 0f ? Black : White;

                    if (x + 1 < width)
                        gray[i + 1] += error * 7f / 16f;
                    if (y + 1 < height)
                    {
                        if (x > 0)
                            gray[i + width - 1] += error * 3f / 16f;
                        gray[i + width] += error * 5f / 16f;
                        if (x + 1 < width)
                            gray[i + width + 1] += error * 1f / 16f;
                    }
                }
            }

            return new WrappedBitmap(WritePixels(result, width, height), true);
        }

        /// <summary>
        /// Each pixel on its own: black below half brightness after scaling by the intensity, else
        /// white.
        /// </summary>
        IBitmap IBitmap.DoStraightToMonochromeDithering(float intensity)
        {
            float[] gray = ReadGray(intensity);
            int[] result = new int[gray.Length];

            for (int i = 0; i < gray.Length; i++)
                result[i] = gray[i] < 128f ? Black : White;

            return new WrappedBitmap(WritePixels(result, bitmap.Width, bitmap.Height), true);
        }

        #endregion "IBitmap"

        #region "Privates"

        /// <summary>
        /// Draws the source into a new ARGB bitmap of the given size. The destination rectangle is
        /// given in pixels, so the source resolution does not rescale the image.
        /// </summary>
        private static Bitmap CopyToArgb(System.Drawing.Image source, int width, int height)
        {
            Bitmap copy = new Bitmap(width, height, PixelFormat.Format32bppArgb);

            using (Graphics graphics = Graphics.FromImage(copy))
            {
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                graphics.DrawImage(source, new Rectangle(0, 0, width, height), 0, 0, source.Width, source.Height, GraphicsUnit.Pixel);
            }

            return copy;
        }

        /// <summary>
        /// Luminance from 0 to 255 per pixel, transparent parts seen over white, times the
        /// intensity.
        /// </summary>
        private float[] ReadGray(float intensity)
        {
            int width = bitmap.Width;
            int height = bitmap.Height;
            int[] pixels = new int[width * height];

            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            try
            {
                for (int y = 0; y < height; y++)
                    Marshal.Copy(new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), pixels, y * width, width);
            }
            finally
            {
                bitmap.UnlockBits(data);
            }

            float[] gray = new float[pixels.Length];
            for (int i = 0; i < pixels.Length; i++)
            {
                int argb = pixels[i];
                float alpha = ((argb >> 24) & 0xFF) / 255f;
                float r = ((argb >> 16) & 0xFF) * alpha + 255f * (1f - alpha);
                float g = ((argb >> 8) & 0xFF) * alpha + 255f * (1f - alpha);
                float b = (argb & 0xFF) * alpha + 255f * (1f - alpha);

                gray[i] = (0.299f * r + 0.587f * g + 0.114f * b) * intensity;
            }

            return gray;
        }

        private static Bitmap WritePixels(int[] pixels, int width, int height)
        {
            Bitmap result = new Bitmap(width, height, PixelFormat.Format32bppArgb);

            BitmapData data = result.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            try
            {
                for (int y = 0; y < height; y++)
                    Marshal.Copy(pixels, y * width, new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), width);
            }
            finally
            {
                result.UnlockBits(data);
            }

            return result;
        }

        #endregion "Privates"
    }
}

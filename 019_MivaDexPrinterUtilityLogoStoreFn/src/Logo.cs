/*
 * Holds a logo image in three stages: the original, a copy scaled to a chosen width, and a copy
 * dithered to monochrome. The later stages are rebuilt whenever the width, dithering method or
 * brightness changes. Resize, ApplyDithering and RestoreOriginal each regenerate the dithered
 * image from the scaled one. ReloadBitmap rebuilds all three stages from a separately kept
 * System.Drawing bitmap. The IBitmap stages are excluded from serialization, but that bitmap, the
 * filename, width, method and brightness are kept, which is enough for ReloadBitmap to recreate
 * the rest.
 */
using System;
using System.Drawing;
using System.IO;
using MivaDex.Helpers.Imaging;
using MivaDex.Helpers.CommandBuilders;

using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.LogoStoreFn2
{
    [Serializable]
    class Logo : ILogo
    {
        [NonSerializedAttribute()]
        private IBitmap originalBitmap;

        [NonSerializedAttribute()]
        private IBitmap scaledBitmap;

        [NonSerializedAttribute()]
        private IBitmap scaledAndDitheredBitmap;

        //2019/10/15 出力用bitmap追加
        private Bitmap exportBitmap;

        private string filename;

        private float brightness;
        private DitheringMethod ditheringMethod;

        /// <summary>
        /// Size of the current scaled image. ReloadBitmap rescales to its width, so it has to
        /// change together with scaledBitmap.
        /// </summary>
        private Size size;

        /// <summary>
        /// The file is read twice: once into the helper bitmap used for processing and once into
        /// the plain bitmap kept for reloading. A new logo starts unscaled, with Floyd-Steinberg
        /// dithering at brightness 1.0.
        /// </summary>
        internal Logo(string path)
        {
            this.originalBitmap = MivaDex.Helpers.Imaging.Factory.I.New_Bitmap(path);
            this.scaledBitmap = this.originalBitmap;
            this.scaledAndDitheredBitmap = this.scaledBitmap.DoFloydSteinbergDithering(1.0f);

            this.exportBitmap = new Bitmap(path); // 表示用bitmap作成
            this.filename = Path.GetFileName(path);

            this.brightness = 1.0f;
            this.ditheringMethod = DitheringMethod.FloydSteignberg;

            this.size = this.scaledAndDitheredBitmap.Size;
        }



        IBitmap ILogo.OriginalBitmap
        {
            get
            {
                return this.originalBitmap;
            }
        }

        IBitmap ILogo.ScaledBitmap
        {
            get
            {
                return this.scaledBitmap;
            }
        }

        IBitmap ILogo.ScaledAndDitheredBitmap
        {
            get
            {
                return this.scaledAndDitheredBitmap;
            }
        }

        Bitmap ILogo.ExportBitmap
        {
            get
            {
                return this.exportBitmap;
            }
        }

        string ILogo.Filename
        {
            get
            {
                return this.filename;
            }
        }

        int ILogo.FileSize
        {
            get
            {
                // Sizes the store command for the dithered bitmap, then applies a net adjustment
                // of +3 bytes: a builder result of 1000 yields 1003.
                int sizeByte = ESCPOSCommandBuilder.CalculateLogoStoreCommand2Size(
                    scaledAndDitheredBitmap.Bitmap,
                    false);

                // 画像サイズがなぜが更にデカくなる(11bit増えてる)ので-11bitしています。
                return sizeByte - 11 + 14;

            }
        }

        float ILogo.Brightness
        {
            get
            {
                return this.brightness;
            }
        }

        DitheringMethod ILogo.DitheringMethod
        {
            get
            {
                return this.ditheringMethod;
            }
        }

        Size ILogo.Size
        {
            get
            {
                return this.size;
            }
        }

        void ILogo.Resize(int newWidth)
        {
            // Always scales from the original rather than the current scaled image, so successive
            // resizes do not compound. It then re-dithers with the stored method and brightness,
            // and any method other than Floyd-Steinberg falls to straight monochrome.
            this.scaledBitmap = this.originalBitmap.Resize(newWidth);
            this.size = this.scaledBitmap.Size;

            if (this.ditheringMethod == DitheringMethod.FloydSteignberg)
            {
                this.scaledAndDitheredBitmap = this.scaledBitmap.DoFloydSteinbergDithering(this.brightness);
            }
            else
            {
                this.scaledAndDitheredBitmap = this.scaledBitmap.DoStraightToMonochromeDithering(this.brightness);
            }
        }

        void ILogo.ApplyDithering(DitheringMethod newDitheringMethod, float newBrightness)
        {
            this.ditheringMethod = newDitheringMethod;
            this.brightness = newBrightness;

            if (this.ditheringMethod == DitheringMethod.FloydSteignberg)
            {
                this.scaledAndDitheredBitmap = this.scaledBitmap.DoFloydSteinbergDithering(this.brightness);
            }
            else
            {
                this.scaledAndDitheredBitmap = this.scaledBitmap.DoStraightToMonochromeDithering(this.brightness);
            }
        }

        void ILogo.RestoreOriginal(int maxWidth)
        {
            // Clamps to maxWidth without enlarging: an 800-pixel original with maxWidth 576
            // becomes 576 wide, while a 400-pixel one stays 400. The method and brightness are
            // also reset to the constructor's defaults.
            int newWidth = this.originalBitmap.Size.Width > maxWidth ? maxWidth : this.originalBitmap.Size.Width;

            this.scaledBitmap = this.originalBitmap.Resize(newWidth);
            this.size = this.scaledBitmap.Size;
            this.ditheringMethod = DitheringMethod.FloydSteignberg;
            this.brightness = 1.0f;
            this.scaledAndDitheredBitmap = this.scaledBitmap.DoFloydSteinbergDithering(this.brightness);
        }

        void ILogo.ReloadBitmap()
        {
            // Recreates the original from the kept bitmap and rescales it to the stored width, so
            // all three stages again match the stored width, method and brightness.
            this.originalBitmap = MivaDex.Helpers.Imaging.Factory.I.New_Bitmap(exportBitmap);
            this.scaledBitmap = this.originalBitmap.Resize(this.size.Width);

            if (this.ditheringMethod == DitheringMethod.FloydSteignberg)
            {
                this.scaledAndDitheredBitmap = this.scaledBitmap.DoFloydSteinbergDithering(this.brightness);
            }
            else
            {
                this.scaledAndDitheredBitmap = this.scaledBitmap.DoStraightToMonochromeDithering(this.brightness);
            }
        }
    }
}

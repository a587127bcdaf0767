namespace MivaDex.PrinterUtility.LogoStoreFn
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    /// <summary>
    /// Logo sequence impementation.
    /// </summary>
    internal class LogoSequence : ILogoSequence
    {
        /// <summary>
        /// Ordered logos.
        /// </summary>
        private readonly List<ILogo> logos;
        
        /// <summary>
        /// Initializes a new instance of the LogoSequence class.
        /// </summary>
        public LogoSequence()
        {
            // The list order is the sequence order. The same logo may appear more than once.
            this.logos = new List<ILogo>();
        }

        /// <summary>
        /// Gets the number of logos in the sequence.
        /// </summary>
        int ILogoSequence.Count
        {
            get
            {
                return this.logos.Count;
            }
        }

        /// <summary>
        /// Add a logo to the sequence.
        /// </summary>
        /// <param name="path">The path to the logo's image, including the file extension.</param>
        /// <param name="ditheringPattern">The dithering pattern.</param>
        /// <param name="brightness">The logo brightness.</param>
        /// <param name="size">The logo size to use.</param>
        /// <returns>The added logo.</returns>
        ILogo ILogoSequence.AddLogo(string path, string ditheringPattern, string brightness, string size)
        {
            ILogo logo = Factory.I.New_Logo(path, ditheringPattern, brightness, size);
            this.logos.Add(logo);
            return logo;
        }

        /// <summary>
        /// Add a logo to the sequence.
        /// </summary>
        /// <param name="path">The path to the logo's image, including the file extension.</param>
        /// <returns>The added logo.</returns>
        ILogo ILogoSequence.AddLogo(string path)
        {
            ILogo logo = Factory.I.New_Logo(path);
            this.logos.Add(logo);
            return logo;
        }

        /// <summary>
        /// Delete a logo from the sequence.
        /// </summary>
        /// <param name="logo">The logo to delete.</param>
        void ILogoSequence.DeleteLogo(ILogo logo)
        {
            // Removes only the first entry equal to the logo. A logo that is not in the list
            // throws instead of being ignored.
            if (!this.logos.Remove(logo))
            {
                throw new ArgumentException("The specified logo is not in the sequence.");
            }
        }

        /// <summary>
        /// Delete a logo from the sequence via a zero-based index.
        /// </summary>
        /// <param name="index">Index within the sequence.</param>
        void ILogoSequence.DeleteLogo(int index)
        {
            if ((index < 0) || (index >= this.logos.Count))
            {
                throw new ArgumentOutOfRangeException("index");
            }

            this.logos.RemoveAt(index);
        }

        /// <summary>
        /// Move a logo up in the sequence via a zero-based index.
        /// </summary>
        /// <param name="index">Index within the sequence.</param>
        /// <returns>The moved logo.</returns>
        ILogo ILogoSequence.MoveLogoUp(int index)
        {
            // Index 0 cannot move up, so the valid range is 1 to Count - 1. With fewer than two
            // logos this always throws.
            if ((index <= 0) || (index >= this.logos.Count))
            {
                throw new ArgumentOutOfRangeException("index");
            }

            ILogo logo = this.logos[index];
            this.logos.RemoveAt(index);
            // For example, [A, B, C] with index 2 becomes [A, B] and then [A, C, B].
            this.logos.Insert(index - 1, logo);
            return logo;
        }

        /// <summary>
        /// Move a logo down in the sequence via a zero-based index.
        /// </summary>
        /// <param name="index">Index within the sequence.</param>
        /// <returns>The moved logo.</returns>
        ILogo ILogoSequence.MoveLogoDown(int index)
        {
            // The last index cannot move down, so the valid range is 0 to Count - 2. With fewer
            // than two logos this always throws.
            if ((index < 0) || (index >= this.logos.Count - 1))
            {
                throw new ArgumentOutOfRangeException("index");
            }

            ILogo logo = this.logos[index];
            this.logos.RemoveAt(index);
            // For example, [A, B, C] with index 0 becomes [B, C] and then [B, A, C].
            this.logos.Insert(index + 1, logo);
            return logo;
        }

        /// <summary>
        /// Gets the logos in the sequence.
        /// </summary>
        ILogo[] ILogoSequence.Logos
        {
            get
            {
                // A new array on each call, so reordering it does not change the sequence. The
                // logo objects themselves are shared.
                return this.logos.ToArray();
            }
        }

        /// <summary>
        /// Gets the logo images as bitmaps.
        /// </summary>
        Bitmap[] ILogoSequence.LogoImages
        {
            get
            {
                // In the same order as Logos, so index i here matches index i there and in
                // LogoNames.
                Bitmap[] logoImages = new Bitmap[this.logos.Count];
                for (int i = 0; i < this.logos.Count; ++i)
                {
                    logoImages[i] = this.logos[i].Image;
                }

                return logoImages;
            }
        }

        /// <summary>
        /// Gets the logo names.
        /// </summary>
        string[] ILogoSequence.LogoNames
        {
            get
            {
                string[] logoNames = new string[this.logos.Count];
                for (int i = 0; i < this.logos.Count; ++i)
                {
                    logoNames[i] = this.logos[i].Name;
                }

                return logoNames;
            }
        }
    }
}

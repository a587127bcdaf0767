/*
 * Checks the helper libraries through their factories and static builders. It covers the imaging
 * bitmap's resize and its two dithering modes, and whether the progress display's Show returns
 * after a Close from another thread or from a driver that completes at once. It pins the exact
 * byte arrays of the ESC/POS, Star line and Star page command builders, and round-trips a registry
 * key. Small private bitmap makers supply the image inputs, and ShowReturns bounds each Show with
 * a ten-second join. The registry test writes under the current user and deletes its key in a
 * finally block.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading;
using MivaDex.Helpers.CommandBuilders;
using MivaDex.Helpers.Imaging;
using MivaDex.Helpers.ProgressDisplay;
using MivaDex.Helpers.Registry;
using Microsoft.Win32;
using Xunit;

namespace PrinterUtility.Tests
{
    public class HelpersTests
    {
        /// <summary>
        /// Fills the whole area with a horizontal gradient (angle 0) from black at the left to
        /// white at the right, so each column holds a different grey and dithering has mid-tones to
        /// work on.
        /// </summary>
        private static Bitmap GrayRamp(int width, int height)
        {
            var bitmap = new Bitmap(width, height);
            using (var graphics = Graphics.FromImage(bitmap))
            using (var brush = new LinearGradientBrush(new Rectangle(0, 0, width, height), Color.Black, Color.White, 0f))
                graphics.FillRectangle(brush, 0, 0, width, height);
            return bitmap;
        }

        /// <summary>
        /// Fails unless the width matches and the set of distinct ARGB values is exactly black plus
        /// white; an all-black or all-white result also fails, because both colours must appear.
        /// </summary>
        private static void AssertOnlyBlackAndWhite(IBitmap bitmap, int width)
        {
            Assert.Equal(width, bitmap.Size.Width);
            var colors = new HashSet<int>();
            for (int y = 0; y < bitmap.Size.Height; y++)
                for (int x = 0; x < bitmap.Size.Width; x++)
                    colors.Add(bitmap.Bitmap.GetPixel(x, y).ToArgb());
            // Both sides are sorted because a HashSet has no defined order.
            Assert.Equal(new[] { Color.Black.ToArgb(), Color.White.ToArgb() }.OrderBy(c => c), colors.OrderBy(c => c));
        }

        [Fact]
        public void Dithering_GivesOnlyBlackAndWhite_AtTheWidthAsked()
        {
            // The 120 x 30 ramp enters through the factory singleton; Resize(75) asks only for a
            // width, and the height is not checked.
            IBitmap source = MivaDex.Helpers.Imaging.Factory.I.New_Bitmap(GrayRamp(120, 30));
            IBitmap scaled = source.Resize(75);

            // The modes take different arguments (1.0 and 0.8); each result is checked separately
            // for two colours at the asked width.
            AssertOnlyBlackAndWhite(scaled.DoFloydSteinbergDithering(1.0f), 75);
            AssertOnlyBlackAndWhite(scaled.DoStraightToMonochromeDithering(0.8f), 75);
            // Passes only if Resize left the source at 120 x 30 rather than resizing it in place.
            Assert.Equal(new Size(120, 30), source.Size);
        }

        /// <summary>
        /// Runs Show on its own thread, so that a display that never closes fails the test instead
        /// of hanging it.
        /// </summary>
        private static bool ShowReturns(IProgressDisplay display)
        {
            // A background thread does not keep the test process alive if Show never returns.
            var showing = new Thread(() => display.Show()) { IsBackground = true };
            showing.Start();
            // Join returns false when the thread is still running after ten seconds, which is the
            // test's failure signal.
            return showing.Join(TimeSpan.FromSeconds(10));
        }

        [Fact]
        public void ProgressDisplay_Closes_WhenItsWorkerFinishesBeforeItIsShown()
        {
            IProgressDisplay display = MivaDex.Helpers.ProgressDisplay.Factory.I.New_ProgressDisplay();
            // Close runs to completion on another thread before Show is called, so Show must see
            // that the display was already closed.
            var worker = new Thread(() => display.Close());
            worker.Start();
            worker.Join();
            Assert.True(ShowReturns(display));

            // The worker races the opening dialog, as a printer stand-in that answers at once does:
            // it closes it at a different moment of the opening each time.
            for (int i = 0; i < 40; i++)
            {
                // Spin counts step by 20000, from 0 up to 780000 at i = 39, so the Close lands at
                // varied points while Show is opening.
                int spin = i * 20000;
                IProgressDisplay racing = MivaDex.Helpers.ProgressDisplay.Factory.I.New_ProgressDisplay();
                // The closing thread is not joined; ShowReturns alone decides the outcome.
                new Thread(() => { Thread.SpinWait(spin); racing.Close(); }).Start();
                Assert.True(ShowReturns(racing), "the display stayed open when closed after " + spin + " spins");
            }
        }

        /// <summary>
        /// A driver whose work finishes the moment Function is invoked: it raises the completion
        /// event synchronously, and its value event drops every subscription through empty
        /// accessors.
        /// </summary>
        private class InstantDriver : IProgressDriver
        {
            /// <summary>
            /// The ?. skips the raise when nothing has subscribed yet.
            /// </summary>
            public ProgressHandler Function => () => ProgressCompleateEvent?.Invoke();
            public event ProgressCompleateEventHandler ProgressCompleateEvent;
            public event ProgressEnterValueEventHandler ProgressEnterValueEvent { add { } remove { } }
        }

        [Fact]
        public void ProgressDisplay_WithDriver_Closes_WhenTheDriverCompletesAtOnce()
        {
            IProgressDisplay display = MivaDex.Helpers.ProgressDisplay.Factory.I.New_ProgressDisplay(new InstantDriver(), null);
            Assert.True(ShowReturns(display));
        }

        /// <summary>
        /// One row of eight pixels with only the leftmost black; both logo store expectations below
        /// are built from this image with key code "A1".
        /// </summary>
        private static Bitmap LogoOf8x1()
        {
            var bitmap = new Bitmap(8, 1);
            for (int x = 0; x < 8; x++)
                bitmap.SetPixel(x, 0, x == 0 ? Color.Black : Color.White);
            return bitmap;
        }

        [Fact]
        public void ESCPOSCommandBuilder_GivesTheBytesCallersSend()
        {
            // Pins each cut type's exact bytes; FeedCut and SemiCutWithFeed give four bytes each,
            // Partial gives three.
            Assert.Equal(new byte[] { 0x1d, 0x56, 65, 0 }, ESCPOSCommandBuilder.BuildCutCommand(ESCPOSCommandBuilder.CutType.FeedCut));
            Assert.Equal(new byte[] { 0x1d, 0x56, 1 }, ESCPOSCommandBuilder.BuildCutCommand(ESCPOSCommandBuilder.CutType.Partial));
            Assert.Equal(new byte[] { 0x1d, 0x56, 66, 0 }, ESCPOSCommandBuilder.BuildCutCommand(ESCPOSCommandBuilder.CutType.SemiCutWithFeed));
            Assert.Equal(new byte[] { 0x1c, 0x70, 3, 0x30 }, ESCPOSCommandBuilder.BuildLogoPrintCommand(3));
            Assert.Equal(
                new byte[] { 0x1d, 0x38, 0x4c, 12, 0, 0, 0, 0x30, 0x43, 0x30, (byte)'A', (byte)'1', 0x01, 8, 0, 1, 0, 0x31, 0x80 },
                ESCPOSCommandBuilder.BuildLogoStoreCommand2(LogoOf8x1(), "A1".ToCharArray(), ESCPOSCommandBuilder.ColorType.Mono));
        }

        [Fact]
        public void StarCommandBuilder_GivesTheBytesCallersSend()
        {
            Assert.Equal(new byte[] { 0x1b, 0x64, 0x32 }, StarCommandBuilder.BuildCutCommand(StarCommandBuilder.CutType.CutFeed));
            Assert.Equal(new byte[] { 0x1b, 0x64, 0x31 }, StarCommandBuilder.BuildCutCommand(StarCommandBuilder.CutType.Partial));
            Assert.Equal(new byte[] { 0x1b, 0x64, 0x33 }, StarCommandBuilder.BuildCutCommand(StarCommandBuilder.CutType.SemiCutWithFeed));
            Assert.Equal(new byte[] { 0x1b, 0x1c, (byte)'p', 2, 0x30 }, StarCommandBuilder.BuildLogoPrintCommand(2));
            // Projection joins the arrays in order, and the empty middle array adds nothing,
            // giving {1, 2, 3}.
            Assert.Equal(new byte[] { 1, 2, 3 }, StarCommandBuilder.Projection(new List<byte[]> { new byte[] { 1 }, new byte[0], new byte[] { 2, 3 } }));
            // The same bytes as the ESC/POS store expectation above apart from the leading 0x1b,
            // so the Star store command is that command with one byte in front.
            Assert.Equal(
                new byte[] { 0x1b, 0x1d, 0x38, 0x4c, 12, 0, 0, 0, 0x30, 0x43, 0x30, (byte)'A', (byte)'1', 0x01, 8, 0, 1, 0, 0x31, 0x80 },
                StarCommandBuilder.BuildLogoStoreCommand2(LogoOf8x1(), "A1".ToCharArray(), StarCommandBuilder.ColorType.Mono));
        }

        [Fact]
        public void StarPageCommandBuilder_GivesTheBytesCallersSend()
        {
            // Each page-mode block starts with enter and ends with exit; the expectations are
            // built from these two so that each block's framing stays visible.
            byte[] enter = { 0x1b, 0x43, 0x0a, 0x00 };
            byte[] exit = { 0x1b, 0x49, 0x0a, 0x00 };

            Assert.Equal(
                enter.Concat(new byte[] { 0x1b, 0x44, 0x30, 0x30, 0x30, 0x31, 0x0a, 0x00, 0x1b, 0x42, 0x0a, 0x00 }).Concat(exit),
                StarPageCommandBuilder.BuildCutCommand(StarPageCommandBuilder.CutType.CutFeed));
            // Logo print with 7 and 16 must give two enter…exit blocks back to back, the first
            // with three commands inside and the second with two.
            Assert.Equal(
                enter.Concat(new byte[] { 0x1b, 0x44, 0x30, 0x30, 0x32, 0x30, 0x0a, 0x00 })
                     .Concat(new byte[] { 0x1b, 0x4b, 0x3a, 0x30, 0x30, 0x30, 0x30, 0x2c, 0x30, 0x30, 0x30, 0x30, 0x2c, 0x30, 0x30, 0x37, 0x0a, 0x00 })
                     .Concat(new byte[] { 0x1b, 0x42, 0x40, 0x0a, 0x00 }).Concat(exit)
                     .Concat(enter).Concat(new byte[] { 0x1b, 0x44, 0x30, 0x30, 0x38, 0x30, 0x0a, 0x00 })
                     .Concat(new byte[] { 0x1b, 0x42, 0x40, 0x0a, 0x00 }).Concat(exit),
                StarPageCommandBuilder.BuildLogoPrintCommand(7, 16));
        }

        [Fact]
        public void StarPageCommandBuilder_ImageTallerThanThePage_SendsThePageHeightOfRows()
        {
            // Three rows of eight with only the top-left pixel black; with 2 as the page height
            // the builder must produce the one framed block shown.
            var image = new Bitmap(8, 3);
            for (int y = 0; y < 3; y++)
                for (int x = 0; x < 8; x++)
                    image.SetPixel(x, y, x == 0 && y == 0 ? Color.Black : Color.White);

            Assert.Equal(
                new byte[] { 0x1b, 0x43, 0x0a, 0x00, 0x1b, 0x44, 0x30, 0x30, 0x31, 0x30, 0x0a, 0x00 }
                    .Concat(new byte[] { 0x1b, 0x51, 0x3b, 0x30, 0x30, 0x30, 0x30, 0x2c, 0x30, 0x30, 0x30, 0x30, 0x2c, 0x30, 0x30, 0x30, 0x32, 0x2c, 0x30, 0x30, 0x31, 0x2c })
                    .Concat(new byte[] { 0x80, 0x00, 0x0a, 0x00 })
                    .Concat(new byte[] { 0x1b, 0x42, 0x0a, 0x00, 0x1b, 0x49, 0x0a, 0x00 }),
                StarPageCommandBuilder.BuildThermalPageModeImagePrintCommand(image, 2));
        }

        [Fact]
        public void RegistryPlumber_RoundTripsAKeyAndValue()
        {
            const string path = @"Software\PrinterUtilityTests\Helpers";
            IRegistryPlumber plumber = MivaDex.Helpers.Registry.Factory.I.New_RegistryPlumber();
            RegistryKey root = Registry.CurrentUser;

            // The key is created before the try, so the finally always has a key to delete.
            plumber.CreateKey(root, path);
            try
            {
                plumber.WriteKeyValue(root, path, "Device", "TSP100", RegistryValueKind.String);

                Assert.True(plumber.DoesKeyExist(root, path));
                Assert.Equal("TSP100", plumber.ReadKeyValue(root, path, "Device", RegistryValueKind.String));
                // ReadKeyValues returns the key's values by name, so the written value is found
                // under "Device".
                Assert.Equal("TSP100", plumber.ReadKeyValues(root, path, RegistryValueKind.String)["Device"]);
                // Key names compare without case, as on Windows; Mono's registry keeps them in lower case.
                Assert.Contains(plumber.GetSubKeyNames(root, @"Software\PrinterUtilityTests"), name => string.Equals(name, "Helpers", StringComparison.OrdinalIgnoreCase));
            }
            finally
            {
                // Deleting in finally stops a failed assertion from leaving the test key behind
                // for the next run.
                plumber.DeleteKey(root, path);
            }
            // Checked after the finally, so it confirms that DeleteKey removed the key.
            Assert.False(plumber.DoesKeyExist(root, path));
        }
    }
}

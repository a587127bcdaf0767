using System.Drawing;
using MivaDex.ZaldaNo;

abstract partial class CommandBuilderBase : ICommandBuilder
{
    #region Property

    /// <summary>
    /// Returns a fresh array on each read, so writing to the result does not change the buffer.
    /// </summary>
    public byte[] Commands => CommandBytes.ToArray();

    #endregion

    // clear commands buffer
    public void Clear()
    {
        // Only drops the bytes already built. Later appends start again from an empty buffer.
        CommandBytes.Clear();
    }

    #region Append Method

    // append byte to commands buffer
    public void AppendRaw(byte data)
    {
        ByteAppender.AppendByte(CommandBytes, data);
    }

    // append byte array to commands buffer
    public void AppendRaw(byte[] data)
    {
        ByteAppender.AppendBytes(CommandBytes, data);
    }

    // append line to commands buffer
    public void AppendLineFeed(byte[] data)
    {
        // The data comes before the feed, so the feed ends the line that holds this data.
        Append(data);
        AppendLineFeed();
    }

    // append line to commands buffer
    public void AppendLineFeed(byte[] data, int line)
    {
        Append(data);
        AppendLineFeed(line);
    }

    // append unit feed to commands buffer
    public void AppendUnitFeed(byte[] data, int unit)
    {
        Append(data);

        AppendUnitFeed(unit);
    }

    // append emphasis toggle mode to commands buffer
    public void AppendEmphasis(byte[] data)
    {
        // The style is switched off right after the data, so it does not carry into later appends.
        AppendEmphasis(true);
        Append(data);

        AppendEmphasis(false);
    }

    // append invert toggle mode to commands buffer
    public void AppendInvert(byte[] data)
    {
        AppendInvert(true);
        Append(data);

        AppendInvert(false);
    }

    // append changes the multiple print mode for character
    // to commands buffer
    public void AppendMultiple(byte[] data, int width, int height)
    {
        AppendMultiple(width, height);
        Append(data);

        // Goes back to the 1x1 scale afterwards, not to the scale that was set before the call.
        AppendMultiple(1, 1);
    }

    // append changes height of the multiple print mode for character
    // to commands buffer
    public void AppendMultipleHeight(int height)
    {
        AppendMultiple(1, height);
    }

    // append changes height of the multiple print mode for character
    // to commands buffer
    public void AppendMultipleHeight(byte[] data, int height)
    {
        AppendMultipleHeight(height);
        Append(data);

        // Sets the width to 1 as well as the height, because AppendMultipleHeight always passes
        // width 1.
        AppendMultipleHeight(1);
    }

    // append changes width of the multiple print mode for character
    // to commands buffer
    public void AppendMultipleWidth(int width)
    {
        AppendMultiple(width, 1);
    }

    // append changes width of the multiple print mode for character
    // to commands buffer
    public void AppendMultipleWidth(byte[] data, int width)
    {
        AppendMultipleWidth(width);
        Append(data);

        // Sets the height to 1 as well as the width, so any height chosen earlier is lost.
        AppendMultipleWidth(1);
    }

    // append underline toggle mode
    // to commands buffer
    public void AppendUnderLine(byte[] data)
    {
        AppendUnderLine(true);
        Append(data);

        AppendUnderLine(false);
    }

    // append changes absolute print position
    // to commands buffer
    public void AppendAbsolutePosition(byte[] data, int position)
    {
        // The position is not reset afterwards. Only these bytes are placed there by this call.
        AppendAbsolutePosition(position);
        Append(data);
    }

    // append sets the position for character string printing by
    // moving the print position based on the specing from the left
    // margin position
    public void AppendAlignment(byte[] data, AlignmentPosition position)
    {
        AppendAlignment(position);
        Append(data);

        // Goes back to Left, not to the earlier alignment, so a centered block needs this call
        // once for each item.
        AppendAlignment(AlignmentPosition.Left);
    }

    // append turn on peripheral devices
    // to commands buffer
    public void AppendPeripheral(PeripheralChannel channel)
    {
        // Uses a default time of 200, in the same units as the time argument of the main overload.
        AppendPeripheral(channel, 200);
    }

    // append plays sound
    // to commands buffer
    public void AppendSound(SoundChannel channel, int repeat)
    {
        // Uses drive and delay times of 200 each.
        AppendSound(channel, repeat, 200, 200);
    }

    // append plays sound
    // to commands buffer
    public void AppendSound(SoundChannel channel)
    {
        // Plays the sound once.
        AppendSound(channel, 1);
    }

    // append prints the barcode data that is specified using various barcodes
    // to commands buffer
    public void AppendBarcodeWithAlignment(byte[] data, BarcodeSymbology symbology, BarcodeWidth width, int height, bool hri, AlignmentPosition position)
    {
        AppendAlignment(position);

        AppendBarcode(data, symbology, width, height, hri);

        // Every aligned barcode, PDF417, QR code and bitmap ends back at Left alignment.
        AppendAlignment(AlignmentPosition.Left);
    }

    // append prints the two-dimensional barcode (PDF417) data
    // to commands buffer
    public void AppendPdf417WithAlignment(byte[] data, int line, int column, Pdf417Level level, int module, int aspect, AlignmentPosition position)
    {
        AppendAlignment(position);

        AppendPdf417(data, line, column, level, module, aspect);

        AppendAlignment(AlignmentPosition.Left);
    }

    // append specifies the model, level and size of the QRCode symbol
    // to commands buffer
    public void AppendQrCodeWithAlignment(byte[] data, QrCodeModel model, QrCodeLevel level, int cell, AlignmentPosition position)
    {
        AppendAlignment(position);

        AppendQrCode(data, model, level, cell);

        AppendAlignment(AlignmentPosition.Left);
    }

    // append converts the print data of the image into raster data
    // to commands buffer
    public void AppendBitmap(Bitmap bitmap, bool diffusion, int width, bool bothScale, BitmapConverterRotation rotation)
    {
        var rasterBitmap = new RasterBitmap(bitmap, diffusion, width, bothScale, rotation);

        // Position 0 is not absolute, and the last true flag asks the implementation to reset
        // alignment.
        AppendBitmap(rasterBitmap, 0, false, true);
    }

    // append converts the print data of the image into raster data
    // to commands buffer
    public void AppendBitmap(Bitmap bitmap, bool diffusion, BitmapConverterRotation rotation)
    {
        // A width of -1 is passed on to RasterBitmap with both-scale set to true. Its meaning is
        // set in RasterBitmap.
        AppendBitmap(bitmap, diffusion, -1, true, rotation);
    }

    // append converts the print data of the image into raster data
    // to commands buffer
    public void AppendBitmap(Bitmap bitmap, bool diffusion, int width, bool bothScale)
    {
        AppendBitmap(bitmap, diffusion, width, bothScale, BitmapConverterRotation.Normal);
    }

    // append converts the print data of the image into raster data
    // to commands buffer
    public void AppendBitmap(Bitmap bitmap, bool diffusion)
    {
        AppendBitmap(bitmap, diffusion, -1, true, BitmapConverterRotation.Normal);
    }

    // append converts the print data of the image into raster data
    // to commands buffer
    public void AppendBitmapWithAbsolutePosition(Bitmap bitmap, bool diffusion, int width, bool bothScale, BitmapConverterRotation rotation, int position)
    {
        var rasterBitmap = new RasterBitmap(bitmap, diffusion, width, bothScale, rotation);

        // This is absolute placement at the given position, and alignment is still reset.
        AppendBitmap(rasterBitmap, position, true, true);
    }

    // append converts the print data of the image into raster data
    // to commands buffer
    public void AppendBitmapWithAbsolutePosition(Bitmap bitmap, bool diffusion, BitmapConverterRotation rotation, int position)
    {
        AppendBitmapWithAbsolutePosition(bitmap, diffusion, -1, true, rotation, position);
    }

    // append converts the print data of the image into raster data
    // to commands buffer
    public void AppendBitmapWithAbsolutePosition(Bitmap bitmap, bool diffusion, int width, bool bothScale, int position)
    {
        AppendBitmapWithAbsolutePosition(bitmap, diffusion, width, bothScale, BitmapConverterRotation.Normal, position);
    }

    // append converts the print data of the image into raster data
    // to commands buffer
    public void AppendBitmapWithAbsolutePosition(Bitmap bitmap, bool diffusion, int position)
    {
        AppendBitmapWithAbsolutePosition(bitmap, diffusion, -1, true, BitmapConverterRotation.Normal, position);
    }

    // append converts the print data of the image into raster data
    // to commands buffer
    public void AppendBitmapWithAlignment(Bitmap bitmap, bool diffusion, int width, bool bothScale, BitmapConverterRotation rotation, AlignmentPosition position)
    {
        var rasterBitmap = new RasterBitmap(bitmap, diffusion, width, bothScale, rotation);

        // The raster data is built before any command bytes are written, so a failed conversion
        // leaves the buffer unchanged.
        AppendAlignment(position);

        // The resetAlignment flag is false here because the next line already resets alignment to
        // Left.
        AppendBitmap(rasterBitmap, 0, false, false);

        AppendAlignment(AlignmentPosition.Left);
    }

    // append converts the print data of the image into raster data
    // to commands buffer
    public void AppendBitmapWithAlignment(Bitmap bitmap, bool diffusion, BitmapConverterRotation rotation, AlignmentPosition position)
    {
        AppendBitmapWithAlignment(bitmap, diffusion, -1, true, rotation, position);
    }

    // append converts the print data of the image into raster data
    // to commands buffer
    public void AppendBitmapWithAlignment(Bitmap bitmap, bool diffusion, int width, bool bothScale, AlignmentPosition position)
    {
        AppendBitmapWithAlignment(bitmap, diffusion, width, bothScale, BitmapConverterRotation.Normal, position);
    }

    // append converts the print data of the image into raster data
    // to commands buffer
    public void AppendBitmapWithAlignment(Bitmap bitmap, bool diffusion, AlignmentPosition position)
    {
        AppendBitmapWithAlignment(bitmap, diffusion, -1, true, BitmapConverterRotation.Normal, position);
    }

    #endregion
}

/*
 * Gathers display command bytes in one list. Each Append method turns its arguments into a fixed
 * byte sequence and adds it to the end, so the bytes follow call order. Enum-based methods map
 * values through switch tables, with a fallback byte for unlisted values. AppendBitmap packs a 160
 * by 40 image into column bytes, and the user-defined character methods pad patterns to a fixed
 * size. Commands returns the raw bytes, and PassThroughCommands puts a marker and a two-byte
 * length in front of them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using MivaDex.ZaldaNo;

class DisplayCommandBuilder : IDisplayCommandBuilder
{
    /// <summary>
    /// Image size that AppendBitmap packs. A source of any other size is resized to 160 by 40
    /// first.
    /// </summary>
    private static readonly int CharacterWidth = 160;
    private static readonly int CharacterHeight = 40;

    /// <summary>
    /// Bytes per image column: 40 rows / 8 bits = 5, so one image takes 160 × 5 = 800 bytes.
    /// </summary>
    private static readonly int CharacterBinaryWidth = CharacterHeight / 8;

    /// <summary>
    /// Only store of appended bytes. Every Append method adds to its end, and no method here
    /// removes or reorders bytes.
    /// </summary>
    private List<byte> _displayCommandsByte;

    public DisplayCommandBuilder()
    {
        _displayCommandsByte = new List<byte>();
    }

    /// <summary>
    /// Each read returns a new copy of the list, so changing the returned array leaves the builder
    /// unchanged.
    /// </summary>
    public byte[] Commands
    {
        get
        {
            return _displayCommandsByte.ToArray();
        }
    }

    /// <summary>
    /// Puts a six-byte header in front of the collected bytes: four marker bytes, then the body
    /// length split into two bytes. The builder's own list is left as it was.
    /// </summary>
    public byte[] PassThroughCommands
    {
        get
        {
            List<byte> lCommandsByte = new List<byte>();

            int len = Commands.Length;

            // Low byte first: a 300-byte body gives lsb 300 % 256 = 44 and msb 300 / 256 = 1. The
            // byte cast keeps only the low eight bits of msb, so a length above 65535 cannot be
            // carried in full.
            byte lsb = (byte)(len % 256);
            byte msb = (byte)(len / 256);

            lCommandsByte.AddRange(new byte[]{
                ControlByteTable.Value27,
                ControlByteTable.Value29,
                0x42,
                0x40,
                lsb,
                msb });

            // The body is the same content that len was taken from, so the header length matches
            // the bytes that follow.
            lCommandsByte.AddRange(Commands);

            return lCommandsByte.ToArray();
        }
    }

    public void Append(byte aData)
    {
        _displayCommandsByte.Add(aData);
    }

    public void Append(byte[] aBuffer)
    {
        _displayCommandsByte.AddRange(aBuffer);
    }

    /// <summary>
    /// This and the next three methods each append one fixed control byte and take no arguments.
    /// </summary>
    public void AppendBackSpace()
    {
        Append((byte)0x08);
    }

    public void AppendHorizontalTab()
    {
        Append((byte)0x09);
    }

    public void AppendLineFeed()
    {
        Append((byte)0x0A);
    }

    public void AppendCarriageReturn()
    {
        Append((byte)0x0D);
    }

    /// <summary>
    /// Appends a two-byte command and then 800 bytes of image data. If the source is not 160 by 40,
    /// a resized copy is packed instead.
    /// </summary>
    public void AppendBitmap(Bitmap aSource, bool isDoubleThin)
    {
        byte[] lCommand = new byte[] { 0x1B, 0x20 };
        // Sized for 160 columns of 5 bytes. The loops below write every index before the buffer is
        // appended.
        byte[] lBuffer = new byte[CharacterWidth * CharacterBinaryWidth];

        Bitmap lSource;
        if (aSource.Width != CharacterWidth || aSource.Height != CharacterHeight)
        {
            lSource = RasterBitmap.Resize(aSource, CharacterWidth, CharacterHeight);
        }
        else
        {
            lSource = aSource;
        }

        // isDoubleThin and the width 160 are passed on to RasterBitmap. The other arguments are
        // fixed here.
        RasterBitmap lBitmap = new RasterBitmap(lSource, isDoubleThin, CharacterWidth, false, BitmapConverterRotation.Normal);

        // The outer index runs over the 160 columns and the inner one over the five bytes of a
        // column, so the output is column by column.
        for (int vertical = 0; vertical < CharacterWidth; vertical++)
        {
            for (int horizontal = 0; horizontal < CharacterBinaryWidth; horizontal++)
            {
                byte top = 0x00;

                // Packs eight rows with the first one in the highest bit: row horizontal*8 ends in
                // bit 7 and row horizontal*8+7 in bit 0, because top is shifted left before each
                // new bit.
                for (int raster = 0; raster < 8; raster++)
                {
                    top <<= 1;

                    // A bit is set when Pixel returns false, so the bytes hold the inverse of what
                    // Pixel reports.
                    if (!lBitmap.Pixel(vertical, (horizontal * 8) + raster))
                    {
                        top |= 0x01;
                    }
                }

                // Column-major index: column 2, byte 3 goes to 2 * 5 + 3 = 13.
                lBuffer[vertical * CharacterBinaryWidth + horizontal] = top;
            }
        }

        // The command bytes must come before the data so the 800 bytes follow their header in the
        // stream.
        Append(lCommand);
        Append(lBuffer);
    }

    public void AppendInternational(DisplayInternationalType aInternationalType)
    {
        // Values run 0x00 to 0x0D in the order of the cases. Any enum value not listed falls to
        // default and sends 0x00, the same byte as USA.
        byte lInternationalType = 0x00;

        switch (aInternationalType)
        {
            case DisplayInternationalType.USA:
                lInternationalType = 0x00;
                break;
            case DisplayInternationalType.France:
                lInternationalType = 0x01;
                break;
            case DisplayInternationalType.Germany:
                lInternationalType = 0x02;
                break;
            case DisplayInternationalType.UK:
                lInternationalType = 0x03;
                break;
            case DisplayInternationalType.Denmark:
                lInternationalType = 0x04;
                break;
            case DisplayInternationalType.Sweden:
                lInternationalType = 0x05;
                break;
            case DisplayInternationalType.Italy:
                lInternationalType = 0x06;
                break;
            case DisplayInternationalType.Spain:
                lInternationalType = 0x07;
                break;
            case DisplayInternationalType.Japan:
                lInternationalType = 0x08;
                break;
            case DisplayInternationalType.Norway:
                lInternationalType = 0x09;
                break;
            case DisplayInternationalType.Denmark2:
                lInternationalType = 0x0A;
                break;
            case DisplayInternationalType.Spain2:
                lInternationalType = 0x0B;
                break;
            case DisplayInternationalType.LatinAmerica:
                lInternationalType = 0x0C;
                break;
            case DisplayInternationalType.Korea:
                lInternationalType = 0x0D;
                break;
            default:
                lInternationalType = 0x00;
                break;
        }

        // Three bytes: two fixed bytes, then the selected value.
        Append(
            new byte[] {
                        0x1B,
                        0x52,
                        lInternationalType });
    }

    public void AppendCodePage(DisplayCodePageType aCodePage)
    {
        // Codes run 0x30 to 0x3D in case order. An unlisted value sends 0x30, the same as CP437.
        byte lCodePage = 0x30;

        switch (aCodePage)
        {
            case DisplayCodePageType.CP437:
                lCodePage = 0x30;
                break;
            case DisplayCodePageType.Katakana:
                lCodePage = 0x31;
                break;
            case DisplayCodePageType.CP850:
                lCodePage = 0x32;
                break;
            case DisplayCodePageType.CP860:
                lCodePage = 0x33;
                break;
            case DisplayCodePageType.CP863:
                lCodePage = 0x34;
                break;
            case DisplayCodePageType.CP865:
                lCodePage = 0x35;
                break;
            case DisplayCodePageType.CP1252:
                lCodePage = 0x36;
                break;
            case DisplayCodePageType.CP866:
                lCodePage = 0x37;
                break;
            case DisplayCodePageType.CP852:
                lCodePage = 0x38;
                break;
            case DisplayCodePageType.CP858:
                lCodePage = 0x39;
                break;
            case DisplayCodePageType.Japanese:
                lCodePage = 0x3A;
                break;
            case DisplayCodePageType.SimplifiedChinese:
                lCodePage = 0x3B;
                break;
            case DisplayCodePageType.TraditionalChinese:
                lCodePage = 0x3C;
                break;
            case DisplayCodePageType.Hangul:
                lCodePage = 0x3D;
                break;
            default:
                lCodePage = 0x30;
                break;
        }

        // Uses the same two leading bytes as AppendInternational, so only the third byte tells the
        // two commands apart.
        Append(
            new byte[] {
                        0x1B,
                        0x52,
                        lCodePage });
    }

    public void AppendDeleteToEndOfLine()
    {
        // Fixed four-byte sequence with no parameters. AppendClearScreen and AppendHomePosition
        // follow the same pattern with different bytes.
        Append(
            new byte[] {
                        0x1B,
                        0x5B,
                        0x30,
                        0x4B });
    }

    public void AppendClearScreen()
    {
        Append(
            new byte[] {
                        0x1B,
                        0x5B,
                        0x32,
                        0x4A });
    }

    public void AppendHomePosition()
    {
        Append(
            new byte[] {
                        0x1B,
                        0x5B,
                        0x48,
                        0x27 });
    }

    public void AppendTurnOn(bool isOn)
    {
        // The flag goes in as a raw 0x01 or 0x00 byte between fixed bytes, not as a text digit.
        byte lIsOn = (isOn) ? (byte)0x01 : (byte)0x00;

        Append(
            new byte[] {
                        0x1B,
                        0x5B,
                        lIsOn,
                        0x50 });
    }

    /// <summary>
    /// Column is limited to 1–20 and row to 1–2. A value out of range resets only that coordinate
    /// to 1, so (25, 2) becomes column 1, row 2.
    /// </summary>
    public void AppendSpecifiedPosition(int aHorizontal, int aVertical)
    {
        if (aHorizontal < 1 || aHorizontal > 20)
        {
            aHorizontal = 1;
        }

        if (aVertical < 1 || aVertical > 2)
        {
            aVertical = 1;
        }

        // Row is written before column, both as raw byte values: (5, 2) gives 0x02, 0x3B, 0x05.
        Append(
            new byte[] {
                        0x1B,
                        0x5B,
                        (byte)aVertical,
                        0x3B,
                        (byte)aHorizontal,
                        0x48 });
    }

    public void AppendCursorMode(DisplayCursorMode aCursorMode)
    {
        // Off, Blink and On map to 0x00, 0x01 and 0x02. Any other value sends 0x00, the same as
        // Off.
        byte lCursorMode = 0x00;

        switch (aCursorMode)
        {
            case DisplayCursorMode.Off:
                lCursorMode = 0x00;
                break;
            case DisplayCursorMode.Blink:
                lCursorMode = 0x01;
                break;
            case DisplayCursorMode.On:
                lCursorMode = 0x02;
                break;
            default:
                lCursorMode = 0x00;
                break;
        }

        Append(
            new byte[] {
                        0x1B,
                        0x5C,
                        0x3F,
                        0x4C,
                        0x43,
                        lCursorMode });
    }

    public void AppendContrastMode(DisplayContrastMode aContrastMode)
    {
        // Minus3 to Plus3 map in order to 0x00 to 0x06, with Default at 0x03. An unlisted value
        // also sends 0x03.
        byte lContrastMode = 0x00;

        switch (aContrastMode)
        {
            case DisplayContrastMode.Minus3:
                lContrastMode = 0x00;
                break;
            case DisplayContrastMode.Minus2:
                lContrastMode = 0x01;
                break;
            case DisplayContrastMode.Minus1:
                lContrastMode = 0x02;
                break;
            case DisplayContrastMode.Default:
                lContrastMode = 0x03;
                break;
            case DisplayContrastMode.Plus1:
                lContrastMode = 0x04;
                break;
            case DisplayContrastMode.Plus2:
                lContrastMode = 0x05;
                break;
            case DisplayContrastMode.Plus3:
                lContrastMode = 0x06;
                break;
            default:
                lContrastMode = 0x03;
                break;
        }

        // Seven bytes: five fixed bytes, the level, then a fixed 0x03 whatever level was chosen.
        Append(
            new byte[] {
                        0x1B,
                        0x5C,
                        0x3F,
                        0x4C,
                        0x44,
                        lContrastMode,
                        0x03 });
    }

    /// <summary>
    /// Appends an eleven-byte header and then exactly 16 pattern bytes, so the total length is
    /// always 27.
    /// </summary>
    public void AppendUserDefinedCharacter(int aHorizontal, int aVertical, byte[] aBinary)
    {
        // Both coordinates are cast to byte without range checks, so only their low eight bits are
        // sent: 260 becomes 4.
        byte[] lFirstCommand = new byte[]{
                            0x1B,
                            0x5C,
                            0x3F,
                            0x4C,
                            0x57,
                            0x01,
                            0x3B,
                            (byte)aHorizontal,
                            0x3B,
                            (byte)aVertical,
                            0x3B };

        // The pattern is always 16 bytes. Longer input is cut to its first 16 bytes, shorter input
        // is padded with zeros, and null leaves all zeros.
        byte[] lSecondCommand = new byte[16];

        if (aBinary != null)
        {
            if (lSecondCommand.Length <= aBinary.Length)
            {
                Array.Copy(aBinary, 0, lSecondCommand, 0, lSecondCommand.Length);
            }
            else
            {
                Array.Copy(aBinary, 0, lSecondCommand, 0, aBinary.Length);
            }
        }

        Append(lFirstCommand);
        Append(lSecondCommand);
    }

    /// <summary>
    /// Same layout as AppendUserDefinedCharacter, but the header selector byte is 0x02, the
    /// vertical value takes two bytes and the pattern is 32 bytes.
    /// </summary>
    public void AppendUserDefinedDbcsCharacter(int aHorizontal, int aVertical, byte[] aBinary)
    {
        // aVertical is written high byte first: 300 becomes 0x01, 0x2C. aHorizontal still takes
        // one byte.
        byte[] lFirstCommand = new byte[]{
                            0x1B,
                            0x5C,
                            0x3F,
                            0x4C,
                            0x57,
                            0x02,
                            0x3B,
                            (byte)aHorizontal,
                            0x3B,
                            (byte)(aVertical / 256),
                            (byte)(aVertical % 256),
                            0x3B };

        // Padding works as in the single-byte version: input is cut to 32 bytes or padded with
        // zeros, and null gives all zeros.
        byte[] lSecondCommand = new byte[32];

        if (aBinary != null)
        {
            if (lSecondCommand.Length <= aBinary.Length)
            {
                Array.Copy(aBinary, 0, lSecondCommand, 0, lSecondCommand.Length);
            }
            else
            {
                Array.Copy(aBinary, 0, lSecondCommand, 0, aBinary.Length);
            }
        }

        Append(lFirstCommand);
        Append(lSecondCommand);
    }
}

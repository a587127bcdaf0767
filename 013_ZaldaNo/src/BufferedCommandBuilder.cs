/*
 * Collects command bytes in call order, from single bytes, arrays or a fixed four-byte status
 * request, and returns them as an array through Bytes.
 */
using System.Collections.Generic;

class BufferedCommandBuilder : CommandBuilderBase2
{
    private List<byte> _commandsByte;

    public BufferedCommandBuilder()
    {
        _commandsByte = new List<byte>();
    }

    /// <summary>
    /// ToArray gives a new copy on each read, so later appends leave arrays already returned
    /// unchanged.
    /// </summary>
    public byte[] Bytes
    {
        get
        {
            return _commandsByte.ToArray();
        }
    }

    public void Append(byte aData)
    {
        _commandsByte.Add(aData);
    }

    public void Append(byte[] aBuffer)
    {
        _commandsByte.AddRange(aBuffer);
    }

    public void AppendStatusRequest()
    {
        Append(new byte[] {
            ControlByteTable.Value27,
            ControlByteTable.Value29,
            0x42,
            0x33 });
    }
}

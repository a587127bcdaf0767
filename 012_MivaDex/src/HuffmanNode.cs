/// <summary>
/// Binary decoding tree node: a leaf holds Symbol, and other nodes branch through Left and Right.
/// </summary>
internal sealed class HuffmanNode
{
    internal bool IsLeaf;
    internal ushort Symbol;
    internal HuffmanNode Left;
    internal HuffmanNode Right;
}

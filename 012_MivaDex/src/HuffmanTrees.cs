/// <summary>
/// Holds the literal tree and distance tree roots used to decode a block.
/// </summary>
internal sealed class HuffmanTrees
{
    internal HuffmanNode LiteralTree;
    internal HuffmanNode DistanceTree;
}

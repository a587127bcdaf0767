/// <summary>
/// Pairs an Offset with a Length; the decoder sets only Length, once per symbol.
/// </summary>
internal struct TableEntry
{
    public int Offset;
    public int Length;
}

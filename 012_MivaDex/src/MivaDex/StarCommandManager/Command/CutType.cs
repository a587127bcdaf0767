namespace MivaDex.StarCommandManager.Command
{
    /// <summary>
    /// Cut mode byte. 48 to 51 are ASCII '0' to '3' and 116 is ASCII 't'. The Direct variants move
    /// and cut without printing.
    /// </summary>
    public enum CutType : byte
    {
        FullDirect = 48,     // Full paper cut after moving to the paging position, without printing
        PartialDirect = 49, // Partial paper cut after moving to the paging position, without printing
        Full = 50,           // Full paper cut after printing and moving to the paging position
        Partial = 51,        // Partial paper cut after printing and moving to the paging position
        Tearbar = 116        // Tear paper via the paging position
    }
}

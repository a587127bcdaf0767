namespace MivaDex.Helpers.Extensions
{
    /// <summary>
    /// Callers import this namespace, but use nothing from it; this class only makes the namespace
    /// exist in the assembly.
    /// </summary>
    internal static class Extensions
    {
    }
}

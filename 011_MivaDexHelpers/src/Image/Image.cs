namespace MivaDex.Helpers.Image
{
    /// <summary>
    /// Callers import this namespace, but use nothing from it (the image helpers are in Imaging);
    /// this class only makes the namespace exist in the assembly.
    /// </summary>
    internal static class Image
    {
    }
}

namespace MivaDex.Helpers.Printing
{
    public interface IFactory
    {
        /// <summary>
        /// Creates a toolbox over the local Windows print spooler.
        /// </summary>
        IWindowsPrintingToolbox New_WindowsPrintingToolbox();
    }
}

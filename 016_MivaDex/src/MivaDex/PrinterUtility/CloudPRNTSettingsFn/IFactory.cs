namespace MivaDex.PrinterUtility.CloudPRNTSettingsFn
{
    /// <summary>
    /// Interface that generates the interface.
    /// </summary>
    public interface IFactory
    {
        /// <summary>
        /// When changing login password, go to the login password input screen.
        /// </summary>
        /// <returns>IInputBoxProvider</returns>
        IInputBoxProvider New_InputBoxProvider();
    }
}

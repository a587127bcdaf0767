namespace MivaDex.PrinterUtility.NetworkSettingsFn.InputBox
{
    public class Factory : IFactory
    {
        private Factory()
        {
        }

        /// <summary>
        /// The one shared instance; the constructor is private.
        /// </summary>
        public static IFactory I = new Factory();

        IInputBoxProvider IFactory.New_InputBoxProvider()
        {
            return new InputBoxProvider();
        }
    }
}

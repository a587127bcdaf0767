namespace MivaDex.Helpers.SaveFileDialog
{
    public class Factory : IFactory
    {
        private Factory() { }

        /// <summary>
        /// Single shared instance. The private constructor stops callers from making others.
        /// </summary>
        public static MivaDex.Helpers.SaveFileDialog.IFactory I = new Factory();

        ISaveFileDialog IFactory.New_SaveFileDialog()
        {
            return new SaveFileDialog();
        }
    }
}

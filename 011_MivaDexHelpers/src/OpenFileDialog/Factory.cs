/*
 * Hands out a new OpenFileDialog wrapper on each call through the shared instance I, the only
 * factory created here.
 */
namespace MivaDex.Helpers.OpenFileDialog
{
    public class Factory : IFactory
    {
        private Factory() { }

        public static MivaDex.Helpers.OpenFileDialog.IFactory I = new Factory();

        IOpenFileDialog IFactory.New_OpenFileDialog()
        {
            return new OpenFileDialog();
        }
    }
}

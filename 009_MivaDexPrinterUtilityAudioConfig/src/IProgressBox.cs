/*
 * Progress box that raises ClientRequest and is displayed by Show.
 */
namespace MivaDex.PrinterUtility.AudioConfigurationFn
{
    delegate void clientRequested();

    interface IProgressBox
    {
        event clientRequested ClientRequest;
        void Show();
    }
}

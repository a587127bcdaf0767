/*
 * Creates a timed message box from text, caption and timeout in seconds, returning its
 * DialogResult.
 */
namespace MivaDex.Helpers.CountDownMessageBox {
    using System;
    using System.Windows.Forms;

    public interface IFactory {

        DialogResult New_CountDownMessageBox(String message, String caption, Int32 timeOutInSeconds);
    }
}

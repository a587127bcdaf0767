/*
 * Internal view contract exposing the Form of a count-down message box.
 */
namespace MivaDex.Helpers.CountDownMessageBox {
    using System.Windows.Forms;

    internal interface ICountDownMessageBoxView {

        Form Form { get; }
    }
}

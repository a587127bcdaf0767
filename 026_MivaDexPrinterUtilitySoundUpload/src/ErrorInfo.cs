/*
 * Holds a file path paired with the error message shown for it in the add-item error dialog, with
 * no checks on either value.
 */
namespace MivaDex.PrinterUtility.SoundUploadFn {
    public class ErrorInfo {
        private string _path;
        private string _ErrorMessage;

        public ErrorInfo(string path, string errorMessage) {
            this.path = path;
            this.ErrorMessage = errorMessage;
        }

        public string path {
            get { return _path; }
            set { _path = value; }
        }
        public string ErrorMessage {
            get { return this._ErrorMessage; }
            set { this._ErrorMessage = value; }
        }
    }
}

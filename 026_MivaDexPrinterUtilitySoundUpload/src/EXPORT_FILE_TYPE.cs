using System.Windows.Forms;

namespace MivaDex.PrinterUtility.SoundUploadFn
{
    /// <summary>
    /// Out put file type(enum)
    /// </summary>
    internal enum EXPORT_FILE_TYPE
    {
        /// <summary>
        /// XML type
        /// </summary>
        XML = 1,            // xml file
        /// <summary>
        /// Binary type
        /// </summary>
        BIN = 2             // binary file
    };
}

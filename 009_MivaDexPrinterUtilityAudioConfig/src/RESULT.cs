/*
 * Operation result codes: zero means OK, and the others name export or import failures.
 */
namespace MivaDex.PrinterUtility.AudioConfigurationFn
{
    enum RESULT : int
    {
        OK = 0,
        ERROR_EXPORT_BIN = 1,
        ERROR_EXPORT_XML = 2,
        ERROR_IMPORT_XML = 3
    }
}

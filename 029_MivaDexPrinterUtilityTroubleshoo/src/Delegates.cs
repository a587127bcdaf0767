/*
 * Callback signatures for troubleshooting view events, which identify a test by its class name and
 * test name strings.
 */
namespace MivaDex.PrinterUtility.TroubleshootingFn
{
    internal delegate void TestClassSelectedEventHandler(string className);

    internal delegate void TestSelectedEventHandler(string className, string testName);

    internal delegate void RunTestPrintRequestedEventHandler(string className, string testName);

    internal delegate void PrintFromFileRequestedEventHandler();
}

/*
 * Presents a printer troubleshooting screen: the constructor attaches handlers to the view's
 * events, builds a test collection from the connection's printer model, emulation and interface
 * type, and fills the view with every class and its tests. Selecting a class or a test shows its
 * description. Running a test or choosing a file loads bytes into the shared command field and
 * sends them to the printer through the connection. Helper_WriteToFile saves whatever bytes that
 * field currently holds.
 */
using MivaDex.Helpers.OpenFileDialog;
using MivaDex.Helpers.SaveFileDialog;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.TroubleshootingFn
{
    internal class PrimaryPresenter
    {
        //********************************** Constant Definition **********************************//
        public const int WRITE_TIMEOUT = 120000;
        public const int OPENPORT_TIMEOUT = 20000;
        //*****************************************************************************************//

        private IPrimaryView view;
        private IPrinterConnection appSettings;
        private ITestPrintCollection testCollection;
        /// <summary>
        /// Holds the last bytes loaded for sending and is read by Helper_WriteToFile; before any
        /// send it is empty, so a write then produces an empty file.
        /// </summary>
        private byte[] command = {};

        public PrimaryPresenter(IPrimaryView _view, IPrinterConnection _appSettings)
        {
            view = _view;
            appSettings = _appSettings;

            view.RunTestPrintEvent += new RunTestPrintRequestedEventHandler(view_RunTestPrintEvent);
            view.TestClassSelectedEvent += new TestClassSelectedEventHandler(view_TestClassSelectedEvent);
            view.TestSelectedEvent += new TestSelectedEventHandler(view_TestSelectedEvent);
            view.PrintFromFileEvent += new PrintFromFileRequestedEventHandler(view_PrintFromFileEvent);

            // Starts with an empty title and description, using the same false flag as a class
            // selection.
            view.DisplayTest("", "", false);

            // The collection depends on all three connection settings and must exist before the
            // lists below are filled.
            testCollection = Factory.I.New_TestCollection(appSettings.PrinterModel, appSettings.PrinterEmulation, appSettings.InterfaceType);
            
            string[] classes = testCollection.AvailableClasses;
            // With no classes the constructor throws FunctionNotSupportedException, so no
            // presenter is returned to the caller.
            if (classes.Length == 0)
            {
                throw new FunctionNotSupportedException();
            }
            foreach (string className in classes)
            {
                view.AddTestClass(className);
                string[] tests = testCollection.AvailableTestInClass(className);
                foreach (string testName in tests)
                {
                    view.AddTest(className, testName);
                }
            }
        }

        private void view_TestSelectedEvent(string className, string testName)
        {
            string description = testCollection.GetTestDescription(className, testName);
            // A test is shown with the flag true, while a class is shown with it false.
            view.DisplayTest(testName, description, true); 
        }

        private void view_TestClassSelectedEvent(string className)
        {
            string description = testCollection.GetClassDescription(className);
            view.DisplayTest(className, description, false);
        }
        
        private void view_RunTestPrintEvent(string className, string testName)
        {
            command = this.testCollection.GetTestCommand(className, testName);
            System.Windows.Forms.ProgressBarStyle style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // Payloads over 5000 bytes get a Blocks progress bar, smaller ones a Marquee bar; for
            // example 6000 bytes gives Blocks, and exactly 5000 stays Marquee.
            if (command.Length > 5000)
            {
                style = System.Windows.Forms.ProgressBarStyle.Blocks;
            }
            // Sends the command as a single buffer in the array of buffers, with an empty int
            // array.
            this.appSettings.SendDataToPrinter(view.View, new byte[][] { command }, new int[] { }, 2000, 30000, style, Properties.Resources.PROGRESSBAR_TITLE, true);
        }

        private void view_PrintFromFileEvent()
        {
            IOpenFileDialog openDialog = MivaDex.Helpers.OpenFileDialog.Factory.I.New_OpenFileDialog();
            openDialog.Title = Properties.Resources.OPENDIALOG_TITLE;
            openDialog.Filter = Properties.Resources.OPENDIALOG_FILTER;
            if (openDialog.ShowDialog(view.View) == System.Windows.Forms.DialogResult.OK)
            {
                // Any exception from reading the file or from sending is caught here and reported
                // with the read-failed message.
                try
                {
                    command = (MivaDex.Helpers.ByteReader.Factory.I.New_ByteReader(openDialog.FileName)).ReadToEnd();
                    System.Windows.Forms.ProgressBarStyle style = System.Windows.Forms.ProgressBarStyle.Marquee;
                    if (command.Length > 5000)
                    {
                        style = System.Windows.Forms.ProgressBarStyle.Blocks;
                    }
                    this.appSettings.SendDataToPrinter(view.View, new byte[][] { command }, new int[] { }, 2000, 30000, style, Properties.Resources.PROGRESSBAR_TITLE, true);
                }
                catch
                {
                    view.ShowMessage(view.View, Properties.Resources.MSG_READFILE_FAILED, Properties.Resources.MSG_ERROR, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }

        private void Helper_WriteToFile(string fileName)
        {
            // The StreamWriter creates or overwrites the file, and the BinaryWriter writes the raw
            // bytes to its underlying stream; closing the StreamWriter closes that stream.
            System.IO.StreamWriter StreamWriter = new System.IO.StreamWriter(fileName);
            System.IO.BinaryWriter fs = new System.IO.BinaryWriter(StreamWriter.BaseStream);
            fs.Write(command);
            StreamWriter.Close();
        }
    }
}

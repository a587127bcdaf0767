/*
 * Contracts for a troubleshooting screen that sends test prints to a printer. A factory builds the
 * view, a presenter for that view, and a test collection for one printer model, emulation and
 * interface combination. The view lists test classes and tests and raises events naming the chosen
 * class and test. The collection answers with descriptions and command bytes looked up by those
 * same names. Test classes and tests each report whether they support a given combination, and
 * tests build their bytes from the emulation alone.
 */
using System.Windows.Forms;

using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.TroubleshootingFn
{
    /// <summary>
    /// New_PrimaryPresenter returns void, so the caller gets no presenter reference back; its
    /// second argument is typed as a printer connection despite its name.
    /// </summary>
    internal interface IFactory
    {
        IPrimaryView New_PrimaryView();
        void New_PrimaryPresenter(IPrimaryView view, IPrinterConnection applicationSettings);
        /// <summary>
        /// The collection is built for one model, emulation and interface combination, so it must
        /// be rebuilt if any of the three changes.
        /// </summary>
        ITestPrintCollection New_TestCollection(PrinterModel model, PrinterEmulation emulation, InterfaceType interfaceType);
    }

    internal interface IPrimaryView
    {
        /// <summary>
        /// Control that the host places on its own form to show this screen.
        /// </summary>
        Control View { get; }

        /// <summary>
        /// Carries the same class and test name pair that the ITestPrintCollection lookups take.
        /// </summary>
        event RunTestPrintRequestedEventHandler RunTestPrintEvent;
        event TestClassSelectedEventHandler TestClassSelectedEvent;

        event TestSelectedEventHandler TestSelectedEvent;

        event PrintFromFileRequestedEventHandler PrintFromFileEvent;

        /// <summary>
        /// The flag sets whether the run button is shown for the entry being displayed.
        /// </summary>
        void DisplayTest(string title, string description, bool isRunButtonVisible);

        void AddTestClass(string className);

        /// <summary>
        /// A test is always added under a class name, so that class is expected to have been added
        /// through AddTestClass first.
        /// </summary>
        void AddTest(string className, string testName);

        /// <summary>
        /// Returns the DialogResult so callers can branch on the button the user picked.
        /// </summary>
        DialogResult ShowMessage(IWin32Window parent, string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);
    }

    /// <summary>
    /// Every lookup is keyed by strings. Class names come from AvailableClasses, and test names
    /// come from AvailableTestInClass for that class.
    /// </summary>
    internal interface ITestPrintCollection
    {
        string[] AvailableClasses { get; }

        string[] AvailableTestInClass(string className);

        string GetClassDescription(string className);

        string GetTestDescription(string className, string testName);

        /// <summary>
        /// Returns the raw command bytes of the named test for the collection's emulation.
        /// </summary>
        byte[] GetTestCommand(string className, string testName);
    }

    /// <summary>
    /// Exposes a fixed set of seven test classes as properties.
    /// </summary>
    internal interface ITestClassFactory
    {
        ITestClass Peripherals { get; }

        ITestClass Cutter { get; }

        ITestClass PrintHead { get; }

        ITestClass Feed { get; }

        ITestClass PrinterSettings { get; }

        ITestClass Presenter { get; }

        ITestClass LED { get; }
    }

    internal interface ITestClass
    {
        string Name { get; }

        string Description { get; }

        /// <summary>
        /// Both classes and tests expose this check, so filtering can happen at either level.
        /// </summary>
        bool IsSupported(PrinterModel model, PrinterEmulation emulation, InterfaceType interfaceType);

        ITest[] Tests { get; }
    }

    internal interface ITest
    {
        string Name { get; }

        string Description { get; }

        /// <summary>
        /// Only the emulation picks the byte sequence; model and interface affect only the
        /// IsSupported check.
        /// </summary>
        byte[] GetCommand(PrinterEmulation emulation);

        /// <summary>
        /// Lists the model, emulation and interface combinations the test accepts.
        /// </summary>
        AcceptableModelEmulationInterface[] SupportedModels { get; }

        bool IsSupported(PrinterModel model, PrinterEmulation emulation, InterfaceType interfaceType);
    }

    /// <summary>
    /// Each property is one test. Suffixed variants such as ForDP, ForStarPRNT or _SK1_Presenter
    /// are separate tests for the same function on other printers or emulations.
    /// </summary>
    internal interface ITestFactory
    {
        ITest CashDrawer1_200PulseWidth { get; }

        ITest CashDrawer1_200PulseWidthForDP { get; }

        ITest CashDrawer1_400PulseWidth { get; }

        ITest CashDrawer1_400PulseWidthForDP { get; }

        ITest CashDrawer1_800PulseWidth { get; }

        ITest CashDrawer1_800PulseWidthForDP { get; }

        ITest Buzzer1400mills { get; }

        ITest Buzzer1400millsForDP { get; }

        ITest Buzzer1400millsForStarPRNT { get; }

        ITest MCSound { get; }

        ITest Buzzer2400mills { get; }

        ITest Buzzer2400millsForDP { get; }

        ITest Buzzer2400millsForStarPRNT { get; }

        ITest Buzzer3400millsForStarPRNT { get; }

        ITest Buzzer4400millsForStarPRNT { get; }

        ITest CashDrawer2_200PulseWidth { get; }

        ITest CashDrawer2_200PulseWidthForDP { get; }

        ITest CashDrawer2_400PulseWidth { get; }

        ITest CashDrawer2_800PulseWidth { get; }

        ITest CashDrawer3_200PulseWidth { get; }

        ITest CashDrawer4_200PulseWidth { get; }

        ITest PrintSpeed { get; }

        ITest PrintSpeed_POP10 { get; }

        ITest PrintSpeed_Mobile { get; }

        ITest PrintSpeed_NotSupprtCancelColorPrintMode { get; }

        ITest PrintSpeed_SK1 { get; }

        ITest PrintSpeed_BSC20 { get; }

        ITest FullCut { get; }

        ITest FullCut_SK1_Presenter { get; }

        ITest FullCutForDP { get; }

        ITest Cut { get; }

        ITest CutForDP { get; }

        ITest PartialCut { get; }

        ITest PartialCutForDP { get; }

        ITest ColorPrinting { get; }

        ITest ColorPrintingForSP700 { get; }

        ITest Density { get; }

        ITest Density_POP10 { get; }

        ITest Density_MCP30 { get; }

        ITest Density_Mobile { get; }

        ITest Density_Mobile_L200 { get; }

        ITest Density_BSC20 { get; }

        ITest Density_NotSupprtCancelColorPrintMode { get; }

        ITest FullCharacterSet { get; }

        ITest FullCharacterSet2inch { get; }

        ITest CharacterPitch { get; }

        ITest CharacterPitch_SK1_Presenter { get; }

        ITest LineSpacing { get; }

        ITest PixelTest { get; }

        ITest PixelTest_SK1_Presenter { get; }

        ITest PixelTestForStarPageModeWidth80mm { get; }

        ITest PixelTestForDot9Wire { get; }

        ITest PixelTestForSP700_18Wire { get; }

        ITest BarCode { get; }

        ITest BarCode2inch { get; }

        ITest BarCodeForDP { get; }

        ITest SnoutGreen { get; }

        ITest SnoutRed { get; }

        ITest LedGreen { get; }

        ITest LedRed { get; }

        /// <summary>
        /// Four presenter tests cover loop or no-loop paper handling, each ending in either retract
        /// or eject.
        /// </summary>
        ITest PresenterLoopHoldRetract { get; }

        ITest PresenterLoopHoldEject { get; }

        ITest PresenterNoLoopHoldRetract { get; }

        ITest PresenterNoLoopHoldEject { get; }

        ITest ResetPINCode { get; }

        ITest SelfPrinting { get; }
    }
}

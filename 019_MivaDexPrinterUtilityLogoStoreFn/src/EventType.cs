/*
 * Defines the cut and dithering choices and the callback types that the logo store, logo editor
 * and test print views use to report user requests; each view interface takes these delegates
 * through its Subscribe methods, so a presenter hands in handlers instead of attaching to .NET
 * events.
 */
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// PartialCut and FullCut take the implicit values 1 and 2; ITestPrintView reports one value
    /// for PageCutAction and one for EndCutAction.
    /// </summary>
    public enum CutLogoAction
    {
        NoCut = 0,
        PartialCut,
        FullCut,
    }

    /// <summary>
    /// ILogo keeps the chosen method, and ApplyDithering takes it together with a brightness.
    /// </summary>
    internal enum DitheringMethod
    {
        Straight = 0,
        FloydSteignberg,
    }

    // LogoStore view events

    internal delegate void EditLogoRequestedEventHandler();
    internal delegate void StoreLogoRequestedEventHandler();
    internal delegate void TestPrintLogoRequestedEventHandler();
    internal delegate void ExportRequestedEventHandler();
    internal delegate void ImportRequestedEventHandler();
    internal delegate void ChangeSelectedLogoRequestedEventHandler();
    /// <summary>
    /// This is the only store-view handler with an argument; it carries WinForms label-edit data,
    /// which is why this file imports System.Windows.Forms.
    /// </summary>
    internal delegate void EditKeyCodeRequestedEventHandler( LabelEditEventArgs e );
    internal delegate void TestPrintStoredLogoRequestedEventHandler();
    internal delegate void DeleteStoredLogoRequestedEventHandler();
    internal delegate void TestPrintAllStoredLogoRequestedEventHandler();
    internal delegate void DeleteAllStoredLogoRequestedEventHandler();
    internal delegate void ReloadStoredLogoRequestedEventHandler();
    internal delegate void LoadLastSettingRequestedEventHandler();
    internal delegate void LeaveLogoStoreFnRequestedEventHandler();

    internal delegate void DeleteLogoRequestedEventHandler();
    internal delegate void AddLogoRequestedEventHandler();

    // LogoEditor view events

    internal delegate void RestoreOriginalLogoRequestedEventHandler();
    internal delegate void ClosingLogoEditorWindowRequestedEventHandler( bool saveChangeToLogo );
    internal delegate void ChangeBrightnessRequestedHandler( int newBrightness );
    internal delegate void ChangeSizeRequestedHandler( int newWidth );
    internal delegate void ChangeDitheringMethodRequestedHandler( DitheringMethod ditheringMethod );
    internal delegate void EditedLogoExportRequestedEventHandler( string filename );
    internal delegate void EditedLogoTestPrintRequestedEventHandler();


    // TestPrint view events

    internal delegate void PrintLogoRequestedEventHandler();
    internal delegate void LoadPrintLogoViewRequestedEventHandler();
}

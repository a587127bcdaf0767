/*
 * Exposes a sound-upload function to the printer utility through explicitly implemented
 * IPrinterUtilityFn members. Initialize must run first: it accepts only one printer model, then
 * builds a view, a sound list and a presenter through the factory and keeps the view's control for
 * Display.
 */
using System;
using System.Drawing;

using MivaDex.PrinterUtility.PrinterUtilityFn;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.SoundUploadFn
{
	public class SoundUploadFn : IPrinterUtilityFn
	{
		/// <summary>
		/// Null until Initialize succeeds.
		/// </summary>
		private Control display;

	    string IPrinterUtilityFn.Description
	    {
            get { return Properties.Resources.soundUploadFnDescription; }
        }

	    Control IPrinterUtilityFn.Display
	    {
            get { return display; }
	    }

        string IPrinterUtilityFn.Help
        {
            get { return @"SoundUploadFn\Index.htm"; }
        }

	    System.Drawing.Image IPrinterUtilityFn.Icon
	    {
	        get { return null; }
	    }

	    void IPrinterUtilityFn.Initialize(PrinterUtilityFn.IPrinterConnection printerConnection)
	    {
	        // Any other model throws before anything is built, so display stays null.
	        if (printerConnection.PrinterModel != PrinterModel.SM_S230I)
	            throw new FunctionNotSupportedException();

	        var viewImpl = Factory.I.SoundUploadView();
	        var model = Factory.I.New_SoundList();
	        // The presenter is not kept here; only the view's control is stored.
	        Factory.I.New_SoundUploadPresenter(viewImpl, printerConnection, model );
	        display = viewImpl.View;
	    }

        string IPrinterUtilityFn.Title
	    {
            get { return Properties.Resources.soundUploadFnTitle; }
	    }

	    System.Version IPrinterUtilityFn.Version
	    {
            // Reports the version of the assembly containing this code.
            get { return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version; }
	    }

	    int IPrinterUtilityFn.DisplayOrderRank
        {
            get { return 160; }
        }

  }
}

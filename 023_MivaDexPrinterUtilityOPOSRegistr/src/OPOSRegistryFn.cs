/*
 * Plugs the OPOS registry page into the utility. Initialize records the connection's model and
 * emulation and builds the view with its presenter. The other members give the host the view's
 * control and texts chosen from those stored values, so Initialize has to run before Title,
 * Description or Display reflect the connection.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.OPOSRegistryFn.Properties;

namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
	/// <summary>
	/// The OPOS registry page: the main view and its presenter for the printer of the connection.
	/// </summary>
	public class OPOSRegistryFn : IPrinterUtilityFn
	{
		private Control display;
		private PrinterModel printerModel;
		private PrinterEmulation printerEmulation;

		void IPrinterUtilityFn.Initialize(IPrinterConnection printerConnection)
		{
			printerModel = printerConnection.PrinterModel;
			printerEmulation = printerConnection.PrinterEmulation;

			IOPOSRegistryView view = Factory.I.New_OPOSRegistryView();
			// The presenter is not kept here; only the view's control is held.
			Factory.I.New_OPOSRegistryPresenter(view, printerConnection);
			display = view.View;
		}

		Control IPrinterUtilityFn.Display { get { return display; } }

		string IPrinterUtilityFn.Title
		{
			// Only the ESC/POS emulation gets its own title; every other emulation shares the
			// general one.
			get { return printerEmulation == PrinterEmulation.ESCPOS ? Resources.String_FnTitle_ESCPOS : Resources.String_FnTitle; }
		}

		string IPrinterUtilityFn.Description
		{
			get
			{
				// MCD10 has its own text, the nine models listed after it share one text, and any
				// other model falls to the general description.
				switch (printerModel)
				{
					case PrinterModel.MCD10:
						return Resources.String_FnDescription_MCD10;
					case PrinterModel.POP10:
					case PrinterModel.mPOP3:
					case PrinterModel.mPOP_EX:
					case PrinterModel.MCP20:
					case PrinterModel.MCP30:
					case PrinterModel.MCP31:
					case PrinterModel.MCP31_old:
					case PrinterModel.MCL21:
					case PrinterModel.MCL32:
						return Resources.String_FnDescription_mCollection;
					default:
						return Resources.String_FnDescription;
				}
			}
		}

		Image IPrinterUtilityFn.Icon { get { return Resources.Image_UtilityFnIcon; } }

		string IPrinterUtilityFn.Help { get { return @"OPOSRegistryFn\index.htm"; } }

		/// <summary>
		/// The version of the assembly holding this class, not that of the host.
		/// </summary>
		Version IPrinterUtilityFn.Version { get { return Assembly.GetExecutingAssembly().GetName().Version; } }

		int IPrinterUtilityFn.DisplayOrderRank { get { return 180; } }
	}
}

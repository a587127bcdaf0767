/*
 * Drives an OPOS setup screen for one connected printer. The constructor wires every view request
 * to a handler, probes the control objects (COs) and service objects (SOs) of five device classes
 * (POS printer, cash drawer, scanner, line display, tone indicator), shows their versions, sets
 * which device panels appear for the printer model and then fills each device list. Each class has
 * the same nine handlers: install and uninstall its CO and SO, and add, test, configure, delete
 * and list all named devices. All handlers share the view, the printer connection and three
 * registry objects, and show failures as message boxes or failure text. COs are read through an
 * ActiveX helper, SOs by late binding on a ProgID, and device tests run the OPOS Open, Claim,
 * enable, CheckHealth and Close sequence.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

using MivaDex.Helpers.ActiveX;
using MivaDex.Helpers.Printing;

using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.OPOSRegistryFn.Properties;

namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
	/// <summary>
	/// Holds only the five fields below. All behaviour starts either in the constructor or in the
	/// private When... handlers that the view calls.
	/// </summary>
	internal class OPOSRegistryPresenter
	{
		/// <summary>
		/// The screen being driven. Every info text, checkbox state, device list and message box in
		/// this class goes to it.
		/// </summary>
		private IOPOSRegistryView view;
		/// <summary>
		/// Supplies the printer model, emulation and port name. These decide the SO ProgIDs, the
		/// visible panels and the configuration lists. The connection is also passed on to most
		/// configuration presenters.
		/// </summary>
		private IPrinterConnection printerConnection;
		/// <summary>
		/// Registry of named devices for all five classes, built from the printer connection near
		/// the end of the constructor. Listing, adding, deleting, configuring and the see-all lists
		/// all go through it.
		/// </summary>
		private IOPOSRegistry oposRegistry;
		/// <summary>
		/// Installs and removes control objects. Only the CO install and uninstall handlers use it.
		/// </summary>
		private IOPOSCORegistry oposCoRegistry;
		/// <summary>
		/// Installs and removes service objects. Only the SO install and uninstall handlers use it.
		/// </summary>
		private IOPOSSORegistry oposSoRegistry;

		/// <summary>
		/// Subscribes the handlers first and then fills the screen in a fixed order: the USB note,
		/// then for each device class a visibility rule followed by a CO probe and an SO probe, and
		/// finally the registries and the five device lists. Each probe has its own try/catch, so a
		/// CO or SO that cannot be read only replaces that one info text with a failure string, and
		/// the remaining setup still runs.
		/// </summary>
		public OPOSRegistryPresenter(IOPOSRegistryView _view, IPrinterConnection _printerConnection)
		{
			view = _view;
			printerConnection = _printerConnection;

			// Hands the view 45 delegates, nine per device class. The registry fields they use are
			// assigned only at the end of this constructor, after all probing is done.
			view.SubscribeRequests(
				new InstallPOSPrinterCORequestHandler(WhenInstallPOSPrinterCORequested),
				new UninstallPOSPrinterCORequestHandler(WhenUninstallPOSPrinterCORequested),
				new InstallPOSPrinterSORequestHandler(WhenInstallPOSPrinterSORequested),
				new UninstallPOSPrinterSORequestHandler(WhenUninstallPOSPrinterSORequested),
				new AddNewPOSPrinterRequestHandler(WhenAddNewPOSPrinterRequested),
				new TestPOSPrinterRequestHandler(WhenTestPOSPrinterRequested),
				new ConfigurePOSPrinterRequestHandler(WhenConfigurePOSPrinterRequested),
				new DeletePOSPrinterRequestHandler(WhenDeletePOSPrinterRequested),
				new SeeAllPOSPrintersRequestHandler(WhenSeeAllPOSPrintersRequested),
				new InstallCashDrawerCORequestHandler(WhenInstallCashDrawerCORequested),
				new UninstallCashDrawerCORequestHandler(WhenUninstallCashDrawerCORequested),
				new InstallCashDrawerSORequestHandler(WhenInstallCashDrawerSORequested),
				new UninstallCashDrawerSORequestHandler(WhenUninstallCashDrawerSORequested),
				new AddNewCashDrawerRequestHandler(WhenAddNewCashDrawerRequested),
				new TestCashDrawerRequestHandler(WhenTestCashDrawerRequested),
				new ConfigureCashDrawerRequestHandler(WhenConfigureCashDrawerRequested),
				new DeleteCashDrawerRequestHandler(WhenDeleteCashDrawerRequested),
				new SeeAllCashDrawersRequestHandler(WhenSeeAllCashDrawersRequested),
				new InstallScannerCORequestHandler(WhenInstallScannerCORequested),
				new UninstallScannerCORequestHandler(WhenUninstallScannerCORequested),
				new InstallScannerSORequestHandler(WhenInstallScannerSORequested),
				new UninstallScannerSORequestHandler(WhenUninstallScannerSORequested),
				new AddNewScannerRequestHandler(WhenAddNewScannerRequested),
				new TestScannerRequestHandler(WhenTestScannerRequested),
				new ConfigureScannerRequestHandler(WhenConfigureScannerRequested),
				new DeleteScannerRequestHandler(WhenDeleteScannerRequested),
				new SeeAllScannersRequestHandler(WhenSeeAllScannersRequested),
				new InstallLineDisplayCORequestHandler(WhenInstallLineDisplayCORequested),
				new UninstallLineDisplayCORequestHandler(WhenUninstallLineDisplayCORequested),
				new InstallLineDisplaySORequestHandler(WhenInstallLineDisplaySORequested),
				new UninstallLineDisplaySORequestHandler(WhenUninstallLineDisplaySORequested),
				new AddNewLineDisplayRequestHandler(WhenAddNewLineDisplayRequested),
				new TestLineDisplayRequestHandler(WhenTestLineDisplayRequested),
				new ConfigureLineDisplayRequestHandler(WhenConfigureLineDisplayRequested),
				new DeleteLineDisplayRequestHandler(WhenDeleteLineDisplayRequested),
				new SeeAllLineDisplaysRequestHandler(WhenSeeAllLineDisplaysRequested),
				new InstallToneIndicatorCORequestHandler(WhenInstallToneIndicatorCORequested),
				new UninstallToneIndicatorCORequestHandler(WhenUninstallToneIndicatorCORequested),
				new InstallToneIndicatorSORequestHandler(WhenInstallToneIndicatorSORequested),
				new UninstallToneIndicatorSORequestHandler(WhenUninstallToneIndicatorSORequested),
				new AddNewToneIndicatorRequestHandler(WhenAddNewToneIndicatorRequested),
				new TestToneIndicatorRequestHandler(WhenTestToneIndicatorRequested),
				new ConfigureToneIndicatorRequestHandler(WhenConfigureToneIndicatorRequested),
				new DeleteToneIndicatorRequestHandler(WhenDeleteToneIndicatorRequested),
				new SeeAllToneIndicatorsRequestHandler(WhenSeeAllToneIndicatorsRequested)
				);

			// The USB note keeps the state the view gave it only when the port maps to a USB
			// interface and its name begins with "USBPRN:". Any other port hides it, including a
			// USB port without that prefix. The same two conditions gate the queue lookup in
			// IsValidPrinterQueueNameWithUsbPrinterClass.
			if ((InterfaceTypeEnumMapper.IOPortNameInterpreter(printerConnection.PortName) != InterfaceType.Usb) ||
				!printerConnection.PortName.StartsWith("USBPRN:"))
				view.LabelUsbNoteDisplayVisible = false;

			// Shown by default. The Bluetooth check further down hides it again for SP700BT and
			// SAC1c, so this assignment has to come before that check.
			view.POSPrinterDisplayVisible = true;

			// Update POSPrinter CO information
			try
			{
				string description;
				int version;
				// Throws if the CO cannot be created or its properties cannot be read or cast. The
				// catch then shows failure text instead of a version.
				GetCOInformation("OPOS.POSPrinter", out description, out version);

				// The four branches cover every non-null description, and each one marks the CO as
				// installed. Only the enable flag differs: it is true only for a description
				// starting with "OPOS POSPrinter Control" at exactly version 1013000. A newer CO,
				// an older CO or a CO with another description is left checked but disabled.
				if (description.StartsWith("OPOS POSPrinter Control") && version > 1013000)
					UpdatePOSPrinterCOCheckBox(true, false);
				else if (description.StartsWith("OPOS POSPrinter Control") && version == 1013000)
					UpdatePOSPrinterCOCheckBox(true, true);
				else if (description.StartsWith("OPOS POSPrinter Control") && version < 1013000)
					UpdatePOSPrinterCOCheckBox(true, false);
				else if (!description.StartsWith("OPOS POSPrinter Control"))
					UpdatePOSPrinterCOCheckBox(true, false);

				// Versions are packed as major*1000000 + minor*1000 + build, and integer division
				// and modulo split them apart. For example, 1013000 displays as 1.13.0 and 1013012
				// as 1.13.12.
				view.POSPrinterCOInfo = description + " " + (version / 1000000) + "." + (version / 1000 % 1000) + "." + (version % 1000);
			}
			catch
			{
				view.POSPrinterCOInfo = Resources.String_GetPosPrinterCOInformation_FailureText;
			}

			//Update POSPrinter SO information
			try
			{
				// Pre-set before the branching call so both variables have values whichever ProgID
				// is chosen.
				string description = string.Empty;
				int version = 0;

				// The SO ProgID depends on the model. TUP992 and TUP992_BR each get their own 2009
				// variant, a fixed group of models gets the Mobile SO, and every other model gets
				// the plain 2009 SO. The same model group appears again below for the label and in
				// WhenInstallPOSPrinterSORequested, so a change to one list has to be made in all
				// three.
				if (printerConnection.PrinterModel == PrinterModel.TUP992) 
					GetSOInformation("SMJ.OPOSPOSPrinter.Service.2009.BSC10", out description, out version);
				else if (printerConnection.PrinterModel == PrinterModel.TUP992_BR)
					GetSOInformation("SMJ.OPOSPOSPrinter.Service.2009.BSC10BR", out description, out version);
				else if (printerConnection.PrinterModel == PrinterModel.TUE001 ||
						  printerConnection.PrinterModel == PrinterModel.BSC30 ||
						  printerConnection.PrinterModel == PrinterModel.BSC30BR ||
						  printerConnection.PrinterModel == PrinterModel.SCD211 ||
						  printerConnection.PrinterModel == PrinterModel.FVP10NX ||
				          printerConnection.PrinterModel == PrinterModel.SP700 ||
						  printerConnection.PrinterModel == PrinterModel.SAC1B ||
						  printerConnection.PrinterModel == PrinterModel.SAC1P ||
						  printerConnection.PrinterModel == PrinterModel.BSC20
						  || printerConnection.PrinterModel == PrinterModel.SSC20 || 
						  printerConnection.PrinterModel == PrinterModel.TUP582 || printerConnection.PrinterModel == PrinterModel.TUP572 || 
						  printerConnection.PrinterModel == PrinterModel.BSC10BS || printerConnection.PrinterModel == PrinterModel.SCD221 ||
						  printerConnection.PrinterModel == PrinterModel.BSC25 )
						GetSOInformation("SMJ.OPOSPOSPrinter.Service.Mobile", out description, out version);
				else 
					GetSOInformation("SMJ.OPOSPOSPrinter.Service.2009", out description, out version);

				// Every branch marks the SO installed. The checkbox is enabled for any version up
				// to and including 1013012 (1.13.12) and disabled above it: 1013011 enables it,
				// 1013013 disables it.
				if (version > 1013012)
					UpdatePOSPrinterSOCheckBox(true, false);
				else if (version == 1013012)
					UpdatePOSPrinterSOCheckBox(true, true);
				else if (version < 1013012)
					UpdatePOSPrinterSOCheckBox(true, true);

				// GetSOInformation always returns an empty description. The label is therefore a
				// fixed prefix, chosen by the same model group as above, followed by the decoded
				// version.
				if (printerConnection.PrinterModel == PrinterModel.TUE001 ||
					printerConnection.PrinterModel == PrinterModel.BSC30 ||
					printerConnection.PrinterModel == PrinterModel.BSC30BR ||
					printerConnection.PrinterModel == PrinterModel.SCD211 ||
					printerConnection.PrinterModel == PrinterModel.FVP10NX ||
					printerConnection.PrinterModel == PrinterModel.SP700 ||
						printerConnection.PrinterModel == PrinterModel.SAC1B ||
						  printerConnection.PrinterModel == PrinterModel.SAC1P ||
						  printerConnection.PrinterModel == PrinterModel.BSC20
						|| printerConnection.PrinterModel == PrinterModel.SSC20 ||
						  printerConnection.PrinterModel == PrinterModel.TUP582 || printerConnection.PrinterModel == PrinterModel.TUP572 ||
						  printerConnection.PrinterModel == PrinterModel.BSC10BS || printerConnection.PrinterModel == PrinterModel.SCD221 ||
						  printerConnection.PrinterModel == PrinterModel.BSC25)
					view.POSPrinterSOInfo = "SMJ OPOS POSPrinter Service Object Mobile " + (version / 1000000) + "." + (version / 1000 % 1000) + "." + (version % 1000);
				else
					view.POSPrinterSOInfo = "SMJ OPOS POSPrinter Service Object 2009 " + (version / 1000000) + "." + (version / 1000 % 1000) + "." + (version % 1000);
			}
			catch
			{
				// Reached when the ProgID is not registered, the object cannot be created, or the
				// version read or its int cast fails.
				view.POSPrinterSOInfo = Resources.String_GetPosPrinterSOInformation_FailureText;
			}

			// Check if CashDrawer is supported
			if (printerConnection.PrinterModel == PrinterModel.TUP942 ||
				printerConnection.PrinterModel == PrinterModel.TUP942_BR ||
				printerConnection.PrinterModel == PrinterModel.BSC10 ||
				printerConnection.PrinterModel == PrinterModel.BSC20BS ||
				printerConnection.PrinterModel == PrinterModel.TUP582 ||
				printerConnection.PrinterModel == PrinterModel.TUE001 ||
				printerConnection.PrinterModel == PrinterModel.BSC30 ||
				printerConnection.PrinterModel == PrinterModel.BSC30BR ||
				printerConnection.PrinterModel == PrinterModel.SCD211 ||
				printerConnection.PrinterModel == PrinterModel.FVP10NX ||
				printerConnection.PrinterModel == PrinterModel.SP700)
				view.CashDrawerDisplayVisible = false;
			else
				view.CashDrawerDisplayVisible = true;

			// Nothing supported in BT1 bluetooth stack
			if (printerConnection.PrinterModel == PrinterModel.SP700BT ||
				printerConnection.PrinterModel == PrinterModel.SAC1c)
				view.POSPrinterDisplayVisible = false;
			// Above, the cash drawer panel was hidden for eleven models and the POS printer panel
			// for SP700BT and SAC1c. The cash drawer CO and SO probes below still run for every
			// model, so their info text is set even when the panel is hidden.
			try
			{
				// Update CashDrawer CO information
				string description;
				int version;
				// Same rules as for the POS printer CO. The box is always checked, and it is
				// enabled only for an "OPOS CashDrawer Control" at exactly 1013000.
				GetCOInformation("OPOS.CashDrawer", out description, out version);

				if (description.StartsWith("OPOS CashDrawer Control") && version > 1013000)
					UpdateCashDrawerCOCheckBox(true, false);
				else if (description.StartsWith("OPOS CashDrawer Control") && version == 1013000)
					UpdateCashDrawerCOCheckBox(true, true);
				else if (description.StartsWith("OPOS CashDrawer Control") && version < 1013000)
					UpdateCashDrawerCOCheckBox(true, false);
				else if (!description.StartsWith("OPOS CashDrawer Control"))
					UpdateCashDrawerCOCheckBox(true, false);

				// Decoded with the same packing, e.g. 1013000 shows as 1.13.0.
				view.CashDrawerCOInfo = description + " " + (version / 1000000) + "." + (version / 1000 % 1000) + "." + (version % 1000);
			}
			catch
			{
				// Shown when the CO cannot be created or read.
				view.CashDrawerCOInfo = Resources.String_GetCashDrawerCOInformation_FailureText;
			}

			// Update CashDrawer SO information
			try
			{
				string description = string.Empty;
				int version = 0;

				// Only TUP992 and TUP992_BR get their own cash drawer SO ProgIDs. All other models
				// share the 2009 one, including models whose cash drawer panel is hidden.
				if (printerConnection.PrinterModel == PrinterModel.TUP992) // TUP992
					GetSOInformation("SMJ.OPOSCashDrawer.Service.2009.BSC10", out description, out version);
				else if (printerConnection.PrinterModel == PrinterModel.TUP992_BR)
					GetSOInformation("SMJ.OPOSCashDrawer.Service.2009.BSC10BR", out description, out version);
				else
					GetSOInformation("SMJ.OPOSCashDrawer.Service.2009", out description, out version);

				// Enabled for versions up to and including 1013011 (1.13.11) and disabled above
				// it. The box is checked in every case.
				if (version > 1013011)
					UpdateCashDrawerSOCheckBox(true, false);
				else if (version == 1013011)
					UpdateCashDrawerSOCheckBox(true, true);
				else if (version < 1013011)
					UpdateCashDrawerSOCheckBox(true, true);

				// The label prefix is fixed because the SO read leaves the description empty.
				view.CashDrawerSOInfo = "SMJ OPOS CashDrawer ServiceObject 2009 " + (version / 1000000) + "." + (version / 1000 % 1000) + "." + (version % 1000);
			}
			catch
			{
				// Covers an unregistered ProgID as well as any failure while creating the object
				// or reading its version.
				view.CashDrawerSOInfo = Resources.String_GetCashDrawerSOInformation_FailureText;
			}

			// Check if Scanner is supported
			if (printerConnection.PrinterModel == PrinterModel.SAC1B ||
				printerConnection.PrinterModel == PrinterModel.SAC1P ||
				printerConnection.PrinterModel == PrinterModel.SSC20 ||
				printerConnection.PrinterModel == PrinterModel.TUP582
				|| printerConnection.PrinterModel == PrinterModel.TUP572 || printerConnection.PrinterModel == PrinterModel.SCD221 )
				view.ScannerDisplayVisible = true;
			else if (printerConnection.PrinterModel == PrinterModel.BSC20)
				view.ScannerDisplayEnabled = false;
			else
				view.ScannerDisplayVisible = false;

			// Update Scanner CO information
			try
			{
				// Before this try, the scanner panel was made visible only for SAC1B, SAC1P,
				// SSC20, TUP582, TUP572 and SCD221. For BSC20 only ScannerDisplayEnabled is
				// cleared, and its visibility is left as the view had it. Every other model hides
				// the panel. The probes below run regardless of which branch was taken.
				string description;
				int version;
				// Same CO read as for the other classes, using the scanner ProgID.
				GetCOInformation("OPOS.Scanner", out description, out version);

				// Checked always; enabled only for an "OPOS Scanner Control" at exactly 1013000.
				if (description.StartsWith("OPOS Scanner Control") && version > 1013000)
					UpdateScannerCOCheckBox(true, false);
				else if (description.StartsWith("OPOS Scanner Control") && version == 1013000)
					UpdateScannerCOCheckBox(true, true);
				else if (description.StartsWith("OPOS Scanner Control") && version < 1013000)
					UpdateScannerCOCheckBox(true, false);
				else if (!description.StartsWith("OPOS Scanner Control"))
					UpdateScannerCOCheckBox(true, false);

				// e.g. version 1013000 displays as "1.13.0".
				view.ScannerCOInfo = description + " " + (version / 1000000) + "." + (version / 1000 % 1000) + "." + (version % 1000);
			}
			catch
			{
				// Failure text replaces the version whenever the CO cannot be read.
				view.ScannerCOInfo = Resources.String_GetScannerCOInformation_FailureText;
			}

			// Update Scanner SO information
			try
			{
				string description = string.Empty;
				int version = 0;

				// Every model uses this one scanner SO ProgID.
				GetSOInformation("SMJ.OPOSScanner.Service.2009", out description, out version);

				// The enable threshold here is 1013005 (1.13.5). Versions at or below it enable
				// the box; higher versions disable it.
				if (version > 1013005)
					UpdateScannerSOCheckBox(true, false);
				else if (version == 1013005)
					UpdateScannerSOCheckBox(true, true);
				else if (version < 1013005)
					UpdateScannerSOCheckBox(true, true);

				// The prefix is fixed because the description comes back empty.
				view.ScannerSOInfo = "SMJ OPOS Scanner ServiceObject 2009 " + (version / 1000000) + "." + (version / 1000 % 1000) + "." + (version % 1000);
			}
			catch
			{
				// Failure text shown when the SO cannot be resolved or read.
				view.ScannerSOInfo = Resources.String_GetScannerSOInformation_FailureText;
			}

			// Check if LineDisplay is supported
			if (printerConnection.PrinterModel == PrinterModel.SAC1B ||
				printerConnection.PrinterModel == PrinterModel.SAC1P ||
				printerConnection.PrinterModel == PrinterModel.SSC20 ||
				printerConnection.PrinterModel == PrinterModel.TUP582
				|| printerConnection.PrinterModel == PrinterModel.TUP572||
				printerConnection.PrinterModel == PrinterModel.SCD221)
				view.LineDisplayDisplayVisible = true;
			else if (printerConnection.PrinterModel == PrinterModel.BSC20)
				view.LineDisplayDisplayEnabled = false;
			else
				view.LineDisplayDisplayVisible = false;

			// Update LineDisplay CO information
			try
			{
				// Before this try, the line display panel was given the same rule as the scanner:
				// visible for the same six models, only disabled for BSC20, and hidden for all
				// other models.
				string description;
				int version;
				// Reads the line display CO through the same ActiveX path.
				GetCOInformation("OPOS.LineDisplay", out description, out version);

				// Checked always; enabled only for an "OPOS LineDisplay Control" at exactly
				// 1013000.
				if (description.StartsWith("OPOS LineDisplay Control") && version > 1013000)
					UpdateLineDisplayCOCheckBox(true, false);
				else if (description.StartsWith("OPOS LineDisplay Control") && version == 1013000)
					UpdateLineDisplayCOCheckBox(true, true);
				else if (description.StartsWith("OPOS LineDisplay Control") && version < 1013000)
					UpdateLineDisplayCOCheckBox(true, false);
				else if (!description.StartsWith("OPOS LineDisplay Control"))
					UpdateLineDisplayCOCheckBox(true, false);
				// Same major.minor.build decoding as for the other COs.
				view.LineDisplayCOInfo = description + " " + (version / 1000000) + "." + (version / 1000 % 1000) + "." + (version % 1000);
			}
			catch
			{
				// Failure text is shown when the CO read throws.
				view.LineDisplayCOInfo = Resources.String_GetLineDisplayCOInformation_FailureText;
			}

			// Update LineDisplay SO information
			try
			{
				string description = string.Empty;
				int version = 0;
				// A single 2017 SO ProgID is used for every model.
				GetSOInformation("SMJ.OPOSLineDisplay.Service.2017", out description, out version);

				// The enable threshold is 1013003 (1.13.3): versions at or below it enable the
				// box, higher ones disable it.
				if (version > 1013003)
					UpdateLineDisplaySOCheckBox(true, false);
				else if (version == 1013003)
					UpdateLineDisplaySOCheckBox(true, true);
				else if (version < 1013003)
					UpdateLineDisplaySOCheckBox(true, true);

				// e.g. version 1013003 renders as "... 2017 1.13.3".
				view.LineDisplaySOInfo = "SMJ OPOS LineDisplay ServiceObject 2017 " + (version / 1000000) + "." +
				                         (version / 1000 % 1000) + "." + (version % 1000);
			}
			catch
			{
				// Failure text is shown when the SO cannot be resolved or read.
				view.LineDisplaySOInfo = Resources.String_GetLineDisplaySOInformation_FailureText;
			}

			// Check if ToneIndicator is supported
			if (printerConnection.PrinterModel == PrinterModel.BSC20 ||
				printerConnection.PrinterModel == PrinterModel.SSC20 ||
				printerConnection.PrinterModel == PrinterModel.SCD221)
				view.ToneIndicatorDisplayVisible = true;
			else
				view.ToneIndicatorDisplayVisible = false;

			// Update ToneIndicator CO information
			try
			{
				// Before this try, the tone indicator panel was made visible only for BSC20, SSC20
				// and SCD221 and hidden for every other model. Unlike the scanner and line display
				// rules, BSC20 is shown here rather than only disabled.
				string description;
				int version;
				// Reads the tone indicator CO through the same ActiveX path.
				GetCOInformation("OPOS.ToneIndicator", out description, out version);

				// Checked always; enabled only for an "OPOS ToneIndicator Control" at exactly
				// 1013000.
				if (description.StartsWith("OPOS ToneIndicator Control") && version > 1013000)
					UpdateToneIndicatorCOCheckBox(true, false);
				else if (description.StartsWith("OPOS ToneIndicator Control") && version == 1013000)
					UpdateToneIndicatorCOCheckBox(true, true);
				else if (description.StartsWith("OPOS ToneIndicator Control") && version < 1013000)
					UpdateToneIndicatorCOCheckBox(true, false);
				else if (!description.StartsWith("OPOS ToneIndicator Control"))
					UpdateToneIndicatorCOCheckBox(true, false);

				// Same decoding, e.g. 1013000 becomes 1.13.0.
				view.ToneIndicatorCOInfo = description + " " + (version / 1000000) + "." + (version / 1000 % 1000) + "." + (version % 1000);
			}
			catch
			{
				// Failure text is shown when the CO read throws.
				view.ToneIndicatorCOInfo = Resources.String_GetToneIndicatorCOInformation_FailureText;
			}

			// Update ToneIndicator SO information
			try
			{
				string description = string.Empty;
				int version = 0;
				// A single 2018 SO ProgID is used for every model.
				GetSOInformation("SMJ.OPOSToneIndicator.Service.2018", out description, out version);

				// The enable threshold is 1013002 (1.13.2): at or below it the box is enabled,
				// above it disabled.
				if (version > 1013002)
					UpdateToneIndicatorSOCheckBox(true, false);
				else if (version == 1013002)
					UpdateToneIndicatorSOCheckBox(true, true);
				else if (version < 1013002)
					UpdateToneIndicatorSOCheckBox(true, true);

				// The prefix is fixed because the SO description comes back empty.
				view.ToneIndicatorSOInfo = "SMJ OPOS ToneIndicator ServiceObject 2018 " + (version / 1000000) + "." +
				                         (version / 1000 % 1000) + "." + (version % 1000);
			}
			catch
			{
				// Failure text is shown when the SO cannot be resolved or read.
				view.ToneIndicatorSOInfo = Resources.String_GetToneIndicatorSOInformation_FailureText;
			}

			// The probes above work through COM directly and need no registry. The list updates
			// below do use oposRegistry, so they have to stay after these assignments.
			oposCoRegistry = Factory.I.New_OPOSCORegistry();
			oposSoRegistry = Factory.I.New_OPOSSORegistry();
			// Of the three registries, only the device registry is built from the printer
			// connection.
			oposRegistry = Factory.I.New_OPOSRegistry(printerConnection);

			// Passing null selects the first registered device in each list. When a class has no
			// registered devices, its list is cleared and its device actions are disabled.
			UpdatePOSPrinterList(null);
			UpdateCashDrawerList(null);
			UpdateScannerList(null);
			UpdateLineDisplayList(null);
			UpdateToneIndicatorList(null);
		}

		#region POSPrinter request handlers

		/// <summary>
		/// Installs the CO and then reads it back through the same path as the constructor, so the
		/// info text shows what is now registered. Only the text is refreshed; the checkbox state
		/// set by UpdatePOSPrinterCOCheckBox is left unchanged.
		/// </summary>
		private void WhenInstallPOSPrinterCORequested()
		{
			try
			{
				// If installing throws, the read-back is skipped and the catch shows the failure
				// text.
				oposCoRegistry.AddPOSPrinterCO();

				string description;
				int version;
				GetCOInformation("OPOS.POSPrinter", out description, out version);

				view.POSPrinterCOInfo = description + " " + (version / 1000000) + "." + (version / 1000 % 1000) + "." +
										(version % 1000);
			}
			catch
			{
				view.POSPrinterCOInfo = Resources.String_GetPosPrinterCOInformation_FailureText;
			}
		}

		/// <summary>
		/// Whether the delete succeeds or throws, the info text becomes the failure text. This
		/// class uses that same text to show that no CO can be read.
		/// </summary>
		private void WhenUninstallPOSPrinterCORequested()
		{
			try
			{
				oposCoRegistry.DeletePOSPrinterCO();

				view.POSPrinterCOInfo = Resources.String_GetPosPrinterCOInformation_FailureText;
			}
			catch (Exception)
			{
				view.POSPrinterCOInfo = Resources.String_GetPosPrinterCOInformation_FailureText;
			}
		}

		/// <summary>
		/// Installs the SO and re-reads its version with the same model-based ProgID choice and
		/// label as the constructor. The SO checkbox is not updated here.
		/// </summary>
		private void WhenInstallPOSPrinterSORequested()
		{
			try
			{
				oposSoRegistry.AddPOSPrinterSO();

				string description = string.Empty;
				int version = 0;

				// This model list is the same as the constructor's, so the two have to be kept in
				// step.
				if (printerConnection.PrinterModel == PrinterModel.TUP992)
					GetSOInformation("SMJ.OPOSPOSPrinter.Service.2009.BSC10", out description, out version);
				else if (printerConnection.PrinterModel == PrinterModel.TUP992_BR)
					GetSOInformation("SMJ.OPOSPOSPrinter.Service.2009.BSC10BR", out description, out version);
				else if (printerConnection.PrinterModel == PrinterModel.TUE001 ||
						  printerConnection.PrinterModel == PrinterModel.BSC30 ||
						  printerConnection.PrinterModel == PrinterModel.BSC30BR ||
						  printerConnection.PrinterModel == PrinterModel.SCD211 ||
						  printerConnection.PrinterModel == PrinterModel.FVP10NX ||
						  printerConnection.PrinterModel == PrinterModel.SP700 ||
						  printerConnection.PrinterModel == PrinterModel.SAC1B ||
						  printerConnection.PrinterModel == PrinterModel.SAC1P ||
						  printerConnection.PrinterModel == PrinterModel.BSC20
						  || printerConnection.PrinterModel == PrinterModel.SSC20 ||
						  printerConnection.PrinterModel == PrinterModel.TUP582 || printerConnection.PrinterModel == PrinterModel.TUP572 ||
						  printerConnection.PrinterModel == PrinterModel.BSC10BS || printerConnection.PrinterModel == PrinterModel.SCD221 ||
						  printerConnection.PrinterModel == PrinterModel.BSC25)
					GetSOInformation("SMJ.OPOSPOSPrinter.Service.Mobile", out description, out version);
				else
					GetSOInformation("SMJ.OPOSPOSPrinter.Service.2009", out description, out version);

				if (printerConnection.PrinterModel == PrinterModel.TUE001 ||
					printerConnection.PrinterModel == PrinterModel.BSC30 ||
					printerConnection.PrinterModel == PrinterModel.BSC30BR ||
					printerConnection.PrinterModel == PrinterModel.SCD211 ||
					printerConnection.PrinterModel == PrinterModel.FVP10NX ||
					printerConnection.PrinterModel == PrinterModel.SP700 ||
					printerConnection.PrinterModel == PrinterModel.SAC1B ||
					printerConnection.PrinterModel == PrinterModel.SAC1P ||
					printerConnection.PrinterModel == PrinterModel.BSC20
					|| printerConnection.PrinterModel == PrinterModel.SSC20 ||
					printerConnection.PrinterModel == PrinterModel.TUP582 || printerConnection.PrinterModel == PrinterModel.TUP572 ||
					printerConnection.PrinterModel == PrinterModel.BSC10BS || printerConnection.PrinterModel == PrinterModel.SCD221 ||
					printerConnection.PrinterModel == PrinterModel.BSC25)
					view.POSPrinterSOInfo = "SMJ OPOS POSPrinter Service Object Mobile " + (version / 1000000) + "." + (version / 1000 % 1000) + "." + (version % 1000);
				else
					view.POSPrinterSOInfo = "SMJ OPOS POSPrinter Service Object 2009 " + (version / 1000000) + "." + (version / 1000 % 1000) + "." + (version % 1000);
			}
			catch
			{
				view.POSPrinterSOInfo = Resources.String_GetPosPrinterSOInformation_FailureText;
			}
		}

		/// <summary>
		/// Both the success path and the catch set the same failure text, so the screen reads the
		/// same after an uninstall whether the delete succeeded or threw.
		/// </summary>
		private void WhenUninstallPOSPrinterSORequested()
		{
			try
			{
				oposSoRegistry.DeletePOSPrinterSO();

				view.POSPrinterSOInfo = Resources.String_GetPosPrinterSOInformation_FailureText;
			}
			catch
			{
				view.POSPrinterSOInfo = Resources.String_GetPosPrinterSOInformation_FailureText;
			}
		}

		/// <summary>
		/// Asks for a name and rejects names containing a backslash. It then checks that a USBPRN:
		/// printer queue still resolves, adds the device, and asks before overwriting an existing
		/// registration. On success the list is refreshed with the new name selected; every failure
		/// ends in an error box.
		/// </summary>
		private void WhenAddNewPOSPrinterRequested()
		{
			string deviceName;

			// Only Cancel aborts. Any other result carries on with whatever deviceName the input
			// box returned.
			if (view.ShowInputBox(Resources.String_AddPOSPrinter_InputText,
								   Resources.String_AddPOSPrinter_InputTitle,
								   string.Empty,
								   false,
								   MessageBoxButtons.OKCancel,
								   out deviceName) == DialogResult.Cancel)
				return;

			// A name containing a backslash is refused before the registry is touched, e.g.
			// "Front\Till" is never added.
			if (deviceName.Contains("\\"))
			{
				view.ShowMessageBox(Resources.String_BadPOSName,
									Resources.String_FailureTitle,
									MessageBoxButtons.OK,
									MessageBoxIcon.Error);

				return;
			}

			// For a USBPRN: port this fails when no printer can be found under the name after the
			// prefix. No device is added while that lookup fails.
			if (!IsValidPrinterQueueNameWithUsbPrinterClass())
			{
				view.ShowMessageBox(Resources.String_PrinterQueueNameChanged_FailureText,
									Resources.String_FailureTitle,
									MessageBoxButtons.OK,
									MessageBoxIcon.Error);

				return;
			}

			try
			{
				// An existing name is replaced only after a Yes, and the second argument to
				// AddPOSPrinter is true for that overwrite and false for a new name. A No returns
				// without refreshing the list.
				if (oposRegistry.IsPOSPrinterDeviceRegistered(deviceName))
				{
					if (view.ShowMessageBox(Resources.String_NameAlreadyTaken_Text,
											 Resources.String_NameAlreadyTaken_Title,
											 MessageBoxButtons.YesNo,
											 MessageBoxIcon.Question) == DialogResult.Yes)
						oposRegistry.AddPOSPrinter(deviceName, true);
					else
						return;
				}
				else
					oposRegistry.AddPOSPrinter(deviceName, false);

				// Selects the name just added instead of the first entry.
				UpdatePOSPrinterList(deviceName);
			}
			catch (Exception)
			{
				// Reached when the registered-name check or the add throws. The list is not
				// refreshed.
				view.ShowMessageBox(Resources.String_AddPOSPrinter_FailureText,
									Resources.String_FailureTitle,
									MessageBoxButtons.OK,
									MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// ExecuteOPOSCheckHealth shows its own result and failure messages. This empty catch
		/// absorbs anything that still escapes it, such as an exception from its finally block
		/// while reading State or closing.
		/// </summary>
		private void WhenTestPOSPrinterRequested(string deviceName)
		{
			try
			{
				ExecuteOPOSCheckHealth("OPOS.POSPrinter", deviceName);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Builds a configuration view and presenter around the stored registration for deviceName
		/// and the printer model. This class does not keep the returned presenter.
		/// </summary>
		private void WhenConfigurePOSPrinterRequested(string deviceName)
		{
			try
			{
				IPOSPrinterConfigurationView configurationView = Factory.I.New_POSPrinterConfigurationView();
				// Any exception from creating the view, reading the registration or creating the
				// presenter shows the configure failure message.
				IPOSPrinterRegistration deviceSettings = oposRegistry.GetPOSPrinter(deviceName);

				Factory.I.New_POSPrinterConfigurationPresenter(
					configurationView,
					deviceSettings,
					printerConnection.PrinterModel);
			}
			catch
			{
				view.ShowMessageBox(Resources.String_ConfigurePOSPrinter_FailureText,
									Resources.String_FailureTitle,
									MessageBoxButtons.OK,
									MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Asks first, and only a No result cancels. After deleting, the list is re-read with its
		/// first entry selected, since the deleted name no longer exists.
		/// </summary>
		private void WhenDeletePOSPrinterRequested(string deviceName)
		{
			if (view.ShowMessageBox(Resources.String_DeleteDevice_Confirmation,
									 Resources.String_ConfirmationTitle,
									 MessageBoxButtons.YesNo,
									 MessageBoxIcon.Warning) == DialogResult.No)
				return;

			try
			{
				oposRegistry.DeletePOSPrinter(deviceName);
				UpdatePOSPrinterList(null);
			}
			catch
			{
				view.ShowMessageBox(Resources.String_DeletePOSPrinter_FailureText,
									Resources.String_FailureTitle,
									MessageBoxButtons.OK,
									MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Creates the all-printers list presenter from view.View, a new list view and the shared
		/// registry. It then re-reads the device list so this screen matches the registry
		/// afterwards.
		/// </summary>
		private void WhenSeeAllPOSPrintersRequested()
		{
			try
			{
				Factory.I.New_AllPOSPrinterListPresenter(
					view.View,
					Factory.I.New_AllPOSPrinterListView(),
					oposRegistry);

				UpdatePOSPrinterList(null);
			}
			catch
			{
				view.ShowMessageBox(Resources.String_POSPrinterDeviceEnumeration_FailureText,
									Resources.String_FailureTitle,
									MessageBoxButtons.OK,
									MessageBoxIcon.Error);
			}
		}

		#endregion

		#region CashDrawer request handlers

		/// <summary>
		/// Same flow as the POS printer CO install: add the CO, read it back and show its
		/// description and version, with no checkbox change.
		/// </summary>
		private void WhenInstallCashDrawerCORequested()
		{
			try
			{
				oposCoRegistry.AddCashDrawerCO();

				string description;
				int version;
				GetCOInformation("OPOS.CashDrawer", out description, out version);

				view.CashDrawerCOInfo = description + " " +
										(version / 1000000) + "." + (version / 1000 % 1000) + "." + (version % 1000);
			}
			catch
			{
				view.CashDrawerCOInfo = Resources.String_GetCashDrawerCOInformation_FailureText;
			}
		}

		/// <summary>
		/// After deleting the CO, the info text is set to the failure text, the same as when the
		/// delete throws.
		/// </summary>
		private void WhenUninstallCashDrawerCORequested()
		{
			try
			{
				oposCoRegistry.DeleteCashDrawerCO();
				view.CashDrawerCOInfo = Resources.String_GetCashDrawerCOInformation_FailureText;
			}
			catch
			{
				view.CashDrawerCOInfo = Resources.String_GetCashDrawerCOInformation_FailureText;
			}
		}

		/// <summary>
		/// Success and failure both end with the failure text, which stands for the SO being
		/// absent.
		/// </summary>
		private void WhenUninstallCashDrawerSORequested()
		{
			try
			{
				oposSoRegistry.DeleteCashDrawerSO();

				view.CashDrawerSOInfo = Resources.String_GetCashDrawerSOInformation_FailureText;
			}
			catch
			{
				view.CashDrawerSOInfo = Resources.String_GetCashDrawerSOInformation_FailureText;
			}
		}

		/// <summary>
		/// Installs the SO and reads it back. The ProgID choice mirrors the constructor: own
		/// variants for TUP992 and TUP992_BR, and the 2009 SO for every other model.
		/// </summary>
		private void WhenInstallCashDrawerSORequested()
		{
			try
			{
				oposSoRegistry.AddCashDrawerSO();

				string description = string.Empty;
				int version = 0;

				if (printerConnection.PrinterModel == PrinterModel.TUP992)
					GetSOInformation("SMJ.OPOSCashDrawer.Service.2009.BSC10", out description, out version);
				else if (printerConnection.PrinterModel == PrinterModel.TUP992_BR)
					GetSOInformation("SMJ.OPOSCashDrawer.Service.2009.BSC10BR", out description, out version);
				else
					GetSOInformation("SMJ.OPOSCashDrawer.Service.2009", out description, out version);

				view.CashDrawerSOInfo = "SMJ OPOS CashDrawer ServiceObject 2009 " + (version / 1000000) + "." + 
				                        (version / 1000 % 1000) + "." + (version % 1000);
			}
			catch
			{
				view.CashDrawerSOInfo = Resources.String_GetCashDrawerSOInformation_FailureText;
			}
		}

		/// <summary>
		/// Chooses the pair of value lists for the configuration view from the printer emulation
		/// and model. It then opens a presenter with the stored registration and the whole printer
		/// connection.
		/// </summary>
		private void WhenConfigureCashDrawerRequested(string deviceName)
		{
			try
			{
				// Twelve values from 100 to 1200 in steps of 100.
				int[] InitialOnTime = { 100, 200, 300, 400, 500, 600, 700, 800, 900, 1000, 1100, 1200 };
				// Five values from 100 to 500 in steps of 100.
				int[] InitialOffTime = { 100, 200, 300, 400, 500 };
				// Five values from 50 to 250 in steps of 50.
				int[] InitialOffTime2 = {50, 100, 150, 200, 250};

				ICashDrawerConfigurationView configurationView;
				// Line emulation gets the 100 to 1200 list. CPLine2_RTL gets 50 to 250 on TUP992
				// and TUP992_BR and 100 to 500 on other models. Every other emulation gets 100 to
				// 500. In each case the same array is passed for both parameters.
				if (printerConnection.PrinterEmulation == PrinterEmulation.Line)
					configurationView = Factory.I.New_CashDrawerConfigurationView(InitialOnTime, InitialOnTime);
				else if (printerConnection.PrinterEmulation == PrinterEmulation.CPLine2_RTL)
				{
					if (printerConnection.PrinterModel == PrinterModel.TUP992 || printerConnection.PrinterModel == PrinterModel.TUP992_BR)
						configurationView = Factory.I.New_CashDrawerConfigurationView(InitialOffTime2, InitialOffTime2);
					else		
						configurationView = Factory.I.New_CashDrawerConfigurationView(InitialOffTime, InitialOffTime);
				}
				else
					configurationView = Factory.I.New_CashDrawerConfigurationView(InitialOffTime, InitialOffTime);

				// If the registration cannot be read, the catch shows the configure failure
				// message and no presenter is created.
				ICashDrawerRegistration deviceSettings = oposRegistry.GetCashDrawer(deviceName);

				Factory.I.New_CashDrawerConfigurationPresenter(
					configurationView,
					deviceSettings,
					printerConnection);
			}
			catch
			{
				view.ShowMessageBox(Resources.String_ConfigureCashDrawer_FailureText,
									Resources.String_FailureTitle,
									MessageBoxButtons.OK,
									MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Same add flow as for POS printers: input box, backslash check, USB queue check, then add
		/// or overwrite against the cash drawer registrations.
		/// </summary>
		private void WhenAddNewCashDrawerRequested()
		{
			string deviceName;

			if (view.ShowInputBox(Resources.String_AddCashDrawer_InputText,
								   Resources.String_AddCashDrawer_InputTitle,
								   string.Empty,
								   false,
								   MessageBoxButtons.OKCancel,
								   out deviceName) == DialogResult.Cancel)
				return;

			if (deviceName.Contains("\\"))
			{
				view.ShowMessageBox(Resources.String_BadPOSName,
									Resources.String_FailureTitle,
									MessageBoxButtons.OK,
									MessageBoxIcon.Error);

				return;
			}

			if (!IsValidPrinterQueueNameWithUsbPrinterClass())
			{
				view.ShowMessageBox(Resources.String_PrinterQueueNameChanged_FailureText,
									Resources.String_FailureTitle,
									MessageBoxButtons.OK,
									MessageBoxIcon.Error);

				return;
			}

			try
			{
				// An existing cash drawer name is overwritten only after Yes, with true as the
				// overwrite argument. No returns without any change.
				if (oposRegistry.IsCashDrawerDeviceRegistered(deviceName))
				{
					if (view.ShowMessageBox(Resources.String_NameAlreadyTaken_Text,
											 Resources.String_NameAlreadyTaken_Title,
											 MessageBoxButtons.YesNo,
											 MessageBoxIcon.Question) == DialogResult.Yes)
						oposRegistry.AddCashDrawer(deviceName, true);
					else
						return;
				}
				else
					oposRegistry.AddCashDrawer(deviceName, false);

				// Selects the newly added cash drawer in the refreshed list.
				UpdateCashDrawerList(deviceName);
			}
			catch
			{
				view.ShowMessageBox(Resources.String_AddCashDrawer_FailureText,
									Resources.String_FailureTitle,
									MessageBoxButtons.OK,
									MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Runs the shared OPOS test against the cash drawer CO. Any error that escapes it is
		/// dropped here.
		/// </summary>
		private void WhenTestCashDrawerRequested(string deviceName)
		{
			try
			{
				ExecuteOPOSCheckHealth("OPOS.CashDrawer", deviceName);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Only No cancels. A successful delete refreshes the list with its first remaining entry
		/// selected.
		/// </summary>
		private void WhenDeleteCashDrawerRequested(string deviceName)
		{
			if (view.ShowMessageBox(Resources.String_DeleteDevice_Confirmation,
									 Resources.String_ConfirmationTitle,
									 MessageBoxButtons.YesNo,
									 MessageBoxIcon.Warning) == DialogResult.No)
				return;

			try
			{
				oposRegistry.DeleteCashDrawer(deviceName);
				UpdateCashDrawerList(null);
			}
			catch
			{
				view.ShowMessageBox(Resources.String_DeleteCashDrawer_FailureText,
									Resources.String_FailureTitle,
									MessageBoxButtons.OK,
									MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The cash drawer list presenter is given New_AllPOSPrinterListView as its view, as every
		/// see-all handler in this class is. The list is re-read afterwards.
		/// </summary>
		private void WhenSeeAllCashDrawersRequested()
		{
			try
			{
				Factory.I.New_AllCashDrawerListPresenter(
					view.View,
					Factory.I.New_AllPOSPrinterListView(),
					oposRegistry);

				UpdateCashDrawerList(null);
			}
			catch
			{
				view.ShowMessageBox(Resources.String_CashDrawerDeviceEnumeration_FailureText,
									Resources.String_FailureTitle,
									MessageBoxButtons.OK,
									MessageBoxIcon.Error);
			}
		}
		#endregion

		#region Scanner request handlers

		/// <summary>
		/// Installs the scanner CO and shows the read-back description and version. The checkbox is
		/// left unchanged.
		/// </summary>
		private void WhenInstallScannerCORequested()
		{
			try
			{
				oposCoRegistry.AddScannerCO();

				string description;
				int version;
				GetCOInformation("OPOS.Scanner", out description, out version);

				view.ScannerCOInfo = description + " " +
				                     (version / 1000000) + "." + (version / 1000 % 1000) + "." + (version % 1000);
			}
			catch
			{
				view.ScannerCOInfo = Resources.String_GetScannerCOInformation_FailureText;
			}
		}

		/// <summary>
		/// Success and failure both leave the scanner CO text at its failure string.
		/// </summary>
		private void WhenUninstallScannerCORequested()
		{
			try
			{
				oposCoRegistry.DeleteScannerCO();
				view.ScannerCOInfo = Resources.String_GetScannerCOInformation_FailureText;
			}
			catch
			{
				view.ScannerCOInfo = Resources.String_GetScannerCOInformation_FailureText;
			}
		}

		/// <summary>
		/// After removal, the scanner SO text shows the failure string on both paths.
		/// </summary>
		private void WhenUninstallScannerSORequested()
		{
			try
			{
				oposSoRegistry.DeleteScannerSO();
				view.ScannerSOInfo = Resources.String_GetScannerSOInformation_FailureText;
			}
			catch
			{
				view.ScannerSOInfo = Resources.String_GetScannerSOInformation_FailureText;
			}
		}

		/// <summary>
		/// Installs the scanner SO and shows its version under the fixed 2009 prefix. Every model
		/// uses one ProgID here.
		/// </summary>
		private void WhenInstallScannerSORequested()
		{
			try
			{
				oposSoRegistry.AddScannerSO();

				string description = string.Empty;
				int version = 0;

				GetSOInformation("SMJ.OPOSScanner.Service.2009", out description, out version);

				view.ScannerSOInfo = "SMJ OPOS Scanner ServiceObject 2009 " +
				                     (version / 1000000) + "." + (version / 1000 % 1000) + "." + (version % 1000);
			}
			catch
			{
				view.ScannerSOInfo = Resources.String_GetScannerSOInformation_FailureText;
			}
		}

		/// <summary>
		/// Same add flow as for POS printers, using the scanner registration methods and scanner
		/// wording.
		/// </summary>
		private void WhenAddNewScannerRequested()
		{
			string deviceName;

			if (view.ShowInputBox(Resources.String_AddScanner_InputText,
								   Resources.String_AddScanner_InputTitle,
								   string.Empty,
								   false,
								   MessageBoxButtons.OKCancel,
								   out deviceName) == DialogResult.Cancel)
				return;

			if (deviceName.Contains("\\"))
			{
				view.ShowMessageBox(Resources.String_BadPOSName,
				                    Resources.String_FailureTitle,
				                    MessageBoxButtons.OK,
				                    MessageBoxIcon.Error);

				return;
			}

			if (!IsValidPrinterQueueNameWithUsbPrinterClass())
			{
				view.ShowMessageBox(Resources.String_PrinterQueueNameChanged_FailureText,
				                    Resources.String_FailureTitle,
				                    MessageBoxButtons.OK,
				                    MessageBoxIcon.Error);

				return;
			}

			try
			{
				// An existing scanner name is replaced only after Yes, with true as the overwrite
				// argument.
				if (oposRegistry.IsScannerDeviceRegistered(deviceName))
				{
					if (view.ShowMessageBox(Resources.String_NameAlreadyTaken_Text,
					                         Resources.String_NameAlreadyTaken_Title,
					                         MessageBoxButtons.YesNo,
					                         MessageBoxIcon.Question) == DialogResult.Yes)
						oposRegistry.AddScanner(deviceName, true);
					else
						return;
				}
				else
					oposRegistry.AddScanner(deviceName, false);

				// Selects the scanner just added.
				UpdateScannerList(deviceName);
			}
			catch
			{
				view.ShowMessageBox(Resources.String_AddScanner_FailureText,
				                    Resources.String_FailureTitle,
				                    MessageBoxButtons.OK,
				                    MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Tests the scanner through the shared Open, Claim, enable and CheckHealth sequence.
		/// Errors left over from it are swallowed.
		/// </summary>
		private void WhenTestScannerRequested(string deviceName)
		{
			try
			{
				ExecuteOPOSCheckHealth("OPOS.Scanner", deviceName);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Opens the scanner configuration presenter with the stored registration and the printer
		/// connection. Any failure along the way shows one error box.
		/// </summary>
		private void WhenConfigureScannerRequested(string deviceName)
		{
			try
			{
				IScannerConfigurationView configurationView = Factory.I.New_ScannerConfigurationView();
				IScannerRegistration deviceSettings = oposRegistry.GetScanner(deviceName);

				Factory.I.New_ScannerConfigurationPresenter(
					configurationView,
					deviceSettings, printerConnection);
			}
			catch
			{
				view.ShowMessageBox(Resources.String_ConfigureScanner_FailureText,
				                    Resources.String_FailureTitle,
				                    MessageBoxButtons.OK,
				                    MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Only No cancels. After deletion the list falls back to its first entry, or is cleared
		/// and disabled when the registry is empty.
		/// </summary>
		private void WhenDeleteScannerRequested(string deviceName)
		{
			if (view.ShowMessageBox(Resources.String_DeleteDevice_Confirmation,
			                         Resources.String_ConfirmationTitle,
			                         MessageBoxButtons.YesNo,
			                         MessageBoxIcon.Warning) == DialogResult.No)
				return;

			try
			{
				oposRegistry.DeleteScanner(deviceName);
				UpdateScannerList(null);
			}
			catch
			{
				view.ShowMessageBox(Resources.String_DeleteScanner_FailureText,
				                    Resources.String_FailureTitle,
				                    MessageBoxButtons.OK,
				                    MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Shows all scanners, then re-reads the list so this screen matches the registry.
		/// </summary>
		private void WhenSeeAllScannersRequested()
		{
			try
			{
				Factory.I.New_AllScannerListPresenter(
					view.View,
					Factory.I.New_AllPOSPrinterListView(),
					oposRegistry);

				UpdateScannerList(null);
			}
			catch
			{
				view.ShowMessageBox(Resources.String_ScannerDeviceEnumeration_FailureText,
				                    Resources.String_FailureTitle,
				                    MessageBoxButtons.OK,
				                    MessageBoxIcon.Error);
			}
		}
		#endregion

		#region LineDisplay request handlers

		/// <summary>
		/// Installs the line display CO and shows the read-back description and version.
		/// </summary>
		private void WhenInstallLineDisplayCORequested()
		{
			try
			{
				oposCoRegistry.AddLineDisplayCO();
				string description;
				int version;
				GetCOInformation("OPOS.LineDisplay", out description, out version);

				view.LineDisplayCOInfo = description + " " +
				                         (version / 1000000) + "." + (version / 1000 % 1000) + "." + (version % 1000);
			}
			catch
			{
				view.LineDisplayCOInfo = Resources.String_GetLineDisplayCOInformation_FailureText;
			}
		}

		/// <summary>
		/// Both paths leave the line display CO text at its failure string.
		/// </summary>
		private void WhenUninstallLineDisplayCORequested()
		{
			try
			{
				oposCoRegistry.DeleteLineDisplayCO();
				view.LineDisplayCOInfo = Resources.String_GetLineDisplayCOInformation_FailureText;
			}
			catch
			{
				view.LineDisplayCOInfo = Resources.String_GetLineDisplayCOInformation_FailureText;
			}
		}

		/// <summary>
		/// Both paths leave the line display SO text at its failure string.
		/// </summary>
		private void WhenUninstallLineDisplaySORequested()
		{
			try
			{
				oposSoRegistry.DeleteLineDisplaySO();
				view.LineDisplaySOInfo = Resources.String_GetLineDisplaySOInformation_FailureText;
			}
			catch
			{
				view.LineDisplaySOInfo = Resources.String_GetLineDisplaySOInformation_FailureText;
			}
		}

		/// <summary>
		/// Installs the line display SO and shows its version under the fixed 2017 prefix.
		/// </summary>
		private void WhenInstallLineDisplaySORequested()
		{
			try
			{
				oposSoRegistry.AddLineDisplaySO();

				string description = string.Empty;
				int version = 0;
				GetSOInformation("SMJ.OPOSLineDisplay.Service.2017", out description, out version);

				view.LineDisplaySOInfo = "SMJ OPOS LineDisplay ServiceObject 2017 " +
				                         (version / 1000000) + "." + (version / 1000 % 1000) + "." + (version % 1000);
			}
			catch
			{
				view.LineDisplaySOInfo = Resources.String_GetLineDisplaySOInformation_FailureText;
			}
		}

		/// <summary>
		/// Same add flow as for POS printers, using the line display registration methods.
		/// </summary>
		private void WhenAddNewLineDisplayRequested()
		{
			string deviceName;

			if (view.ShowInputBox(Resources.String_AddLineDisplay_InputText,
								   Resources.String_AddLineDisplay_InputTitle,
								   string.Empty,
								   false,
								   MessageBoxButtons.OKCancel,
								   out deviceName) == DialogResult.Cancel)
				return;

			if (deviceName.Contains("\\"))
			{
				view.ShowMessageBox(Resources.String_BadPOSName,
				                    Resources.String_FailureTitle,
				                    MessageBoxButtons.OK,
				                    MessageBoxIcon.Error);

				return;
			}

			if (!IsValidPrinterQueueNameWithUsbPrinterClass())
			{
				view.ShowMessageBox(Resources.String_PrinterQueueNameChanged_FailureText,
				                    Resources.String_FailureTitle,
				                    MessageBoxButtons.OK,
				                    MessageBoxIcon.Error);

				return;
			}

			try
			{
				// An existing line display name is overwritten only after Yes. No returns without
				// refreshing.
				if (oposRegistry.IsLineDisplayDeviceRegistered(deviceName))
				{
					if (view.ShowMessageBox(Resources.String_NameAlreadyTaken_Text,
					                         Resources.String_NameAlreadyTaken_Title,
					                         MessageBoxButtons.YesNo,
					                         MessageBoxIcon.Question) == DialogResult.Yes)
						oposRegistry.AddLineDisplay(deviceName, true);
					else
						return;
				}
				else
					oposRegistry.AddLineDisplay(deviceName, false);

				// Selects the line display just added.
				UpdateLineDisplayList(deviceName);
			}
			catch
			{
				view.ShowMessageBox(Resources.String_AddLineDisplay_FailureText,
				                    Resources.String_FailureTitle,
				                    MessageBoxButtons.OK,
				                    MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Tests the line display through the shared OPOS sequence. Errors left over from it are
		/// swallowed.
		/// </summary>
		private void WhenTestLineDisplayRequested(string deviceName)
		{
			try
			{
				ExecuteOPOSCheckHealth("OPOS.LineDisplay", deviceName);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Opens the line display configuration presenter with the stored registration and the
		/// printer connection.
		/// </summary>
		private void WhenConfigureLineDisplayRequested(string deviceName)
		{
			try
			{
				ILineDisplayConfigurationView configurationView = Factory.I.New_LineDisplayConfigurationView();
				ILineDisplayRegistration deviceSettings = oposRegistry.GetLineDisplay(deviceName);

				Factory.I.New_LineDisplayConfigurationPresenter(
					configurationView,
					deviceSettings, printerConnection);
			}
			catch
			{
				view.ShowMessageBox(Resources.String_ConfigureLineDisplay_FailureText,
				                    Resources.String_FailureTitle,
				                    MessageBoxButtons.OK,
				                    MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Only No cancels. A successful delete re-reads the list with the first entry selected.
		/// </summary>
		private void WhenDeleteLineDisplayRequested(string deviceName)
		{
			if (view.ShowMessageBox(Resources.String_DeleteDevice_Confirmation,
			                         Resources.String_ConfirmationTitle,
			                         MessageBoxButtons.YesNo,
			                         MessageBoxIcon.Warning) == DialogResult.No)
				return;

			try
			{
				oposRegistry.DeleteLineDisplay(deviceName);
				UpdateLineDisplayList(null);
			}
			catch
			{
				view.ShowMessageBox(Resources.String_DeleteLineDisplay_FailureText,
				                    Resources.String_FailureTitle,
				                    MessageBoxButtons.OK,
				                    MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Shows all line displays, then re-reads the list.
		/// </summary>
		private void WhenSeeAllLineDisplaysRequested()
		{
			try
			{
				Factory.I.New_AllLineDisplayListPresenter(
					view.View,
					Factory.I.New_AllPOSPrinterListView(),
					oposRegistry);

				UpdateLineDisplayList(null);
			}
			catch
			{
				view.ShowMessageBox(Resources.String_LineDisplayDeviceEnumeration_FailureText,
				                    Resources.String_FailureTitle,
				                    MessageBoxButtons.OK,
				                    MessageBoxIcon.Error);
			}
		}
		#endregion

		#region ToneIndicator request handlers

		/// <summary>
		/// Installs the tone indicator CO and shows the read-back description and version.
		/// </summary>
		private void WhenInstallToneIndicatorCORequested()
		{
			try
			{
				oposCoRegistry.AddToneIndicatorCO();
				string description;
				int version;
				GetCOInformation("OPOS.ToneIndicator", out description, out version);

				view.ToneIndicatorCOInfo = description + " " +
				                           (version / 1000000) + "." + (version / 1000 % 1000) + "." + (version % 1000);
			}
			catch
			{
				view.ToneIndicatorCOInfo = Resources.String_GetToneIndicatorCOInformation_FailureText;
			}
		}

		/// <summary>
		/// Both paths leave the tone indicator CO text at its failure string.
		/// </summary>
		private void WhenUninstallToneIndicatorCORequested()
		{
			try
			{
				oposCoRegistry.DeleteToneIndicatorCO();
				view.ToneIndicatorCOInfo = Resources.String_GetToneIndicatorCOInformation_FailureText;
			}
			catch
			{
				view.ToneIndicatorCOInfo = Resources.String_GetToneIndicatorCOInformation_FailureText;
			}
		}

		/// <summary>
		/// Both paths leave the tone indicator SO text at its failure string.
		/// </summary>
		private void WhenUninstallToneIndicatorSORequested()
		{
			try
			{
				oposSoRegistry.DeleteToneIndicatorSO();
				view.ToneIndicatorSOInfo = Resources.String_GetToneIndicatorSOInformation_FailureText;
			}
			catch
			{
				view.ToneIndicatorSOInfo = Resources.String_GetToneIndicatorSOInformation_FailureText;
			}
		}

		/// <summary>
		/// Installs the tone indicator SO and shows its version under the fixed 2018 prefix.
		/// </summary>
		private void WhenInstallToneIndicatorSORequested()
		{
			try
			{
				oposSoRegistry.AddToneIndicatorSO();

				string description = string.Empty;
				int version = 0;
				GetSOInformation("SMJ.OPOSToneIndicator.Service.2018", out description, out version);

				view.ToneIndicatorSOInfo = "SMJ OPOS ToneIndicator ServiceObject 2018 " +
				                           (version / 1000000) + "." + (version / 1000 % 1000) + "." + (version % 1000);

			}
			catch
			{
				view.ToneIndicatorSOInfo = Resources.String_GetToneIndicatorSOInformation_FailureText;
			}
		}

		/// <summary>
		/// Same add flow as for POS printers, using the tone indicator registration methods.
		/// </summary>
		private void WhenAddNewToneIndicatorRequested()
		{
			string deviceName;

			if (view.ShowInputBox(Resources.String_AddToneIndicator_InputText,
								   Resources.String_AddToneIndicator_InputTitle,
								   string.Empty,
								   false,
								   MessageBoxButtons.OKCancel,
								   out deviceName) == DialogResult.Cancel)
				return;

			if (deviceName.Contains("\\"))
			{
				view.ShowMessageBox(Resources.String_BadPOSName,
				                    Resources.String_FailureTitle,
				                    MessageBoxButtons.OK,
				                    MessageBoxIcon.Error);

				return;
			}

			if (!IsValidPrinterQueueNameWithUsbPrinterClass())
			{
				view.ShowMessageBox(Resources.String_PrinterQueueNameChanged_FailureText,
				                    Resources.String_FailureTitle,
				                    MessageBoxButtons.OK,
				                    MessageBoxIcon.Error);

				return;
			}

			try
			{
				// An existing tone indicator name is overwritten only after Yes, with true as the
				// overwrite argument.
				if (oposRegistry.IsToneIndicatorDeviceRegistered(deviceName))
				{
					if (view.ShowMessageBox(Resources.String_NameAlreadyTaken_Text,
					                         Resources.String_NameAlreadyTaken_Title,
					                         MessageBoxButtons.YesNo,
					                         MessageBoxIcon.Question) == DialogResult.Yes)
						oposRegistry.AddToneIndicator(deviceName, true);
					else
						return;
				}
				else
					oposRegistry.AddToneIndicator(deviceName, false);

				// Selects the tone indicator just added.
				UpdateToneIndicatorList(deviceName);
			}
			catch
			{
				view.ShowMessageBox(Resources.String_AddToneIndicator_FailureText,
				                    Resources.String_FailureTitle,
				                    MessageBoxButtons.OK,
				                    MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Tests the tone indicator through the shared OPOS sequence. Errors left over from it are
		/// swallowed.
		/// </summary>
		private void WhenTestToneIndicatorRequested(string deviceName)
		{
			try
			{
				ExecuteOPOSCheckHealth("OPOS.ToneIndicator", deviceName);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Opens the tone indicator configuration presenter with the stored registration and the
		/// printer connection.
		/// </summary>
		private void WhenConfigureToneIndicatorRequested(string deviceName)
		{
			try
			{
				IToneIndicatorConfigurationView configurationView = Factory.I.New_ToneIndicatorConfigurationView();
				IToneIndicatorRegistration deviceSettings = oposRegistry.GetToneIndicator(deviceName);

				Factory.I.New_ToneIndicatorConfigurationPresenter(
					configurationView,
					deviceSettings, printerConnection);
			}
			catch
			{
				view.ShowMessageBox(Resources.String_ConfigureToneIndicator_FailureText,
				                    Resources.String_FailureTitle,
				                    MessageBoxButtons.OK,
				                    MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Only No cancels. After deletion the list is re-read from the registry.
		/// </summary>
		private void WhenDeleteToneIndicatorRequested(string deviceName)
		{
			if (view.ShowMessageBox(Resources.String_DeleteDevice_Confirmation,
			                         Resources.String_ConfirmationTitle,
			                         MessageBoxButtons.YesNo,
			                         MessageBoxIcon.Warning) == DialogResult.No)
				return;

			try
			{
				oposRegistry.DeleteToneIndicator(deviceName);
				UpdateToneIndicatorList(null);
			}
			catch
			{
				view.ShowMessageBox(Resources.String_DeleteToneIndicator_FailureText,
				                    Resources.String_FailureTitle,
				                    MessageBoxButtons.OK,
				                    MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Shows all tone indicators, then re-reads the list.
		/// </summary>
		private void WhenSeeAllToneIndicatorsRequested()
		{
			try
			{
				Factory.I.New_AllToneIndicatorListPresenter(
					view.View,
					Factory.I.New_AllPOSPrinterListView(),
					oposRegistry);

				UpdateToneIndicatorList(null);
			}
			catch
			{
				view.ShowMessageBox(Resources.String_ToneIndicatorDeviceEnumeration_FailureText,
				                    Resources.String_FailureTitle,
				                    MessageBoxButtons.OK,
				                    MessageBoxIcon.Error);
			}
		}
		#endregion

		#region Private Functions

		/// <summary>
		/// Returns true for any port that is not a USB port named with the "USBPRN:" prefix. For
		/// one that is, it strips the prefix and asks the Windows printing helper for a printer by
		/// the remaining name, e.g. "USBPRN:Receipt" looks up "Receipt". Any exception from that
		/// lookup makes the result false, and the returned printer is not used.
		/// </summary>
		private bool IsValidPrinterQueueNameWithUsbPrinterClass()
		{
			bool isValid = true;

			if ((InterfaceTypeEnumMapper.IOPortNameInterpreter(printerConnection.PortName) == InterfaceType.Usb) &&
				printerConnection.PortName.StartsWith("USBPRN:"))
			{
				try
				{
					// Substring(7) skips exactly the seven characters of "USBPRN:".
					MivaDex.Helpers.Printing.Factory.I.New_WindowsPrintingToolbox().GetPrinter(printerConnection.PortName.Substring(7));
				}
				catch
				{
					isValid = false;
				}
			}

			return isValid;
		}

		/// <summary>
		/// Sets whether the CO is shown as installed and whether the user can change that box. The
		/// constructor always passes true for the first argument.
		/// </summary>
		private void UpdatePOSPrinterCOCheckBox(bool IsChecked, bool IsEnable)
		{
			view.InstalledPOSPrinterCO = IsChecked;
			view.POSPrinterCCODisplayEnable = IsEnable;
		}

		/// <summary>
		/// SO counterpart. The constructor enables it for versions at or below each class's
		/// threshold and disables it above.
		/// </summary>
		private void UpdatePOSPrinterSOCheckBox(bool isChecked, bool isEnable)
		{
			view.InstalledPOSPrinterSO = isChecked;
			view.POSPrinterSODisplayEnable = isEnable;
		}

		/// <summary>
		/// Cash drawer version of the same checked and enabled pair.
		/// </summary>
		private void UpdateCashDrawerCOCheckBox(bool IsChecked, bool IsEnable)
		{
			view.InstalledCashDrawerCO = IsChecked;
			view.CashDrawerCCODisplayEnabled = IsEnable;
		}

		private void UpdateCashDrawerSOCheckBox(bool isChecked, bool isEnable)
		{
			view.InstalledCashDrawerSO = isChecked;
			view.CashDrawerSODisplayEnabled = isEnable;
		}

		private void UpdateScannerCOCheckBox(bool IsChecked, bool IsEnable)
		{
			view.InstalledScannerCO = IsChecked;
			view.ScannerCCODisplayEnabled = IsEnable;
		}

		private void UpdateScannerSOCheckBox(bool isChecked, bool isEnable)
		{
			view.InstalledScannerSO = isChecked;
			view.ScannerSODisplayEnabled = isEnable;
		}

		private void UpdateLineDisplayCOCheckBox(bool IsChecked, bool IsEnable)
		{
			view.InstalledLineDisplayCO = IsChecked;
			view.LineDisplayCCODisplayEnabled = IsEnable;
		}

		private void UpdateLineDisplaySOCheckBox(bool isChecked, bool isEnable)
		{
			view.InstalledLineDisplaySO = isChecked;
			view.LineDisplaySODisplayEnabled = isEnable;
		}

		private void UpdateToneIndicatorCOCheckBox(bool IsChecked, bool IsEnable)
		{
			view.InstalledToneIndicatorCO = IsChecked;
			view.ToneIndicatorCCODisplayEnabled = IsEnable;
		}

		private void UpdateToneIndicatorSOCheckBox(bool isChecked, bool isEnable)
		{
			view.InstalledToneIndicatorSO = isChecked;
			view.ToneIndicatorSODisplayEnabled = isEnable;
		}

		/// <summary>
		/// Reads all POS printer registrations and copies their DeviceName values into an array in
		/// enumeration order, then shows the list with one name selected. A null selected means the
		/// first name. An empty registry clears the list and disables the device actions. An
		/// enumeration error does the same and also shows an error box. A non-null selected is
		/// passed to the view as is.
		/// </summary>
		private void UpdatePOSPrinterList(string selected)
		{
			try
			{
				IPOSPrinterRegistration[] deviceSettings = oposRegistry.EnumeratePOSPrinters();
				string[] deviceNames = new string[deviceSettings.Length];

				for (int i = 0; i < deviceSettings.Length; i++)
					deviceNames[i] = deviceSettings[i].DeviceName;

				// With no devices the view gets null for both names and selection, not an empty
				// array.
				if (deviceNames.Length == 0)
				{
					view.ListPOSPrinterDevices(null, null);
					view.POSPrinterDeviceActionsEnabled = false;
				}
				else
				{
					// Defaults to the first enumerated name, e.g. ["A", "B"] selects "A".
					if (selected == null)
						selected = deviceNames[0];

					view.ListPOSPrinterDevices(deviceNames, selected);
					view.POSPrinterDeviceActionsEnabled = true;
				}
			}
			catch
			{
				// Clears the list and disables actions before the error box, so no names from an
				// earlier read stay on screen.
				view.ListPOSPrinterDevices(null, null);
				view.POSPrinterDeviceActionsEnabled = false;

				view.ShowMessageBox(Resources.String_POSPrinterDeviceEnumeration_FailureText,
									Resources.String_FailureTitle,
									MessageBoxButtons.OK,
									MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Same steps as UpdatePOSPrinterList, using the cash drawer registrations and view
		/// members.
		/// </summary>
		private void UpdateCashDrawerList(string selected)
		{
			try
			{
				ICashDrawerRegistration[] deviceSettings = oposRegistry.EnumerateCashDrawers();
				string[] deviceNames = new string[deviceSettings.Length];

				for (int i = 0; i < deviceSettings.Length; i++)
					deviceNames[i] = deviceSettings[i].DeviceName;

				if (deviceNames.Length == 0)
				{
					view.ListCashDrawerDevices(null, null);
					view.CashDrawerDeviceActionsEnabled = false;
				}
				else
				{
					if (selected == null)
						selected = deviceNames[0];

					view.ListCashDrawerDevices(deviceNames, selected);
					view.CashDrawerDeviceActionsEnabled = true;
				}
			}
			catch
			{
				view.ListCashDrawerDevices(null, null);
				view.CashDrawerDeviceActionsEnabled = false;

				view.ShowMessageBox(Resources.String_CashDrawerDeviceEnumeration_FailureText,
									Resources.String_FailureTitle,
									MessageBoxButtons.OK,
									MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Same steps as UpdatePOSPrinterList, using the scanner registrations and view members.
		/// </summary>
		private void UpdateScannerList(string selected)
		{
			try
			{
				IScannerRegistration[] deviceSettings = oposRegistry.EnumerateScanners();
				string[] deviceNames = new string[deviceSettings.Length];

				for (int i = 0; i < deviceSettings.Length; i++)
					deviceNames[i] = deviceSettings[i].DeviceName;

				if (deviceNames.Length == 0)
				{
					view.ListScannerDevices(null, null);
					view.ScannerDeviceActionsEnabled = false;
				}
				else
				{
					if (selected == null)
						selected = deviceNames[0];

					view.ListScannerDevices(deviceNames, selected);
					view.ScannerDeviceActionsEnabled = true;
				}
			}
			catch
			{
				view.ListScannerDevices(null, null);
				view.ScannerDeviceActionsEnabled = false;

				view.ShowMessageBox(Resources.String_ScannerDeviceEnumeration_FailureText,
				                    Resources.String_FailureTitle,
				                    MessageBoxButtons.OK,
				                    MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Same steps as UpdatePOSPrinterList, using the line display registrations and view
		/// members.
		/// </summary>
		private void UpdateLineDisplayList(string selected)
		{
			try
			{
				ILineDisplayRegistration[] deviceSettings = oposRegistry.EnumerateLineDisplays();
				string[] deviceNames = new string[deviceSettings.Length];

				for (int i = 0; i < deviceSettings.Length; i++)
					deviceNames[i] = deviceSettings[i].DeviceName;

				if (deviceNames.Length == 0)
				{
					view.ListLineDisplayDevices(null, null);
					view.LineDisplayDeviceActionsEnabled = false;
				}
				else
				{
					if (selected == null)
						selected = deviceNames[0];

					view.ListLineDisplayDevices(deviceNames, selected);
					view.LineDisplayDeviceActionsEnabled = true;
				}
			}
			catch
			{
				view.ListLineDisplayDevices(null, null);
				view.LineDisplayDeviceActionsEnabled = false;

				view.ShowMessageBox(Resources.String_LineDisplayDeviceEnumeration_FailureText,
				                    Resources.String_FailureTitle,
				                    MessageBoxButtons.OK,
				                    MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Same steps as UpdatePOSPrinterList, using the tone indicator registrations and view
		/// members.
		/// </summary>
		private void UpdateToneIndicatorList(string selected)
		{
			try
			{
				IToneIndicatorRegistration[] deviceSettings = oposRegistry.EnumerateToneIndicators();
				string[] deviceNames = new string[deviceSettings.Length];

				for (int i = 0; i < deviceSettings.Length; i++)
					deviceNames[i] = deviceSettings[i].DeviceName;

				if (deviceNames.Length == 0)
				{
					view.ListToneIndicatorDevices(null, null);
					view.ToneIndicatorDeviceActionsEnabled = false;
				}
				else
				{
					if (selected == null)
						selected = deviceNames[0];

					view.ListToneIndicatorDevices(deviceNames, selected);
					view.ToneIndicatorDeviceActionsEnabled = true;
				}
			}
			catch
			{
				view.ListToneIndicatorDevices(null, null);
				view.ToneIndicatorDeviceActionsEnabled = false;

				view.ShowMessageBox(Resources.String_ToneIndicatorDeviceEnumeration_FailureText,
				                    Resources.String_FailureTitle,
				                    MessageBoxButtons.OK,
				                    MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Creates the CO through the ActiveX helper, reads ControlObjectDescription and
		/// ControlObjectVersion as properties, and disposes the control in every case. There is no
		/// catch, so any failure propagates to the caller, which then shows its failure text.
		/// </summary>
		private void GetCOInformation(string coProgId, out string description, out int version)
		{
			IActiveXControl oposControl = null;

			try
			{
				oposControl = MivaDex.Helpers.ActiveX.Factory.I.New_ActiveXControl(coProgId);
				// The casts throw if the control returns another type. The version has to come
				// back as an int such as 1013000.
				description = (string)oposControl.InvokeMember(
					"ControlObjectDescription", BindingFlags.GetProperty, null, null);

				version = (int)oposControl.InvokeMember(
					"ControlObjectVersion", BindingFlags.GetProperty, null, null);
			}
			finally
			{
				// Runs whether or not a read threw, so a control that was created is always
				// disposed.
				if (oposControl != null)
					oposControl.Dispose();
			}
		}

		/// <summary>
		/// Resolves the SO by ProgID and creates it through late binding. It throws a plain
		/// Exception when the ProgID is unknown or creation yields null. Only a number is read,
		/// from GetPropertyNumber with argument 8, and the description is always returned empty,
		/// which is why callers build SO labels from fixed prefixes.
		/// </summary>
		private void GetSOInformation(string soProgId, out string description, out int version)
		{
			// Type.GetTypeFromProgID returns null instead of throwing for an unregistered ProgID,
			// hence the explicit check below.
			Type oposType = Type.GetTypeFromProgID(soProgId);

			if (oposType == null)
				throw new Exception();

			// CreateInstance with a null member name runs the type's default constructor, which
			// for a COM type creates the COM object.
			object oposObject = oposType.InvokeMember(null, BindingFlags.CreateInstance, null, null, null);

			if (oposObject == null)
				throw new Exception();

			description = string.Empty;
			// Called as a property get with one argument, so the COM object receives an indexed
			// property read. The int cast throws if another type comes back.
			version = (int)oposType.InvokeMember("GetPropertyNumber", BindingFlags.GetProperty, null, oposObject,
			                                     new object[] {8});
		}

		/// <summary>
		/// Runs a full OPOS test against deviceName: Open, Claim, enable, CheckHealth, read
		/// CheckHealthText and Close, checking ResultCode after each step. Success shows the health
		/// text in an information box, and any failed step shows one generic failure message. The
		/// finally block closes the control if its State is not 1 and then disposes it, so a step
		/// that fails after Open still leads to a Close.
		/// </summary>
		private void ExecuteOPOSCheckHealth(string coProgId, string deviceName)
		{
			IActiveXControl oposControl = null;

			try
			{
				int ResultCode = 0;
				// The CO ProgID chooses the device class; deviceName chooses which registered
				// device Open binds to.
				oposControl = MivaDex.Helpers.ActiveX.Factory.I.New_ActiveXControl(coProgId);

				// Open receives the registered device name, which links this CO to the named
				// device's registration.
				oposControl.InvokeMember("Open", BindingFlags.InvokeMethod, null,
				                         new object[] {deviceName});
				ResultCode = (int)oposControl.InvokeMember("ResultCode", BindingFlags.GetProperty, null, null);
				// Each step is judged by reading ResultCode back. Any value other than 0 throws to
				// the catch, which skips every later step.
				if (ResultCode != 0)
					throw new Exception();

				// Claim is passed 5000, which OPOS treats as a timeout in milliseconds. A device
				// held elsewhere fails here once that wait ends.
				oposControl.InvokeMember("Claim", BindingFlags.InvokeMethod, null,
				                         new object[] {5000});
				ResultCode = (int)oposControl.InvokeMember("ResultCode", BindingFlags.GetProperty, null, null);
				if (ResultCode != 0)
					throw new Exception();

				// DeviceEnabled is set as a property rather than invoked as a method.
				oposControl.InvokeMember("DeviceEnabled", BindingFlags.SetProperty, null,
				                         new object[] {true});
				ResultCode = (int)oposControl.InvokeMember("ResultCode", BindingFlags.GetProperty, null, null);
				if (ResultCode != 0)
					throw new Exception();

				// CheckHealth receives 3, and its text is read only after this call reports 0.
				oposControl.InvokeMember("CheckHealth", BindingFlags.InvokeMethod, null,
				                         new object[] {3});
				ResultCode = (int)oposControl.InvokeMember("ResultCode", BindingFlags.GetProperty, null, null);
				if (ResultCode != 0)
					throw new Exception();

				// Kept for the success message. Reading it also has to leave ResultCode at 0.
				string checkHealthText = (string)oposControl.InvokeMember("CheckHealthText", BindingFlags.GetProperty,
				                                                           null, null);
				ResultCode = (int)oposControl.InvokeMember("ResultCode", BindingFlags.GetProperty, null, null);
				if (ResultCode != 0)
					throw new Exception();

				// The result of Close is not checked with the same step pattern; the switch below
				// decides it instead.
				oposControl.InvokeMember("Close", BindingFlags.InvokeMethod, null, null);
				ResultCode = (int)oposControl.InvokeMember("ResultCode", BindingFlags.GetProperty, null, null);

				// Both 0 and 101 count as success here, so the health text is shown after a Close
				// that returns either. Any other code goes to the failure message.
				switch (ResultCode)
				{
					case 0:
					case 101:
						view.ShowMessageBox(Resources.String_Test_ResultMessage + "\n\n" + checkHealthText,
						                    Resources.String_Test_ResultTitle,
						                    MessageBoxButtons.OK,
						                    MessageBoxIcon.Information);
						break;

					default:
						// Thrown inside the try, so it reaches the catch below like every other
						// failed step.
						throw new Exception();
				}
			}
			catch
			{
				// One message for every failure, whichever step it came from. The failing step is
				// not reported.
				view.ShowMessageBox(Resources.String_Test_FailureMessage,
				                    Resources.String_Test_ResultTitle,
				                    MessageBoxButtons.OK,
				                    MessageBoxIcon.Error);
			}
			finally
			{
				// Also runs after success. A control whose State is already 1 is not closed a
				// second time.
				if (oposControl != null)
				{
					// This State read and the Close can throw from inside finally. The test
					// handlers' empty catch blocks absorb that.
					if ((int)oposControl.InvokeMember("State", BindingFlags.GetProperty, null, null) != 1)
					{
						oposControl.InvokeMember("Close", BindingFlags.InvokeMethod, null, null);
					}

					// Dispose follows whether or not Close was called.
					oposControl.Dispose();
				}
			}
		}
		#endregion
	}
}

/*
 * Builds printer-connection and media-setting wizards by creating a fresh Wizard and calling
 * Initialize with one starting pane. The starting pane is picked from Definitions.SINGLE_Exists or
 * from a MediaSettingResult value. Pane construction is delegated to the InternalFactory
 * singleton.
 */
namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
	public class Factory : IFactory
	{
		/// <summary>
		/// The private constructor below means this field holds the only instance, and callers
		/// reach the methods through the IFactory interface it is typed as.
		/// </summary>
		public static IFactory I = new Factory();
		private Factory() {}

		Helpers.WizardControl.IWizard IFactory.
		New_PrinterConnectionWizard(	bool presentHelp,
										bool allowCancellation,
										PrinterUtilityFn.IPrinterConnection printerConnection )
		{
			Helpers.WizardControl.IWizard r = new MivaDex.Helpers.WizardControl.Wizard();

			// When SINGLE_Exists is true, printer-model selection is skipped and the wizard opens
			// on the interface-type pane with a null previous pane.
			if( Definitions.SINGLE_Exists )
			{
				r.Initialize( InternalFactory.I.
					New_InterfaceTypePane( presentHelp, allowCancellation, null, printerConnection ) );
			}
			else
			{
				r.Initialize( InternalFactory.I.
					New_PrinterModelPane( presentHelp, allowCancellation, printerConnection ) );
			}

			return r;
		}

		Helpers.WizardControl.IWizard IFactory.
		New_PrinterConnectionWizard(	bool presentHelp,
										bool allowCancellation,
										PrinterUtilityFn.IPrinterConnection printerConnection,
										PrinterUtilityFn.MediaSettingResult mediaSettingResult )
		{
			Helpers.WizardControl.IWizard r = new MivaDex.Helpers.WizardControl.Wizard();

			// The five checks compare against distinct enum values, so at most one Initialize call
			// runs. PaperType_ExtensionMode and AdjustSensorPosition both start on the complete
			// pane. Any other value returns the wizard without Initialize having been called.
			if( mediaSettingResult == PrinterUtilityFn.MediaSettingResult.SensorType_ExtensionMode )
			{
				r.Initialize( InternalFactory.I.
					New_PaperTypePane( presentHelp, allowCancellation, null, printerConnection ) );
			}

			if( mediaSettingResult == PrinterUtilityFn.MediaSettingResult.probablyM220 )
			{
				r.Initialize( InternalFactory.I.
					New_AdjustSensorPositionPane( presentHelp, allowCancellation, null, printerConnection ) );
			}

			if( mediaSettingResult == PrinterUtilityFn.MediaSettingResult.probablyM200 )
			{
				r.Initialize( InternalFactory.I.
					New_AfterAdjustSensorPane( presentHelp, allowCancellation, null, printerConnection ) );
			}

			if( mediaSettingResult == PrinterUtilityFn.MediaSettingResult.PaperType_ExtensionMode )
			{
				r.Initialize( InternalFactory.I.
					New_CompleteMediaSettingPane( presentHelp, allowCancellation, null, printerConnection ) );
			}

			if( mediaSettingResult == PrinterUtilityFn.MediaSettingResult.AdjustSensorPosition )
			{
				r.Initialize( InternalFactory.I.
					New_CompleteMediaSettingPane( presentHelp, allowCancellation, null, printerConnection ) );
			}

			return r;
		}
	}
}

/*
 * Shows the POS printer settings as a modal form and turns each user edit into a call on a
 * subscriber delegate, so the form itself keeps no settings. The caller first registers its
 * callbacks through SubscribeRequests, then pushes the model's values in through the List, Set and
 * Display methods, and finally calls Show, which blocks until the dialog closes. The Display and
 * List methods raise the updating flag while they set controls, and every change handler returns
 * early while it is set. As a result, only the user's own edits are forwarded. OK sends a save
 * request and then closes; Cancel and Escape close without sending one.
 */
using System;
using System.Windows.Forms;
using MivaDex.Helpers.MsgBox;
using MivaDex.Helpers.InputBox;

namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
	public partial class POSPrinterConfigurationView : Form, IPOSPrinterConfigurationView
	{
		/// <summary>
		/// Created once in the constructor and reused by every ShowMessageBox call.
		/// </summary>
		private IMsgBoxProvider msgBoxProvider;

		/// <summary>
		/// Each delegate field holds the subscribers registered through SubscribeRequests and stays
		/// null until then. That is why every handler below tests for null before invoking: a
		/// control change made before subscription simply produces no request.
		/// </summary>
		private AddNewPOSPrinterLDNRequestHandler addNewPOSPrinterLDNRequestHandlers;
		private DeletePOSPrinterLDNRequestHandler deletePOSPrinterLDNRequestHandlers;
		private POSPrinterCharacterRegionChangeRequestHandler posPrinterCharacterRegionChangeRequestHandlers;
		private UseStoredLogosSettingChangeRequestHandler useStoredLogosSettingChangeRequestHandlers;
		private POSPrinterTimeoutChangeRequestHandler posPrinterTimeoutChangeRequestHandlers;
		private SavePOSPrinterRegistrationRequestHandler savePOSPrinterRegistrationRequestHandlers;
		private RestorePOSPrinterDefaultsRequestHandler restorePOSPrinterDefaultsRequestHandlers;
		private POSPrinterRecLineWidthChangeRequestHandler posPrinterRecLineWidthChangeRequestHandlers;
		private POSPrinterTwoColorSettingChangeRequestHandler posPrinterTwoColorSettingChangeRequestHandlers;
        private POSPrinterBaseTextMagnificationSettingChangeRequestHandler posPrinterBaseTextMagnificationSettingChangeRequestHandler;

        /// <summary>
        /// True only while a Display or List method is setting a control from the caller's values.
        /// The change handlers return early while it is set, so programmatic selections are not
        /// echoed back as change requests. Each setter clears it again before returning.
        /// </summary>
        private bool updating;

		public POSPrinterConfigurationView()
		{
			InitializeComponent();
            // When this flag is true, the tooltip component is deactivated, so the hints attached
            // to the line-width label and combo box never appear, although their texts stay
            // assigned.
            if (Definitions.SM_T300i_Exists)
            {
                this.toolTip_PrintableAreaDescription.Active = false;
            }

            this.Icon = Properties.Resources.AppIcon;
            // Starts false so that user edits made after construction are forwarded.
            updating = false;
			msgBoxProvider = MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider();
		}

		/// <summary>
		/// Uses += on the delegate fields, so calling this twice registers each callback twice and
		/// both copies run on every event. Being an explicit interface implementation, it and the
		/// members below can only be reached through an IPOSPrinterConfigurationView reference.
		/// </summary>
		void IPOSPrinterConfigurationView.SubscribeRequests(AddNewPOSPrinterLDNRequestHandler _addNewPOSPrinterLDNRequestHandler,
            DeletePOSPrinterLDNRequestHandler _deletePOSPrinterLDNRequestHandler, 
            POSPrinterCharacterRegionChangeRequestHandler _posPrinterCharacterRegionChangeRequestHandler, 
            UseStoredLogosSettingChangeRequestHandler _useStoredLogosSettingChangeRequestHandler, 
            POSPrinterTimeoutChangeRequestHandler _posPrinterTimeoutChangeRequestHandler, 
            SavePOSPrinterRegistrationRequestHandler _savePOSPrinterRegistrationRequestHandler, 
            RestorePOSPrinterDefaultsRequestHandler _restorePOSPrinterDefaultsRequestHandler,
            POSPrinterRecLineWidthChangeRequestHandler _posPrinterRecLineWidthChangeRequestHandler,
            POSPrinterTwoColorSettingChangeRequestHandler _posPrinterTwoColorSettingChangeRequestHandler,
            POSPrinterBaseTextMagnificationSettingChangeRequestHandler _posPrinterBaseTextMagnificationSettingChangeRequestHandler)
		{
			this.addNewPOSPrinterLDNRequestHandlers += _addNewPOSPrinterLDNRequestHandler;
			this.deletePOSPrinterLDNRequestHandlers += _deletePOSPrinterLDNRequestHandler;
			this.posPrinterCharacterRegionChangeRequestHandlers += _posPrinterCharacterRegionChangeRequestHandler;
			this.useStoredLogosSettingChangeRequestHandlers += _useStoredLogosSettingChangeRequestHandler;
			this.posPrinterTimeoutChangeRequestHandlers += _posPrinterTimeoutChangeRequestHandler;
			this.savePOSPrinterRegistrationRequestHandlers += _savePOSPrinterRegistrationRequestHandler;
			this.restorePOSPrinterDefaultsRequestHandlers += _restorePOSPrinterDefaultsRequestHandler;
            this.posPrinterRecLineWidthChangeRequestHandlers += _posPrinterRecLineWidthChangeRequestHandler;
            this.posPrinterTwoColorSettingChangeRequestHandlers += _posPrinterTwoColorSettingChangeRequestHandler;
            this.posPrinterBaseTextMagnificationSettingChangeRequestHandler += _posPrinterBaseTextMagnificationSettingChangeRequestHandler;
        }

        /// <summary>
        /// The title is set before ShowDialog. ShowDialog blocks until OK, Cancel or Escape closes
        /// the form, so the caller's code after Show runs only once the dialog is gone.
        /// </summary>
        void IPOSPrinterConfigurationView.Show(string windowTitle)
		{
			this.Text = windowTitle;
			this.ShowDialog();
		}

		/// <summary>
		/// Delegates to the shared provider and returns whichever DialogResult it reports.
		/// </summary>
		DialogResult IPOSPrinterConfigurationView.ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return msgBoxProvider.Show(text, caption, buttons, icon);
		}

		/// <summary>
		/// Obtains a fresh input box provider on each call. The typed text comes back through the
		/// out parameter, and the returned DialogResult tells which button closed the box.
		/// </summary>
		DialogResult IPOSPrinterConfigurationView.ShowInputBox(string text, string caption, string defaultValue, bool acceptsBlackResponse, MessageBoxButtons buttons, out string response)
		{
			IInputBoxProvider inputBoxProvider = MivaDex.Helpers.InputBox.Factory.I.New_InputBoxProvider();
			return inputBoxProvider.ShowInputBox(text, caption, defaultValue, acceptsBlackResponse, buttons, out response);
		}

		/// <summary>
		/// Only the delete button follows this flag. The add button keeps its own enabled state,
		/// and the getter reports the delete button alone.
		/// </summary>
		bool IPOSPrinterConfigurationView.LogicalDeviceActionsEnabled
		{
			get { return this.button_DeleteLDN.Enabled; }
			set { this.button_DeleteLDN.Enabled = value; }
		}

		/// <summary>
		/// The setter enables or disables the label and combo box together, while the getter reads
		/// only the combo box.
		/// </summary>
		bool IPOSPrinterConfigurationView.UseStoredLogosSettingEnabled
		{
			get { return this.comboBox_UseStoredLogos.Enabled; }
			set 
			{ 
				this.label_UseStoredLogos.Enabled = value;
				this.comboBox_UseStoredLogos.Enabled = value;
			}
		}

		/// <summary>
		/// Rebuilds the list from scratch. When names is null, the list stays empty and
		/// selectedName is ignored. When selectedName is null or not among the names, nothing ends
		/// up selected, because Clear has already removed the previous selection.
		/// </summary>
		void IPOSPrinterConfigurationView.ListLogicalDeviceNames(string[] names, string selectedName)
		{
			this.updating = true;

			this.listBox_LogicalDeviceNames.Items.Clear();
			if (names != null)
			{
				this.listBox_LogicalDeviceNames.Items.AddRange(names);
				this.listBox_LogicalDeviceNames.SelectedItem = selectedName;
			}
		
			this.updating = false;
		}

		/// <summary>
		/// Japan maps to index 1; any other region value maps to index 0. The change handler later
		/// sends index 0 back as Normal, so a non-Japan value other than Normal is shown and
		/// re-sent as Normal.
		/// </summary>
		void IPOSPrinterConfigurationView.DisplayCharacterRegionSetting(POSPrinterCharacterRegion region)
		{
			this.updating = true;

			if (region == POSPrinterCharacterRegion.Japan)
				this.comboBox_CharacterRegion.SelectedIndex = 1;
			else
				this.comboBox_CharacterRegion.SelectedIndex = 0;

			this.updating = false;
		}

		/// <summary>
		/// Only hides the controls. Their enabled state and current selection are left as they
		/// were.
		/// </summary>
		void IPOSPrinterConfigurationView.HideUseStoredLogosSetting()
		{
			this.label_UseStoredLogos.Visible = false;
			this.comboBox_UseStoredLogos.Visible = false;
		}

		/// <summary>
		/// true selects index 0 and false selects index 1, the same mapping that
		/// comboBox_UseStoredLogos_SelectedIndexChanged reads back.
		/// </summary>
		void IPOSPrinterConfigurationView.DisplayUseStoredLogosSetting(bool useStoredLogos)
		{
			this.updating = true;

			if (useStoredLogos)
				this.comboBox_UseStoredLogos.SelectedIndex = 0;
			else
				this.comboBox_UseStoredLogos.SelectedIndex = 1;

			this.updating = false;
		}

		/// <summary>
		/// Selects by item text rather than by position. Index 0 is chosen first as the fallback,
		/// so the list must already hold at least one item: setting index 0 on an empty combo box
		/// throws ArgumentOutOfRangeException. Then the first item containing the width digits
		/// followed by the resource dot-unit suffix wins. For example, width 576 selects the first
		/// entry containing "576" plus that suffix; if no entry matches, the first entry stays
		/// selected.
		/// </summary>
		void IPOSPrinterConfigurationView.DisplayRecLineWidthSetting(uint width)
		{
			this.updating = true;

            this.comboBox_RecLineWidth.SelectedIndex = 0;
            for (int i = 0; i < comboBox_RecLineWidth.Items.Count; ++i)
            {
                if (comboBox_RecLineWidth.Items[i].ToString().Contains(width.ToString() + Properties.Resources.String_Unit_Dots))
                {
                    comboBox_RecLineWidth.SelectedIndex = i;
                    break;
                }
            }

            this.updating = false;
		}
        /// <summary>
        /// Uses a fixed index table instead of item text: 512 selects 0, 576 selects 1, 360 selects
        /// 2 and 406 selects 3, and any other width leaves index 0. These are the four widths the
        /// line-width handler produces for the receipt column entries. The selection therefore
        /// shows the right entry only when the list holds those entries in that order.
        /// </summary>
        void IPOSPrinterConfigurationView.DisplayRecLineWidthSetting2(uint width)
        {
            this.updating = true;

            this.comboBox_RecLineWidth.SelectedIndex = 0;
            if (width == 512)
                this.comboBox_RecLineWidth.SelectedIndex = 0;
            if (width == 576)
                this.comboBox_RecLineWidth.SelectedIndex = 1;
            if (width == 360)
                this.comboBox_RecLineWidth.SelectedIndex = 2;
            if (width == 406)
                this.comboBox_RecLineWidth.SelectedIndex = 3;

            this.updating = false;
        }

        /// <summary>
        /// isTwoColorPrintingSupport only enables or disables the combo box; the selection is set
        /// either way. Black selects index 1, and any other ink type selects index 0.
        /// </summary>
        void IPOSPrinterConfigurationView.DisplayTwoColorSetting(InkRibbon inkType, bool isTwoColorPrintingSupport)
		{
			this.updating = true;

            comboBox_TwoColorPrinting.Enabled = isTwoColorPrintingSupport;
            this.comboBox_TwoColorPrinting.SelectedIndex = (inkType == InkRibbon.Black) ? 1 : 0;

            this.updating = false;
		}

        /// <summary>
        /// Magnification_x1_5 selects index 1 and anything else selects index 0, the same mapping
        /// the change handler reads back. The support flag only controls whether the user can
        /// change it.
        /// </summary>
        void IPOSPrinterConfigurationView.DisplayBaseTextMagnificationSetting(BaseTextMagnification baseTextMagnification, bool isSupportBaseTextMagnification)
        {
            this.updating = true;

            comboBox_BaseTextMagnification.Enabled = isSupportBaseTextMagnification;
            this.comboBox_BaseTextMagnification.SelectedIndex = (baseTextMagnification == BaseTextMagnification.Magnification_x1_5) ? 1 : 0;

            this.updating = false;
        }

		/// <summary>
		/// milliseconds must lie within the range 200 to 30000 set in InitializeComponent, since
		/// NumericUpDown throws ArgumentOutOfRangeException for a value outside Minimum and
		/// Maximum. Converting a uint to decimal is exact.
		/// </summary>
		void IPOSPrinterConfigurationView.DisplayTimeoutSetting(uint milliseconds)
		{
			this.updating = true;

			this.numericUpDown_Timeout.Value = (Decimal)milliseconds;

			this.updating = false;
		}

        /// <summary>
        /// Filters rather than copies. The list is cleared first, so repeated calls replace the
        /// entries. Each entry of widthLine is kept, in its original order, only if its text
        /// contains one of the listed width numbers followed by the resource dot-unit suffix, or
        /// one of the receipt labels. Nothing is selected and updating is not touched here, so a
        /// Display call is needed afterwards to pick an entry.
        /// </summary>
        void IPOSPrinterConfigurationView.SetRecLineWidth(string[] widthLine)
        {
            this.comboBox_RecLineWidth.Items.Clear();
            for (int i = 0; i < widthLine.Length; ++i)
            {
                // The numbers and labels tested here are the same set that
                // comboBox_RecLineWidth_SelectedIndexChanged turns back into a width, so every
                // entry kept in the list yields a request when the user selects it.
                if (    widthLine[i].Contains("832" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("672" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("640" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("638" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("632" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("624" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("620" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("616" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("608" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("600" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("592" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("584" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("576" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("568" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("560" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("552" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("544" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("536" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("528" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("520" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("512" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("504" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("496" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("488" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("480" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("472" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("464" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("456" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("448" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("440" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("432" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("424" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("420" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("416" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("408" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("406" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("400" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("392" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("384" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("376" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("368" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("360" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("352" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("344" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("336" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("328" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("320" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("352" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("276" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("256" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("210" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("200" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("190" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("180" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("178" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("160" + Properties.Resources.String_Unit_Dots)
                    ||  widthLine[i].Contains("150" + Properties.Resources.String_Unit_Dots)
                    || widthLine[i].Contains("80mm x Receipt (42 Columns)")
                    || widthLine[i].Contains("80mm x Receipt (48 Columns)")
                    || widthLine[i].Contains("50.8mm x Receipt (30 Columns)")
                    || widthLine[i].Contains("50.8mm x Receipt (33 Columns)")
                    || widthLine[i].Contains("80mm x Receipt (42 Columns)")
                    || widthLine[i].Contains("80mm x Receipt (48 Columns)")
                    || widthLine[i].Contains("50.8mm x Receipt (30 Columns)")
                    || widthLine[i].Contains("50.8mm x Receipt (33 Columns)"))
                {
                        comboBox_RecLineWidth.Items.Add(widthLine[i]);
                }
            }
        }

        /// <summary>
        /// Hides both controls but leaves the combo box's items and selection in place.
        /// </summary>
        void IPOSPrinterConfigurationView.HideRecLineWidthSetting()
        {
            this.comboBox_RecLineWidth.Visible = false;
            this.labelRecLineWidth.Visible = false;
        }

        /// <summary>
        /// Forwards the click with no data; choosing and validating the new name is left to the
        /// subscriber.
        /// </summary>
        private void button_AddNewLDN_Click(object sender, EventArgs e)
		{
			if (this.addNewPOSPrinterLDNRequestHandlers != null)
				this.addNewPOSPrinterLDNRequestHandlers();
		}

		/// <summary>
		/// With no selection the click does nothing. Otherwise the selected text is sent as the
		/// name. The list changes only when the caller later calls ListLogicalDeviceNames again.
		/// </summary>
		private void button_DeleteLDN_Click(object sender, EventArgs e)
		{
			if (this.listBox_LogicalDeviceNames.SelectedIndex == -1)
				return;

			string ldn = (string)this.listBox_LogicalDeviceNames.SelectedItem;

			if (this.deletePOSPrinterLDNRequestHandlers != null)
				this.deletePOSPrinterLDNRequestHandlers(ldn);
		}

		private void comboBox_CharacterRegion_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Skips selections made by DisplayCharacterRegionSetting.
			if (this.updating)
				return;

			if (this.posPrinterCharacterRegionChangeRequestHandlers != null)
			{
				// Index -1, meaning no selection, falls through to default and sends nothing.
				switch (this.comboBox_CharacterRegion.SelectedIndex)
				{
				case 0:
					this.posPrinterCharacterRegionChangeRequestHandlers(POSPrinterCharacterRegion.Normal);
					break;

				case 1:
					this.posPrinterCharacterRegionChangeRequestHandlers(POSPrinterCharacterRegion.Japan);
					break;

				default:
					break;
				}
			}
		}

		private void comboBox_UseStoredLogos_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.updating)
				return;

			// A cleared selection (index -1) sends nothing; otherwise index 0 sends true and any
			// other index sends false.
			if (this.comboBox_UseStoredLogos.SelectedIndex == -1)
				return;

			if (this.useStoredLogosSettingChangeRequestHandlers != null)
			{
				if (this.comboBox_UseStoredLogos.SelectedIndex == 0)
					this.useStoredLogosSettingChangeRequestHandlers(true);
				else
					this.useStoredLogosSettingChangeRequestHandlers(false);
			}
		}

		private void comboBox_RecLineWidth_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Skips selections made by the Display methods while updating is set.
			if (this.updating)
				return;

			// Covers a combo box with no selection, such as one just emptied by SetRecLineWidth.
			if (this.comboBox_RecLineWidth.SelectedIndex == -1)
				return;

			if (this.posPrinterRecLineWidthChangeRequestHandlers != null)
			{
                // Recovers a numeric width from the selected text by testing the known widths in
                // descending order, where the first match wins. The receipt labels map to fixed
                // widths: 80mm with 42 columns gives 512, 80mm with 48 columns gives 576, 50.8mm
                // with 30 columns gives 360, and 50.8mm with 33 columns gives 406. If the text
                // matches nothing, the handler returns without a request.
                string sSettingLineWidth = this.comboBox_RecLineWidth.SelectedItem.ToString();
                string sLineWidth;
                if (sSettingLineWidth.Contains("832" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "832";
                else if (sSettingLineWidth.Contains("672" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "672";
                else if (sSettingLineWidth.Contains("640" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "640";
                else if (sSettingLineWidth.Contains("638" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "638";
                else if (sSettingLineWidth.Contains("632" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "632";
                else if (sSettingLineWidth.Contains("624" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "624";
                else if (sSettingLineWidth.Contains("620" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "620";
                else if (sSettingLineWidth.Contains("616" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "616";
                else if (sSettingLineWidth.Contains("608" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "608";
                else if (sSettingLineWidth.Contains("600" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "600";
                else if (sSettingLineWidth.Contains("592" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "592";
                else if (sSettingLineWidth.Contains("584" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "584";
                else if (sSettingLineWidth.Contains("576" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "576";
                else if (sSettingLineWidth.Contains("568" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "568";
                else if (sSettingLineWidth.Contains("560" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "560";
                else if (sSettingLineWidth.Contains("552" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "552";
                else if (sSettingLineWidth.Contains("544" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "544";
                else if (sSettingLineWidth.Contains("536" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "536";
                else if (sSettingLineWidth.Contains("528" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "528";
                else if (sSettingLineWidth.Contains("520" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "520";
                else if (sSettingLineWidth.Contains("512" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "512";
                else if (sSettingLineWidth.Contains("504" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "504";
                else if (sSettingLineWidth.Contains("496" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "496";
                else if (sSettingLineWidth.Contains("488" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "488";
                else if (sSettingLineWidth.Contains("480" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "480";
                else if (sSettingLineWidth.Contains("472" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "472";
                else if (sSettingLineWidth.Contains("464" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "464";
                else if (sSettingLineWidth.Contains("456" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "456";
                else if (sSettingLineWidth.Contains("448" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "448";
                else if (sSettingLineWidth.Contains("440" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "440";
                else if (sSettingLineWidth.Contains("432" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "432";
                else if (sSettingLineWidth.Contains("424" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "424";
                else if (sSettingLineWidth.Contains("420" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "420";
                else if (sSettingLineWidth.Contains("416" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "416";
                else if (sSettingLineWidth.Contains("408" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "408";
                else if (sSettingLineWidth.Contains("406" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "406";
                else if (sSettingLineWidth.Contains("400" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "400";
                else if (sSettingLineWidth.Contains("392" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "392";
                else if (sSettingLineWidth.Contains("384" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "384";
                else if (sSettingLineWidth.Contains("376" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "376";
                else if (sSettingLineWidth.Contains("368" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "368";
                else if (sSettingLineWidth.Contains("360" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "360";
                else if (sSettingLineWidth.Contains("352" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "352";
                else if (sSettingLineWidth.Contains("344" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "344";
                else if (sSettingLineWidth.Contains("336" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "336";
                else if (sSettingLineWidth.Contains("328" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "328";
                else if (sSettingLineWidth.Contains("320" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "320";
                else if (sSettingLineWidth.Contains("276" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "276";
                else if (sSettingLineWidth.Contains("256" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "256";
                else if (sSettingLineWidth.Contains("210" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "210";
                else if (sSettingLineWidth.Contains("200" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "200";
                else if (sSettingLineWidth.Contains("190" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "190";
                else if (sSettingLineWidth.Contains("180" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "180";
                else if (sSettingLineWidth.Contains("178" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "178";
                else if (sSettingLineWidth.Contains("160" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "160";
                else if (sSettingLineWidth.Contains("150" + Properties.Resources.String_Unit_Dots))
                    sLineWidth = "150";
                else if (sSettingLineWidth.Contains("80mm x Receipt (42 Columns)") || sSettingLineWidth.Contains("80mm x Receipt (42 Columns)"))
                    sLineWidth = "512";
                else if (sSettingLineWidth.Contains("80mm x Receipt (48 Columns)") || sSettingLineWidth.Contains("80mm x Receipt (48 Columns)"))
                    sLineWidth = "576";
                else if (sSettingLineWidth.Contains("50.8mm x Receipt (30 Columns)") || sSettingLineWidth.Contains("50.8mm x Receipt (30 Columns)"))
                    sLineWidth = "360";
                else if (sSettingLineWidth.Contains("50.8mm x Receipt (33 Columns)") || sSettingLineWidth.Contains("50.8mm x Receipt (33 Columns)"))
                    sLineWidth = "406";
                else return;

				// sLineWidth is always one of the digit literals assigned above, so UInt32.Parse
				// gets only plain digits.
				this.posPrinterRecLineWidthChangeRequestHandlers(UInt32.Parse(sLineWidth));
			}
		}

		private void comboBox_TwoColorPrinting_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.updating)
				return;

			if (this.comboBox_TwoColorPrinting.SelectedIndex == -1)
				return;

            // Index 0 sends true and index 1 sends false. sender is this same combo box, because
            // the designer wires only comboBox_TwoColorPrinting to this handler.
            bool useBlackTwoColorPrinting = ((ComboBox)sender).SelectedIndex == 0 ? true : false;

			if (this.posPrinterTwoColorSettingChangeRequestHandlers != null)
            {
                this.posPrinterTwoColorSettingChangeRequestHandlers(useBlackTwoColorPrinting);
            }
        }

        private void comboBox_BaseTextMagnification_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.updating)
                return;

            if (this.comboBox_BaseTextMagnification.SelectedIndex == -1)
                return;

            if (this.posPrinterBaseTextMagnificationSettingChangeRequestHandler != null)
            {
                // Index 1 selects Magnification_x1_5; index 0 selects Magnification_x1_0.
                var isX1_5 = this.comboBox_BaseTextMagnification.SelectedIndex == 1 ? true : false;

                this.posPrinterBaseTextMagnificationSettingChangeRequestHandler((isX1_5) ? BaseTextMagnification.Magnification_x1_5 : BaseTextMagnification.Magnification_x1_0 );
            }
       }

        private void numericUpDown_Timeout_ValueChanged(object sender, EventArgs e)
		{
			// Skips the Value assignment made by DisplayTimeoutSetting.
			if (this.updating)
				return;

			// Value is held to 200..30000 by the control's limits, so it always fits in a UInt32;
			// the explicit cast drops any fractional part.
			if (this.posPrinterTimeoutChangeRequestHandlers != null)
				this.posPrinterTimeoutChangeRequestHandlers((UInt32)this.numericUpDown_Timeout.Value);
		}

		/// <summary>
		/// Only forwards the request. The view does not reset its own controls, so the new values
		/// appear only after the subscriber calls the Display methods again.
		/// </summary>
		private void button_RestoreDefaults_Click(object sender, EventArgs e)
		{
			if (this.restorePOSPrinterDefaultsRequestHandlers != null)
				this.restorePOSPrinterDefaultsRequestHandlers();
		}

		/// <summary>
		/// KeyPreview is set in InitializeComponent, so the form receives this key even when a
		/// child control has focus. Only a plain Escape, with no Shift, Ctrl or Alt, closes the
		/// form, and it sends no save request.
		/// </summary>
		private void POSPrinterConfigurationView_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape && e.Modifiers == Keys.None)
			{
				e.Handled = true;

				this.Close();
			}
		}

		/// <summary>
		/// The save request runs while the form is still open, and Close follows it. If a
		/// subscriber throws, the exception propagates out of this handler and Close is not
		/// reached.
		/// </summary>
		private void button_OK_Click(object sender, EventArgs e)
		{
			if (this.savePOSPrinterRegistrationRequestHandlers != null)
				this.savePOSPrinterRegistrationRequestHandlers();

			this.Close();
		}

		/// <summary>
		/// Sends nothing. Setting changes already forwarded by the per-control handlers are not
		/// undone by this view.
		/// </summary>
		private void button_Cancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Widens a combo box's drop-down list to fit its longest item and never narrows it. For
		/// example, with DropDownWidth 120, an item measuring 150.6 pixels and no scrollbar, the
		/// new width is (int)150.6 + 0 + 30 = 180, so the list becomes 180 wide.
		/// </summary>
		private void AdjustWidthComboBox_DropDown(object sender, EventArgs e)
		{
			ComboBox senderComboBox = (ComboBox)sender;
			int width = senderComboBox.DropDownWidth;

			System.Drawing.Graphics g = senderComboBox.CreateGraphics();
			System.Drawing.Font font = senderComboBox.Font;

			// The scrollbar width is added only when there are more items than MaxDropDownItems,
			// since only then does the list show a vertical scrollbar.
			int vertScrollBarWidth =
				(senderComboBox.Items.Count > senderComboBox.MaxDropDownItems)
				? SystemInformation.VerticalScrollBarWidth : 0;

			int newItemWidth;
			// The foreach casts every item to string, so this routine expects a combo box holding
			// only strings.
			foreach (string item in senderComboBox.Items)
			{
				// MeasureString returns a float width, which is truncated by the int cast before
				// the scrollbar width and a fixed 30-pixel margin are added.
				newItemWidth = (int)g.MeasureString(item, font).Width + vertScrollBarWidth+(30);
				if (width < newItemWidth)
				{
					width = newItemWidth;
				}
			}

			// width starts at the current DropDownWidth and only ever rises, so a list that is
			// already wide enough keeps its width.
			senderComboBox.DropDownWidth = width;
		}

		/// <summary>
		/// Only the character region combo box is wired to the width adjustment in
		/// InitializeComponent.
		/// </summary>
		private void comboBox_CharacterRegion_DropDown(object sender, EventArgs e)
		{
			AdjustWidthComboBox_DropDown(sender, e);
		}
    }
}

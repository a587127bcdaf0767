/*
 * Drives the configuration dialog for one POS printer registration. The view raises requests, and
 * the presenter turns each one into a change on the registration object, reporting any exception
 * through a message box. The constructor wires every handler into the view and fills the logical
 * device name list. It then uses the printer model to pick which receipt line width options and
 * optional settings the view offers, copies the registration's current values into the view, and
 * shows it. Setting changes are written to registration properties one at a time, while saving and
 * restoring defaults are separate requests, and the three fields are set once in the constructor
 * and shared by all handlers.
 */
using MivaDex.PrinterUtility.OPOSRegistryFn.Properties;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using System;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
    /// <summary>
    /// Sits between an IPOSPrinterConfigurationView and an IPOSPrinterRegistration and keeps no
    /// copy of any setting value: whatever the view displays is read back from the registration
    /// object.
    /// </summary>
    internal class POSPrinterConfigurationPresenter
    {
        /// <summary>
        /// Does all setup, ending with view.Show, so constructing the presenter also presents the
        /// view. The printer model only decides which options are offered; every displayed value
        /// comes from _posPrinter.
        /// </summary>
        public POSPrinterConfigurationPresenter(IPOSPrinterConfigurationView _view, IPOSPrinterRegistration _posPrinter, PrinterModel _printerModel)
        {
            view = _view;
            posPrinter = _posPrinter;
            printerModel = _printerModel;

            // Handlers are subscribed before the view is filled, so any request the view raises
            // from this point on is routed to the matching When... method below.
            view.SubscribeRequests(
                new AddNewPOSPrinterLDNRequestHandler(WhenAddPOSPrinterLDNRequested),
                new DeletePOSPrinterLDNRequestHandler(WhenDeletePOSPrinterLDNRequested),
                new POSPrinterCharacterRegionChangeRequestHandler(WhenPOSPrinterCharacterRegionChangeRequested),
                new UseStoredLogosSettingChangeRequestHandler(WhenUseStoredLogosSettingChangeRequested),
                new POSPrinterTimeoutChangeRequestHandler(WhenPOSPrinterTimeoutChangeRequested),
                new SavePOSPrinterRegistrationRequestHandler(WhenSavePOSPrinterRegistrationRequested),
                new RestorePOSPrinterDefaultsRequestHandler(WhenRestorePOSPrinterDefaultsRequested),
                new POSPrinterRecLineWidthChangeRequestHandler(WhenPOSPrinterRecLineWidthChangeRequested),
                new POSPrinterTwoColorSettingChangeRequestHandler(WhenPOSPrinterTwoColorSettingChangeRequested),
                new POSPrinterBaseTextMagnificationSettingChangeRequestHandler(WhenPOSPrinterBaseTextMagnificationSettingChangeRequested)
            );

            // Fills the logical name list before anything else. With no names, it also turns off
            // the logical device actions (see UpdateLDNList).
            UpdateLDNList();

            // Holds the option labels for the current model. Most labels join a millimetre figure,
            // the unit resource string and a bracketed dot figure: "63" + String_Unit_Mm + " (210"
            // + String_Unit_Dots + ")" gives the 63 figure, the mm unit text, then 210 and the
            // dots unit text in brackets.
            String[] lstRecLineWidth;
            // Only the listed models change the line width control: one case hides it, and every
            // other case passes its own label array to SetRecLineWidth. A model with no case here
            // calls neither, so the view keeps whatever options it already had, yet
            // DisplayRecLineWidthSetting below still runs for it.
            switch (printerModel)
            {
                case PrinterModel.FVP10:
                case PrinterModel.FVP10Presenter:
                    // Label order differs from model to model and is not sorted by size; each
                    // array is handed to the view exactly in the order written.
                    lstRecLineWidth = new String[]{
                           "63" + Resources.String_Unit_Mm + " (210" + Resources.String_Unit_Dots + ")",
                           "48" + Resources.String_Unit_Mm + " (160" + Resources.String_Unit_Dots + ")",
                           "60" + Resources.String_Unit_Mm + " (200" + Resources.String_Unit_Dots + ")",
                           "45" + Resources.String_Unit_Mm + " (150" + Resources.String_Unit_Dots + ")"
                    };
                    view.SetRecLineWidth(lstRecLineWidth);
                    // This case is the only one that disables the stored logos setting; its
                    // current value is still passed to DisplayUseStoredLogosSetting below.
                    view.UseStoredLogosSettingEnabled = false;
                    break;
                case PrinterModel.mPOP:
                case PrinterModel.mC_Label2:
                case PrinterModel.mC_Label3:
                case PrinterModel.mC_Label3Cutter:
                    // These four models share one label list, and they are also exactly the four
                    // for which the two-color setting is shown further down.
                    lstRecLineWidth = new String[]{
                           "63" + Resources.String_Unit_Mm + " (210" + Resources.String_Unit_Dots + ")",
                           "60" + Resources.String_Unit_Mm + " (200" + Resources.String_Unit_Dots + ")",
                           "57" + Resources.String_Unit_Mm + " (190" + Resources.String_Unit_Dots + ")",
                           "54" + Resources.String_Unit_Mm + " (180" + Resources.String_Unit_Dots + ")",
                           "48" + Resources.String_Unit_Mm + " (160" + Resources.String_Unit_Dots + ")",
                           "45" + Resources.String_Unit_Mm + " (150" + Resources.String_Unit_Dots + ")",
                    };
                    view.SetRecLineWidth(lstRecLineWidth);
                    break;
                case PrinterModel.TSP100ECO_FuP:
                    // This model gets no array at all; the width control is hidden instead of
                    // being given options.
                    view.HideRecLineWidthSetting();
                    break;
                case PrinterModel.TSP800II:
                case PrinterModel.TSP700II:
                case PrinterModel.TSP650II:
                    lstRecLineWidth = new String[]{
                           "72" + Resources.String_Unit_Mm + " (576" + Resources.String_Unit_Dots + ")",
                           "50.8" + Resources.String_Unit_Mm + " (406" + Resources.String_Unit_Dots + ")",
                    };
                    view.SetRecLineWidth(lstRecLineWidth);
                    break;
                case PrinterModel.TSP100II:
                    lstRecLineWidth = new String[]{
                           "72" + Resources.String_Unit_Mm + " (576" + Resources.String_Unit_Dots + ")",
                           "52.5" + Resources.String_Unit_Mm + " (420" + Resources.String_Unit_Dots + ")",
                           "80" + Resources.String_Unit_Mm + " (640" + Resources.String_Unit_Dots + ")",
                           "50.8" + Resources.String_Unit_Mm + " (406" + Resources.String_Unit_Dots + ")",
                           "52" + Resources.String_Unit_Mm + " (416" + Resources.String_Unit_Dots + ")"
                    };
                    view.SetRecLineWidth(lstRecLineWidth);
                    break;
                case PrinterModel.TSP100III:
                    lstRecLineWidth = new String[]{
                           "104" + Resources.String_Unit_Mm + " (832" + Resources.String_Unit_Dots + ")",
                           "72" + Resources.String_Unit_Mm + " (576" + Resources.String_Unit_Dots + ")"
                    };
                    view.SetRecLineWidth(lstRecLineWidth);
                    break;
                case PrinterModel.TSP100IV:
                case PrinterModel.TSP100IV_Bluetooth:
                    lstRecLineWidth = new String[]{
                           "104" + Resources.String_Unit_Mm + " (832" + Resources.String_Unit_Dots + ")",
                           "80" + Resources.String_Unit_Mm + " (640" + Resources.String_Unit_Dots + ")",
                           "72" + Resources.String_Unit_Mm + " (576" + Resources.String_Unit_Dots + ")"
                    };
                    view.SetRecLineWidth(lstRecLineWidth);
                    break;
                case PrinterModel.TSP300II_FuP:
                case PrinterModel.TSP400II_FuP:
                    // The longest list: one label per whole millimetre from 40 to 80, with 72
                    // placed first rather than in sequence, giving 41 entries.
                    lstRecLineWidth = new String[]{
                           "72" + Resources.String_Unit_Mm + " (576" + Resources.String_Unit_Dots + ")",
                           "40" + Resources.String_Unit_Mm + " (320" + Resources.String_Unit_Dots + ")",
                           "41" + Resources.String_Unit_Mm + " (328" + Resources.String_Unit_Dots + ")",
                           "42" + Resources.String_Unit_Mm + " (336" + Resources.String_Unit_Dots + ")",
                           "43" + Resources.String_Unit_Mm + " (344" + Resources.String_Unit_Dots + ")",
                           "44" + Resources.String_Unit_Mm + " (352" + Resources.String_Unit_Dots + ")",
                           "45" + Resources.String_Unit_Mm + " (360" + Resources.String_Unit_Dots + ")",
                           "46" + Resources.String_Unit_Mm + " (368" + Resources.String_Unit_Dots + ")",
                           "47" + Resources.String_Unit_Mm + " (376" + Resources.String_Unit_Dots + ")",
                           "48" + Resources.String_Unit_Mm + " (384" + Resources.String_Unit_Dots + ")",
                           "49" + Resources.String_Unit_Mm + " (392" + Resources.String_Unit_Dots + ")",
                           "50" + Resources.String_Unit_Mm + " (400" + Resources.String_Unit_Dots + ")",
                           "51" + Resources.String_Unit_Mm + " (408" + Resources.String_Unit_Dots + ")",
                           "52" + Resources.String_Unit_Mm + " (416" + Resources.String_Unit_Dots + ")",
                           "53" + Resources.String_Unit_Mm + " (424" + Resources.String_Unit_Dots + ")",
                           "54" + Resources.String_Unit_Mm + " (432" + Resources.String_Unit_Dots + ")",
                           "55" + Resources.String_Unit_Mm + " (440" + Resources.String_Unit_Dots + ")",
                           "56" + Resources.String_Unit_Mm + " (448" + Resources.String_Unit_Dots + ")",
                           "57" + Resources.String_Unit_Mm + " (456" + Resources.String_Unit_Dots + ")",
                           "58" + Resources.String_Unit_Mm + " (464" + Resources.String_Unit_Dots + ")",
                           "59" + Resources.String_Unit_Mm + " (472" + Resources.String_Unit_Dots + ")",
                           "60" + Resources.String_Unit_Mm + " (480" + Resources.String_Unit_Dots + ")",
                           "61" + Resources.String_Unit_Mm + " (488" + Resources.String_Unit_Dots + ")",
                           "62" + Resources.String_Unit_Mm + " (496" + Resources.String_Unit_Dots + ")",
                           "63" + Resources.String_Unit_Mm + " (504" + Resources.String_Unit_Dots + ")",
                           "64" + Resources.String_Unit_Mm + " (512" + Resources.String_Unit_Dots + ")",
                           "65" + Resources.String_Unit_Mm + " (520" + Resources.String_Unit_Dots + ")",
                           "66" + Resources.String_Unit_Mm + " (528" + Resources.String_Unit_Dots + ")",
                           "67" + Resources.String_Unit_Mm + " (536" + Resources.String_Unit_Dots + ")",
                           "68" + Resources.String_Unit_Mm + " (544" + Resources.String_Unit_Dots + ")",
                           "69" + Resources.String_Unit_Mm + " (552" + Resources.String_Unit_Dots + ")",
                           "70" + Resources.String_Unit_Mm + " (560" + Resources.String_Unit_Dots + ")",
                           "71" + Resources.String_Unit_Mm + " (568" + Resources.String_Unit_Dots + ")",
                           "73" + Resources.String_Unit_Mm + " (584" + Resources.String_Unit_Dots + ")",
                           "74" + Resources.String_Unit_Mm + " (592" + Resources.String_Unit_Dots + ")",
                           "75" + Resources.String_Unit_Mm + " (600" + Resources.String_Unit_Dots + ")",
                           "76" + Resources.String_Unit_Mm + " (608" + Resources.String_Unit_Dots + ")",
                           "77" + Resources.String_Unit_Mm + " (616" + Resources.String_Unit_Dots + ")",
                           "78" + Resources.String_Unit_Mm + " (624" + Resources.String_Unit_Dots + ")",
                           "79" + Resources.String_Unit_Mm + " (632" + Resources.String_Unit_Dots + ")",
                           "80" + Resources.String_Unit_Mm + " (640" + Resources.String_Unit_Dots + ")"
                    };
                    view.SetRecLineWidth(lstRecLineWidth);
                    break;
                case PrinterModel.SP700:
                    lstRecLineWidth = new String[]{
                           "72" + Resources.String_Unit_Mm + " (576" + Resources.String_Unit_Dots + ")",
                           "52.5" + Resources.String_Unit_Mm + " (420" + Resources.String_Unit_Dots + ")",
                           "50.8" + Resources.String_Unit_Mm + " (406" + Resources.String_Unit_Dots + ")",
                           "52" + Resources.String_Unit_Mm + " (416" + Resources.String_Unit_Dots + ")",
                    };
                    view.SetRecLineWidth(lstRecLineWidth);
                    break;
                case PrinterModel.mC_Print3:
                    // These labels are plain literals with no unit resource strings in them. This
                    // case and the next are also the two that use DisplayRecLineWidthSetting2 when
                    // the current width is shown below.
                    lstRecLineWidth = new String[]{
                           "80mm x Receipt (42 Columns)",
                           "80mm x Receipt (48 Columns)",
                           "50.8mm x Receipt (30 Columns)",
                           "50.8mm x Receipt (33 Columns)",
                    };
                    view.SetRecLineWidth(lstRecLineWidth);
                    break;
                case PrinterModel.mPOP_Cutter:
                    lstRecLineWidth = new String[]{
                           "80mm x Receipt (42 Columns)",
                           "80mm x Receipt (48 Columns)",
                           "50.8mm x Receipt (30 Columns)",
                           "50.8mm x Receipt (33 Columns)",
                    };
                    view.SetRecLineWidth(lstRecLineWidth);
                    break;
                // Several cases from here on offer a single label, so the view gets a one-entry
                // list for those models.
                case PrinterModel.mPOP_Cutter_Win:
                    lstRecLineWidth = new String[]{
                           "72" + Resources.String_Unit_Mm + " (576" + Resources.String_Unit_Dots + ")",
                    };
                    view.SetRecLineWidth(lstRecLineWidth);
                    break;
                case PrinterModel.BSC10:
                    lstRecLineWidth = new String[]{
                           "104" + Resources.String_Unit_Mm + " (832" + Resources.String_Unit_Dots + ")",
                    };
                    view.SetRecLineWidth(lstRecLineWidth);
                    break;
                case PrinterModel.TSP_Cloud:
                    lstRecLineWidth = new String[]{
                           "48" + Resources.String_Unit_Mm + " (384" + Resources.String_Unit_Dots + ")",
                    };
                    view.SetRecLineWidth(lstRecLineWidth);
                    break;
                case PrinterModel.TUP900_Winp:
                    lstRecLineWidth = new String[]{
                           "48" + Resources.String_Unit_Mm + " (384" + Resources.String_Unit_Dots + ")",
                    };
                    view.SetRecLineWidth(lstRecLineWidth);
                    break;
                case PrinterModel.mPOP_Cutter_iOS:
                    lstRecLineWidth = new String[]{
                           "48" + Resources.String_Unit_Mm + " (384" + Resources.String_Unit_Dots + ")",
                    };
                    view.SetRecLineWidth(lstRecLineWidth);
                    break;
                case PrinterModel.TUP500_iOS:
                    lstRecLineWidth = new String[]{
                           "48" + Resources.String_Unit_Mm + " (384" + Resources.String_Unit_Dots + ")",
                    };
                    view.SetRecLineWidth(lstRecLineWidth);
                    break;
                case PrinterModel.TCPPort2:
                    lstRecLineWidth = new String[]{
                           "48" + Resources.String_Unit_Mm + " (384" + Resources.String_Unit_Dots + ")",
                           "50.8" + Resources.String_Unit_Mm + " (406" + Resources.String_Unit_Dots + ")",
                           "54" + Resources.String_Unit_Mm + " (432" + Resources.String_Unit_Dots + ")"
                    };
                    view.SetRecLineWidth(lstRecLineWidth);
                    break;
                // Same three labels as the case just above, kept as a separate case.
                case PrinterModel.Bluetooth:
                    lstRecLineWidth = new String[]{
                           "48" + Resources.String_Unit_Mm + " (384" + Resources.String_Unit_Dots + ")",
                           "50.8" + Resources.String_Unit_Mm + " (406" + Resources.String_Unit_Dots + ")",
                           "54" + Resources.String_Unit_Mm + " (432" + Resources.String_Unit_Dots + ")"
                    };
                    view.SetRecLineWidth(lstRecLineWidth);
                    break;
                case PrinterModel.POSPRINTER:
                case PrinterModel.POSPRINTER2:
                    lstRecLineWidth = new String[]{
                           "72" + Resources.String_Unit_Mm + " (576" + Resources.String_Unit_Dots + ")",
                           "50.8" + Resources.String_Unit_Mm + " (406" + Resources.String_Unit_Dots + ")",
                           "48" + Resources.String_Unit_Mm + " (384" + Resources.String_Unit_Dots + ")",
                    };
                    view.SetRecLineWidth(lstRecLineWidth);
                    break;
                case PrinterModel.TSP100ECO_FuW:
                    lstRecLineWidth = new String[]{
                           "48.7" + Resources.String_Unit_Mm + " (576" + Resources.String_Unit_Dots + ")",
                           "56.9" + Resources.String_Unit_Mm + " (672" + Resources.String_Unit_Dots + ")",
                           "54" + Resources.String_Unit_Mm + " (638" + Resources.String_Unit_Dots + ")",
                           "52.5" + Resources.String_Unit_Mm + " (620" + Resources.String_Unit_Dots + ")",
                           "50.8" + Resources.String_Unit_Mm + " (600" + Resources.String_Unit_Dots + ")",
                           "48" + Resources.String_Unit_Mm + " (568" + Resources.String_Unit_Dots + ")",
                           "34.5" + Resources.String_Unit_Mm + " (408" + Resources.String_Unit_Dots + ")",
                           "15" + Resources.String_Unit_Mm + " (178" + Resources.String_Unit_Dots + ")",
                    };
                    view.SetRecLineWidth(lstRecLineWidth);
                    break;
                case PrinterModel.BSC10_Win:
                    lstRecLineWidth = new String[]{
                           "72" + Resources.String_Unit_Mm + " (576" + Resources.String_Unit_Dots + ")",
                           "54" + Resources.String_Unit_Mm + " (432" + Resources.String_Unit_Dots + ")",
                           "52.5" + Resources.String_Unit_Mm + " (420" + Resources.String_Unit_Dots + ")",
                           "50.8" + Resources.String_Unit_Mm + " (406" + Resources.String_Unit_Dots + ")",
                           "48" + Resources.String_Unit_Mm + " (384" + Resources.String_Unit_Dots + ")",
                           "34.5" + Resources.String_Unit_Mm + " (276" + Resources.String_Unit_Dots + ")",
                    };
                    view.SetRecLineWidth(lstRecLineWidth);
                    break;
                case PrinterModel.mPOP_Cutter_Joy:
                    lstRecLineWidth = new String[]{
                           "72" + Resources.String_Unit_Mm + " (576" + Resources.String_Unit_Dots + ")",
                           "80" + Resources.String_Unit_Mm + " (640" + Resources.String_Unit_Dots + ")",
                           "48" + Resources.String_Unit_Mm + " (384" + Resources.String_Unit_Dots + ")",
                           "50.8" + Resources.String_Unit_Mm + " (406" + Resources.String_Unit_Dots + ")",
                           "52" + Resources.String_Unit_Mm + " (416" + Resources.String_Unit_Dots + ")",
                    };
                    view.SetRecLineWidth(lstRecLineWidth);
                    break;
                case PrinterModel.mPOP_Cutter_Res:
                    lstRecLineWidth = new String[]{
                           "72" + Resources.String_Unit_Mm + " (576" + Resources.String_Unit_Dots + ")",
                           "51" + Resources.String_Unit_Mm + " (408" + Resources.String_Unit_Dots + ")",
                           "50.8" + Resources.String_Unit_Mm + " (406" + Resources.String_Unit_Dots + ")",
                           "48" + Resources.String_Unit_Mm + " (384" + Resources.String_Unit_Dots + ")",
                           "34.5" + Resources.String_Unit_Mm + " (276" + Resources.String_Unit_Dots + ")",
                           "32" + Resources.String_Unit_Mm + " (256" + Resources.String_Unit_Dots + ")",
                    };
                    view.SetRecLineWidth(lstRecLineWidth);
                    break;
                case PrinterModel.POSPRINTER_RES2:
                    lstRecLineWidth = new String[]{
                           "72" + Resources.String_Unit_Mm + " (576" + Resources.String_Unit_Dots + ")",
                           "51" + Resources.String_Unit_Mm + " (408" + Resources.String_Unit_Dots + ")",
                           "50.8" + Resources.String_Unit_Mm + " (406" + Resources.String_Unit_Dots + ")",
                           "48" + Resources.String_Unit_Mm + " (384" + Resources.String_Unit_Dots + ")",
                    };
                    view.SetRecLineWidth(lstRecLineWidth);
                    break;
            }
            
            // Copies the registration's current values into the view.
            // WhenRestorePOSPrinterDefaultsRequested repeats this same sequence, so a change here
            // needs the matching change there.
            view.DisplayCharacterRegionSetting(posPrinter.CharacterRegion);
            view.DisplayUseStoredLogosSetting(posPrinter.CapRecNvBitImage);
            // The two models given column-based labels use the second width display method. Every
            // other model uses the first, including those with no case in the switch and the one
            // whose width control was hidden.
            if (
                (printerModel == PrinterModel.mC_Print3) ||
                (printerModel == PrinterModel.mPOP_Cutter)
                )
            {
                //mC-Print3/mPOP-Cutter
                view.DisplayRecLineWidthSetting2(posPrinter.RecLineWidth);
            }
            else
            {
                view.DisplayRecLineWidthSetting(posPrinter.RecLineWidth);
            }
            // The stored timeout is passed through without conversion; the change handler below
            // writes it back the same way.
            view.DisplayTimeoutSetting(posPrinter.TimeOut);

            // Two-color is shown only for these four models. The ink type is still passed to the
            // view for every model, together with this flag.
            bool isDisplayTwoColor = false;
            if (
                (printerModel == PrinterModel.mC_Label3) ||
                (printerModel == PrinterModel.mPOP) ||
                (printerModel == PrinterModel.mC_Label3Cutter) ||
                (printerModel == PrinterModel.mC_Label2)
                )
            {
                isDisplayTwoColor = true;
            }

            view.DisplayTwoColorSetting(posPrinter.InkType, isDisplayTwoColor);

            // Base text magnification is shown for this one model only, but its value is still
            // passed to the view for all others.
            bool isDispBaseTextMag = false;
            if (printerModel == PrinterModel.TSP100ECO_FuW)
            {
                isDispBaseTextMag = true;
            }

            view.DisplayBaseTextMagnificationSetting(posPrinter.BaseTextMagnification, isDispBaseTextMag);

            // Called last, once every option list and value is in place. The title is the
            // registration's device name, a space, and the configuration resource string.
            view.Show(posPrinter.DeviceName + " " + Resources.String_Configuration);
        }

        /// <summary>
        /// Asks for a new logical device name, checks it, adds it, and refreshes the list so the
        /// new name appears selected.
        /// </summary>
        private void WhenAddPOSPrinterLDNRequested()
        {
            String inputText;

            DialogResult answer = view.ShowInputBox(Resources.String_LDNQuery_InputText, Resources.String_LDNQuery_InputTitle,
                                                      String.Empty, false, MessageBoxButtons.OKCancel, out inputText);
            // Only Cancel stops here. Any other result goes on with inputText as entered, and an
            // empty string is not rejected by this method.
            if (answer == DialogResult.Cancel)
            {
                return;
            }

            // A name containing a backslash is refused with a message before the registration
            // object is touched; no other character is checked here.
            if (inputText.Contains(@"\"))
            {
                view.ShowMessageBox(Resources.String_BadLogicalPOSName, Resources.String_FailureTitle,
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Any exception from adding or from the refresh is caught and reported with the same
            // failure text. The list is refreshed only when AddLogicalName returned without
            // throwing.
            try
            {
                posPrinter.AddLogicalName(inputText);
                UpdateLDNList();
            }
            catch
            {
                view.ShowMessageBox(Resources.String_AddLDN_FailureText, Resources.String_FailureTitle,
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Receives the name the view passes in and deletes it after a confirmation; the name
        /// itself is not checked here.
        /// </summary>
        private void WhenDeletePOSPrinterLDNRequested(String name)
        {
            DialogResult answer = view.ShowMessageBox(Resources.String_DeleteLogicalDevice_Confirmation, Resources.String_ConfirmationTitle,
                                                      MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            // Only an explicit No cancels; any other dialog result goes on to delete.
            if (answer == DialogResult.No)
            {
                return;
            }

            try
            {
                // As with adding, the list is refreshed only after a delete that did not throw.
                // Removing the last name therefore empties the list and turns off the logical
                // device actions.
                posPrinter.DeleteLogicalName(name);
                UpdateLDNList();
            }
            catch
            {
                view.ShowMessageBox(Resources.String_DeleteLDN_FailureText, Resources.String_FailureTitle,
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The setting handlers from here down share one pattern: assign the new value to a
        /// registration property and turn any exception into a failure message. The view is not put
        /// back on failure, so it can show a value the registration did not accept.
        /// </summary>
        private void WhenPOSPrinterCharacterRegionChangeRequested(POSPrinterCharacterRegion region)
        {
            try
            {
                posPrinter.CharacterRegion = region;
            }
            catch
            {
                view.ShowMessageBox(Resources.String_SettingRegistration_FailureText, Resources.String_FailureTitle,
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The view's flag maps straight onto CapRecNvBitImage; true and false pass through
        /// unchanged.
        /// </summary>
        private void WhenUseStoredLogosSettingChangeRequested(bool useStoredLogos)
        {
            try
            {
                posPrinter.CapRecNvBitImage = useStoredLogos;
            }
            catch
            {
                view.ShowMessageBox(Resources.String_SettingRegistration_FailureText, Resources.String_FailureTitle,
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The value from the view is stored as it is. No range is checked here, so any UInt32,
        /// zero included, reaches the registration.
        /// </summary>
        private void WhenPOSPrinterTimeoutChangeRequested(UInt32 milliseconds)
        {
            try
            {
                posPrinter.TimeOut = milliseconds;
            }
            catch
            {
                view.ShowMessageBox(Resources.String_SettingRegistration_FailureText, Resources.String_FailureTitle,
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Saving is its own request. The property setters in the other handlers are not followed
        /// by a call to SaveRegistration in this presenter.
        /// </summary>
        private void WhenSavePOSPrinterRegistrationRequested()
        {
            try
            {
                posPrinter.SaveRegistration();
            }
            catch
            {
                view.ShowMessageBox(Resources.String_SettingRegistration_FailureText, Resources.String_FailureTitle,
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Resets the registration to its defaults, then reads every displayed setting back so the
        /// view shows the reset values.
        /// </summary>
        private void WhenRestorePOSPrinterDefaultsRequested()
        {
            try
            {
                // If the reset throws, nothing is redisplayed. If a later display call throws, the
                // settings before it have already been refreshed when the failure message appears.
                posPrinter.ResetDefaults();

                // Only setting values are redisplayed; the logical name list and the width option
                // list stay as the constructor set them.
                view.DisplayCharacterRegionSetting(posPrinter.CharacterRegion);
                view.DisplayUseStoredLogosSetting(posPrinter.CapRecNvBitImage);
                
                // Must stay in step with the constructor's model check. A model moved from one
                // width display method to the other there has to move here too.
                if (
                    (printerModel == PrinterModel.mC_Print3) ||
                    (printerModel == PrinterModel.mPOP_Cutter)
                    )
                {
                    //mC-Print3/mPOP-Cutter
                    view.DisplayRecLineWidthSetting2(posPrinter.RecLineWidth);
                }
                else
                {
                    view.DisplayRecLineWidthSetting(posPrinter.RecLineWidth);
                }
                
                view.DisplayTimeoutSetting(posPrinter.TimeOut);

                // Same four-model rule as in the constructor, recomputed here because the flag is
                // not kept in a field.
                bool isDisplayTwoColor = false;
                if (
                    (printerModel == PrinterModel.mC_Label3) ||
                    (printerModel == PrinterModel.mPOP) ||
                    (printerModel == PrinterModel.mC_Label3Cutter) ||
                    (printerModel == PrinterModel.mC_Label2)
                    )
                {
                    isDisplayTwoColor = true;
                }

                view.DisplayTwoColorSetting(posPrinter.InkType, isDisplayTwoColor);

                bool isDispBaseTextMag = false;
                if (printerModel == PrinterModel.TSP100ECO_FuW)
                {
                    isDispBaseTextMag = true;
                }

                view.DisplayBaseTextMagnificationSetting(posPrinter.BaseTextMagnification, isDispBaseTextMag);
            }
            catch
            {
                view.ShowMessageBox(Resources.String_RestoreDefaults_FailureText, Resources.String_FailureTitle,
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The width chosen in the view is assigned without checking it against the labels offered
        /// for this model.
        /// </summary>
        private void WhenPOSPrinterRecLineWidthChangeRequested(UInt32 width)
        {
            try
            {
                posPrinter.RecLineWidth = width;
            }
            catch
            {
                view.ShowMessageBox(Resources.String_RestoreDefaults_FailureText, Resources.String_FailureTitle,
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Turns the view's boolean into an ink ribbon value before storing it.
        /// </summary>
        private void WhenPOSPrinterTwoColorSettingChangeRequested(bool isTwoColor)
        {
            try
            {
                // true selects TwoColor and false selects OneColor; no other ink value can come
                // from this handler.
                posPrinter.InkType = isTwoColor ? InkRibbon.TwoColor : InkRibbon.OneColor;
            }
            catch
            {
                view.ShowMessageBox(Resources.String_RestoreDefaults_FailureText, Resources.String_FailureTitle,
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The value is passed straight through. The setting is shown for only one model, but this
        /// handler does not check the model.
        /// </summary>
        private void WhenPOSPrinterBaseTextMagnificationSettingChangeRequested(BaseTextMagnification baseTextMagnification)
        {
            try
            {
                posPrinter.BaseTextMagnification = baseTextMagnification;
            }
            catch
            {
                view.ShowMessageBox(Resources.String_RestoreDefaults_FailureText, Resources.String_FailureTitle,
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Reloads the logical device names from the registration, passes them to the view and
        /// selects the last one. For example, names {"A","B","C"} lists all three, selects "C" and
        /// enables the actions.
        /// </summary>
        private void UpdateLDNList()
        {
            String[] names = posPrinter.GetLogicalNames();
            // An empty array sends null for both the list and the selection, and turns off the
            // logical device actions so that no entry can be acted on.
            if (names.Length == 0)
            {
                view.ListLogicalDeviceNames(null, null);
                view.LogicalDeviceActionsEnabled = false;
                return;
            }

            // The last element is used as the selection, so after an add it points at the new name
            // only if GetLogicalNames returns that name last.
            view.ListLogicalDeviceNames(names, names[names.Length - 1]);
            view.LogicalDeviceActionsEnabled = true;
        }

        /// <summary>
        /// Set once in the constructor; every handler both reads from and reports through this
        /// view.
        /// </summary>
        private IPOSPrinterConfigurationView view;
        /// <summary>
        /// Source and target of every setting value, and the provider of the device name used in
        /// the view's title.
        /// </summary>
        private IPOSPrinterRegistration posPrinter;
        /// <summary>
        /// Fixed for the presenter's lifetime. The constructor and the restore handler both read it
        /// to decide which options the view shows.
        /// </summary>
        private PrinterModel printerModel;
    }
}

/*
 * Maps printer-model and interface-type enum values to pictures and description strings held in
 * the wizard's Resources class, so the wizard can show a picture and text for a choice. It has
 * three independent static lookups, each a single switch that returns a Resources property. They
 * share no state and can be called in any order. Every lookup throws ArgumentOutOfRangeException,
 * naming the parameter, for a value it has no case for. The picture and description lookups cover
 * the same forty-three printer models, so a model added to PrinterModel needs a case in both or
 * one of them will throw for it.
 */
using System;
using System.Drawing;
using MivaDex.PrinterUtility.PrinterConnectionWizard.Properties;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// Holds only static lookups. The private constructor below means it is used as
    /// ClassName.Method and never as an object.
    /// </summary>
    public class ResourcesMapper
    {
        #region Constructor

        /// <summary>
        /// Being private, this constructor stops outside code from creating an instance; nothing in
        /// the class needs one.
        /// </summary>
        private ResourcesMapper() { }

        #endregion Constructor

        #region Public Functions

        /// <summary>
        /// Returns the picture for a printer model by switching on the enum value and returning the
        /// matching Resources image property. It holds no cache of its own: each call just reads
        /// the property again. A model without a case here reaches the default branch and throws
        /// rather than returning null, so a caller never has to test for a missing image.
        /// </summary>
        public static Bitmap GetPrinterModelPicture(MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel printerModel)
        {
            switch (printerModel)
            {
                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.TSP800:
                    return Resources.Image_TSP800;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.TSP800II:
                    return Resources.Image_TSP800II;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.FVP10:
                    return Resources.Image_FVP10;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.TSP650_Cutter:
                    return Resources.Image_TSP650_Cutter;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.TSP650_TearBar:
                    return Resources.Image_TSP650_TearBar;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.TSP650II_Standard:
                    // The enum member is TSP650II_Standard but the resource is named
                    // Image_TSP650II_Cutter, so searching for the enum name will not find the
                    // image it uses.
                    return Resources.Image_TSP650II_Cutter;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.TSP700II:
                    return Resources.Image_TSP700II;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.TUP942:
                    return Resources.Image_TUP942;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.TUP992:
                    return Resources.Image_TUP992;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.TUP542:
                    return Resources.Image_TUP542;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.TUP592:
                    return Resources.Image_TUP592;

                // Each SP700 variant, split by cutter or tear bar and by 9w or 18w, has its own
                // picture. This switch and the description switch must keep all four apart.
                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.SP700_Cutter_9w:
                    return Resources.Image_SP700_Cutter_9w;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.SP700_TearBar_9w:
                    return Resources.Image_SP700_TearBar_9w;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.SP700_Cutter_18w:
                    return Resources.Image_SP700_Cutter_18w;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.SP700_TearBar_18w:
                    return Resources.Image_SP700_TearBar_18w;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.SP500_Cutter:
                    return Resources.Image_SP500_Cutter;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.SP500_TearBar:
                    return Resources.Image_SP500_TearBar;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.BSC10:
                    return Resources.Image_BSC10;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.BSC10BR:
                    return Resources.Image_BSC10BR;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.SM_T300i:
                    return Resources.Image_SM_T300i;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.SM_T400i:
                    return Resources.Image_SM_T400i;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.SM_L200:
                    return Resources.Image_SM_L200;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.SM_L300:
                    return Resources.Image_SM_L300;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.SM_S210i:
                    return Resources.Image_SM_S210i;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.SM_S220i:
                    return Resources.Image_SM_S220i;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.SM_S230i:
                    return Resources.Image_SM_S230i;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.SAC10:
                    return Resources.Image_SAC10;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.POP10:
                    return Resources.Image_POP10;

                // The enum spells these models with a lower-case m (mCP20), while the resource
                // properties use an upper-case M (Image_MCP20). This is the same for mCP30, mCP31,
                // mCL32, mCL21 and mCD10 further down.
                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.mCP20:
                    return Resources.Image_MCP20;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.mCP30:
                    return Resources.Image_MCP30;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.mCP31:
                    return Resources.Image_MCP31;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.mCL32:
                    return Resources.Image_MCL32;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.SK1_200:
                    return Resources.Image_SK1_200;

                // Presenter models have separate images from their plain counterparts, for example
                // SK1_200 and SK1_200_Presenter. SK5_31 appears only in its Presenter form.
                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.SK1_200_Presenter:
                    return Resources.Image_SK1_200_Presenter;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.SK1_300:
                    return Resources.Image_SK1_300;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.SK1_300_Presenter:
                    return Resources.Image_SK1_300_Presenter;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.SK1_41:
                    return Resources.Image_SK1_41;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.SK1_41_Presenter:
                    return Resources.Image_SK1_41_Presenter;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.SK5_31_Presenter:
                    return Resources.Image_SK5_31_Presenter;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.BSC20:
                    return Resources.Image_BSC20;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.TSP100IV:
                    return Resources.Image_TSP100IV;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.BSC10II:
                    return Resources.Image_BSC10II;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.mCL21:
                    return Resources.Image_MCL21;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.mCD10:
                    return Resources.Image_MCD10;

                default:
                    // This is reached for any PrinterModel value without a case above. That
                    // includes a new enum member and an integer cast to PrinterModel that matches
                    // no member. Only the parameter name is passed, so the message does not say
                    // which value failed.
                    throw new ArgumentOutOfRangeException("printerModel");
            }
        }

        /// <summary>
        /// Returns the description string for a printer model, in the same way as the picture
        /// lookup and with the same set of cases. Unlike the image names, several description keys
        /// do not repeat the enum name. The caller receives whatever text the resource holds.
        /// </summary>
        public static string GetPrinterModelDescription(MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel printerModel)
        {
            switch (printerModel)
            {
                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.TSP800:
                    return Resources.String_TSP800_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.TSP800II:
                    return Resources.String_TSP800II_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.FVP10:
                    return Resources.String_FVP10_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.TSP650_Cutter:
                    // The description keys for the TSP650 cutter and tear-bar models use the
                    // numbers 654 and 651 rather than 650. Further on, TSP650II_Standard reads
                    // String_TSP654II_Description.
                    return Resources.String_TSP654_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.TSP650_TearBar:
                    return Resources.String_TSP651_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.TSP650II_Standard:
                    return Resources.String_TSP654II_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.TSP700II:
                    return Resources.String_TSP700II_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.TUP942:
                    return Resources.String_TUP942_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.TUP992:
                    return Resources.String_TUP992_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.TUP542:
                    return Resources.String_TUP542_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.TUP592:
                    return Resources.String_TUP592_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.SP700_Cutter_9w:
                    // The SP700 and SP500 descriptions are keyed by different numbers than the
                    // enum names. SP700_Cutter_9w reads String_SP742_Description, SP700_TearBar_9w
                    // reads SP712, the 18w pair read SP747 and SP717, and SP500_Cutter and
                    // SP500_TearBar read SP542 and SP512.
                    return Resources.String_SP742_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.SP700_TearBar_9w:
                    return Resources.String_SP712_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.SP700_Cutter_18w:
                    return Resources.String_SP747_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.SP700_TearBar_18w:
                    return Resources.String_SP717_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.SP500_Cutter:
                    return Resources.String_SP542_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.SP500_TearBar:
                    return Resources.String_SP512_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.BSC10:
                    return Resources.String_BSC10_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.BSC10BR:
                    // BSC10BR returns the same description as BSC10, although the picture lookup
                    // gives it its own Image_BSC10BR. Changing String_BSC10_Description therefore
                    // changes the text for both models.
                    return Resources.String_BSC10_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.SM_T300i:
                    return Resources.String_SM_T300i_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.SM_T400i:
                    return Resources.String_SM_T400i_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.SM_L200:
                    return Resources.String_SM_L200_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.SM_L300:
                    return Resources.String_SM_L300_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.SM_S210i:
                    return Resources.String_SM_S210i_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.SM_S220i:
                    return Resources.String_SM_S220i_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.SM_S230i:
                    return Resources.String_SM_S230i_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.SAC10:
                    return Resources.String_SAC10_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.POP10:
                    return Resources.String_POP10_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.mCP20:
                    // As in the picture lookup, the mCP, mCL and mCD models read properties
                    // spelled with an upper-case M.
                    return Resources.String_MCP20_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.mCP30:
                    return Resources.String_MCP30_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.mCP31:
                    return Resources.String_MCP31_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.mCL32:
                    return Resources.String_MCL32_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.SK1_200:
                    return Resources.String_SK1_200_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.SK1_200_Presenter:
                    return Resources.String_SK1_200_Presenter_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.SK1_300:
                    return Resources.String_SK1_300_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.SK1_300_Presenter:
                    return Resources.String_SK1_300_Presenter_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.SK1_41:
                    return Resources.String_SK1_41_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.SK1_41_Presenter:
                    return Resources.String_SK1_41_Presenter_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.SK5_31_Presenter:
                    return Resources.String_SK5_31_Presenter_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.BSC20:
                    return Resources.String_BSC20_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.TSP100IV:
                    return Resources.String_TSP100IV_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.BSC10II:
                    return Resources.String_BSC10II_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.mCL21:
                    return Resources.String_MCL21_Description;

                case MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel.mCD10:
                    return Resources.String_MCD10_Description;

                default:
                    // This is thrown for any value that has no case above, just as in
                    // GetPrinterModelPicture. A model added to only one of the two switches
                    // therefore fails in only one of them.
                    throw new ArgumentOutOfRangeException("printerModel");
            }
        }

        /// <summary>
        /// Returns the picture for a connection interface. Serial, Parallel, USB, Ethernet and
        /// Bluetooth each have their own image, while the remaining interface types reuse one of
        /// them. Because several cases return the same property, this lookup cannot be inverted to
        /// recover the interface from its picture.
        /// </summary>
        public static Bitmap GetInterfaceTypePicture(MivaDex.PrinterUtility.PrinterUtilityFn.InterfaceType interfaceType)
        {
            switch (interfaceType)
            {
                case MivaDex.PrinterUtility.PrinterUtilityFn.InterfaceType.Serial:
                    return Resources.Image_Serial;

                case MivaDex.PrinterUtility.PrinterUtilityFn.InterfaceType.Parallel:
                    return Resources.Image_Parallel;

                case MivaDex.PrinterUtility.PrinterUtilityFn.InterfaceType.USB:
                    return Resources.Image_USB;

                case MivaDex.PrinterUtility.PrinterUtilityFn.InterfaceType.Ethernet:
                    return Resources.Image_Ethernet;

                case MivaDex.PrinterUtility.PrinterUtilityFn.InterfaceType.Bluetooth:
                    return Resources.Image_Bluetooth;

                // iOS has no image of its own and is shown with the USB picture. Giving it a
                // different icon means adding a resource and changing only this return.
                case MivaDex.PrinterUtility.PrinterUtilityFn.InterfaceType.iOS:
                    return Resources.Image_USB;

                // WiFi and USB-CDC have no icon of their own either: WiFi shows the network
                // picture and USB-CDC the USB picture.
                case MivaDex.PrinterUtility.PrinterUtilityFn.InterfaceType.WiFi:
                    return Resources.Image_Ethernet;

                case MivaDex.PrinterUtility.PrinterUtilityFn.InterfaceType.USB_CDC:
                    return Resources.Image_USB;

                default:
                    // This is thrown for an InterfaceType value with no case here, such as a
                    // member added to the enum later or a cast integer. Every interface the wizard
                    // can offer needs a case above, even if it only reuses an existing picture.
                    throw new ArgumentOutOfRangeException("interfaceType");
            }
        }

        #endregion Public Functions
    }
}

/*
 * Outcome codes of a media-setting step. Aliases share values, so Success and Succeeded are both 1
 * and compare equal.
 */
namespace MivaDex.PrinterUtility.PrinterUtilityFn
{
    public enum MediaSettingResult
    {
        None = 0,
        Unchanged = None,
        
        Success,
        Succeeded = Success,
        Failure,
        Cancel,
        UserCanceled = Cancel,
        FAILED = Cancel,
        Skip,

        /// <summary>
        /// Needs to adjust sensor position to adjust media sensor.
        /// </summary>
        NeedToAdjustSensorPosition,
        AdjustSensorPosition = NeedToAdjustSensorPosition,
        /// <summary>
        /// Numbering continues from the alias above, so this member is 6, the Again variant is 7,
        /// and the list ends with PaperType_ExtensionMode at 12.
        /// </summary>
        NeedToSendAutoAdjustSensorCommand,
        NeedToSendAutoAdjustSensorCommandAgain,
        NeedToAdjustSensorSensitivity,
        SensorType_ExtensionMode,
        probablyM220,
        probablyM200,
        PaperType_ExtensionMode,
    }
}

namespace MivaDex.ZaldaNo
{
    /// <summary>
    /// Values are fixed integers, so renumbering changes what stored or compared settings mean.
    /// </summary>
    public enum LabelType
    {
        /// <summary>
        /// Zero is the default value, so an unset LabelType reads as Invalid.
        /// </summary>
        Invalid = 0,
        /// <summary>
        /// Valid label size.
        /// </summary>
        Valid = 1,
        /// <summary>
        /// Valid label size with label length detection.
        /// </summary>
        ValidWithDetection = 2,
               
    };
}

namespace MivaDex.PrinterUtility.StarConfigurationSettingsFn
{
    /// <summary>
    /// The kind of control a setting is shown with; NumericUpDownInfo is null for a combo box.
    /// </summary>
    public class ControlItemInfo
    {
        public CONTROL_TYPE ControlType { get; }
        public NumericUpDownInfo NumericUpDownInfo { get; }

        public ControlItemInfo(CONTROL_TYPE controlType, NumericUpDownInfo numericUpDownInfo)
        {
            ControlType = controlType;
            NumericUpDownInfo = numericUpDownInfo;
        }
    }

    /// <summary>
    /// Range and step of a numeric setting.
    /// </summary>
    public class NumericUpDownInfo
    {
        public decimal Maximum { get; }
        public decimal Minimum { get; }
        public decimal Increment { get; }

        public NumericUpDownInfo(decimal maximum, decimal minimum, decimal step)
        {
            Maximum = maximum;
            Minimum = minimum;
            Increment = step;
        }
    }
}

/*
 * Holds one printer setting: its key, the selectable parameter values, the default choice, its
 * category, its JSON path and control item info, and optional unit and tooltip text, all set once
 * in the constructor.
 */
using MivaDex.StarConfigurationFormatHelpers;

namespace MivaDex.PrinterUtility.StarConfigurationSettingsFn
{
    public class StarConfigInfo
    {
        public string KeyName { get; }
        public string[] Paramerters { get; }
        /// <summary>
        /// Stored as given; nothing here checks it against the length of Paramerters.
        /// </summary>
        public int DefaultIndex { get; }
        public CATEGORY CategoryTag { get; }
        public string JsonPath { get; }
        public ControlItemInfo ControlItemInfo { get; }
        public string UnitString { get; private set; } = null;
        public string ToolTipText { get; private set; } = null;
    
        public StarConfigInfo(CATEGORY _categoryTag, JSON_KEY _json_path, ControlItemInfo _controlItemInfo, string _key, string[] _value, int _defaultIndex, string _unitString = "", string _toolTipText = "")
        {
            KeyName = _key;
            Paramerters = _value;
            DefaultIndex = _defaultIndex;
            CategoryTag = _categoryTag;
            // The JSON_KEY value is turned into a path string once here, through JsonUtil.
            JsonPath = new JsonUtil().GetJsonPath(_json_path);
            ControlItemInfo = _controlItemInfo;
            UnitString = _unitString;
            ToolTipText = _toolTipText;
        }
    }
}

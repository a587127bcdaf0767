/*
 * Stores settings in a list, reachable only through explicit ISettingData members, and looks up a
 * setting by matching it against base info.
 */
using System;
using System.Collections.Generic;

namespace MivaDex.PrinterUtility.PrinterSettingsFn {
    internal partial class SettingData : ISettingData {

        private List<ISetting> settings;

        List<ISetting> ISettingData.Settings {
            get {return this.settings;}
        }

        /// <summary>
        /// Returns the first setting that info.CompareTo accepts, or null when none matches.
        /// </summary>
        ISetting ISettingData.Find(SettingBaseInfo info) {
            return this.settings.Find(delegate(ISetting setting) {
                return info.CompareTo(setting);
            });
        }
    }
}

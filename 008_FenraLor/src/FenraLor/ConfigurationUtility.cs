/*
 * Opens the configuration file named after a type's assembly path plus ".config" as a
 * Configuration object, or returns null when that file is absent.
 */
using System;
using System.IO;
using System.Configuration;

namespace FenraLor {
	static class ConfigurationUtility {
		public static Configuration GetConfig(Type type) {
			string configPath = type.Assembly.Location + ".config";
			if(File.Exists(configPath)) {
				var configMap = new ExeConfigurationFileMap();
				configMap.ExeConfigFilename = configPath;
				// ConfigurationUserLevel.None reads the mapped file itself, without per-user
				// settings.
				return ConfigurationManager.OpenMappedExeConfiguration(configMap, ConfigurationUserLevel.None);
			}
			else {
				return null;
			}
		}
	}
}

using System.Collections;
using Microsoft.Win32;

namespace MivaDex.Helpers.Registry
{
	/// <summary>
	/// Keys are given as a base key and a path below it. Reads and writes on a missing key throw
	/// IOException.
	/// </summary>
	public interface IRegistryPlumber
	{
		string[] GetSubKeyNames(RegistryKey baseKey, string path);

		bool DoesKeyExist(RegistryKey baseKey, string path);

		void CreateKey(RegistryKey baseKey, string path);

		void DeleteKey(RegistryKey baseKey, string path);

		object ReadKeyValue(RegistryKey baseKey, string path, string valueName, RegistryValueKind valueKind);

		/// <summary>
		/// The values of the given kind, keyed by value name.
		/// </summary>
		Hashtable ReadKeyValues(RegistryKey baseKey, string path, RegistryValueKind valueKind);

		void WriteKeyValue(RegistryKey baseKey, string path, string valueName, object value, RegistryValueKind valueKind);

		void WriteKeyValues(RegistryKey baseKey, string path, Hashtable values, RegistryValueKind valueKind);

		void DeleteKeyValue(RegistryKey baseKey, string path, string valueName);
	}
}

/*
 * Wraps registry access below a base key the caller gives. Each method opens the subkey at path,
 * does one task and closes the key, in a finally block wherever the work can throw. The read and
 * write methods throw IOException when the subkey is missing, while DoesKeyExist turns that case
 * into false.
 */
using System.IO;
using System.Security;
using System.Collections;
using Microsoft.Win32;

namespace MivaDex.Helpers.Registry
{
	internal class RegistryPlumber : IRegistryPlumber
	{
		#region "IRegistryPlumber"

		string[] IRegistryPlumber.GetSubKeyNames(RegistryKey baseKey, string path)
		{
			RegistryKey key = baseKey.OpenSubKey(path);

			if (key == null)
				throw new IOException("The specified registry key does not exist.");
			try
			{
				string[] names = key.GetSubKeyNames();

				return names;
			}
			finally
			{
				key.Close();
			}		
		}

		bool IRegistryPlumber.DoesKeyExist(RegistryKey baseKey, string path)
		{
			RegistryKey key = baseKey.OpenSubKey(path);

			if (key == null)
				return false;
			
			key.Close();
			return true;		
		}

		void IRegistryPlumber.CreateKey(RegistryKey baseKey, string path)
		{
			// CreateSubKey opens the key if it already exists, and creates any missing keys along
			// the path.
			RegistryKey key = baseKey.CreateSubKey(path);

			if (key == null)
				throw new IOException("The specified registry key could not be created.");

			key.Close();
		}
		
		void IRegistryPlumber.DeleteKey(RegistryKey baseKey, string path)
		{
			// Removes the key along with all its subkeys; a missing key raises ArgumentException
			// from the registry API.
			baseKey.DeleteSubKeyTree(path);
		}

		object IRegistryPlumber.ReadKeyValue(RegistryKey baseKey, string path, string valueName, RegistryValueKind valueKind)
		{
			RegistryKey key = baseKey.OpenSubKey(path);

			if (key == null)
				throw new IOException("The specified registry key does not exist.");
			try
			{
				// GetValueKind throws IOException when the value is missing, and a kind mismatch
				// throws IOException too, so callers see one exception type.
				if (valueKind != key.GetValueKind(valueName))
					throw new IOException("The specified value is not of the specified type.");

				return key.GetValue(valueName);
			}
			finally
			{
				key.Close();
			}
		}

		Hashtable IRegistryPlumber.ReadKeyValues(RegistryKey baseKey, string path, RegistryValueKind valueKind)
		{
			RegistryKey key = baseKey.OpenSubKey(path);

			if (key == null)
				throw new IOException("The specified registry key does not exist.");
			try
			{
				string[] names = key.GetValueNames();

				Hashtable table = new Hashtable();

				foreach (string valueName in names)
				{
					// Example: values A as String and B as DWord, asked for as String, give a
					// table holding only A. Value names are unique within a key, so Add never
					// meets a duplicate.
					if (key.GetValueKind(valueName) == valueKind)
					{
						object value = key.GetValue(valueName);

						if (value != null)
							table.Add(valueName, value);
					}
				}

				return table;
			}
			finally
			{
				key.Close();
			}
		}

		void IRegistryPlumber.WriteKeyValue(RegistryKey baseKey, string path, string valueName, object value, RegistryValueKind valueKind)
		{
			RegistryKey key = baseKey.OpenSubKey(path, true);

			if (key == null)
				throw new IOException("The specified registry key does not exist.");
			try
			{
				key.SetValue(valueName, value, valueKind);
			}
			finally
			{
				key.Close();
			}
		}

		void IRegistryPlumber.WriteKeyValues(RegistryKey baseKey, string path, Hashtable values, RegistryValueKind valueKind)
		{
			RegistryKey key = baseKey.OpenSubKey(path, true);
			if (key == null)
				throw new IOException("The specified registry key does not exist.");
			try
			{
				// Each Hashtable key must be a string. Values are written one at a time, so a
				// failure leaves the earlier ones already written.
				foreach (string valueName in values.Keys)
					key.SetValue(valueName, values[valueName], valueKind);
			}
			finally
			{
				key.Close();
			}
		}

		void IRegistryPlumber.DeleteKeyValue(RegistryKey baseKey, string path, string valueName)
		{
			RegistryKey key = baseKey.OpenSubKey(path, true);

			if (key == null)
				throw new IOException("The specified registry key does not exist.");
			try
			{
				// Passing false makes a missing value a no-op instead of an error.
				key.DeleteValue(valueName, false);
			}
			finally
			{
				key.Close();
			}
		}

		#endregion "IRegistryPlumber"
	}
}

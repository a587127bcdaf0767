/*
 * An exception that carries one name and an array of names; both are stored exactly as given to
 * the constructor and returned unchanged by the read-only properties.
 */
namespace MivaDex.PrinterUtility.OPOSRegistryFn
{
	using System;

	internal class NameAlreadyRegisteredException : ApplicationException
	{
		string name;
		string[] registeredNames;

		public NameAlreadyRegisteredException(string _name, string[] _registeredNames)
		{
			this.name = _name;
			this.registeredNames = _registeredNames;
		}

		public string Name
		{
			get { return this.name; }
		}

		public string[] RegisteredNames
		{
			get { return this.registeredNames; }
		}
	}
}

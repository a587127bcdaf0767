namespace MivaDex.Helpers.Process
{
	internal interface IMarshalMethods
	{
		int GetLastWin32Error();
	}
}

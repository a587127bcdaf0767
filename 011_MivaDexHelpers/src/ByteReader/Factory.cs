/*
 * Shared instance I, the only factory, returns a new ByteReader for each file path.
 */
namespace MivaDex.Helpers.ByteReader
{
	public class Factory : IFactory
	{
		
		private Factory(){}

		public static MivaDex.Helpers.ByteReader.IFactory I = new Factory();

		IByteReader IFactory.New_ByteReader(string filePath)
		{
			return new ByteReader(filePath);
		}
	}
}

/*
 * Loads a whole file into memory as bytes: the constructor opens the file and keeps a BinaryReader
 * over its stream, and ReadToEnd drains that stream and then closes it, so each reader gives one
 * read.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace MivaDex.Helpers.ByteReader
{
	internal class ByteReader : IByteReader
	{
		#region "Constructor"

		public ByteReader(string fileName)
		{
			StreamReader sr = new StreamReader(fileName);
			streamReader = new BinaryReader(sr.BaseStream);
		}

		#endregion "Constructor"

		#region "IByteReader"

		byte[] IByteReader.ReadToEnd()
		{
			List<byte> buffer = new List<byte>();
			
			while (streamReader.BaseStream.Length > Int32.MaxValue)
				buffer.AddRange(streamReader.ReadBytes(Int32.MaxValue));

			buffer.AddRange(streamReader.ReadBytes((int)streamReader.BaseStream.Length));

			streamReader.Close();

			return buffer.ToArray();
		}

		#endregion "IByteReader"

		#region "Data Members"

		private BinaryReader streamReader;
		#endregion "Data Members"

	}
}

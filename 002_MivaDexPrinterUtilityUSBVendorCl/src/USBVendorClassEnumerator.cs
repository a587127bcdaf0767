/*
 * Lists COM port names by running an external native executable with the hardware id and reading
 * its standard output line by line. The one-argument overload forwards with an empty id list. With
 * a non-empty list, the tool is also passed "GetDeviceIds" and a port is kept only if its MDL
 * field, alone or extended by the second field, equals a given id. With an empty list, every port
 * line is kept.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace MivaDex.PrinterUtility.USBVendorClassEnumeration
{
	/// <summary>
	/// A general USB Vendor Class Enumerator for MivaDex.PrinterUtility
	/// </summary>
	class USBVendorClassEnumerator : IUSBVendorClassEnumerator
	{
		#region interface IUSBVendorClassEnumerator
		string[] IUSBVendorClassEnumerator.Enumerate(string hardwareId)
		{
			return (( IUSBVendorClassEnumerator ) this).Enumerate ( hardwareId, new string [ 0 ] );
		}

		string[] IUSBVendorClassEnumerator.Enumerate(string hardwareId, string[] matchingDeviceIds)
		{
			ProcessStartInfo	processStartInfo	=	new ProcessStartInfo ();

			processStartInfo.FileName	=	"NativeUSBVendorClassEnumerator.exe";

			if ( matchingDeviceIds.Length != 0 )
			{
				processStartInfo.Arguments	=	hardwareId + " GetDeviceIds";

			}
			else
			{
				processStartInfo.Arguments	=	hardwareId;

			}

			processStartInfo.CreateNoWindow					=	true;
			processStartInfo.UseShellExecute				=	false;
			processStartInfo.RedirectStandardOutput	=	true;

			Process				process				=	Process.Start ( processStartInfo );

			process.WaitForExit ();

			List<string>	printers	=	new List<string> ();

			while ( ! process.StandardOutput.EndOfStream )
			{
				string	line	=	process.StandardOutput.ReadLine ();

				// Lines not starting with "COM" are skipped.
				if ( line.StartsWith ( "COM" ) )
				{
					char [] cs	=	line.ToCharArray ();

					string		printer	=	null;
					string[]	tags	=	null;

					// A four- or five-character line such as "COM3" or "COM12" is the port name
					// alone, with no tags.
					if ( cs.Length == 4 )
					{
						printer	=	line;

					}
					else if ( cs.Length == 5 )
					{
						printer	=	line;

					}
					else if ( cs [ 4 ] == ' ' )
					{
						// A space at index 4 means a four-character name; tags are the rest of the
						// line split on ';'.
						printer	=	line.Substring ( 0, 4 );

						if ( matchingDeviceIds.Length != 0 )
						{
							tags	=	line.Substring ( 4 ).Split ( ';' );

						}

					}
					else if ( cs [ 5 ] == ' ' )
					{
						printer	=	line.Substring ( 0, 5 );

						if ( matchingDeviceIds.Length != 0 )
						{
							tags	=	line.Substring ( 5 ).Split ( ';' );

						}

					}
					else
					{
						continue;

					}

					if ( matchingDeviceIds.Length != 0 )
					{
						// Lines without exactly five or six fields add nothing.
						if ( tags != null && ( tags.Length == 5 || tags.Length == 6 ) )
						{
							if ( tags [ 2 ].StartsWith ( "MDL:" ) )
							{
								string	tagsMDL1	=	tags [ 2 ].Substring ( 4 );

								foreach ( string matchingDeviceId in matchingDeviceIds )
								{
									if ( matchingDeviceId == tagsMDL1 )
									{
										printers.Add ( printer );

										break;

									}

									// The second candidate appends the second field, minus its
									// first three characters, to the MDL value.
									string	tagsMDL2	=	tagsMDL1 + tags [ 1 ].Substring ( 3 );

									if ( matchingDeviceId == tagsMDL2 )
									{
										printers.Add ( printer );

										break;

									}

								}

							}

						}

					}
					else
					{
						printers.Add ( printer );

					}

				}

			}

			process.Close ();

			return	printers.ToArray ();
		}
		#endregion
	}
}

/*
 * Describes one logo entry as a data contract: a keycode plus the path type, path and file type of
 * its file, all stored as strings.
 */
using System.Runtime.Serialization;

namespace MivaDex.StarConfigurationFormatHelpers
{
    [DataContract]
    public class Logo
    {
        [DataMember(Order = 0, Name = "keycode")]
        public string LogoKeycode { get; set; }

        [DataMember(Order = 1, Name = "path_type")]
        public string LogoPathType { get; set; }

        [DataMember(Order = 2, Name = "path")]
        public string LogoPath { get; set; }

        [DataMember(Order = 3, Name = "file_type")]
        public string LogoFileType { get; set; }
    }
}

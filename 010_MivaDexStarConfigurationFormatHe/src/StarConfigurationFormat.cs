/*
 * Defines the top-level contract of the configuration document: title, version, completion print
 * settings, and lists of firmware entries and configurations. A new instance starts with fixed
 * title and version values, so only the remaining members need setting before serializing.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace MivaDex.StarConfigurationFormatHelpers
{
    [DataContract]
    public class StarConfigurationFormat
    {
        /// <summary>
        /// The property initializers give every instance built with new these title and version
        /// strings.
        /// </summary>
        [DataMember(Order = 0, Name = "title")]
        public string Title { get; set; } = "star_configuration";

        [DataMember(Order = 1, Name = "version")]
        public string Version { get; set; } = "1.4.0";

        [DataMember(Order = 2, Name = "print_when_completed_type")]
        public string PrintWhenCompletedType { get; set; }

        [DataMember(Order = 3, Name = "print_when_completed")]
        public string PrintWhenCompleted { get; set; }

        /// <summary>
        /// Both lists are null on a new instance, since only title and version have initializers.
        /// </summary>
        [DataMember(Order = 4, Name = "firmwares")]
        public List<Firmwares> Firmwares { get; set; }

        [DataMember(Order = 5, Name = "configurations")]
        public List<Configurations> Configurations { get; set; }
    }

    [DataContract]
    public class Firmwares
    {
        /// <summary>
        /// Every member of a firmware entry is a string, including the print and self-test flags,
        /// so none of them is typed or checked.
        /// </summary>
        [DataMember(Order = 0, Name = "action")]
        public string Action { get; set; }

        [DataMember(Order = 1, Name = "device_name")]
        public string DeviceName { get; set; }

        [DataMember(Order = 2, Name = "path_type")]
        public string PathType { get; set; }

        [DataMember(Order = 3, Name = "path")]
        public string Path { get; set; }

        [DataMember(Order = 4, Name = "file_type")]
        public string FileType { get; set; }

        [DataMember(Order = 5, Name = "print_type")]
        public string PrintType { get; set; }

        [DataMember(Order = 6, Name = "print_before_writing")]
        public string PrintBeforeWriting { get; set; }

        [DataMember(Order = 7, Name = "selftest_after_writing")]
        public string SelftestAfterWriting { get; set; }
    }
}

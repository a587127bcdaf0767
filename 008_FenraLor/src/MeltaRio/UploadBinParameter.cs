/*
 * Holds the parameters for an upload: printer settings, a named Base64 source, and a set of key,
 * session, retailer ID and device ID strings, each grouped in its own data-contract section.
 * DataMember has no Name here, so the serialized keys are the property names as written.
 */
namespace MeltaRio
{
    [System.Runtime.Serialization.DataContract]
    public class UploadBinParameter
    {
        [System.Runtime.Serialization.DataMember ]
        public PrinterConfigurationClass PrinterConfiguration { get; set; }
        [System.Runtime.Serialization.DataMember ]
        public SourceConfigurationClass SourceConfiguration { get; set; }
        [System.Runtime.Serialization.DataMember ]
        public AllReceiptsConfigurationClass AllReceiptsConfiguration { get; set; }

        /// <summary>
        /// Creating all three sections lets callers assign nested values directly. Data contract
        /// deserialization does not run this constructor, so a section absent from the input stays
        /// null.
        /// </summary>
        public UploadBinParameter()
        {
            this.PrinterConfiguration = new PrinterConfigurationClass();
            this.SourceConfiguration = new SourceConfigurationClass();
            this.AllReceiptsConfiguration = new AllReceiptsConfigurationClass();
        }

        [System.Runtime.Serialization.DataContract]
        public class PrinterConfigurationClass
        {
            [System.Runtime.Serialization.DataMember ]
            public Emulation Emulation { get; set; }
            [System.Runtime.Serialization.DataMember ]
            public CharacterCode CharacterCode { get; set; }
            /// <summary>
            /// Width is a plain int with no range check, and if it is left unset it is sent as 0.
            /// </summary>
            [System.Runtime.Serialization.DataMember ]
            public int Width { get; set; }
        }
        

        [System.Runtime.Serialization.DataContract]
        public class SourceConfigurationClass
        {
            [System.Runtime.Serialization.DataMember ]
            public string FileName { get; set; }
            [System.Runtime.Serialization.DataMember ]
            public string Base64String { get; set; }
        }

        [System.Runtime.Serialization.DataContract]
        public class AllReceiptsConfigurationClass
        {
            [System.Runtime.Serialization.DataMember ]
            public string Key { get; set; }
            [System.Runtime.Serialization.DataMember ]
            public string Session { get; set; }
            [System.Runtime.Serialization.DataMember ]
            public string RetailerId { get; set; }
            [System.Runtime.Serialization.DataMember ]
            public string DeviceId { get; set; }
        }

        /// <summary>
        /// An unset Emulation or CharacterCode holds None, because None is the first member and has
        /// the value 0. Reordering the members changes the number that each name maps to.
        /// </summary>
        public enum Emulation
        {
            None,
            StarPrnt,
            StarLine,
            StarGraphic,
            EscPos,
            EscPosMobile
        }
        public enum CharacterCode
        {
            None,
            Standard,
            Japanese,
            SimplifiedChinese,
            TraditionalChinese
    
        }
    }
}

/*
 * Builds the request body for a binary upload. It holds the printer settings, a named file carried
 * as Base64 text, and the key, session, retailer id and device id, which match the fields the
 * login and create replies return.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;


namespace FenraLor
{
    [DataContract]
    public class UploadBinParameter
    {
        /// <summary>
        /// With no EnumMember attributes, the JSON serializer writes these as integers, so Japanese
        /// goes out as 2.
        /// </summary>
        public enum CharacterCode
        {
            None,
            Standard,
            Japanese,
            SimplifiedChinese,
            TraditionalChinese
        }


        /// <summary>
        /// These are also sent as numbers: None is 0 and EscPos is 4.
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


        [DataContract]
        public class PrinterConfigurationClass
        {
            [DataMember]
            public Emulation Emulation { get; set; }
            [DataMember]
            public CharacterCode CharacterCode { get; set; }
            [DataMember]
            public int Width { get; set; }
        }


        [DataContract]
        public class SourceConfigurationClass
        {
            [DataMember]
            public string FileName { get; set; }
            [DataMember]
            public string Base64String { get; set; }
        }


        [DataContract]
        public class AllReceiptsConfigurationClass
        {
            [DataMember]
            public string Key { get; set; }
            [DataMember]
            public string Session { get; set; }
            [DataMember]
            public string RetailerId { get; set; }
            [DataMember]
            public string DeviceId { get; set; }
        }


        /// <summary>
        /// Members without a Name use the property name as the JSON key, for example
        /// "PrinterConfiguration".
        /// </summary>
        [DataMember] public PrinterConfigurationClass PrinterConfiguration { get; set; }
        [DataMember] public SourceConfigurationClass SourceConfiguration { get; set; }
        [DataMember] public AllReceiptsConfigurationClass AllReceiptsConfiguration { get; set; }


        /// <summary>
        /// Creating the nested objects here lets callers set their fields directly. Data contract
        /// deserialization skips this constructor, so a deserialized instance has only what the
        /// JSON holds.
        /// </summary>
        public UploadBinParameter()
        {
            PrinterConfiguration = new PrinterConfigurationClass();
            SourceConfiguration = new SourceConfigurationClass();
            AllReceiptsConfiguration = new AllReceiptsConfigurationClass();
        }
    }
}

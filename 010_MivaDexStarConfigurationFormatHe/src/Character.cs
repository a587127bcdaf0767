/*
 * Defines the character settings block as a data contract. Each string property maps to a
 * snake_case key through DataMember Name, and Order 0 to 7 fixes the sequence in which the eight
 * keys are written.
 */
using System.Runtime.Serialization;

namespace MivaDex.StarConfigurationFormatHelpers
{
    [DataContract]
    public class Character
    {
        /// <summary>
        /// Every value is a string, so codes, fonts and pitches are kept as text exactly as given,
        /// and nothing here parses or range-checks them.
        /// </summary>
        [DataMember(Order = 0, Name = "character_code")]
        public string CharacterCode { get; set; }

        [DataMember(Order = 1, Name = "special_region")]
        public string SpecialRegion { get; set; }

        [DataMember(Order = 2, Name = "international_character")]
        public string InternationalCharacter { get; set; }

        [DataMember(Order = 3, Name = "large_font")]
        public string LargeFont { get; set; }

        [DataMember(Order = 4, Name = "code_page")]
        public string CodePage { get; set; }

        [DataMember(Order = 5, Name = "zero_style")]
        public string ZeroStyle { get; set; }

        [DataMember(Order = 6, Name = "kanji_character_pitch")]
        public string KanjiCharacterPitch { get; set; }

        [DataMember(Order = 7, Name = "ank_character_pitch")]
        public string AnkCharacterPitch { get; set; }
    }
}

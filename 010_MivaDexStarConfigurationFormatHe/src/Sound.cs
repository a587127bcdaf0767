/*
 * Defines two unrelated flat contracts. ReducedPrinting holds six strings for reduced printing and
 * paper saving, and Sound holds a single error sound playback setting.
 */
using System.Runtime.Serialization;

namespace MivaDex.StarConfigurationFormatHelpers
{
    [DataContract]
    public class ReducedPrinting
    {
        [DataMember(Order = 0, Name = "horizontal_reduced_printing")]
        public string HorizontalReducedPrinting { get; set; }

        [DataMember(Order = 1, Name = "vertical_reduced_printing")]
        public string VerticalReducedPrinting { get; set; }

        [DataMember(Order = 2, Name = "barcode_reduced_printing")]
        public string BarcodeReducedPrinting { get; set; }

        [DataMember(Order = 3, Name = "horizontal_paper_saving")]
        public string HorizontalPaperSaving { get; set; }

        [DataMember(Order = 4, Name = "vertical_paper_saving")]
        public string VerticalPaperSaving { get; set; }

        /// <summary>
        /// The saving level sits beside vertical_paper_saving as its own key. Both are strings, so
        /// no link between them is enforced here.
        /// </summary>
        [DataMember(Order = 5, Name = "vertical_paper_saving_level")]
        public string VerticalPaperSavingLevel { get; set; }
    }
	
    [DataContract]
    public class Sound
    {
        [DataMember(Order = 0, Name = "error_sound_playback_function")]
        public string ErrorSoundPlaybackFunction { get; set; }
    }
}

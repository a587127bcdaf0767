/*
 * Describes the printer button settings: multi-function, feed and power button values as strings,
 * and a list of one-touch label entries.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace MivaDex.StarConfigurationFormatHelpers
{
    [DataContract]
    public class PrinterButton
    {
        [DataMember(Order = 0, Name = "multi_function_button")]
        public string MultiFunctionButton { get; set; }

        [DataMember(Order = 1, Name = "feed_button")]
        public string FeedButton { get; set; }

        /// <summary>
        /// Each entry pairs an int number with a logo keycode and a cut type. The number is not
        /// nullable, so an entry created without setting it holds 0.
        /// </summary>
        [DataMember(Order = 2, Name = "one_touch_label")]
        public List<OneTouchLabel> OneTouchLabel { get; set; }

        [DataMember(Order = 3, Name = "power_button")]
        public string PowerButton { get; set; }
    }
	
    [DataContract]
    public class OneTouchLabel
    {
        [DataMember(Order = 0, Name = "number")]
        public int OneTouchLabelNumber { get; set; }
        
        [DataMember(Order = 1, Name = "logo_keycode")]
        public string OneTouchLabelLogoKeycode { get; set; }
        
        [DataMember(Order = 2, Name = "cut_type")]
        public string OneTouchLabelCutType { get; set; }
    }
}

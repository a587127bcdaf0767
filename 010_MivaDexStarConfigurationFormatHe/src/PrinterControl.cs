/*
 * Groups the print control and sensor settings as data contracts. PrinterControl holds twelve flat
 * strings. PrinterSensor nests TopSearch, which in turn nests BlackMark, and also PaperTaken, so
 * the sensor section is written as a tree. No type here converts or checks values; every leaf is a
 * string passed through as given.
 */
using System.Runtime.Serialization;

namespace MivaDex.StarConfigurationFormatHelpers
{
    [DataContract]
    public class PrinterControl
    {
        /// <summary>
        /// Order runs from 0 to 11 without gaps, so the twelve keys are written in the listed
        /// sequence.
        /// </summary>
        [DataMember(Order = 0, Name = "media_type")]
        public string MediaType { get; set; }

        [DataMember(Order = 1, Name = "print_width")]
        public string PrintWidth { get; set; }

        [DataMember(Order = 2, Name = "reverse_printing")]
        public string ReversePrinting { get; set; }

        [DataMember(Order = 3, Name = "print_startup_control")]
        public string PrintStartupControl { get; set; }

        [DataMember(Order = 4, Name = "print_speed")]
        public string PrintSpeed { get; set; }

        [DataMember(Order = 5, Name = "print_density")]
        public string PrintDensity { get; set; }

        [DataMember(Order = 6, Name = "line_feed_amount")]
        public string LineFeedAmount { get; set; }

        [DataMember(Order = 7, Name = "processing_after_error_recovery")]
        public string ProcessingAfterErrorRecovery { get; set; }

        [DataMember(Order = 8, Name = "cutter_operation")]
        public string CutterOperation { get; set; }

        [DataMember(Order = 9, Name = "cut_type")]
        public string CutType { get; set; }

        [DataMember(Order = 10, Name = "top_margin")]
        public string TopMargin { get; set; }

        [DataMember(Order = 11, Name = "spooler")]
        public string Spooler { get; set; }
    }

    /// <summary>
    /// PrinterSensor is a separate contract from PrinterControl, and neither refers to the other.
    /// </summary>
    [DataContract]
    public class PrinterSensor
    {
        [DataMember(Order = 0, Name = "near_end")]
        public string NearEnd { get; set; }

        [DataMember(Order = 1, Name = "top_search")]
        public TopSearch TopSearch { get; set; }

        [DataMember(Order = 2, Name = "paper_taken")]
        public PaperTaken PaperTaken { get; set; }
    }
	
    [DataContract]
    public class TopSearch
    {
        /// <summary>
        /// The power_on and cover_close keys map to properties prefixed Operation rather than
        /// TopSearch; the written key comes only from Name.
        /// </summary>
        [DataMember(Order = 0, Name = "control")]
        public string TopSearchControl { get; set; }

        [DataMember(Order = 1, Name = "sensor")]
        public string TopSearchSensor { get; set; }

        [DataMember(Order = 2, Name = "power_on")]
        public string OperationPowerOn { get; set; }
        
        [DataMember(Order = 3, Name = "cover_close")]
        public string OperationCoverClose { get; set; }
        
        /// <summary>
        /// The black mark adjustments nest one level deeper, so their keys sit under black_mark
        /// inside top_search.
        /// </summary>
        [DataMember(Order = 4, Name = "black_mark")]
        public BlackMark TopSearchBlackMark { get; set; }
    }
	
    [DataContract]
    public class BlackMark
    {
        [DataMember(Order = 0, Name = "mark_length_adjust")]
        public string BlackMarkMarkLengthAdjust { get; set; }

        [DataMember(Order = 1, Name = "stop_position_adjust")]
        public string BlackMarkStopPositionAdjust { get; set; }
    }
	
    [DataContract]
    public class PaperTaken
    {
        /// <summary>
        /// Five strings cover control, timeout, alarm, status and LED for paper taken. The timeout
        /// is text rather than a number, so no unit or range is enforced here.
        /// </summary>
        [DataMember(Order = 0, Name = "control")]
        public string PaperTakenControl { get; set; }

        [DataMember(Order = 1, Name = "timeout")]
        public string PaperTakenTimeout { get; set; }

        [DataMember(Order = 2, Name = "alarm")]
        public string PaperTakenAlarm { get; set; }
        
        [DataMember(Order = 3, Name = "status")]
        public string PaperTakenStatus { get; set; }
        
        [DataMember(Order = 4, Name = "led")]
        public string PaperTakenLed { get; set; }
    }
}

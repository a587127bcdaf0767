/*
 * Holds the maintenance notification settings as a data contract of six strings. Cleaning and
 * replacement notifications each come in LED, print and status variants, written in that order
 * through Order 0 to 5.
 */
using System.Runtime.Serialization;

namespace MivaDex.StarConfigurationFormatHelpers
{
    [DataContract]
    public class Maintenance
    {
        /// <summary>
        /// The properties repeat a Maintenance prefix that the keys omit; only Name affects the
        /// written key.
        /// </summary>
        [DataMember(Order = 0, Name = "cleaning_notification_led")]
        public string MaintenanceCleaningNotificationLED { get; set; }

        [DataMember(Order = 1, Name = "cleaning_notification_print")]
        public string MaintenanceCleaningNotificationPrint { get; set; }

        [DataMember(Order = 2, Name = "cleaning_notification_status")]
        public string MaintenanceCleaningNotificationStatus { get; set; }

        [DataMember(Order = 3, Name = "replacement_notification_led")]
        public string MaintenanceReplacementNotificationLED { get; set; }

        [DataMember(Order = 4, Name = "replacement_notification_print")]
        public string MaintenanceReplacementNotificationPrint { get; set; }

        [DataMember(Order = 5, Name = "replacement_notification_status")]
        public string MaintenanceReplacementNotificationStatus { get; set; }
    }
}

/*
 * Describes one alert or notification: names, notes, type, attachment, due date, snooze and
 * dismiss state, status and audit fields. The integer flags IsSnoozed and IsDismissed start at 0
 * and sit beside the strings Snoozed and Dismissed. Nothing here keeps a flag and its string in
 * step.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMAlertsAndNotifications : ViewModelBase
    {
        public int AlertAndNotificationIdPK { get; set; }
        [System.ComponentModel.DataAnnotations.MaxLength(100)]
        public string AlertAndNotificationName { get; set; }
        [System.ComponentModel.DataAnnotations.MaxLength(100)]
        public string AlertAndNotificationName2 { get; set; }
        [System.ComponentModel.DataAnnotations.MaxLength(1000)]
        public string AlertAndNotificationNotes { get; set; }
        public int AlertAndNotificationType { get; set; }
        public string AlertAndNotificationAttachment { get; set; }
        public DateTime DueDate { get; set; }
        /// <summary>
        /// LastAlertDate and SnoozedForMinutes can be null, whereas DueDate cannot.
        /// </summary>
        public DateTime? LastAlertDate { get; set; }
        public int? SnoozedForMinutes { get; set; }
        public int IsSnoozed { get; set; } = 0;
        public string Snoozed { get; set; }
        public int IsDismissed { get; set; } = 0;
        public string Dismissed { get; set; }
        public int StatusIdFK { get; set; }
        public string StatusName { get; set; }
        public DateTime CreatedDate { get; set; }
        /// <summary>
        /// CreatedBy and ModifiedBy start at 0. The non-nullable dates start at DateTime.MinValue
        /// because they are structs.
        /// </summary>
        public int CreatedBy { get; set; } = 0;
        public string CreatedByName { get; set; }
        public DateTime ModifiedDate { get; set; }
        public int ModifiedBy { get; set; } = 0;
        public string ModifiedByName { get; set; }
    }
}

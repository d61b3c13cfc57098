/*
 * One time and attendance entry for a user profile. It holds the entry type, the entry time and a
 * separate system timestamp, and the person's EmplymentNo, name and default image bytes. It also
 * holds the office and comments of up to 2000 characters.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMUserTimeAndAttendance : ViewModelBase
    {
        public string TimeAndAttendanceIdPK { get; set; }
        public DateTime SystemTimeStamp { get; set; }
        public int ProfileIdFK { get; set; }
        public string EmplymentNo { get; set; }
        public string FullName { get; set; }
        public byte[] DefaultImage { get; set; }
        public int OfficeIdFK { get; set; }
        public string OfficeName { get; set; }
        public int TimeAndAttEntryTypeIdFK { get; set; }
        public string TimeAndAttEntryTypeName { get; set; }
        public DateTime EntryDateTime { get; set; }
        [MaxLength(2000)]
        public string Comments { get; set; }
    }
}

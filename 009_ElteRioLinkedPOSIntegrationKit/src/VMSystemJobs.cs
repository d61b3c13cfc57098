/*
 * A scheduled system job: its name, and its execution type and nature as id-name pairs. It has int
 * selectors for even and odd weeks and for weeks one to five of a month, and an int plus a time
 * string for each day from Monday to Sunday. It also holds a definition string, audit details, the
 * last run time and a status.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMSystemJobs : ViewModelBase
    {
        public int SystemJobIdPK { get; set; }
        public string SystemJobName { get; set; }
        public int JobExecTypeIdFK { get; set; }
        public string JobExecTypeName { get; set; }
        public int NatureofSystemJobTypeIdFK { get; set; }
        public string NatureofSystemJobTypeName { get; set; }
        public int EvenWeeks { get; set; }
        public int OddWeeks { get; set; }
        public int WeekOneOfMonth { get; set; }
        public int WeekTwoOfMonth { get; set; }
        public int WeekThreeOfMonth { get; set; }
        public int WeekFourOfMonth { get; set; }
        public int WeekFiveOfMonth { get; set; }


        /// <summary>
        /// Each weekday's int and time string are stored separately, and because the time is text,
        /// this class does not check its format.
        /// </summary>
        public int WeekDayMonday { get; set; }
        public string TimeOnMonday { get; set; }

        public int WeekDayTuesday { get; set; }
        public string TimeOnTuesday { get; set; }

        public int WeekDayWednesday { get; set; }
        public string TimeOnWednesday { get; set; }

        public int WeekDayThursday { get; set; }
        public string TimeOnThursday { get; set; }

        public int WeekDayFriday { get; set; }
        public string TimeOnFriday { get; set; }

        public int WeekDaySaturday { get; set; }
        public string TimeOnSaturday { get; set; }

        public int WeekDaySunday { get; set; }
        public string TimeOnSunday { get; set; }

        public string SystemJobDefinition { get; set; }

        public DateTime CreatedOnDateTime { get; set; }
        public int CreatedByUserId { get; set; }
        public string CreatedByUserName { get; set; }
        public DateTime ModifiedOnDateTime { get; set; }
        public int ModifiedByUserId { get; set; }
        public string ModifiedByUserName { get; set; }
        /// <summary>
        /// This is the only nullable date here, so the created and modified times hold
        /// DateTime.MinValue if never set.
        /// </summary>
        public DateTime? LastExecutedOnDateTime { get; set; }

        public int SystemJobStatusIdFK { get; set; }
        public string SystemJobStatusName { get; set; }



    }
}
